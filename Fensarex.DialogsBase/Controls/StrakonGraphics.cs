/*
 * Static helpers that turn image files, or files rendered from a location by Strakon service
 * calls, into images no larger than a proposed size. Public methods dispatch on the ImageFormat
 * name. PNGs are copied into memory and shrunk by one aspect-keeping ratio, while metafiles are
 * thumbnailed by a whole-number divisor. A missing source or failed render gives a blank bitmap of
 * the proposed size or null, as createEmptyIfNotExist chooses, and the location variants return
 * the generated file's path through location.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
namespace Fensarex.DialogsBase.Controls
{
	public class StrakonGraphics
	{
		/// <summary>
		/// A file that fits is returned at its own size and never enlarged; a larger one is redrawn
		/// at the smaller ratio. 800x400 into 200x200 gives ratios 0.25 and 0.5, so the result is
		/// 200x100, truncated to whole pixels.
		/// </summary>
		public static Image GetImageByLocationImageFile(string imageFilePath, Size proposedSize, bool createEmptyIfNotExist = true)
		{
			if (!File.Exists(imageFilePath) && createEmptyIfNotExist)
			{
				return (new Bitmap(proposedSize.Width, proposedSize.Height));
			}
			else if (!File.Exists(imageFilePath) && !createEmptyIfNotExist)
			{
				return (null);
			}
			Image returnImage = null;
			using (FileStream fileStream = File.OpenRead(imageFilePath))
			{
				Image image = ImageFromStream(fileStream);
				fileStream.Close();
				if (image.Width <= proposedSize.Width && image.Height <= proposedSize.Height)
				{
					returnImage = image;
				}
				else
				{
					float prx = (float)proposedSize.Width / image.Width;
					float pry = (float)proposedSize.Height / image.Height;
					float pr = prx <= pry ? prx : pry;
					returnImage = new Bitmap((int)(image.Width * pr), (int)(image.Height * pr));

					using (Graphics graphic = Graphics.FromImage(returnImage))
					{
						graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

						graphic.DrawImage(image, 0, 0, (int)(image.Width * pr), (int)(image.Height * pr));
					}
				}
			}
			return (returnImage);
		}

		public static Image GetImageByLocation(ref string location, Size proposedSize, System.Drawing.Imaging.ImageFormat imageFormat, bool createEmptyIfNotExist = true)
		{
			Image bitmap = null;

			// ImageFormat.ToString gives the name for built-in formats, so EMF and WMF share the
			// metafile path and any other format returns null.
			switch (imageFormat.ToString().ToUpper())
			{
				case "EMF":
				case "WMF":
					bitmap = GetImageByLocationMetafile(ref location, proposedSize, createEmptyIfNotExist);
					break;
				case "PNG":
					bitmap = GetImageByLocationPng(ref location, proposedSize, createEmptyIfNotExist);
					break;
			}
			return (bitmap);
		}

		public static Image GetImageByLocationCustomName(ref string customName, ref string location, Size proposedSize, System.Drawing.Imaging.ImageFormat imageFormat, bool createEmptyIfNotExist = true)
		{
			Image bitmap = null;

			// Only PNG is rendered under a custom name; every other format, metafiles included,
			// returns null.
			switch (imageFormat.ToString().ToUpper())
			{
				case "EMF":
				case "WMF":
					break;
				case "PNG":
					bitmap = GetImageByLocationPngCustomName(ref customName, ref location, proposedSize, createEmptyIfNotExist);
					break;
			}
			return (bitmap);
		}

		/// <summary>
		/// GDI+ reads an image's stream for as long as the image lives, so the file is copied into
		/// memory first and the image stays usable after the file is closed.
		/// </summary>
		private static Image ImageFromStream(FileStream fileStream)
		{
			MemoryStream memoryStream = new MemoryStream();
			fileStream.CopyTo(memoryStream);
			return Image.FromStream(memoryStream);
		}

		private static Image GetImageByLocationPng(ref string location, Size proposedSize, bool createEmptyIfNotExist = true, bool retryIfEmpty = true)
		{
			string realSizePath = String.Empty;
			Image returnImage = null;
			// The service renders location as a PNG sized for proposedSize and reports its path.
			// On failure, location is unchanged.
			if(!Fensarex.StrakonInterfaces.Services.Strakon.FastplotToPng(location, out realSizePath, proposedSize.Width, proposedSize.Height))
			{
				if (createEmptyIfNotExist)
				{
					returnImage = new Bitmap(proposedSize.Width, proposedSize.Height);
				}
			}
			else
			{
				using (FileStream fileStream = File.OpenRead(realSizePath))
				{
					// An empty output file is deleted and generation is retried once with
					// createEmptyIfNotExist forced to true, so a failed retry gives a blank bitmap
					// rather than null, and so does a second empty file.
					if (fileStream.Length == 0)
					{
						fileStream.Close();
						File.Delete(realSizePath);
						return (retryIfEmpty ? GetImageByLocationPng(ref location, proposedSize, true, false) : new Bitmap(proposedSize.Width, proposedSize.Height));
					}
					Image image = ImageFromStream(fileStream);
					fileStream.Close();
					if (image.Width <= proposedSize.Width && image.Height <= proposedSize.Height)
					{
						returnImage = image;
					}
					else
					{
						float prx = (float)proposedSize.Width / image.Width;
						float pry = (float)proposedSize.Height / image.Height;
						float pr = prx <= pry ? prx : pry;
						returnImage = new Bitmap((int)(image.Width * pr), (int)(image.Height * pr));

						using (Graphics graphic = Graphics.FromImage(returnImage))
						{
							graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
							graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
							graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

							graphic.DrawImage(image, 0, 0, (int)(image.Width * pr), (int)(image.Height * pr));
						}
					}
				}
				// On success, location becomes the generated PNG's path, and that file stays on
				// disk.
				location = realSizePath;
			}
			return (returnImage);
		}

		private static Image GetImageByLocationMetafile(ref string location, Size proposedSize, bool createEmptyIfNotExist = true)
		{
			string realSizePath = String.Empty;
			Image metaImage = null;
			// The rendered metafile is turned into a thumbnail and then deleted, but location
			// keeps its path.
			if (!Fensarex.StrakonInterfaces.Services.Strakon.FastplotToWmf(location, out realSizePath))
			{
				if (createEmptyIfNotExist)
				{
					metaImage = new Bitmap(proposedSize.Width, proposedSize.Height);
				}
			}
			else
			{
				location = realSizePath;
				using (Metafile metaFile = new Metafile(location))
				{
					int remainWidth, remainHeight;
					// proposedSize must have non-zero sides, or DivRem throws
					// DivideByZeroException. Each axis gets a rounded-up ratio of at least 1, and
					// the larger one is used so both sides fit. For 1000x500 into 300x300, the
					// factors are 4 and 2, so the result is 250x125.
					int wFactor = Math.DivRem(metaFile.Width, proposedSize.Width, out remainWidth);
					int hFactor = Math.DivRem(metaFile.Height, proposedSize.Height, out remainHeight);
					


					wFactor = (wFactor <= 0) ? 1 : wFactor;
					hFactor = (hFactor <= 0) ? 1 : hFactor;
					//make bigger / less memory
					wFactor = (remainWidth > 0) ? wFactor + 1 : wFactor;
					hFactor = (remainHeight > 0) ? hFactor + 1 : hFactor;
					int factor = (wFactor >= hFactor) ? wFactor : hFactor;
					Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
					// The thumbnail is held to at least 2 pixels wide and 1 high.
					int width = Math.Max((metaFile.Width / factor), 2);
					int height = Math.Max((metaFile.Height / factor), 1);
					metaImage = metaFile.GetThumbnailImage(width, height, myCallback, IntPtr.Zero);
				}

				File.Delete(location);
			}
			return (metaImage);
		}

		private static Image GetImageByLocationPngCustomName(ref string customName, ref string location, Size proposedSize, bool createEmptyIfNotExist = true)
		{
			string realSizePath = String.Empty;
			Image returnImage = null;
			Fensarex.StrakonInterfaces.Services.Strakon.FastplotToPngCustomName(customName, location, out realSizePath, proposedSize.Width, proposedSize.Height);

			// The service's return value is not checked; success means the PNG exists under the
			// custom name. ".png" is appended unless the name already ends with it in any case, so
			// "plot" is looked up as "plot.png" and "Plot.PNG" as given.
			string modifiedCustomName = customName;

			if (!customName.ToUpper().EndsWith(".PNG"))
			{
				modifiedCustomName = customName + ".png";
			}
			if (!File.Exists(modifiedCustomName))
			{
				if (createEmptyIfNotExist)
				{
					returnImage = new Bitmap(proposedSize.Width, proposedSize.Height);
				}
			}
			else
			{
				// location takes the service's reported path, but the image is read from the
				// custom-name file.
				location = realSizePath;
				using (FileStream fileStream = File.OpenRead(modifiedCustomName))
				{
					Image image = ImageFromStream(fileStream);
					fileStream.Close();
					if (image.Width <= proposedSize.Width && image.Height <= proposedSize.Height)
					{
						returnImage = image;
					}
					else
					{
						float prx = (float)proposedSize.Width / image.Width;
						float pry = (float)proposedSize.Height / image.Height;
						float pr = prx <= pry ? prx : pry;
						returnImage = new Bitmap((int)(image.Width * pr), (int)(image.Height * pr));

						using (Graphics graphic = Graphics.FromImage(returnImage))
						{
							graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
							graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
							graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

							graphic.DrawImage(image, 0, 0, (int)(image.Width * pr), (int)(image.Height * pr));
						}
					}
				}
			}

			return (returnImage);
		}

		/// <summary>
		/// Same dispatch as GetImageByLocation, but for files already on disk: nothing is rendered
		/// and filename is not changed.
		/// </summary>
		public static Image GetImageByFilename(string filename, Size proposedSize, System.Drawing.Imaging.ImageFormat imageFormat, bool createEmptyIfNotExist = true)
		{
			Image bitmap = null;

			switch (imageFormat.ToString().ToUpper())
			{
				case "EMF":
				case "WMF":
					bitmap = GetImageByFilenameMetafile(filename, proposedSize, createEmptyIfNotExist);
					break;
				case "PNG":
					bitmap = GetImageByFilenamePng(filename, proposedSize, createEmptyIfNotExist);
					break;
			}
			return (bitmap);
		}

		private static Image GetImageByFilenamePng(string filename, Size proposedSize, bool createEmptyIfNotExist = true)
		{
			Image returnImage = null;
			if (!File.Exists(filename))
			{
				if (createEmptyIfNotExist)
				{
					returnImage = new Bitmap(proposedSize.Width, proposedSize.Height);
				}
			}
			else
			{
				using (FileStream fileStream = File.OpenRead(filename))
				{
					Image image = ImageFromStream(fileStream);
					fileStream.Close();
					if (image.Width <= proposedSize.Width && image.Height <= proposedSize.Height)
					{
						returnImage = image;
					}
					else
					{
						float prx = (float)proposedSize.Width / image.Width;
						float pry = (float)proposedSize.Height / image.Height;
						float pr = prx <= pry ? prx : pry;
						// The ratio is the same as elsewhere, but the resize uses the Bitmap
						// constructor rather than high-quality Graphics settings; 800x400 into
						// 200x200 still gives 200x100.
						returnImage = new Bitmap(image, new Size((int)(image.Width * pr), (int)(image.Height * pr)));
					}
				}
			}
			return (returnImage);
		}

		private static Image GetImageByFilenameMetafile(string filename, Size proposedSize, bool createEmptyIfNotExist = true)
		{
			Image metaImage = null;
			if (!File.Exists(filename))
			{
				if (createEmptyIfNotExist)
				{
					metaImage = new Bitmap(proposedSize.Width, proposedSize.Height);
				}
			}
			else
			{
				using (Metafile metaFile = new Metafile(filename))
				{
					int remainWidth, remainHeight;
					// Same divisor rule as the location variant, and a smaller metafile is still
					// divided. 200x100 into 300x300 gives quotients 0, raised to 1, then to 2 for
					// the remainders, so the thumbnail is 100x50.
					int wFactor = Math.DivRem(metaFile.Width, proposedSize.Width, out remainWidth);
					int hFactor = Math.DivRem(metaFile.Height, proposedSize.Height, out remainHeight);                    

					wFactor = (wFactor <= 0) ? 1 : wFactor;
					hFactor = (hFactor <= 0) ? 1 : hFactor;
					//make bigger / less memory
					wFactor = (remainWidth > 0) ? wFactor + 1 : wFactor;
					hFactor = (remainHeight > 0) ? hFactor + 1 : hFactor;
					int factor = (wFactor >= hFactor) ? wFactor : hFactor;
					Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
					int width = Math.Max((metaFile.Width / factor), 2);
					int height = Math.Max((metaFile.Height / factor), 1);
					metaImage = metaFile.GetThumbnailImage(width, height, myCallback, IntPtr.Zero);
				}
			}
			return (metaImage);
		}

		/// <summary>
		/// Fits the metafile's longer side to the shorter of w and h, keeping its aspect: 400x200
		/// with w 300 and h 100 gives p 0.25 and a 100x50 thumbnail. A side that truncates to 0
		/// returns null at once. Otherwise img is disposed after the thumbnail call whether it
		/// succeeds or throws, and a throw returns null.
		/// </summary>
		public static Image GetImageFromMetafile(Metafile img, int w, int h)
		{
			Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);

			int myHeight = 1, myWidth = 1;
			int paperSize = (w > h) ? h : w;
			int lenght = (img.Width > img.Height) ? img.Width : img.Height;

			double p = (double)paperSize / (double)lenght;
			myWidth = (int)(img.Width * p);
			myHeight = (int)(img.Height * p);
			if (myWidth == 0 || myHeight == 0)
				return null;
			try
			{
				return img.GetThumbnailImage(myWidth, myHeight, myCallback, IntPtr.Zero);
			}
			catch
			{
				return null;
			}
			finally
			{
				img.Dispose();
			}
		}

		/// <summary>
		/// Abort callback for GetThumbnailImage; returning false never asks it to stop.
		/// </summary>
		public static bool ThumbnailCallback()
		{
			return (false);
		}
	}
}
