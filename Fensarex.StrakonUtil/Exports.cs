using Fensarex.Util;
using System.IO;
using System.Windows.Forms;
using System.Net;

namespace Fensarex.StrakonUtil
{
	public class Exports
	{
		public static bool IsURLAvailable(string url)
		{
            // TLS 1.2 is OR-ed into the process-wide protocol set, so enabled protocols are kept
            // and every later request is affected too.
            ServicePointManager.SecurityProtocol |=
 SecurityProtocolType.Tls12;

            bool StatusOK;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

            try
            {
                webRequest.Method = "GET";
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                // Only 2xx counts as available; with default redirect following, the final
                // response status is checked.
                if (webResponse.StatusCode < HttpStatusCode.OK || webResponse.StatusCode >= HttpStatusCode.Ambiguous)
                    StatusOK = false;
                else
                    StatusOK = true;
                webResponse.Close();
            }
            catch (WebException e)
            {
                // HTTP error statuses come back as WebException; the response is closed so the
                // connection is freed. Other exceptions, such as from an invalid url in Create,
                // still propagate.
                StatusOK = false;

                if (e.Response != null)
                    e.Response.Close();
            }
            return StatusOK;
        }

        /// <summary>
        /// set the strakon module (0...Plan; 1...CNC)
        /// </summary>
        /// <param name="module"></param>
        public static void SetStrakonModule(int module)
        {
            // The integer is cast with no range check, so values outside the enum are stored
            // unchanged.
            var newModule = (StrakonModule)module;
            StrakonUtil.Config.StrakonModule = newModule;
        }
        /// <summary>
        /// set the strakon package (0...Viewer; 1...Light; 2...Standard; 3...Premium)
        /// </summary>
        /// <param name="package"></param>
        public static void SetStrakonPackage(int package)
        {
            // Any value outside 0..3 leaves the package at Premium.
            var newPackage = StrakonPackage.Premium;

            switch (package)
            {
                case 0:
                    newPackage = StrakonPackage.Viewer;
                    break;
                case 1:
                    newPackage = StrakonPackage.Light;
                    break;
                case 2:
                    newPackage = StrakonPackage.Standard;
                    break;
                case 3:
                    newPackage = StrakonPackage.Premium;
                    break;
                default:
                    break;
            }
            StrakonUtil.Config.StrakonPackage = newPackage;
        }


		/// <summary>
		/// set the current language
		/// </summary>
		/// <param name="language">"en", "fr", "pl" or "es" will set that language, everything different will set German</param>
		public static void SetLanguage(string language)
		{
			StrakonUtil.Config.Language = language;
		}

		/// <summary>
		/// feed excel file with a set of variables
		/// </summary>
		/// <param name="templateXlsxFilename">name and path of the xlsx template file</param>
		/// <param name="dataXmlFilename">name and path of the xml file containing the variables</param>
		/// <param name="resultXlsxFilename">name and path of the result file</param>
		/// <param name="showExcel">true for showing excel with the result</param>
		public static void ExcelFeed(string templateXlsxFilename, string dataXmlFilename, 
			string resultXlsxFilename, bool showExcel)
		{
			try
			{
				// Only IOException is caught and shown in a message box; every other exception
				// reaches the caller.
				Fensarex.Util.ExcelFeed.FeedExcelIsolatedStorageWorkaround(templateXlsxFilename, dataXmlFilename, resultXlsxFilename, showExcel);
			}
			catch (System.IO.IOException Ex)
			{
				System.Windows.Forms.MessageBox.Show(Ex.Message, "Error: " + Ex.Message, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// merge excel files
		/// </summary>
		/// <param name="sourceWorkbookFilenames">list of xlsx files to merge</param>
		/// <param name="showExcel">false to avoid excel is shown</param>
		public static void ExcelMerge(string resultXlsxFilename, string[] sourceWorkbookFilenames, bool showExcel)
		{
			try
			{
				Fensarex.Util.ExcelMerge.MergeExcel(resultXlsxFilename, sourceWorkbookFilenames, showExcel);
			}
			catch (System.IO.IOException Ex)
			{
				System.Windows.Forms.MessageBox.Show(Ex.Message, "Error: " + Ex.Message, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// export variable contents of controls to xml
		/// </summary>
		/// <param name="sourceXlsxFilename">name and path of the xlsx source file</param>
		/// <param name="resultDatMapFilename">name and path of the result xml file containing variable content</param>
		public static void ExcelConv(string sourceXlsxFilename, string resultDatMapFilename)
		{
			try
			{
				// FileFormatException derives from IOException, so it must be caught first to get
				// its own message box.
				Fensarex.Util.ExcelConv.ConvertExcel(sourceXlsxFilename, resultDatMapFilename);
			}
			catch (System.IO.FileFormatException Ex)
			{
				MessageBox.Show(Ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException Ex)
			{
				MessageBox.Show(Ex.Message, "Error: " + Ex.Message, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// add a set of variables to xlsx file
		/// 
		/// variables will be added to sheet 0
		/// </summary>
		/// <param name="sourceXlsxFilename">name and path of the xlsx source file</param>
		/// <param name="varNames">list of variable names to add</param>
		/// <param name="varLabelNames">list of variable label names to add</param>
		/// <param name="targetXlsxFileName">name and path of the result xlsx file containing the variables</param>
		public static void ExcelExpand(string sourceXlsxFilename, string[] varNames, string[] varLabelNames, string targetXlsxFileName)
		{
			try
			{
				Fensarex.Util.ExcelExpand.ExpandExcel(sourceXlsxFilename, varNames, varLabelNames, targetXlsxFileName);
			}
			catch (System.IO.FileFormatException Ex)
			{
				MessageBox.Show(Ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.IO.IOException Ex)
			{
				MessageBox.Show(Ex.Message, "Error: " + Ex.Message, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// get temp folder
		/// </summary>
		public static string PathCsTemp()
		{
			// Reading this creates the temp folder if it does not exist.
			return Config.TempDirectory;
		}
	}
}
