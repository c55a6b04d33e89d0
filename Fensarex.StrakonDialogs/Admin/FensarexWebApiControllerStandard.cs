/*
 * Fetches manufacturers, product types and product-type archives from a web service and reports
 * each result through an event. Each Execute method builds a new request object with the base URL
 * chosen in the constructor and the API key, then awaits one call. The manufacturer and
 * product-type calls pass their response through CheckResponseStatus before raising their event.
 * ExecuteDownload writes each archive to the temp folder, unpacks it and copies its files into
 * DownloadFolder, collecting the file names in _downloadResult, which is emptied once
 * DownloadCompleted has fired.
 */
using System.Collections.Generic;
using Fensarex.StrakonDialogs.Admin.WebApi;
using System.Net;
using System.Threading.Tasks;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;
using System.IO.Compression;


namespace Fensarex.StrakonDialogs.Admin
{
	public class FensarexWebApiControllerStandard
	{
		#region Events

		public event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
		public event EventHandler<ManufacturerRequestCompletedEventArgs> ManufacturerRequestCompleted;
		public event EventHandler<ProductTypeRequestCompletedEventArgs> ProductTypeRequestCompleted;
		public class DownloadCompletedEventArgs : EventArgs
		{
			public string DestinationPath { get; private set; }
			public string[] FileNames { get; private set; }

			public DownloadCompletedEventArgs(string destinationPath, string[] fileNames)
			{
				this.DestinationPath = destinationPath;
				this.FileNames = fileNames;
			}
		}

		public class ManufacturerRequestCompletedEventArgs : EventArgs
		{
			public IList<Manufacturer> Manufacturers { get; private set; }
			public ManufacturerRequestCompletedEventArgs(IList<Manufacturer> manufacturers)
			{
				this.Manufacturers = manufacturers;
			}
		}
		public class ProductTypeRequestCompletedEventArgs : EventArgs
		{
			public IList<ProductType> Catalogs { get; private set; }
			public ProductTypeRequestCompletedEventArgs(IList<ProductType> catalogs)
			{
				this.Catalogs = catalogs;
			}
		}
		#endregion

		/// <summary>
		/// The constructor always overwrites this default with one of two fixed hosts.
		/// </summary>
		private string _baseUrl = "http://127.0.0.1:8000";

		private string _apiKey = "YOUR_API_KEY";

		/// <summary>
		/// Accumulates copied file names across every catalog of one ExecuteDownload call, and is
		/// cleared only after DownloadCompleted is raised.
		/// </summary>
		private List<string> _downloadResult = new List<string>();
		private string _downloadFolder;

		public FensarexWebApiControllerStandard()
		{
			// A profile value of "1" selects the first host; any other value, including the
			// default "0" for a missing entry, selects the second.
			var webservice = Profile.GetValue("L____VAL", "FENSAREX_WEB_SERVICE", "0");
			if (webservice == "1")
				_baseUrl = "https://api-intern.vendor.example";
			else
				_baseUrl = "https://api.vendor.example";
		}

		/// <summary>
		/// Used as the copy target in ExtractZip, so it must be set before ExecuteDownload runs.
		/// </summary>
		public string DownloadFolder { get; set; }
		/// <summary>
		/// Returns true only when there is no WebException and the status code is below 500. For
		/// example, a 404 without an exception passes as success, while a 503 shows a message and
		/// returns false.
		/// </summary>
		private bool CheckResponseStatus<T>(FensarexWebApiResponse<T> response) where T : class
		{
			if (response.WebException == null && response.StatusCode >= 500)
				NotifyDialog.ShowMessage(Strings.Message, $"{response.StatusMessage} ({response.StatusCode})");
			else if (response.WebException != null)
				NotifyDialog.ShowMessage(Strings.Message, $"Error: {(int)response.WebException.Status}({response.WebException.Status})\n{response.WebException.Message}");
			else
				return true;
			return false;
		}

		public async Task ExecuteManufacturerRequest()
		{
			var request = new FensarexWebApiRequestStandard() { BaseUrl = _baseUrl, ApiKey = _apiKey };

			var response = await request.GetAllManufacturersAsync();

			if (CheckResponseStatus(response))
				ManufacturerRequestCompleted?.Invoke(this, new ManufacturerRequestCompletedEventArgs(response.ResponseObject));
		}

