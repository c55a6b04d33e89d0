	/*
	 * Loads toolbar icons from PNG files in one directory into a shared ImageList and remembers
	 * each icon ID's index in it.
	 */
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
      using static Fensarex.StrakonInterfaces.Services;

	namespace Fensarex.GrapeUI
	{
		internal class IconManager
		{
			string _path;
			ImageList _imageList = new ImageList();
			Hashtable _idToIndex = new Hashtable();

			/// <summary>
			/// Developer versions take the root from the DKROOT environment variable; others use a
			/// fixed path.
			/// </summary>
			private static string DKROOT = Strakon.IsDeveloperVersion() ? Environment.GetEnvironmentVariable("DKROOT") : "c:\\source\\dicadkernel";
			
			public static IconManager Instance = new IconManager(DKROOT + "\\dotnet\\csharp\\grape\\Icons");

			public IconManager(string path)
			{
				_path = path;
			}

			public bool AddIcon(string id)
			{
				string fullName = Path.Combine(_path, id + ".png");
				if (File.Exists(fullName))
				{
					Image image = new Bitmap(fullName);
					// The index is read before Add so it matches the new image; re-adding an ID
					// appends another copy.
					int index = _imageList.Images.Count;
					_imageList.Images.Add(image);
					_idToIndex[id] = index;
					return true;
				}
				else
				{
					return false;
				}
			}

			public int GetImageIndex(string id)
			{
				return (int) _idToIndex[id];
			}

			public ImageList GetImageList()
			{
				return _imageList;
			}
		}
	}
