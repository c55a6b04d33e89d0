/*
 * Works out runtime folders and settings as static properties, most of them computed lazily and
 * cached in private static fields. Each directory getter reads an environment variable on first
 * use and caches what it finds. If the variable is missing, it falls back to another property, so
 * the fallbacks chain, for example StrakonExeDirectory to StrakonDirectory to TempDirectory to
 * DataDirectory. Every cached value can be overwritten through its setter. The static constructor
 * puts the invariant culture on the first thread that touches the class, and setting Language
 * changes that thread's UI culture.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Drawing.Printing;
namespace Fensarex.StrakonUtil
{
	/// <summary>
	/// contains configuration at runtime
	/// </summary>
	public class Config
	{
		public static void Initialize()
		{
			// Culture is per thread, so only the calling thread gets invariant number and date
			// formatting; other threads keep their own culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		private static string _dataDirectory = null;
		public static string DataDirectory
		{
			get
			{
				// Null means not resolved yet. If DKROOT is unset the field stays null, so the
				// variable is read again on every access until it exists or a value is assigned.
				if (_dataDirectory == null)
				{
					string dkroot = Environment.GetEnvironmentVariable("DKROOT");
					if (dkroot != null)
					{
						// Example: DKROOT=C:\dk gives C:\dk\dotnet\data, and so does C:\dk\
						// because the separator is added only when missing.
						if (!dkroot.EndsWith(@"\")) dkroot = dkroot + @"\";
						_dataDirectory = dkroot + @"dotnet\data";
					}
				}
				return _dataDirectory;
			}
			set
			{
				_dataDirectory = value;
			}
		}

		private static string _strakonDirectory = null;
		public static string StrakonDirectory
		{
			get
			{
				if (_strakonDirectory == null)
				{
					_strakonDirectory = Environment.GetEnvironmentVariable("STRAKON");
					if (_strakonDirectory == null)
					{
						// The fallback goes through TempDirectory, which creates its folder as a
						// side effect, so reading this property can create a folder on disk.
						_strakonDirectory = TempDirectory + @"\strakon";
					}
				}
				return _strakonDirectory;
			}
			set
			{
				_strakonDirectory = value;
			}
		}

		private static string _strakonWorkDirDirectory = null;
		public static string StrakonWorkDirDirectory
		{
			get
			{
				if (_strakonWorkDirDirectory == null)
				{
					_strakonWorkDirDirectory = Environment.GetEnvironmentVariable("STRAKON_WORKDIR");
					if (_strakonWorkDirDirectory == null)
					{
						// Without STRAKON_WORKDIR this resolves to the same default folder as
						// StrakonDirectory.
						_strakonWorkDirDirectory = TempDirectory + @"\strakon";
					}
				}
				return _strakonWorkDirDirectory;
			}
			set
			{
				_strakonWorkDirDirectory = value;
			}
		}

		private static string _strakonLocalRootDataDirectory;
		public static string StrakonLocalRootDataDirectory
		{
			get
			{
				if (_strakonLocalRootDataDirectory == null)
				{
					string localRoot = Environment.GetEnvironmentVariable("LocalRoot");
					if (localRoot != null)
					{
						if (!localRoot.EndsWith(@"\")) localRoot = localRoot + @"\";
						// Example: LocalRoot=D:\root gives D:\root\data.
						_strakonLocalRootDataDirectory = localRoot + @"data";
					}
					else
					{
						localRoot = Environment.GetEnvironmentVariable("STRAKONEXE");
						_strakonLocalRootDataDirectory = localRoot; //Changed on purpose to show figures in STRAKOnPlan tool when localRoot/LocalRoot is not defined.
					}
				}
				return _strakonLocalRootDataDirectory;
			}
			set
			{
				_strakonLocalRootDataDirectory = value;
			}
		}
		
		private static string _strakonExeDirectory = null;
		public static string StrakonExeDirectory
		{
			get
			{
				if (_strakonExeDirectory == null)
				{
					_strakonExeDirectory = Environment.GetEnvironmentVariable("STRAKONEXE");
					if (_strakonExeDirectory == null)
					{
						// Chains to StrakonDirectory, which may in turn resolve through its own
						// environment variable or TempDirectory.
						_strakonExeDirectory = StrakonDirectory;
					}
				}
				return _strakonExeDirectory;
			}
			set
			{
				_strakonExeDirectory = value;
			}
		}

		/// <summary>
		/// Not cached: every get recomputes the path and creates the folder if it is absent.
		/// Example: DataDirectory C:\dk\dotnet\data has the parent C:\dk\dotnet, so the result is
		/// C:\dk\dotnet\temp.
		/// </summary>
		public static string TempDirectory
		{
			get
			{
				string tmpDir;
				if (DataDirectory != null)
					tmpDir = Directory.GetParent(DataDirectory).FullName + @"\temp";
				else
					tmpDir = Environment.GetEnvironmentVariable("STRAKON_WORKDIR") + @"\temp";
				if (!Directory.Exists(tmpDir))
					Directory.CreateDirectory(tmpDir);
				return tmpDir;
			}
		}
		private static string _stradxfDirectory = null;
		public static string StradxfDirectory
		{
			get
			{
				if (_stradxfDirectory == null)
				{
					// Uses the same default path as StrakonDirectory, but no environment variable
					// is consulted.
					_stradxfDirectory = TempDirectory + @"\strakon";
				}
				return _stradxfDirectory;
			}
			set
			{
				_stradxfDirectory = value;
			}
		}
		public static string StrakonVersion()
		{
			string formatted, major, minor, build;
			// Only the formatted string is returned; the separate major, minor and build parts are
			// discarded.
			StrakonInterfaces.Services.Strakon.GetStrakonVersion(out formatted, out major, out minor, out build);
			return formatted;
		}

		private static StrakonModule _strakonModule = StrakonModule.Plan;
		public static StrakonModule StrakonModule
		{
			get
			{
				return _strakonModule;
			}
			set
			{
				_strakonModule = value;
			}
		}
		private static StrakonPackage _strakonPackage = StrakonPackage.Premium ;
		public static StrakonPackage StrakonPackage
		{
			get
			{
				return _strakonPackage;
			}
			set
			{
				_strakonPackage = value;
			}
		}
		public static string TestDataDirectory
		{
			get
			{
				return DataDirectory + @"\test";
			}
		}
		private static string _language = "de";
		public static string Language
		{
			get
			{
				return _language;
			}
			set
			{
				_language = value;
				// _language keeps the raw value, but any value other than en, fr, pl or es maps
				// the UI culture to German. Example: "it" is stored as "it", while the UI culture
				// becomes the specific culture for "de".
				string culture = "de";
				if (_language == "en")
					culture = "en";
				if (_language == "fr")
					culture = "fr";
				if (_language == "pl")
					culture = "pl";
				if (_language == "es")
					culture = "es";
				System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(culture);
			}
		}

		/// <summary>
		/// Queried from the Strakon service on every access, not cached.
		/// </summary>
		public static int MaxStrakonLineType { get { return StrakonInterfaces.Services.Strakon.GetNumberOfLineTypes(); } }
		/// <summary>
		/// The static constructor runs before the first use of any static member, so the first
		/// thread that touches Config gets the invariant culture.
		/// </summary>
		static Config()
		{
			Initialize();
		}
	}
}
