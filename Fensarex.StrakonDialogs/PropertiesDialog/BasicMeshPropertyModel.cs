/*
 * Gives mesh property models an abstract base with two members that exchange values with a core
 * object, which each concrete model implements. A nested singleton holds the short labels for mesh
 * dimensions, overhangs, wire spacings and edge wire counts. It fills them on first access
 * according to Config.Language. The language is read only once, so a later change of
 * Config.Language does not alter the labels already built.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public abstract class BasicMeshPropertyModel : StrakonPropertiesModel
	{
		#region Protected Constructors (1) 

		protected BasicMeshPropertyModel()
		{
		}

		#endregion Protected Constructors 

		#region Public Methods (2) 

		/// <summary>
		/// Both members take the core object whose values the model is exchanged with; the base
		/// class gives no implementation.
		/// </summary>
		public abstract void FromModelToObject(Fensarex.StrakonInterfaces.Core.Object coreObject);
		public abstract void FromObjectToModel(Fensarex.StrakonInterfaces.Core.Object coreObject);

		#endregion Public Methods 

		#region Nested Classes (1) 

		/// <summary>
		/// All twelve labels have private setters, so they are set only by InitInstance when the
		/// single instance is created.
		/// </summary>
		internal class StandardAbbrevs
		{
			#region Private Fields (1) 

			/// <summary>
			/// Created on the first GetInstance call and kept for the rest of the process.
			/// </summary>
			private static StandardAbbrevs _instance;

			#endregion Private Fields 

			#region Internal Properties (12) 

			internal string Length { get; private set; }

			internal string Width { get; private set; }

			internal string Overhang1Top { get; private set; }

			internal string Overhang2Bottom { get; private set; }

			internal string Overhang3Left { get; private set; }

			internal string Overhang4Right { get; private set; }

			internal string WireSpacingLongitudinal { get; private set; }

			internal string WireSpacingTransverse { get; private set; }

			internal string CountBearingWireBorderLeft { get; private set; }

			internal string CountBearingWireBorderRight { get; private set; }

			internal string CountSpacerWireBorderLeft { get; private set; }

			internal string CountSpacerWireBorderRight { get; private set; }

			#endregion Internal Properties 

			#region Private Constructors (1) 

			private StandardAbbrevs()
			{

			}

			#endregion Private Constructors 

			#region Internal Methods (1) 

			/// <summary>
			/// The first call builds the instance and fills it for the current language; every
			/// later call returns the same object unchanged.
			/// </summary>
			internal static StandardAbbrevs GetInstance()
			{
				if (_instance == null)
				{
					_instance = new StandardAbbrevs();
					_instance.InitInstance(Config.Language);
				}
				return _instance;
			}

			#endregion Internal Methods 

			#region Private Methods (1) 

			/// <summary>
			/// Codes are matched exactly and case-sensitively, so "DE", null or any unlisted code
			/// gets the default set. For example "it" produces "L", "W", "o1" through "o4", "sl",
			/// "st" and the rest of the default labels.
			/// </summary>
			private void InitInstance(string language)
			{
				switch (language)
				{
					case "de":
						_instance.Length = "L";
						_instance.Width = "B";
						_instance.Overhang1Top = "ü1";
						_instance.Overhang2Bottom = "ü2";
						_instance.Overhang3Left = "ü3";
						_instance.Overhang4Right = "ü4";
						_instance.WireSpacingLongitudinal = "aL";
						_instance.WireSpacingTransverse = "aQ";
						_instance.CountBearingWireBorderLeft = "nl";
						_instance.CountBearingWireBorderRight = "nr";
						_instance.CountSpacerWireBorderLeft = "ma";
						_instance.CountSpacerWireBorderRight = "me";
						break;
					case "fr":
						_instance.Length = "Long.";
						_instance.Width = "Larg.";
						_instance.Overhang1Top = "r1";
						_instance.Overhang2Bottom = "r2";
						_instance.Overhang3Left = "r3";
						_instance.Overhang4Right = "r4";
						_instance.WireSpacingLongitudinal = "Ep";
						_instance.WireSpacingTransverse = "Er";
						_instance.CountBearingWireBorderLeft = "ng";
						_instance.CountBearingWireBorderRight = "nd";
						_instance.CountSpacerWireBorderLeft = "dt";
						_instance.CountSpacerWireBorderRight = "ft";
						break;
					case "es":
						// Setting Length without the _instance prefix changes the same object,
						// because InitInstance is called on _instance.
						Length = "L";
						_instance.Width = "B";
						_instance.Overhang1Top = "o1";
						_instance.Overhang2Bottom = "o2";
						_instance.Overhang3Left = "o3";
						_instance.Overhang4Right = "o4";
						_instance.WireSpacingLongitudinal = "sL";
						_instance.WireSpacingTransverse = "sT";
						_instance.CountBearingWireBorderLeft = "ni";
						_instance.CountBearingWireBorderRight = "nd";
						_instance.CountSpacerWireBorderLeft = "nc";
						_instance.CountSpacerWireBorderRight = "nf";
						break;
					default:
						Length = "L";
						_instance.Width = "W";
						_instance.Overhang1Top = "o1";
						_instance.Overhang2Bottom = "o2";
						_instance.Overhang3Left = "o3";
						_instance.Overhang4Right = "o4";
						_instance.WireSpacingLongitudinal = "sl";
						_instance.WireSpacingTransverse = "st";
						_instance.CountBearingWireBorderLeft = "nl";
						_instance.CountBearingWireBorderRight = "nr";
						_instance.CountSpacerWireBorderLeft = "nb";
						_instance.CountSpacerWireBorderRight = "ne";
						break;
				}
			}

			#endregion Private Methods 
		}

		#endregion Nested Classes 
	}
}
