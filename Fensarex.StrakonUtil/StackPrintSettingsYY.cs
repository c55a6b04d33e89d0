/*
 * Loads the plot settings of one plan stack from the file "yymar.kex" in a given folder, keeps
 * them in fields and can save changes back to it. The constructor and ReadAgain both reset state
 * with Flush and then call ReadChapter. ReadChapter opens the file through SysFile and picks a
 * section by plan number: an empty name for 0, "Plan_Nr_n" otherwise. It parses layer (E) and
 * segment (S) entries, plus sheet and output keys for plans above zero. Defaults filled in for
 * many missing keys, and most property setters, set a dirty flag that Write needs before it saves
 * anything.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;

using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonUtil
{
	//Anzahl_Plaene                   #Gesamtzahl der Planstapel
	//Anzahl_Segmente                 #Gesamtzahl der Segmente
	//Anzahl_Ebenen                   #Gesamtzahl der Ebenen
	//E001                            #Ebenen mit ihrem Namen
	//S001                            #Segmente mit ihrem Namen
	//Stapelplot_Konzept


	public class StackPrintSettingsYY
	{
		/// <summary>
		/// Joined to the caller's folder by PfadKexDatei.
		/// </summary>
		const string YYMAR = "yymar.kex";
		#region Variable declaration

		/// <summary>
		/// Write does nothing while this is false and clears it after saving.
		/// </summary>
		private bool _dirty;

		/// <summary>
		/// Seven integers parsed from the space-separated Plan_Rand_Daten key; stays null when that
		/// key is absent.
		/// </summary>
		private int[] _Plan_Rand_Daten;
		private int _n_mal;
		private double _fc;
		private int _blattFormat;
		private int _ibewlis;
		private int _idrehen;
		private int _gernum;

		/// <summary>
		/// _seg holds exactly _nSeg entries, keyed S001 to S(_nSeg).
		/// </summary>
		private int _nSeg;
		private MySegmente[] _seg;
		/// <summary>
		/// _dia holds _nDia + 1 entries, so indices run 0.._nDia and keys E001 to E(_nDia+1).
		/// </summary>
		private int _nDia;
		private MyEbenen[] _dia;

		/// <summary>
		/// An empty path together with -999 means nothing is loaded; Write checks both.
		/// </summary>
		private string _kexdatei = string.Empty;
		private int _nrkapitel = -999;

		private double _Plan_Breite_cm;
		private double _Plan_Hoehe_cm;
		private string _Datensatz_Bez;
		private string _Plan_Inhalt;

		private int _Stapelplot_Konzept;
		private int _Anzahl_Plaene;
		private int _Plan_SEG_plotten;
		private int _Plan_DIA_plotten;
		private string _useTreiber="";
		#endregion

		/// <summary>
		/// If the file or the plan's section is missing, state goes back to the Flush values, so
		/// Write returns false until a read succeeds.
		/// </summary>
		public StackPrintSettingsYY(string appdata,Int32 Plan_Nr)
		{
			Flush();
			if (false == ReadChapter(appdata,Plan_Nr))
				Flush();
		}

		public void ReadAgain(string appdata, Int32 Plan_Nr)
		{
			// Flush is needed here because ReadChapter skips reading when the same plan is already
			// loaded; clearing the path forces a fresh read and discards unsaved changes.
			Flush();
			if (false == ReadChapter(appdata,Plan_Nr))
				Flush();
		}

		/// <summary>
		/// Only the markers are reset; arrays and the other fields keep their old values until the
		/// next read overwrites them.
		/// </summary>
		private void Flush()
		{
			_kexdatei = string.Empty;
			_dirty = false;
			_nDia = _nSeg = _nrkapitel = -999;
		}
		/// <summary>
		/// "C:\data" and "C:\data\" both give "C:\data\yymar.kex".
		/// </summary>
		private string PfadKexDatei(string appdata)
		{
			if(appdata.EndsWith("\\"))
				return appdata + YYMAR;
			return (appdata + "\\" + YYMAR);
		}


		private bool ReadChapter(string appdata,Int32 Plan_Nr)
		{
			// When this plan is already loaded, nothing is read and the method still returns true.
			if(_kexdatei == string.Empty || _nrkapitel != Plan_Nr)
			{
				bool hasError = false;
				string res;

				_kexdatei = PfadKexDatei(appdata);
				if (false == File.Exists(_kexdatei))
					return false;

				// name of file section wherein current data lies
				string headerSection = sKapitel(Plan_Nr);
				SysFile sysfile = new SysFile(_kexdatei);
				ReadOnlyCollection<string> sections = sysfile.Chapters;
				// Only positive plan numbers are checked against the chapter list; plan 0 reads
				// the unnamed section directly.
				if( Plan_Nr > 0 && !sections.Contains(headerSection) )
					return false;

				// Recorded before parsing so that Write targets this section.
				_nrkapitel = Plan_Nr;

				#region From Zero
				// A value that does not parse gives 0, and the inclusive loop below still reads
				// one entry, E001.
				res = sysfile.GetValue(headerSection, "Anzahl_Ebenen"); //dimension ebenen
				if(res != null)
					if (false == int.TryParse(res, out _nDia))
						_nDia = 0; // there are 0 (Zero) dimension levels
				_dia = new MyEbenen[_nDia + 1];

				if (false == hasError)
				{
					string ename;
					// With a count of 3 this reads E001 to E004. A missing entry leaves its slot
					// null, sets hasError and skips the whole segment loop below.
					for (int k = 0; k <= _nDia; ++k)
					{
						res = string.Empty;
						// add one since numbering begins at 0
						ename = string.Format("E{0:000}", k + 1);
						res = sysfile.GetValue(headerSection, ename);
						if (res == null)
						{
							hasError = true;
							continue;
						}
						_dia[k] = new MyEbenen();
						// The offsets match the string Write builds: a quote at 0, number at 1-3,
						// Plan digit at 5, Plot digit at 7 and the name from 9. Non-numeric fields
						// throw, because only the name read is guarded.
						_dia[k].Nummer = Convert.ToInt32(res.Substring(1, 3));
						_dia[k].Plan = Convert.ToInt32(res.Substring(5, 1));
						_dia[k].Plot = Convert.ToInt32(res.Substring(7, 1));
						try
						{
							// Needs at least 89 characters; a shorter value falls back to the
							// placeholder name.
							_dia[k].Name = res.Substring(9, 80);
						}
						catch
						{
							_dia[k].Name = "Invalid Layer Name";
						}
					}
				}

				res = sysfile.GetValue(headerSection, "Anzahl_Segmente"); //Segmente
				if (res != null)
				{
					// A count that does not parse gives one segment.
					if (!int.TryParse(res, out _nSeg))
						_nSeg = 1; // there is 1 reinforcement segment
				}
				_seg = new MySegmente[_nSeg];

				if (false == hasError)
				{
					string ename;
					for (int k = 0; k < _nSeg; ++k)
					{
						ename = string.Format("S{0:000}", k + 1);
						res = sysfile.GetValue(headerSection, ename);
						if (res == null)
						{
							hasError = true;
							continue;
						}
						_seg[k] = new MySegmente();
						_seg[k].Nummer = Convert.ToInt32(res.Substring(1, 3));
						_seg[k].Plan = Convert.ToInt32(res.Substring(5, 1));
						_seg[k].Plot = Convert.ToInt32(res.Substring(7, 1));
						try
						{
							// Segment names are 20 characters wide, so the value needs at least 29
							// characters.
							_seg[k].Name = res.Substring(9, 20);
						}
						catch
						{
							_seg[k].Name = "Invalid Segment Name";
						}
					} // for(k)
				}
				#endregion

				// Reset so that plans above zero always report 0 for these general-section values.
				_Stapelplot_Konzept = 0;
				_Anzahl_Plaene = 0;

				#region _nrkapitel == 0
				// Only the general section (plan 0) carries the stack concept and plan count; a
				// non-numeric value throws.
				if( _nrkapitel == 0 )
				{
					res = sysfile.GetValue(headerSection, "Stapelplot_Konzept");
					if (res != null)
						_Stapelplot_Konzept = Convert.ToInt32(res);
					else
						_Stapelplot_Konzept = 0;

					res = sysfile.GetValue(headerSection, "Anzahl_Plaene");
					if (res != null)
						_Anzahl_Plaene = Convert.ToInt32(res);
					else
						_Anzahl_Plaene = 0;
				}
				#endregion

				#region _nrkapitel > 0
				if( _nrkapitel > 0  )
				{
					res = sysfile.GetValue(headerSection, "Plan_Rand_Daten");
					if (res != null)
					{
						// Always seven slots. For "10 20 30", slots 3 to 6 stay 0 and dirty is
						// set, so Write stores "10 20 30 0 0 0 0".
						_Plan_Rand_Daten = new int[7];
						string[] tokens = res.Split(' ');

						for (Int32 i = 0; i < tokens.Length; ++i)
						{
							_Plan_Rand_Daten[i] = Convert.ToInt32(tokens[i]);
						}
						if (7 != tokens.Length) // something wrong here
							_dirty = true;
					}

					// Parsed with the current culture, as Write also formats it.
					res = sysfile.GetValue(headerSection, "Faktor_Zeichnung");
					if (res != null )
						_fc = Convert.ToDouble(res);
					else
					{
						_fc = 1;
						_dirty = true;
					}

					res = sysfile.GetValue(headerSection, "IndexBlattformat");
					if(res == null)
					{
						_blattFormat = 0;
						_dirty = true;
					}
					else
					{
						_blattFormat = Convert.ToInt32(res);
					}

					res = sysfile.GetValue(headerSection, "Geraete_Nummer");
					if (res != null)
						_gernum = Convert.ToInt32(res);
					else
						_gernum = 0;

					res = sysfile.GetValue(headerSection, "n_mal");
					if (res != null)
						_n_mal = Convert.ToInt32(res);
					else
					{
						_n_mal = 1;
						_dirty = true;
					}

					res = sysfile.GetValue(headerSection, "Bewehrungs_Liste");
					if (res != null)
						_ibewlis = Convert.ToInt32(res);
					else
					{
						_ibewlis = 0;
						_dirty = true;
					}

					res = sysfile.GetValue(headerSection, "Drehen");
					if (res != null)
						_idrehen = Convert.ToInt32(res);
					else
					{
						_idrehen = 0;
						_dirty = true;
					}

					res = sysfile.GetValue(headerSection, "Plan_Breite");
					if (res != null)
						_Plan_Breite_cm = Convert.ToDouble(res);
					else
					{
						// The default sheet is 118.9 × 84.1 cm. Width, height, Datensatz_Bez and
						// Plan_Inhalt are not written back by Write.
						_Plan_Breite_cm = 118.9;
						_dirty = true;
					}

					res = sysfile.GetValue(headerSection, "Plan_Hoehe");
					if (res != null)
						_Plan_Hoehe_cm = Convert.ToDouble(res);
					else
					{
						_Plan_Hoehe_cm = 84.1;
						_dirty = true;
					}

					// These stay null when the key is absent.
					_Datensatz_Bez = sysfile.GetValue(headerSection, "Datensatz_Bez");
					_Plan_Inhalt = sysfile.GetValue(headerSection, "Plan_Inhalt");

					res = sysfile.GetValue(headerSection, "Plan_SEG_plotten");
					if (res != null)
						_Plan_SEG_plotten = Convert.ToInt32(res);
					else
					{
						_Plan_SEG_plotten = 1;
						_dirty = true;
					}

					res = sysfile.GetValue(headerSection, "Plan_DIA_plotten");
					if (res != null)
						_Plan_DIA_plotten = Convert.ToInt32(res);
					else
					{
						_Plan_DIA_plotten = 1;
						_dirty = true;
					}
					// A missing driver key gives an empty string and does not set dirty.
					res = sysfile.GetValue(headerSection, "useTreiber");
					if (res == null)
						_useTreiber = "";
					else
						_useTreiber = res;
				} // if(Plan_Nr> 0)
				#endregion

			} // if(_kexdatei == string.Empty || _nrkapitel != Plan_Nr)

			return true;
		}

		/// <summary>
		/// Returns true only when the file was actually rewritten.
		/// </summary>
		public bool Write()
		{
			if (false == _dirty)
				return false;

			// Nothing loaded, so there is no target; the flag is dropped.
			if (_kexdatei == string.Empty || _nrkapitel == -999)
			{
				_dirty = false;
				return false;
			}

			string ename;
			string val;
			string kapitel = sKapitel(_nrkapitel);
			SysFile sysfile = new SysFile(_kexdatei);

			for(int i=0; i<=_nDia; i++)
			{
				ename = string.Format("E{0:000}", i+1);
				// For example Nummer 5, Plan 1, Plot 0, name "Wall" gives a quote, "  5,1,0,Wall"
				// padded to 80 characters and a closing quote; this matches the offsets
				// ReadChapter expects.
				val = String.Format("\"{0,3},{1:0},{2:0},{3,-80}\"",
					_dia[i].Nummer,
					_dia[i].Plan,
					_dia[i].Plot,
					_dia[i].Name);
				sysfile.SetValue(kapitel, ename, val);
			}
			for(int i=0; i<_nSeg; i++)
			{
				ename = string.Format("S{0:000}", i+1);
				val = String.Format("\"{0,3},{1:0},{2:0},{3,-20}\"",
					_seg[i].Nummer,
					_seg[i].Plan,
					_seg[i].Plot,
					_seg[i].Name);
				sysfile.SetValue(kapitel, ename, val);
			}

			// Plan keys exist only in sections above zero.
			if (0 < _nrkapitel)
			{
				val = string.Empty;
				// Skipped when no Plan_Rand_Daten key was read and Irand was never set.
				if (_Plan_Rand_Daten != null)
				{
					for (int i = 0; i < _Plan_Rand_Daten.Length; ++i)
					{
						// Joined with spaces and trimmed, so [10,20,30,0,0,0,0] becomes "10 20 30
						// 0 0 0 0".
						val += string.Format("{0} ", _Plan_Rand_Daten[i]);
					}
					val = val.Trim();
					sysfile.SetValue(kapitel, "Plan_Rand_Daten", val);
				}

				sysfile.SetValue(kapitel, "Geraete_Nummer", _gernum.ToString());
				sysfile.SetValue(kapitel, "Faktor_Zeichnung", _fc.ToString());
				sysfile.SetValue(kapitel, "IndexBlattformat", _blattFormat.ToString());
				sysfile.SetValue(kapitel, "n_mal", _n_mal.ToString());
				sysfile.SetValue(kapitel, "Bewehrungs_Liste", _ibewlis.ToString());
				sysfile.SetValue(kapitel, "Drehen", _idrehen.ToString());
				
				sysfile.SetValue(kapitel, "Plan_SEG_plotten", _Plan_SEG_plotten.ToString());
				sysfile.SetValue(kapitel, "Plan_DIA_plotten", _Plan_DIA_plotten.ToString());
				
				sysfile.SetValue(kapitel, "useTreiber", _useTreiber);
			}

			
			// All SetValue calls only update the SysFile object; this line saves the whole file.
			sysfile.Write(_kexdatei);
			_dirty = false;
			return true;
		}

		/// <summary>
		/// 0 gives the unnamed section and 3 gives "Plan_Nr_3".
		/// </summary>
		private string sKapitel(Int32 nr)
		{
			if (nr == 0)
				return ("");
			else
				return string.Format("Plan_Nr_{0}", nr);
		}

		/// <summary>
		/// Lets a caller force or cancel the next save.
		/// </summary>
		public bool Changed
		{
			set { _dirty = value; }
		}

		public Int32[] Irand
		{
			get { return _Plan_Rand_Daten; }
			set 
			{
				// This compares references, so editing the returned array in place does not set
				// dirty; assign the array or set Changed.
				if (_Plan_Rand_Daten != value)
				{
					_Plan_Rand_Daten = value;
					_dirty = true;
				}
			}
		}

		public double VerkleinerungsFaktorZeichnung
		{
			get { return _fc; }
			set 
			{
				if (_fc != value)
				{
					_fc = value;
					_dirty = true;
				}
			}
		}

		public Int32 IndexBlattFormat
		{
			get { return _blattFormat; }
			set 
			{
				if (_blattFormat != value)
				{
					_blattFormat = value;
					_dirty = true;
				}
			}
		}

		public Int32 IanzCopy
		{
			get { return _n_mal; }
			set 
			{
				if (_n_mal != value)
				{
					_n_mal = value;
					_dirty = true;
				}
			}
		}

		public Int32 StapelPlotKonzept
		{
			get { return _Stapelplot_Konzept; }
			set
			{
				if (_Stapelplot_Konzept != value)
				{
					_Stapelplot_Konzept = value;
					_dirty = true;
				}
			}
		}

		public Int32 AnzahlPlaene
		{
			get { return _Anzahl_Plaene; }
		}

		public int AnzSegmente
		{
			get { return _nSeg; }
		}

		public int AnzEbenen
		{
			get { return _nDia; }
		}

		/// <summary>
		/// This also compares references. Assigning an array does not update _nDia, so Write and
		/// DiaPlot still walk _nDia + 1 entries.
		/// </summary>
		public MyEbenen[] Dia
		{
			get { return _dia; }
			set
			{
				if (_dia != value)
				{
					_dia = value;
					_dirty = true;
				}
			}
		}

		/// <summary>
		/// The getter copies Plot values into a new array. The setter needs at least _nDia + 1
		/// values and sets dirty only where a value differs.
		/// </summary>
		public Int32[] DiaPlot
		{
			get 
			{
				Int32[] diaplots = new Int32[_nDia + 1];
				for (int i = 0; i <= _nDia; ++i)
				{
					diaplots[i] = _dia[i].Plot;
				}
				return diaplots;
			}
			set
			{
				for (int i = 0; i <= _nDia; ++i)
				{
					if (_dia[i].Plot != value[i])
					{
						_dia[i].Plot = value[i];
						_dirty = true;
					}
				}
			}
		}

		/// <summary>
		/// The setter marks dirty unconditionally and leaves _nSeg unchanged.
		/// </summary>
		public MySegmente[] Seg
		{
			get { return _seg; }
			set 
			{
				_seg = value;
				_dirty = true;
			}
		}

		/// <summary>
		/// Same as DiaPlot, over _nSeg entries.
		/// </summary>
		public Int32[] SegPlot
		{
			get 
			{
				Int32[] segplots = new Int32[_nSeg];
				for (int i = 0; i < _nSeg; ++i)
				{
					segplots[i] = _seg[i].Plot;
				}
				return segplots;
			}
			set
			{
				for (int i = 0; i < _nSeg; ++i)
				{
					if (_seg[i].Plot != value[i])
					{
						_seg[i].Plot = value[i];
						_dirty = true;
					}
				}
			}
		}

		public Int32 GerNum
		{
			get
			{
				return _gernum;
			}
			set
			{
				if (_gernum != value)
				{
					_gernum = value;
					_dirty = true;
				}
			}
		}

		public Int32 Idrehen
		{
			get { return _idrehen; }
			set 
			{
				if (_idrehen != value)
				{
					_idrehen = value;
					_dirty = true;
				}
			}
		}

		public Int32 Ibewlis
		{
			get { return _ibewlis; }
			set 
			{
				if (_ibewlis != value)
				{
					_ibewlis = value;
					_dirty = true;
				}
			}
		}

		public double PlanBreiteCm
		{
			get { return _Plan_Breite_cm; }
		}

		public double PlanHoeheCm
		{
			get { return _Plan_Hoehe_cm; }
		}

		public string PlanName
		{
			get { return _Datensatz_Bez; }
		}

		public string PlanInhalt
		{
			get { return _Plan_Inhalt; }
		}

		public Int32 PlanDiaPlotten
		{
			get { return _Plan_DIA_plotten; }
			set
			{
				if (value != _Plan_DIA_plotten)
				{
					_Plan_DIA_plotten = value;
					_dirty = true;
				}
			}
		}

		public Int32 PlanSegPlotten
		{
			get { return _Plan_SEG_plotten; }
			set
			{
				if (value != _Plan_SEG_plotten)
				{
					_Plan_SEG_plotten = value;
					_dirty = true;
				}
			}
		}
		/// <summary>
		/// Any assignment marks dirty, even when the value is the same.
		/// </summary>
		public string UseTreiber
		{
			get { return _useTreiber; }
			set { _useTreiber = value; _dirty = true; }
		}
	}
}
