/*
 * Sends a PXML file to a production test server and saves the server's answer next to it.
 * RunPtsTest reads the file, gets access data from the Strakon service and passes the bytes to
 * RunProductionTest. That method logs in for a token, creates a test, polls its status until it
 * leaves NotSet or Running, fetches feedback only if the test completed, deletes the test and logs
 * out. Each request method builds its URL from the base URL with trailing slashes trimmed, sends
 * the token in a header and reads the JSON reply with fastJSON. Errors are shown in a dialog and
 * lead to a null result, which RunPtsTest turns into an empty file name.
 */
using System;
using System.IO;
using System.Net;
using fastJSON;
using Fensarex.StrakonInterfaces.ReinforcementData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase;
using System.Timers;


namespace Fensarex.StrakonDialogs.PxmlWeb
{
    /// <summary>
    /// Holds no fields, so each call carries the URL, token and test id it needs and one instance
    /// can run any number of tests in sequence.
    /// </summary>
    public class PTSv2Client
    {
        /// <summary>
        /// Returns the path of the written feedback file, or an empty string when the server gave
        /// no feedback or the run failed.
        /// </summary>
        public static string RunPtsTest(string pxmlFileName)
        {
            string inputText = new System.IO.StreamReader(pxmlFileName).ReadToEnd();
            byte[] arrayToSend_ = System.Text.Encoding.UTF8.GetBytes(inputText);

            PTSAccessData ptsData = new PTSAccessData();
            // Fills ptsData in place; its UserName, Password, Url and PtsName become the login and
            // routing arguments below.
            Fensarex.StrakonInterfaces.Services.Strakon.GetPTSAccessData(ref ptsData);
             
            PTSv2Client client = new PTSv2Client();
            ProductionTestFeedback result = client.RunProductionTest(
                arrayToSend_, ptsData.UserName, ptsData.Password, ptsData.Url, ptsData.PtsName);
            // A null result covers both a failed run and a test that ended in Failed, so no file
            // is written in either case.
            if (result == null || result.PxmlDocument == null || result.PxmlDocument.Length == 0)
            {
                return string.Empty;
            }
            // The new extension replaces only the last one, so a file named a.pxml gives
            // a.feedback.xml in the same folder.
            string resultFileName = Path.ChangeExtension(pxmlFileName, "feedback.xml");
            // FileMode.Create overwrites feedback left by an earlier run on the same file.
            FileStream outputFile = new FileStream(resultFileName, FileMode.Create, FileAccess.Write, FileShare.Read);
            outputFile.Write(result.PxmlDocument, 0, result.PxmlDocument.Length);
            outputFile.Flush();
            outputFile.Close();
            if (File.Exists(resultFileName))
                return resultFileName;
            else
                return string.Empty;
        }

        private T DeserializeObjectFromJson<T>(string objectAsJson)
        {
            return JSON.Instance.ToObject<T>(objectAsJson);
        }

        private string SerializeObjectAsJson<T>(T objectToSerialize)
        {
            return JSON.Instance.ToJSON(objectToSerialize);
        }

        private string LogIn(string url, string user, string pwd)
        {
            // Trimming avoids a double slash, so a base of "base/" gives
            // "base/Authentication/login".
            string loginUrl = url.TrimEnd(new[] { '/' }) + "/Authentication/login";

            var request = (HttpWebRequest)WebRequest.Create(loginUrl);
            // Basic credentials are the Base64 of "user:pwd", so user "a" with password "b" sends
            // "YTpi".
            var serverCredentials = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(user + ":" + pwd));
            request.Headers.Add("Authorization", "Basic " + serverCredentials);
            request.Headers.Add("api-version", "1.0");
            request.UserAgent = "ebos";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            // The login POST has no body, so the length is set to zero explicitly.
            request.ContentLength = 0;
            request.Method = "POST";

            // GetResponse throws a WebException for error status codes, and those reach the catch
            // block in RunProductionTest rather than this check.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = new StreamReader(response.GetResponseStream()))
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(
                        String.Format("Web Request failed with code {0}: {1}",
                                      response.StatusCode,
                                      responseStream.ReadToEnd()));
                }