		public async Task ExecuteProductTypeRequest(int manufacturerId)
		{
			var request = new FensarexWebApiRequestStandard() { BaseUrl = _baseUrl, ApiKey = _apiKey };

			var response = await request.GetAllProductTypesAsync(manufacturerId);
			if (CheckResponseStatus(response))
				ProductTypeRequestCompleted?.Invoke(this, new ProductTypeRequestCompletedEventArgs(response.ResponseObject));
		}

		/// <summary>
		/// A catalog whose response stream is null is skipped without a message, and
		/// DownloadCompleted still fires once after the loop, possibly with an empty name array.
		/// </summary>
		public async Task ExecuteDownload(ProductType[] catalogs)
		{
			var request = new FensarexWebApiRequestStandard() { BaseUrl = _baseUrl, ApiKey = _apiKey };

			foreach (var c in catalogs)
			{
				// The temp file takes only the file-name part of the catalog's filename, so two
				// catalogs with the same name reuse one temp path in turn.
				string userTempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(c.filename));

				var response = await request.GetProductTypeAsync(c.id);

				if (response.ResponseObject != null)
				{
					// Rewinds the stream so the copy starts at the first byte even if the stream
					// was read before.
					response.ResponseObject.Seek(0, SeekOrigin.Begin);
					using (FileStream output = File.Create(userTempPath))
					{
						response.ResponseObject.CopyTo(output);
						output.Flush();
						output.Close();
					}
					response.ResponseObject.Flush();
					response.ResponseObject.Close();

					ExtractZip(userTempPath, DownloadFolder);
					File.Delete(userTempPath);
				}
			}
			// The event is raised before Clear, and ToArray hands handlers their own copy of the
			// names.
			DownloadCompleted?.Invoke(this, new DownloadCompletedEventArgs(DownloadFolder, _downloadResult.ToArray()));
			_downloadResult.Clear();
		}

		private void ExtractZip(string archive, string destinationFolder)
		{
			// The scratch folder is the archive path without its extension, so an archive named
			// cat.zip in the temp folder unpacks into a sibling folder named cat.
			var folder = Path.Combine(Path.GetDirectoryName(archive), Path.GetFileNameWithoutExtension(archive));
			// Removes leftovers from an earlier run, because ExtractToDirectory fails when a file
			// it would write already exists.
			if (Directory.Exists(folder))
				DeleteFolder(folder);
			// Entry names in the archive are decoded with code page 850.
			Encoding enc = Encoding.GetEncoding(850);
			ZipFile.ExtractToDirectory(archive, folder, enc);

			// Only top-level files are copied. Files in subfolders are dropped when the scratch
			// folder is deleted.
			foreach (var f in Directory.GetFiles(folder))
			{
				// Maps the scratch path onto DownloadFolder, and existing files there are
				// overwritten.
				var destinationFile = f.Replace(folder, destinationFolder);
				File.Copy(f, destinationFile, true);
				_downloadResult.Add(Path.GetFileName(destinationFile));
			}
			DeleteFolder(folder);
		}

		private void DeleteFolder(string folder)
		{
			if (Directory.Exists(folder))
			{
				var di = new DirectoryInfo(folder);
				di.Delete(true);
			}
		}

		private void ProcManufacturersList(List<Manufacturer> manufacturers)
		{
			int[] selectedIndexes;

			var dlgr = FlexBuiltInPartsManufacturerSelectionDialog.ShowDialog(manufacturers, out selectedIndexes);
			// Continues only when the dialog returns OK with exactly one selection.
			if (dlgr == DialogResult.OK && selectedIndexes.Length == 1)
				ExecuteProductTypeRequest(selectedIndexes[0]);
		}

		private void ProcProductTypeList(List<ProductType> catalogs)
		{
			if (catalogs.Count == 0)
			{
				NotifyDialog.ShowMessage(Strings.Message, AdminModelStrings.NothingIsCurrentlyAvailableForDownload);
				return;
			}

			ProductType[] selected;
			var rslt = FlexBuiltInPartsProductTypeSelectionDialog.ShowDialog(catalogs, out selected);
			if (rslt != DialogResult.OK || selected == null || selected.Length == 0)
				return;

			// The download is started without being awaited, and its results arrive through
			// DownloadCompleted.
			var downloadTask = ExecuteDownload(selected.ToArray());
		}
	}
}
