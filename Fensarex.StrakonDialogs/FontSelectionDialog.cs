/*
 * Lets the user pick one font, or several up to a limit, from the fonts defined in DCFont.sys,
 * shown in a filterable grid with number, abbreviation, type icon, description and preview. The
 * private constructor builds the columns and calls CreateRows, which reads the fonts through
 * GetFontsDescription and hands the rows to the filter control. The public constructors then set
 * the selection mode, the limit in _maxEntries and optional row visibility. OK and double-click
 * both end in PrepareClose, which enforces the limit and stores the chosen font number, while the
 * selection and filter events keep the OK button in step with that limit. LoadSettings restores
 * the saved grid and filter state.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	public partial class FontSelectionDialog : Dialog
	{
		/// <summary>
		/// Settings of one font read from a chapter of DCFont.sys; GetFontsDescription fills every
		/// field, using defaults where a key is missing or empty.
		/// </summary>
		public class DCVFont
		{
			/// <summary>
			/// Number N of the Font_N chapter it came from; it is shown in column 0 and used for
			/// selection, so it can differ from the font's position in the list when chapters were
			/// skipped.
			/// </summary>
			public int FontNum;

			public string DisplayName;

			public string DisplayAbb;

			public string FontName;

			public string OriginalName;

			public string ShapeName;

			/// <summary>
			/// First character of Font-Disp; 'T' makes the font count as TrueType for the type
			/// icon, the installed check and the TrueType-only view.
			/// </summary>
			public char DisplayProcessor;

			public char Charset;

			public double Angle;

			public bool Hatched;

			public bool Filled;

			/// <summary>
			/// Only checked for 'T' fonts, any other font counts as installed; uninstalled fonts
			/// get a gray generated preview.
			/// </summary>
			public bool Installed;

			public double HatchAngle;

			public double SizeFactor;
		}

		/// <summary>
		/// Font number of the chosen row, set by SelectedFontIndex or by PrepareClose when the
		/// dialog closes with OK.
		/// </summary>
		private int _selectedItem;

		/// <summary>
		/// Most rows that may be selected for OK to work: 1 for the single-select constructors, the
		/// caller's value for multi-select, and 0, which skips every limit check, if only the
		/// private constructor has run.
		/// </summary>
		private int _maxEntries;

		private List<DCVFont> _fonts;

		private IContainer components = null;

		private Fensarex.DialogsBase.Controls.DataGridView _dataGrid;

		private Panel _mainPanel;

		private Fensarex.DialogsBase.Controls.Label _tooManyEntriesLabel;

		private DataGridViewFilter _dataGridViewFilter;

		/// <summary>
		/// Sample text drawn into the generated previews for fonts numbered 54 and up.
		/// </summary>
		private static string _displayText = "AbCdEfGhIj12345äÖ";

		/// <summary>
		/// Shared setup run by every public constructor; the columns must exist before CreateRows,
		/// because each row it builds carries exactly five cells in this column order.
		/// </summary>
		private FontSelectionDialog()
		{
			this.InitializeComponent();
			base._buttonStyle = ButtonStyle.OnlyOkAndCancel;
			base.ButtonSet = StandardButtonSets.OkCancel;
			base.Text = FontSelectionStrings.Title;
			Graphics graphics = CreateGraphics();
			_dataGrid.Columns.Add("number", Strings.Number);
			_dataGrid.Columns.Add("abbreviation", FontSelectionStrings.Abbreviation);
			_dataGrid.Columns.Add("type", FontSelectionStrings.FontType);
			_dataGrid.Columns.Add("description", FontSelectionStrings.Description);
			_dataGrid.Columns.Add("preview", FontSelectionStrings.Preview);
			DataGridViewColumn dataGridViewColumn = _dataGrid.Columns[0];
			dataGridViewColumn.Resizable = DataGridViewTriState.False;
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			// Fixed columns are as wide as their header text plus 5 pixels, but at least 40: a
			// header measuring 52.7 truncates to 52 and becomes 57, while one measuring 20 gives
			// 25 and is raised to 40.
			int headerWidth = (int)graphics.MeasureString(dataGridViewColumn.HeaderText, base.Font).Width + 5;
			dataGridViewColumn.Width = ((headerWidth > 40) ? headerWidth : 40);
			dataGridViewColumn = _dataGrid.Columns[1];
			dataGridViewColumn.Resizable = DataGridViewTriState.False;
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			headerWidth = (int)graphics.MeasureString(dataGridViewColumn.HeaderText, base.Font).Width + 5;
			dataGridViewColumn.Width = ((headerWidth > 40) ? headerWidth : 40);
			dataGridViewColumn = _dataGrid.Columns[2];
			dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewColumn.Resizable = DataGridViewTriState.False;
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			headerWidth = (int)graphics.MeasureString(dataGridViewColumn.HeaderText, base.Font).Width + 5;
			// The type column only holds an icon, so its floor is 30 instead of 40.
			dataGridViewColumn.Width = ((headerWidth > 30) ? headerWidth : 30);
			dataGridViewColumn = _dataGrid.Columns[3];
			dataGridViewColumn.MinimumWidth = 150;
			dataGridViewColumn.Resizable = DataGridViewTriState.True;
			// Description takes whatever width is left, never below 150.
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewColumn = _dataGrid.Columns[4];
			dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewColumn.Resizable = DataGridViewTriState.False;
			// Fixed at 160 so the 150-pixel previews generated in CreateRows fit.
			dataGridViewColumn.Width = 160;
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			_mainPanel.MinimumSize = new Size(500, 300);
			CreateRows();
			LayoutMainControl(_mainPanel);
			// OK goes through PrepareClose, which keeps the dialog open when no row is current or
			// too many are selected.
			_okButton.Click += HandleOkButtonClick;
		}

		/// <summary>
		/// Single-select: the filter text box gets focus, and an out-of-range number falls back to
		/// font 1.
		/// </summary>
		public FontSelectionDialog(int selectedItem)
			: this()
		{
			SelectedFontIndex = selectedItem;
			_maxEntries = 1;
			AutoFocusControl = _dataGridViewFilter.TextBox;
		}

		public FontSelectionDialog(int[] selectedItems, int maxEntries)
			: this()
		{
			_maxEntries = maxEntries;
			// MultiSelect must be on before SelectedFontIndexes is assigned, since its setter only
			// selects several rows when the grid allows it and otherwise keeps just the first
			// number.
			_dataGrid.MultiSelect = true;
			SelectedFontIndexes = selectedItems;
		}

		public FontSelectionDialog(int selectedItem, bool onlyFontsForList)
			: this()
		{
			SelectedFontIndex = selectedItem;
			_maxEntries = 1;
			AutoFocusControl = _dataGridViewFilter.TextBox;
			// Keeps visible only the rows whose 1-based position appears in the list below; the
			// position i + 1 is compared, not the font number in column 0.
			if (onlyFontsForList)
			{
				int[] source = new int[13]
				{
					7, 8, 25, 35, 37, 56, 60, 62, 65, 69,
					70, 76, 93
				};
				source.ToList();
				for (int i = 0; i < _dataGrid.Rows.Count; i++)
				{
					_dataGrid.Rows[i].Visible = source.Contains(i + 1);
				}
			}
		}

		public FontSelectionDialog(int selectedItem, bool onlyFontsForList, bool onlyTTypeFonts)
			: this()
		{
			SelectedFontIndex = selectedItem;
			_maxEntries = 1;
			AutoFocusControl = _dataGridViewFilter.TextBox;
			if (onlyFontsForList)
			{
				int[] source = new int[13]
				{
					7, 8, 25, 35, 37, 56, 60, 62, 65, 69,
					70, 76, 93
				};
				source.ToList();
				for (int i = 0; i < _dataGrid.Rows.Count; i++)
				{
					_dataGrid.Rows[i].Visible = source.Contains(i + 1);
				}
			}
			// This loop assigns every row's visibility, so with both flags set only the TrueType
			// test decides; it takes row j as _fonts[j], the order CreateRows builds them in.
			if (onlyTTypeFonts)
			{
				for (int j = 0; j < _dataGrid.Rows.Count; j++)
				{
					_dataGrid.Rows[j].Visible = (_fonts[j].DisplayProcessor == 'T');
				}
			}
		}

		private void SelectRowForFont(int selected)
		{
			_dataGrid.SelectRowWithNumberInColumn(selected, 0);
		}

		/// <summary>
		/// Offers filtering on font number, abbreviation and description (columns 0, 1 and 3); the
		/// type icon and preview columns cannot be filtered.
		/// </summary>
		private void DefineFilters()
		{
			List<GridFilter> list = new List<GridFilter>();
			list.Add(new GridFilter(FontSelectionStrings.FontNumber, FontSelectionStrings.FontNumber, new int[] { 0 }));
			list.Add(new GridFilter(FontSelectionStrings.Abbreviation, FontSelectionStrings.Abbreviation, new int[] { 1 }));
			list.Add(new GridFilter(FontSelectionStrings.FontName, FontSelectionStrings.FontName, new int[] { 3 }));
			_dataGridViewFilter.SetFilters(list);
			_dataGridViewFilter.UpdateMenuItemsCheckedState();
			_dataGridViewFilter.ToolTip = FontSelectionStrings.FontFilter + " ";
		}

		public int SelectedFontIndex
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				// Accepts 1 up to the number of fonts read, anything else selects font 1: with 60
				// fonts, both 0 and 61 become 1. The row is then found by its number in column 0.
				if (value > 0 && value <= _fonts.Count)
				{
					_selectedItem = value;
				}
				else
				{
					_selectedItem = 1;
				}
				_dataGrid.SelectRowWithNumberInColumn(_selectedItem, 0);
			}
		}

		public int[] SelectedFontIndexes
		{
			get
			{
				// Returns the font numbers in column 0 of the selected rows, not their positions.
				return _dataGrid.GetNumbersOfSelectedRowsFromColumn(0);
			}
			set
			{
				// An empty array goes through SelectedFontIndex with 0, which falls back to font
				// 1.
				if (value.Length == 0)
				{
					SelectedFontIndex = 0;
				}
				else if (_dataGrid.MultiSelect)
				{
					_dataGrid.SelectRowsWithNumbersInColumn(value, 0);
				}
				else
				{
					SelectedFontIndex = value[0];
				}
			}
		}

		/// <summary>
		/// Fonts whose DisplayProcessor isn't 'T' count as installed without a check; 'T' fonts
		/// need a system font family whose name equals FontName exactly, case included.
		/// </summary>
		private static bool IsFontInstalled(DCVFont font)
		{
			if (font.DisplayProcessor != 'T')
			{
				return true;
			}
			foreach (FontFamily fontFamily in FontFamily.Families)
			{
				if (font.FontName == fontFamily.Name)
				{
					return true;
				}
			}
			return false;
		}

		public static List<DCVFont> GetFontsDescription()
		{
			List<DCVFont> list = new List<DCVFont>();
			SysFile sysFile = new SysFile();
			// Each font is a chapter named Font_1, Font_2 and so on in DCFont.sys, read from the
			// configured program directory.
			sysFile.Read(Config.StrakonDirectory + "\\DCFont.sys");
			int fontNumber = 1;
			SysFileChapter chapter;
			// Reading stops at the first missing chapter: if Font_3 is absent, Font_4 and later
			// are never read.
			while ((chapter = sysFile.GetChapter("Font_" + fontNumber)) != null)
			{
				string value = chapter.GetValue("Font-Disp");
				// A chapter without Font-Disp is skipped but still uses up its number, so font
				// numbers can have gaps.
				if (value != null)
				{
					DCVFont dCVFont = new DCVFont();
					dCVFont.DisplayProcessor = value[0];
					dCVFont.FontNum = fontNumber;
					dCVFont.DisplayName = chapter.GetValue("Display-Name");
					dCVFont.DisplayAbb = chapter.GetValue("Display-Abb");
					dCVFont.FontName = chapter.GetValue("Font-File");
					dCVFont.OriginalName = chapter.GetValue("OriginalName");
					dCVFont.ShapeName = chapter.GetValue("dont_translate");
					value = chapter.GetValue("Charset");
					// Missing or empty keys default to charset 'S', angles of 0 and a size factor
					// of 1; numbers are parsed in the current culture's format.
					dCVFont.Charset = ((value != null && value.Length > 0) ? value[0] : 'S');
					value = chapter.GetValue("Angle");
					dCVFont.Angle = ((value != null && value.Length > 0) ? double.Parse(value) : 0.0);
					// Hatched and Filled are true only for the exact value "J".
					dCVFont.Hatched = (chapter.GetValue("Hatched") == "J");
					dCVFont.Filled = (chapter.GetValue("Filled") == "J");
					value = chapter.GetValue("Hatch-angle");
					dCVFont.HatchAngle = ((value != null && value.Length > 0) ? double.Parse(value) : 0.0);
					value = chapter.GetValue("Factor");
					dCVFont.SizeFactor = ((value != null && value.Length > 0) ? double.Parse(value) : 1.0);
					dCVFont.Installed = IsFontInstalled(dCVFont);
					list.Add(dCVFont);
				}
				fontNumber++;
			}
			return list;
		}

		private void CreateRows()
		{
			// Stored previews for fonts 1 to 53, indexed by FontNum - 1.
			Bitmap[] array = new Bitmap[53]
			{
				FontSelectionImages.Font1,
				FontSelectionImages.Font2,
				FontSelectionImages.Font3,
				FontSelectionImages.Font4,
				FontSelectionImages.Font5,
				FontSelectionImages.Font6,
				FontSelectionImages.Font7,
				FontSelectionImages.Font8,
				FontSelectionImages.Font9,
				FontSelectionImages.Font10,
				FontSelectionImages.Font11,
				FontSelectionImages.Font12,
				FontSelectionImages.Font13,
				FontSelectionImages.Font14,
				FontSelectionImages.Font15,
				FontSelectionImages.Font16,
				FontSelectionImages.Font17,
				FontSelectionImages.Font18,
				FontSelectionImages.Font19,
				FontSelectionImages.Font20,
				FontSelectionImages.Font21,
				FontSelectionImages.Font22,
				FontSelectionImages.Font23,
				FontSelectionImages.Font24,
				FontSelectionImages.Font25,
				FontSelectionImages.Font26,
				FontSelectionImages.Font27,
				FontSelectionImages.Font28,
				FontSelectionImages.Font29,
				FontSelectionImages.Font30,
				FontSelectionImages.Font31,
				FontSelectionImages.Font32,
				FontSelectionImages.Font33,
				FontSelectionImages.Font34,
				FontSelectionImages.Font35,
				FontSelectionImages.Font36,
				FontSelectionImages.Font37,
				FontSelectionImages.Font38,
				FontSelectionImages.Font39,
				FontSelectionImages.Font40,
				FontSelectionImages.Font41,
				FontSelectionImages.Font42,
				FontSelectionImages.Font43,
				FontSelectionImages.Font44,
				FontSelectionImages.Font45,
				FontSelectionImages.Font46,
				FontSelectionImages.Font47,
				FontSelectionImages.Font48,
				FontSelectionImages.Font49,
				FontSelectionImages.Font50,
				FontSelectionImages.Font51,
				FontSelectionImages.Font52,
				FontSelectionImages.Font53
			};
			_dataGrid.CreateGraphics();
			// The two type icons are shared by all rows; white is made transparent so the grid
			// background shows through.
			Bitmap bitmap = new Bitmap(FontSelectionImages.VektorFont);
			bitmap.MakeTransparent(Color.White);
			Bitmap bitmap2 = new Bitmap(FontSelectionImages.TrueTypeFont);
			bitmap2.MakeTransparent(Color.White);
			List<DataGridViewRow> list = new List<DataGridViewRow>();
			// Rows follow _fonts order, which the TrueType-only constructor relies on when it
			// indexes _fonts by row.
			_fonts = GetFontsDescription();
			foreach (DCVFont font in _fonts)
			{
				DataGridViewRow dataGridViewRow = new DataGridViewRow();
				DataGridViewCell dataGridViewCell = new DataGridViewTextBoxCell();
				dataGridViewCell.Value = font.FontNum;
				dataGridViewRow.Cells.Add(dataGridViewCell);
				dataGridViewCell = new DataGridViewTextBoxCell();
				dataGridViewCell.Value = font.DisplayAbb;
				dataGridViewRow.Cells.Add(dataGridViewCell);
				DataGridViewImageCell dataGridViewImageCell = new DataGridViewImageCell();
				dataGridViewImageCell.Value = ((font.DisplayProcessor == 'T') ? bitmap2 : bitmap);
				dataGridViewRow.Cells.Add(dataGridViewImageCell);
				dataGridViewCell = new DataGridViewTextBoxCell();
				dataGridViewCell.Value = font.DisplayName;
				dataGridViewRow.Cells.Add(dataGridViewCell);
				dataGridViewImageCell = new DataGridViewImageCell();

				// Fonts 1 to 53 use a copy of the stored image with white made transparent; higher
				// numbers get a preview drawn at runtime.
				if (font.FontNum < 54)
				{
					Bitmap bitmap3 = new Bitmap(array[font.FontNum - 1]);
					bitmap3.MakeTransparent(Color.White);
					dataGridViewImageCell.Value = bitmap3;
				}
				else
				{
					Point p = new Point(2, 2);
					Bitmap bitmap4 = new Bitmap(150, 19);
					using (Graphics graphics = Graphics.FromImage(bitmap4))
					{
						graphics.FillRectangle(Brushes.White, 0, 0, 150, 19);
						// Tries a 13-pixel regular face, then a 15-pixel italic one if the Font
						// constructor throws ArgumentException; the break stops after the first
						// that draws. If both fail, the bitmap stays blank white and becomes fully
						// transparent.
						for (int i = 0; i < 2; i++)
						{
							FontStyle style = FontStyle.Regular;
							float emSize = 13f;
							if (i == 1)
							{
								style = FontStyle.Italic;
								emSize = 15f;
							}
							try
							{
								using (Font font2 = new Font(font.FontName, emSize, style, GraphicsUnit.Pixel))
								{
									// Gray text marks a font that is not installed.
									graphics.DrawString(_displayText, font2, font.Installed ? Brushes.Black : Brushes.Gray, p);
								}
								break;
							}
							catch (ArgumentException)
							{
							}
						}
						bitmap4.MakeTransparent(Color.White);
					}
					dataGridViewImageCell.Value = bitmap4;
				}
				dataGridViewRow.Cells.Add(dataGridViewImageCell);
				list.Add(dataGridViewRow);
			}
			// Rows are handed to the filter control together with the grid instead of being added
			// to the grid here.
			_dataGridViewFilter.SetDataGridViewAndRows(_dataGrid, list);
		}

		/// <summary>
		/// Shared by OK and double-click: without a current row, or with more selected rows than
		/// _maxEntries allows, it returns and the dialog stays open. Otherwise the current row's
		/// font number from column 0 becomes SelectedFontIndex, the result is OK and the dialog
		/// closes.
		/// </summary>
		private void PrepareClose()
		{
			if (_dataGrid.CurrentRow == null)
			{
				return;
			}
			if (_maxEntries > 0 && _dataGrid.SelectedRows.Count > _maxEntries)
			{
				return;
			}
			_selectedItem = (int)_dataGrid.CurrentRow.Cells[0].Value;
			base.DialogResult = DialogResult.OK;
			Close();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);
			// The grid layout is restored before scrolling, so the first selected row is brought
			// into view in the restored grid; the keys must match those in SaveSettings.
			ControlSettings.LoadGridSettings(settings, "Grid", _dataGrid);
			_dataGrid.ScrollToFirstSelectedRow();
			ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
			// Filters are defined after the saved filter state has been loaded.
			DefineFilters();
		}

		protected override void SaveSettings(Settings settings)
		{
			// Uses the same keys as LoadSettings.
			ControlSettings.SaveGridSettings(settings, "Grid", _dataGrid);
			ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
			base.SaveSettings(settings);
		}

		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			PrepareClose();
		}

		private void _dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			PrepareClose();
		}

		private void _dataGrid_SelectionChanged(object sender, EventArgs e)
		{
			// Only when a limit applies: OK needs a current row and at most _maxEntries selected
			// rows. With a limit of 3, selecting 4 rows disables OK and shows the too-many label.
			if (_maxEntries > 0)
			{
				bool tooMany = _dataGrid.SelectedRows.Count > _maxEntries;
				_okButton.Enabled = (!tooMany && _dataGrid.CurrentRow != null);
				_tooManyEntriesLabel.Visible = tooMany;
			}
		}

		private void _dataGridViewFilter_DataGridViewUpdated(object sender, EventArgs e)
		{
			// Rechecks the OK button after filtering changes the rows; the too-many label is left
			// as it was.
			if (_maxEntries > 0)
			{
				bool tooMany = _dataGrid.SelectedRows.Count > _maxEntries;
				_okButton.Enabled = (!tooMany && _dataGrid.CurrentRow != null);
			}
		}

		private void FontSelectionDialog_Load(object sender, EventArgs e)
		{
			// In multi-select mode the grid takes focus on load; the single-select constructors
			// focus the filter text box through AutoFocusControl instead.
			if (_dataGrid.MultiSelect)
			{
				_dataGrid.Select();
			}
		}
	}
}