                // The body is a JSON string literal, so it is decoded to get the bare token used
                // in the Token header of every later call.
                return DeserializeObjectFromJson<string>(responseStream.ReadToEnd());
            }
        }

        private void LogOut(string url, string token)
        {
            string logoutUrl = url.TrimEnd(new[] { '/' }) + "/Authentication/logout";

            var request = (HttpWebRequest)WebRequest.Create(logoutUrl);
            request.Headers.Add("api-version", "1.0");
            request.Headers.Add("Token", token);
            request.UserAgent = "ebos";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "DELETE";

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = new StreamReader(response.GetResponseStream()))
            {
                // Logout accepts 204 No Content as well as 200, since a DELETE may answer without
                // a body.
                if (response.StatusCode != HttpStatusCode.OK
                    && response.StatusCode != HttpStatusCode.NoContent)
                {
                    throw new Exception(
                        String.Format("Web Request failed with code {0}: {1}",
                                      response.StatusCode,
                                      responseStream.ReadToEnd()));
                }

                return;
            }
        }

        private string CreateProductionTest(string url, string token, string ptsId,
            ProductionTestRequest productionTestRequest)
        {
            // Only this URL is escaped, so characters such as a space in ptsId are percent-encoded
            // as %20.
            var createProductionTestUrl =
                Uri.EscapeUriString(
                    url.TrimEnd(new[] {'/'}) + "/PTSv2/" + ptsId + "/ProductionTests");
            // This sets the protocol for the whole process, not only this request, and it must be
            // set before the request below is created.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            var request = (HttpWebRequest)WebRequest.Create(createProductionTestUrl);
            request.Headers.Add("api-version", "1.0");
            request.Headers.Add("Token", token);
            request.UserAgent = "ebos";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "POST";

            // The body must be written and the writer closed before GetResponse, or the request is
            // sent incomplete.
            using (var writer = new StreamWriter(request.GetRequestStream()))
            {
                var json = SerializeObjectAsJson(productionTestRequest);
                writer.Write(json);
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = new StreamReader(response.GetResponseStream()))
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(
                        String.Format("Web Request failed with code {0}: {1}",
                                      response.StatusCode,
                                      responseStream.ReadToEnd()));
                }

                // The reply is the new test's id as a JSON string; the status, feedback and delete
                // calls all need it.
                return DeserializeObjectFromJson<string>(responseStream.ReadToEnd());
            }
        }

        private ProductionTestStatus GetProductionTestStatus(string url, string token, string ptsId,
            string productionTestId)
        {
            var getProductionTestStatusUrl =
                url.TrimEnd(new[] { '/' }) + "/PTSv2/" + ptsId + "/ProductionTests/" + productionTestId + "/Status";

            var request = (HttpWebRequest)WebRequest.Create(getProductionTestStatusUrl);
            request.Headers.Add("api-version", "1.0");
            request.Headers.Add("Token", token);
            request.UserAgent = "ebos";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "GET";

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = new StreamReader(response.GetResponseStream()))
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(
                        String.Format("Web Request failed with code {0}: {1}",
                                      response.StatusCode,
                                      responseStream.ReadToEnd()));
                }

                // An empty or missing status field leaves StatusCode at its default, NotSet, which
                // the caller treats as still pending.
                return DeserializeObjectFromJson<ProductionTestStatus>(responseStream.ReadToEnd());
            }
        }

        private ProductionTestFeedback GetProductionTestFeedback(string url, string token, string ptsId,
            string productionTestId)
        {
            var getProductionTestFeedbackUrl =
                url.TrimEnd(new[] { '/' }) + "/PTSv2/" + ptsId + "/ProductionTests/" + productionTestId + "/Feedback";

            var request = (HttpWebRequest)WebRequest.Create(getProductionTestFeedbackUrl);
            request.Headers.Add("api-version", "1.0");
            request.Headers.Add("Token", token);
            request.UserAgent = "ebos";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "GET";

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = new StreamReader(response.GetResponseStream()))
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(
                        String.Format("Web Request failed with code {0}: {1}",
                                      response.StatusCode,
                                      responseStream.ReadToEnd()));
                }

                // fastJSON fills the byte array from the JSON value; RunPtsTest writes those bytes
                // to disk unchanged.
                return DeserializeObjectFromJson<ProductionTestFeedback>(responseStream.ReadToEnd());
            }
        }

        private void DeleteProductionTest(string url, string token, string ptsId, string productionTestId)
        {
            var deleteProductionTestUrl =
                url.TrimEnd(new[] { '/' }) + "/PTSv2/" + ptsId + "/ProductionTests/" + productionTestId;

            var request = (HttpWebRequest)WebRequest.Create(deleteProductionTestUrl);
            request.Headers.Add("api-version", "1.0");
            request.Headers.Add("Token", token);
            request.UserAgent = "ebos";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "DELETE";

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = new StreamReader(response.GetResponseStream()))
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(
                        String.Format("Web Request failed with code {0}: {1}",
                                      response.StatusCode,
                                      responseStream.ReadToEnd()));
                }

                return;
            }
        }

        public ProductionTestFeedback RunProductionTest(byte[] pxmlDocumentAsBytes, string user, string pwd, string url, string ptsId)
        {
            string token = String.Empty;
            try
            {
                // Token stays empty until login succeeds, and that decides in the catch and
                // finally blocks whether a logout is needed.
                token = LogIn(url, user, pwd);

                bool allowGetProductionTestStatus = false;
                // The timer raises Elapsed on a thread-pool thread, so this lambda writes a local
                // that the polling loop reads from another thread.
                Action<object, ElapsedEventArgs> waitAction = (sender, e) => allowGetProductionTestStatus = true;
                var timer = new Timer();
                // Interval is in milliseconds; the first status refresh waits at least this long
                // after Start.
                timer.Interval = 1234;
                timer.Elapsed += new ElapsedEventHandler(waitAction);
                timer.Start();

                var productionTestRequest = new ProductionTestRequest() {PxmlDocument = pxmlDocumentAsBytes};
                var productionTestId = CreateProductionTest(url, token, ptsId, productionTestRequest);

                ProductionTestStatus productionTestStatus = GetProductionTestStatus(url, token, ptsId, productionTestId);
                // The loop goes on while the status is NotSet or Running and ends on Completed or
                // Failed.
                while (productionTestStatus.StatusCode == default(ProductionTestStatusCode)
                    | productionTestStatus.StatusCode == ProductionTestStatusCode.Running)
                {
                    // A volatile read makes sure the loop sees the flag set by the timer thread
                    // instead of a cached false.
                    if (System.Threading.Volatile.Read(ref allowGetProductionTestStatus))
                    {
                        productionTestStatus = GetProductionTestStatus(url, token, ptsId, productionTestId);

                        // The flag is never reset, so after the first refresh every later
                        // iteration queries the status at once without waiting.
                        timer.Stop();
                        timer.Elapsed -= new ElapsedEventHandler(waitAction);
                    }
                }

                ProductionTestFeedback productionTestFeedback = null;
                // Feedback is fetched only for Completed; for Failed the method returns null but
                // still deletes the test.
                if (productionTestStatus.StatusCode == ProductionTestStatusCode.Completed)
                {
                    productionTestFeedback = GetProductionTestFeedback(url, token, ptsId, productionTestId);
                }

                // The test is deleted on the server whether it completed or failed, once its
                // feedback has been read.
                DeleteProductionTest(url, token, ptsId, productionTestId);

                return productionTestFeedback;
            }
            catch (Exception ex)
            {
                // Only a WebException that carries an HTTP response has a status code to show;
                // timeouts, DNS errors and JSON errors get the general message.
                if (ex is WebException && (ex as WebException).Response is HttpWebResponse)
                {
                    int statusCode = (int)((ex as WebException).Response as HttpWebResponse).StatusCode;
                    string message = string.Format(Strings.PtsWebExceptionMessage, statusCode);
                    NotifyDialog.ShowMessage(Strings.PtsServerMessage, message, NotifyButtonSet.Ok);
                }
                else
                {
                    NotifyDialog.ShowMessage(
                        Strings.PtsServerMessage,
                        Strings.PtsGeneralExceptionMessage,
                        NotifyButtonSet.Ok);
                }
                // Without a token there is nothing to log out, so the method returns here;
                // otherwise the finally block logs out first and the method returns null
                // afterwards.
                if (string.IsNullOrEmpty(token))
                {
                    return null;
                }
            }
            finally
            {
                if (!string.IsNullOrEmpty(token))
                {
                    // This runs after success and after errors; if the logout itself throws, that
                    // exception leaves RunProductionTest uncaught.
                    LogOut(url, token);
                }
            }
            // Reached only when an error happened after login, once the finally block has logged
            // out.
            return null;
        }
    }
}
