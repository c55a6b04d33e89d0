/*
 * Manages the texture catalogue kept in a texture.sys file, which sits in the directory Strakon
 * reports for material.sys. Loading reads each numbered chapter into a Texture held in _textures,
 * and wraps it in a TextureView row in the sortable binding list the admin dialog binds to. Row
 * edits flow back to the Texture through the list's ItemChanged event. Catalog edits are
 * normalized by TextureViewCatalogsChanged, which also rebuilds the DisplayGroups filter list. A
 * row added from the grid gets a fresh Texture and the IsDirty flag; AddNewEntry commits it and
 * CancelNewEntry drops it. InitAdminModel must run before ShowDialog, and an OK close of an
 * editable dialog rewrites the whole file.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BgrColor = System.Double[];
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Fensarex.StrakonDialogs.Admin
{
	public partial class TexturesAdminModel : IAdminModel, INotifyPropertyChanged, IStandardAdminModel
	{
		/// <summary>
		/// Editable row over one Texture (DataSource) that copies its fields both ways. Catalogs
		/// holds the texture's group names as one comma-separated string. The row listens to its
		/// own PropertyChanged so that a Catalogs edit reaches the owning model.
		/// </summary>
		public class TextureView : INotifyPropertyChanged
		{
			private int _id;
			private string _name;
			private string _description;
			private string _imageFileName;
			private double _width;
			private double _reflection;
			private string _catalogs;
			/// <summary>
			/// Fallback catalog used by TextureViewCatalogsChanged; it is public and writable,
			/// unlike DefaultCatalogName, which the model uses for new, loaded and blanked rows.
			/// </summary>
			public static string DefaultCatalog = "Standard";

			internal object Tag { get; set; }

			/// <summary>
			/// Notifications start enabled, and the row's own handler is attached here so every
			/// raised change also passes through HandlePropertyChanged.
			/// </summary>
			public TextureView()
			{
				this.AllowRaisePropertyChanged = true;
				this.PropertyChanged += HandlePropertyChanged;
			}

			public event PropertyChangedEventHandler PropertyChanged;
			public bool AllowRaisePropertyChanged { get; set; }
			public TexturesAdminModel AdminModel { get; set; }

			/// <summary>
			/// Turning AllowRaisePropertyChanged off silences outside listeners and also the row's
			/// own HandlePropertyChanged, so catalog normalization stops along with them.
			/// </summary>
			private void OnPropertyChanged(string name)
			{
				if (this.PropertyChanged != null && this.AllowRaisePropertyChanged)
				{
					this.PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}

			/// <summary>
			/// Does nothing until AdminModel is set, so a row that is filled before it is attached
			/// never calls back into the model. Of all the properties, only a Catalogs change
			/// triggers any work.
			/// </summary>
			private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				if (this.AdminModel == null) { return; }

				switch (e.PropertyName)
				{
					case "Catalogs":
						this.AdminModel.TextureViewCatalogsChanged(this);
						break;
					case "ImageFileName":
						break;
				}
			}

			/// <summary>
			/// Must be set before FromModelToView or FromViewToModel is called, because both read
			/// or write it without a check.
			/// </summary>
			public Texture DataSource { get; set; }

			public int Id
			{
				get
				{
					return this._id;
				}
				set
				{
					this._id = value;
					this.OnPropertyChanged("Id");
				}
			}
			public string Name
			{
				get
				{
					return this._name;
				}
				set
				{
					this._name = value;
					this.OnPropertyChanged("Name");
				}
			}
			public string Description
			{
				get
				{
					return this._description;
				}
				set
				{
					this._description = value;
					this.OnPropertyChanged("Description");
				}
			}
			public string ImageFileName
			{
				get
				{
					return this._imageFileName;
				}
				set
				{
					this._imageFileName = value;
					this.OnPropertyChanged("ImageFileName");
				}
			}
			public Image Image { get; private set; }
			public double Width
			{
				get
				{
					return this._width;
				}
				set
				{
					this._width = value;
					this.OnPropertyChanged("Width");
				}
			}
			public double Reflection
			{
				get
				{
					return this._reflection;
				}
				set
				{
					this._reflection = value;
					this.OnPropertyChanged("Reflection");
				}
			}
			public string Catalogs
			{
				get
				{
					return this._catalogs;
				}
				set
				{
					this._catalogs = value;
					this.OnPropertyChanged("Catalogs");
				}
			}
			/// <summary>
			/// Copies the Texture into the row with notifications off. This matters because
			/// TextureViewCatalogsChanged calls this method after setting Groups; if the Catalogs
			/// setter raised here, it would re-enter that method. The previous flag value is
			/// restored rather than forced to true, so a row that was already silenced stays
			/// silent. Groups are joined by AdminModelUtils with ',' as the separator.
			/// </summary>
			public void FromModelToView()
			{
				bool lastAllowRaisePropertyChanged = this.AllowRaisePropertyChanged;
				this.AllowRaisePropertyChanged = false;

				this.Id = this.DataSource.Id;
				this.Name = this.DataSource.Name;
				this.Description = this.DataSource.Description;
				this.ImageFileName = this.DataSource.Image;
				this.Width = this.DataSource.Width;
				this.Reflection = this.DataSource.Reflection;
				this.Catalogs = AdminModelUtils.StringStructsToText(this.DataSource.Groups.ToList(), ',');

				this.AllowRaisePropertyChanged = lastAllowRaisePropertyChanged;
			}

			/// <summary>
			/// Writes every field back, including Id, and raises no events. Catalogs is parsed into
			/// a new list, so the Texture never shares a list with a previous Groups value.
			/// </summary>
			public void FromViewToModel()
			{
				this.DataSource.Id = this.Id;
				this.DataSource.Name = this.Name;
				this.DataSource.Description = this.Description;
				this.DataSource.Image = this.ImageFileName;
				this.DataSource.Width = this.Width;
				this.DataSource.Reflection = this.Reflection;

				this.DataSource.Groups = new List<Fensarex.StrakonInterfaces.TextManagement.StringStruct>(AdminModelUtils.TextToStringStructs(this.Catalogs, ','));
			}
		}

		/// <summary>
		/// Catalog given to a new row, to a loaded texture without catalogs, and to a row whose
		/// Catalogs is edited to blank.
		/// </summary>
		private const string DefaultCatalogName = "Standard";
		/// <summary>
		/// Set only at the end of InitAdminModel; ShowDialog throws while it is false.
		/// </summary>
		private bool _isInitialized;
		private AdminDialog _adminDialog;
		private int _currentIndex;
		private string _workspace;
		/// <summary>
		/// Highest texture id. It comes from the MAXID header, or from the largest chapter id when
		/// the header is missing or zero, and it grows as SaveTextures numbers new textures.
		/// </summary>
		private int _maxId = 0;
		private SourceTypes _sourceType = SourceTypes.ActiveProject;
		/// <summary>
		/// Textures that will be saved. The list is never changed in place: every change copies it,
		/// edits the copy and assigns the copy back.
		/// </summary>
		private TextureList _textures;
		/// <summary>
		/// Rows shown in the dialog. A committed row's DataSource is the same Texture object that
		/// sits in _textures, which is why DeleteElement can remove it by reference.
		/// </summary>
		private SortableBindingList<TextureView> _items;
		public object Tag
		{
			get;
			set;
		}

		/// <summary>
		/// State starts with AllowCreateNewEntry, so a row the grid adds before initialization also
		/// receives a Texture.
		/// </summary>
		public TexturesAdminModel()
		{
			this._items = new SortableBindingList<TextureView>();
			this._items.ListChanged += _items_ListChanged;
			this._items.AddingNew += _items_AddingNew;

			this._textures = new TextureList();
			this._textures.Items = new List<Texture>();

			this.DisplayGroups = new DisplayGroupsViewModel();
			this.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
			this.State = ModelStates.AllowCreateNewEntry;
		}

		public Func<bool> IsReadyToCreate { get; set; }
		public bool SortingIsRun { get; private set; }
		/// <summary>
		/// True only while DeleteElement removes a row, so that the ItemDeleted handling leaves
		/// _textures to DeleteElement.
		/// </summary>
		public bool DeletionRun { get; private set; }
		public bool FilteringRun { get; private set; }
		public ModelStates State { get; private set; }

		private void _items_AddingNew(object sender, AddingNewEventArgs e)
		{
		}

		/// <summary>
		/// Keeps rows and textures in step with the binding list's events; e.NewIndex is the
		/// affected row's position in Items.
		/// </summary>
		private void _items_ListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				// Acts only while AllowCreateNewEntry is set; loading clears the flag so that
				// loaded rows keep their own Texture. A new row gets an empty Texture whose only
				// group is the default catalog, and IsDirty marks it as not yet in _textures.
				case ListChangedType.ItemAdded:
					if (this.State.HasFlag(ModelStates.AllowCreateNewEntry))
					{
						Texture t = new Texture();

						List<StringStruct> l = new List<StringStruct>();
						l.Add(new StringStruct() { Text = TexturesAdminModel.DefaultCatalogName });

						t.Groups = l;

						(this.Items[e.NewIndex] as TextureView).DataSource = t;
						(this.Items[e.NewIndex] as TextureView).AdminModel = this;

						// Detaching the handler while the row is filled keeps any list event
						// raised during the fill from re-entering this switch.
						this.Items.ListChanged -= _items_ListChanged;
						(this.Items[e.NewIndex] as TextureView).FromModelToView();
						this.Items.ListChanged += _items_ListChanged;

						this.State |= ModelStates.IsDirty;
					}
					break;
				// A blank or whitespace Catalogs is first reset to the default. That assignment
				// can itself start catalog normalization. The row is then copied into its Texture.
				case ListChangedType.ItemChanged:
					if (string.IsNullOrEmpty((this.Items[e.NewIndex] as TextureView).Catalogs) ||
						string.IsNullOrWhiteSpace((this.Items[e.NewIndex] as TextureView).Catalogs))
					{
						(this.Items[e.NewIndex] as TextureView).Catalogs = TexturesAdminModel.DefaultCatalogName;
					}

					(this.Items[e.NewIndex] as TextureView).FromViewToModel();
					break;
				// CancelNewEntry runs while IsDirty is still set, so it returns at once when an
				// uncommitted row is the one deleted; the flag is cleared afterwards. With IsDirty
				// clear and no DeletionRun in progress, only the last texture is removed. For
				// example, 5 textures and a row count that drops from 5 to 4 give iItem 3 and
				// iFabric 4, so texture 4 goes.
				case ListChangedType.ItemDeleted:
					this.CancelNewEntry();
					this.State &= ~ModelStates.IsDirty;
					break;
			}
		}

		/// <summary>
		/// Drops the last texture, and also the last row when both lists hold the same number of
		/// entries, on the assumption that a pending entry sits at the end of both lists.
		/// </summary>
		public void CancelNewEntry()
		{
			// A new row that was never committed has no texture to drop, and a row removed by
			// DeleteElement takes its own texture with it.
			if (this.State.HasFlag(ModelStates.IsDirty) || this.DeletionRun)
			{
				return;
			}

			int iItem = this.Items.Count - 1;
			int iFabric = this._textures.Items.Count - 1;

			// Equal counts mean the last row still pairs with the last texture. The row is removed
			// with list events off, and a Reset is raised afterwards so bound views rebuild from
			// the shortened list.
			if (iFabric == iItem)
			{
				// Bindinglist.Remove zerstört den Listenindex der View, wenn die Entity sich nicht
				// im Model befindet. (Abschließend war die Ursache wie hier versucht wird Items zu bearbeiten
				// während es selbst updated)
				bool original;
				(this.Items as SortableBindingList<TextureView>).SetRaiseListChangedEvents(false, out original, null);
				this.Items.RemoveAt(iItem);
				(this.Items as SortableBindingList<TextureView>).SetRaiseListChangedEvents(original, new ListChangedEventArgs(ListChangedType.Reset, -1));
			}

			// This removal happens whether or not a row was removed above.
			List<Texture> tl = this._textures.Items.ToList();
			tl.RemoveAt(iFabric);
			this._textures.Items = tl;
		}

		/// <summary>
		/// Commits the pending entry, which must be the last row, by appending its Texture to
		/// _textures. It does nothing unless both IsDirty and isDirty are true, and it clears
		/// IsDirty after committing.
		/// </summary>
		public void AddNewEntry(bool isDirty)
		{
			if (this.State.HasFlag(ModelStates.IsDirty) && isDirty)
			{
				Texture f = (this.Items[this.Items.Count - 1] as TextureView).DataSource;
				List<Texture> l = this._textures.Items.ToList();
				l.Add(f);
				this._textures.Items = l;

				this.State &= ~ModelStates.IsDirty;
			}
		}

		/// <summary>
		/// Normalizes a row's catalogs and writes them into its Texture. The existing names are
		/// collected first, from every row's current Groups. With notifications on, resetting a
		/// blank Catalogs at the top re-enters this method once with the default text.
		/// </summary>
		protected void TextureViewCatalogsChanged(TextureView tv)
		{
			Texture m = tv.DataSource;
			List<string> allCatalogNames = this.GetAllCatalogNames();

			if (string.IsNullOrEmpty(tv.Catalogs) ||
				string.IsNullOrWhiteSpace(tv.Catalogs))
			{
				tv.Catalogs = TextureView.DefaultCatalog;
			}

			// Example: " Wood , ,Metal" splits into " Wood ", " " and "Metal". Trimming leaves
			// "Wood", "" and "Metal", the blank entry is skipped, and each remaining name goes
			// through AdminModel.CheckProposedName against the existing names.
			string[] acat = tv.Catalogs.Split(",".ToCharArray());
			List<string> ncat = new List<string>();

			for (int i = 0; i < acat.Length; i++)
			{
				string ea = acat[i] = acat[i].TrimStart(' ').TrimEnd(' ');
				if (!string.IsNullOrEmpty(ea) && !string.IsNullOrWhiteSpace(ea))
				{
					ea = AdminModel.CheckProposedName(allCatalogNames, ea, 0, true);
					ncat.Add(ea);
				}
			}

			// When every piece was blank, the default catalog is used, so a texture always keeps
			// at least one group.
			if (ncat.Count == 0)
			{
				ncat.Add(TextureView.DefaultCatalog);
			}

			IList<StringStruct> l = AdminModelUtils.StringsToStringStructs(ncat.Distinct().ToList());
			m.Groups = new List<StringStruct>(l);

			// Writes the normalized text back with notifications off, so this method is not
			// triggered again.
			tv.FromModelToView();

			this.CatalogsChanged();
		}

		/// <summary>
		/// Rebuilds the DisplayGroups entries from the catalog names in use. A name that was
		/// already listed keeps its Selected state; a new name starts unselected. If nothing ended
		/// up selected, the first entry after sorting by name is selected. For example, {Wood,
		/// Metal} with nothing selected selects Metal.
		/// </summary>
		private void CatalogsChanged()
		{
			List<CatalogEntry> l = new List<CatalogEntry>();
			List<string> names = this.GetAllCatalogNames();
			bool haveSelected = false;

			for (int i = 0; i < names.Count; i++)
			{
				string cname = names[i];
				CatalogEntry sce = this.DisplayGroups.GetCatalogByName(cname);
				if (sce == null)
				{
					l.Add(new CatalogEntry() { Selected = false, Name = cname });
				}
				else
				{
					if (!haveSelected && sce.Selected) { haveSelected = true; }
					l.Add(new CatalogEntry() { Selected = sce.Selected, Name = cname });
				}
			}

			this.DisplayGroups.CatalogEntries.Clear();
			foreach (CatalogEntry ce in l)
			{
				this.DisplayGroups.CatalogEntries.Add(ce);
			}
			(this.DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);

			if (!haveSelected && this.DisplayGroups.CatalogEntries.Count > 0)
			{
				haveSelected = this.DisplayGroups.CatalogEntries[0].Selected = true;
			}

			this.DisplayGroups.Text = CatalogSelectDialog.DisplaytextFromSelection(this.DisplayGroups.CatalogEntries.ToList());
		}

		/// <summary>
		/// Reads each row's Texture groups rather than the row text, so an uncommitted new row
		/// counts as well. Names stay in first-seen order with duplicates removed.
		/// </summary>
		private List<string> GetAllCatalogNames()
		{
			List<string> names = new List<string>();
			foreach (TextureView mtv in this._items)
			{
				foreach (StringStruct ss in mtv.DataSource.Groups)
				{
					names.Add(ss.Text);
				}
			}
			names = names.Distinct().ToList();
			return names;
		}

		#region IAdminModel

		#region Properties

		public AdministrationTypes AdministrationType
		{
			get { return AdministrationTypes.Textures; }
		}
		/// <summary>
		/// Starts false, so OnPropertyChanged raises nothing until a caller sets it.
		/// </summary>
		public bool AllowRaisePropertyChanged { get; set; }

		public int CurrentIndex
		{
			get { return this._currentIndex; }
			set
			{
				this._currentIndex = value;
				this.OnPropertyChanged("CurrentIndex");
			}
		}

		public DisplayGroupsViewModel DisplayGroups
		{
			get;
			private set;
		}

		public IBindingList Items
		{
			get { return this._items; }
		}

		public bool ReadOnly { get; set; }

		/// <summary>
		/// Strips trailing separators, then adds one back when only a drive remains, so a root
		/// stays rooted: "C:\" becomes "C:" and then "C:\", while "D:\tex\\" becomes "D:\tex". The
		/// change is raised even when the value is unchanged.
		/// </summary>
		public string Workspace
		{
			get { return this._workspace; }
			set
			{
				string v = value.TrimEnd(Path.DirectorySeparatorChar);
				if (v.EndsWith(Path.VolumeSeparatorChar.ToString())) { v += Path.DirectorySeparatorChar; }
				if (!object.Equals(v, this._workspace))
				{
					this._workspace = v;
				}

				this.OnPropertyChanged("Workspace");
			}
		}

		#endregion Properties

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler ResetFilter;
		public event EventHandler UpdatePreview;

		#endregion Events

		#region Methods

		/// <summary>
		/// Routes dialog actions to handlers. Keys outside AdminControlActionKeys are read from
		/// e.KeyExtension as TexturesAdminControl keys, and any undefined value falls back to
		/// NotDefined, which nothing handles.
		/// </summary>
		public void HandlePerformAction(object sender, AdminControlActionEventArgs e)
		{
			switch (e.ActionKey)
			{
				case AdminControlActionKeys.GraphicSelection:
					this.GraphicSelection();
					break;

				case AdminControlActionKeys.Delete:
					this.DeleteElements(e.Tag as int[]);
					break;

				case AdminControlActionKeys.UpdateDisplayGroups:
					this.UpdateDisplayGroups();
					break;

				case AdminControlActionKeys.Settings:
					this.UpdateSettings();
					break;

				case AdminControlActionKeys.AssignAdd:
					this.AssignAdd(e.Tag as int[]);
					break;

				case AdminControlActionKeys.AssignReplace:
					this.AssignReplace(e.Tag as int[]);
					break;

				case AdminControlActionKeys.Copy:
					this.CopyElements(e.Tag as int[]);
					break;

				case AdminControlActionKeys.CurrentItemChanged:
					this.CurrentItemChanged(e as CurrentItemChangedEventArgs);
					break;

				case AdminControlActionKeys.NotDefined:
				default:
					TexturesAdminControl.TexturesAdminControlActionKeys key =
						TexturesAdminControl.TexturesAdminControlActionKeys.NotDefined;
					if (Enum.IsDefined(typeof(TexturesAdminControl.TexturesAdminControlActionKeys),
						e.KeyExtension))
					{
						key = (TexturesAdminControl.TexturesAdminControlActionKeys)e.KeyExtension;
					}

					switch (key)
					{
						// e.Tag carries (row index, folder, file name, flag), and the result
						// returns in e.Tag. An oversized image (null) gives the same tuple with
						// the flag true, success gives the source folder combined with the file
						// name, and failure gives an empty string. A Tag of any other type is left
						// as it is.
						case TexturesAdminControl.TexturesAdminControlActionKeys.ImageSelected:

							Tuple<int, string, string, bool> ksi;

							if (e.Tag is Tuple<int, string, string, bool>)
							{
								ksi = e.Tag as Tuple<int, string, string, bool>;

								bool? f = this.ImageCheckedSelected(ksi.Item1, ksi.Item2, ksi.Item3, "png");

								if (f == null)
								{
									e.Tag = new Tuple<int, string, string, bool>(ksi.Item1, ksi.Item2, ksi.Item3, true);
								}
								else if (f == true)
								{
									e.Tag = Path.Combine(ksi.Item2, ksi.Item3);
								}
								else
								{
									e.Tag = string.Empty;
								}
							}
							break;
					}

					break;
			}
		}

		public void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null && this.AllowRaisePropertyChanged)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		protected void OnUpdatePreview()
		{
			if (this.UpdatePreview != null)
			{
				this.UpdatePreview(this, new EventArgs());
			}
		}

		/// <summary>
		/// Order of checks: a forbidden administration cancels, and a SoftLock call on texture.sys
		/// that returns true aborts. Both checks are skipped in read-only mode. The lock is
		/// released only in editable mode and after the dialog closes, and saving has already
		/// happened in the FormClosed handler by then.
		/// </summary>
		public DialogResult ShowDialog()
		{
			if (!this.ReadOnly && StrakonPackages.IsAdministrationForbidden())
			{
				return DialogResult.Cancel;
			}

			string soft = TexturesAdminModel.GetTexturesAdministrationPath("texture.sys");
			if (!this.ReadOnly && Strakon.SoftLock(soft, AdminModelStrings.TexturesAdminTitle))
			{
				return DialogResult.Abort;
			}

			if (!this._isInitialized)
			{
				throw new Exception("AdminModel isn't initialized");
			}

			DialogResult r = this._adminDialog.ShowDialog();

			if (!this.ReadOnly)
			{
				Strakon.SoftUnlock(soft);
			}

			return r;
		}

		/// <summary>
		/// Gives the id of the current row's Texture, or -1 when the index lies past the last row.
		/// </summary>
		internal void GetResult(ref int id)
		{
			if (this._currentIndex < this.Items.Count)
			{
				id = (this.Items[this._currentIndex] as TextureView).DataSource.Id;
			}
			else
			{
				id = -1;
			}
		}

		#endregion Methods

		#endregion IAdminModel

		public SourceTypes SourceType
		{
			get
			{
				return this._sourceType;
			}
		}

		public static string SourceTexturesFolder { get; set; }
		public static int FilterIndex { get; set; }

		/// <summary>
		/// Creates a new dialog each time and reloads from disk. AllowCreateNewEntry is off while
		/// Items is cleared and refilled, so loaded rows are not given empty Textures. The display
		/// groups are built only after loading, because they come from the loaded rows.
		/// </summary>
		public void InitAdminModel()
		{
			this._adminDialog = new AdminDialog(this.AdministrationType);

			this._textures.Items = new List<Texture>();

			this.State &= ~ModelStates.AllowCreateNewEntry;
			this.Items.Clear();
			this.LoadTextures();

			this.State |= ModelStates.AllowCreateNewEntry;

			this.InitDisplayGroups();

			this._adminDialog.SetDataSource(this);

			this._adminDialog.FormClosed += _adminDialog_FormClosed;
			this._isInitialized = true;
		}

		/// <summary>
		/// Saves only when the dialog is editable and closed with OK; every other close discards
		/// the edits.
		/// </summary>
		private void _adminDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!this.ReadOnly && this._adminDialog.DialogResult == DialogResult.OK)
			{
				this.SaveTextures();
			}
		}

		/// <summary>
		/// Opens a picture picker for all rows through parallel arrays. Each preview path is the
		/// workspace, a backslash and the row name; the row name also serves as the description;
		/// and the key is the row index, so the first picked key is used directly as _currentIndex.
		/// </summary>
		private void GraphicSelection()
		{
			#region PreCondition

			#endregion PreCondition

			#region Code

			string[] pixcds = (string[])Array.CreateInstance(typeof(string), this.Items.Count);
			string[] namda = (string[])Array.CreateInstance(typeof(string), this.Items.Count);
			string[] descda = (string[])Array.CreateInstance(typeof(string), this.Items.Count);
			int[] keyda = (int[])Array.CreateInstance(typeof(int), this.Items.Count);
			int[] selindexs = null;

			int ix = 0;
			foreach (TextureView de in this.Items)
			{
				pixcds[ix] = this._workspace + @"\" + de.Name;
				namda[ix] = de.Name;
				descda[ix] = de.Name;
				keyda[ix] = ix;
				++ix;
			}

			System.Drawing.Color c = StrakonColor.ColorFromBgr(Strakon.GetDrawingBackground());

			DrawingSelectDialog.ShowDrawingSelectDialog(160, 100, c, 0, false,
				pixcds, namda, descda, keyda, ref selindexs, 0);

			if (selindexs != null && selindexs.Length > 0)
			{
				// In read-only mode a pick is the result. The dialog closes with OK, nothing
				// is saved, and _adminDialog is left null.
				if (!ReadOnly)
				{
					this._currentIndex = selindexs[0];
					this.OnPropertyChanged("CurrentIndex");
				}
				else
				{
					this._currentIndex = selindexs[0];
					this._adminDialog.DialogResult = DialogResult.OK;
					
					this._adminDialog.Close();
					this._adminDialog = null;
				}
			}

			#endregion Code
		}

		/// <summary>
		/// Collects the rows and their image names before deleting anything, because removal shifts
		/// row indexes. Then it deletes with or without confirmation, according to the dialog
		/// settings.
		/// </summary>
		private void DeleteElements(int[] indexes)
		{
			#region PreCondition

			#endregion PreCondition

			#region Code

			List<TextureView> afs = new List<TextureView>();
			List<string> fnl = new List<string>();
			for (int i = 0; i < this.Items.Count; i++)
			{
				if (indexes.Contains(i))
				{
					afs.Add(this.Items[i] as TextureView);

					string ifn = (this.Items[i] as TextureView).ImageFileName;
					if (!string.IsNullOrEmpty(ifn) && !string.IsNullOrWhiteSpace(ifn))
					{
						fnl.Add(ifn);
					}
				}
			}

			if (this._adminDialog.AdminModelSettings.RequestBeforeDeleting.Value)
			{
				this.DeleteElementWithRequest(afs);
			}
			else
			{
				this.DeleteElementWithoutRequest(afs);
			}

			// An image file is deleted from the textures folder only when no remaining row names
			// it. Shared images therefore survive, and so do the images of rows the confirmation
			// kept.
			foreach (string ifn in fnl)
			{
				TextureView tv = (this.Items as SortableBindingList<TextureView>).FirstOrDefault(t => t.ImageFileName == ifn);

				if (tv == null)
				{
					string fpath = TexturesAdminModel.GetTexturesAdministrationPath("textures");
					File.Delete(fpath + (fpath.EndsWith(@"\") ? ifn : @"\" + ifn));
				}
			}

			// CatalogsChanged can change the selection, so DisplayAll is saved before the rebuild
			// and restored after it.
			bool displayAll = this.DisplayGroups.DisplayAll;
			this.CatalogsChanged();
			this.DisplayGroups.DisplayAll = displayAll;

			#endregion Code
		}

		/// <summary>
		/// Fills the display catalogs from the loaded rows' group names, sorted by name, with each
		/// entry's Selected left at its initial value. When no entry is selected, DisplayAll is
		/// switched on so every texture stays visible.
		/// </summary>
		private void InitDisplayGroups()
		{
			#region PreCondition

			#endregion PreCondition

			#region Code

			List<string> sl = new List<string>();

			foreach (TextureView mtv in this.Items)
			{
				foreach (StringStruct ss in mtv.DataSource.Groups)
				{
					sl.Add(ss.Text);
				}
			}
			sl = sl.Distinct().ToList();

			this.DisplayGroups.CatalogEntries.Clear();
			for (int i = 0; i < sl.Count; i++)
			{
				string sn = sl[i];

				this.DisplayGroups.CatalogEntries.Add(new CatalogEntry() { Name = sn });
			}
			(this.DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);

			int[] allofthem, ssel;
			string[] sln;

			CatalogSelectDialog.CatalogEntriesToArrays(this.DisplayGroups.CatalogEntries.ToList(), out allofthem, out sln, out ssel);
			this.DisplayGroups.Text = CatalogSelectDialog.DisplaytextFromSelection(sln, ssel);

			if (ssel.Length == 0)
			{
				this.DisplayGroups.DisplayAll = true;
			}

			#endregion Code
		}

		/// <summary>
		/// A texture is shown when at least one of its groups passes DisplayGroups.AllowDisplay; a
		/// texture without groups is never shown.
		/// </summary>
		private bool AllowDisplayEntry(Texture texture)
		{
			bool displayed = false;
			foreach (StringStruct ss in texture.Groups)
			{
				if (this.DisplayGroups.AllowDisplay(ss.Text))
				{
					displayed = true;
					break;
				}
			}

			return displayed;
		}

		private void UpdateSettings()
		{
			this._adminDialog.AdminModelSettings.ShowDialog();
		}

		/// <summary>
		/// Lets the user choose catalogs, which are pre-selected when all the chosen rows share the
		/// same set. Each chosen name is appended to every row as ",name", and the Catalogs setter
		/// starts normalization. Example: "Standard" plus ",Wood" gives "Standard,Wood". DisplayAll
		/// is restored only if some display catalog is still selected; otherwise everything is
		/// shown.
		/// </summary>
		private void AssignAdd(int[] indexes)
		{
			#region PreCondition

			#endregion PreCondition

			#region Code

			string newc;
			string atassgncpt = AdminModelStrings.ChooseDrawings;
			CatalogSelectDialog csd = new CatalogSelectDialog();
			(this.DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);

			bool displayAll = this.DisplayGroups.DisplayAll;

			List<CatalogEntry> ndgl = this.CreateCatalogEntries(indexes, true);
			csd.ShowCatalogSelectDialog(true, ndgl, atassgncpt, out newc, FirstRowStates.Normal, "", true);

			string add = string.Empty;
			foreach (CatalogEntry ndge in ndgl)
			{
				if (ndge.Selected)
				{
					add += ("," + ndge.Name);
				}
			}

			List<TextureView> airp = new List<TextureView>();
			foreach (int i in indexes)
			{
				airp.Add(this.Items[i] as TextureView);
			}

			foreach (TextureView ed in airp)
			{
				ed.Catalogs += add;
			}

			this.DisplayGroups.DisplayAll = (this.DisplayGroups.HasSelected) ? displayAll : true;

			#endregion Code
		}

		/// <summary>
		/// Works like AssignAdd but overwrites each row's catalogs. Normalization drops the leading
		/// comma, so ",Wood,Metal" becomes "Wood,Metal", and an empty choice falls back to the
		/// default catalog.
		/// </summary>
		private void AssignReplace(int[] indexes)
		{
			#region PreCondition

			#endregion PreCondition

			#region Code

			string newc;
			string atassgncpt = AdminModelStrings.ChooseDrawings;
			CatalogSelectDialog csd = new CatalogSelectDialog();
			(this.DisplayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);

			bool displayAll = this.DisplayGroups.DisplayAll;

			List<CatalogEntry> ndgl = this.CreateCatalogEntries(indexes, true);
			csd.ShowCatalogSelectDialog(true, ndgl, atassgncpt, out newc, FirstRowStates.Normal, "", true);

			string add = string.Empty;
			foreach (CatalogEntry ndge in ndgl)
			{
				if (ndge.Selected)
				{
					add += ("," + ndge.Name);
				}
			}

			List<TextureView> airp = new List<TextureView>();
			foreach (int i in indexes)
			{
				airp.Add(this.Items[i] as TextureView);
			}

			foreach (TextureView ed in airp)
			{
				ed.Catalogs = add;
			}

			this.DisplayGroups.DisplayAll = (this.DisplayGroups.HasSelected) ? displayAll : true;

			#endregion Code
		}

		/// <summary>
		/// Works out which catalogs to pre-select. The first row's list is the start, and any later
		/// row with a different count or a name missing from it clears the list. Example: rows
		/// "A,B" and "B,A" select A and B, while "A,B" and "A" select nothing. The entries are
		/// copies, so choices made in the dialog leave DisplayGroups unchanged.
		/// </summary>
		private List<CatalogEntry> CreateCatalogEntries(int[] indexes, bool selectIfAllGroupsSame)
		{
			List<string> alreadySelectedCatalogs = new List<string>();

			for (int i = 0; i < indexes.Length; i++)
			{
				string[] cl = (this.Items[indexes[i]] as TextureView).Catalogs.Split(",".ToCharArray());
				if (i == 0 && alreadySelectedCatalogs.Count == 0)
				{
					// nimm erste Liste ohne Wertung
					alreadySelectedCatalogs.AddRange(cl);
				}
				else
				{
					if (i > 0 && alreadySelectedCatalogs.Count != cl.Length)
					{
						// ungleiche Anzahl ausgewählter Entitäten - > alle Größen aus der Liste rausschmeißen
						alreadySelectedCatalogs.Clear();
						break;
					}
					else if (i > 0 && alreadySelectedCatalogs.Count == cl.Length)
					{
						// gleiche Anzahl entity.Groups wie schon geschrieben...
						foreach (string catn in cl)
						{
							if (!alreadySelectedCatalogs.Contains(catn))
							{
								// Element ist nicht enthalten -> alle Größen aus der Liste rausschmeißen
								alreadySelectedCatalogs.Clear();
								break;
							}
						}

						if (alreadySelectedCatalogs.Count == 0)
						{
							break;
						}
					}
				}
			}

			List<CatalogEntry> nsl = new List<CatalogEntry>();
			foreach (CatalogEntry ce in this.DisplayGroups.CatalogEntries)
			{
				// The && is evaluated before ?:, so an entry is selected only when there is a
				// common list, selectIfAllGroupsSame is true and the list contains the entry's
				// name.
				bool selected = alreadySelectedCatalogs.Count > 0 &&
					selectIfAllGroupsSame == true ?
					alreadySelectedCatalogs.Contains(ce.Name) :
					false;

				CatalogEntry nsce = new CatalogEntry() { Name = ce.Name, Selected = selected };
				nsl.Add(nsce);
			}

			return nsl;
		}

		/// <summary>
		/// Always appends a counter, choosing the smallest n from 1 upward that no texture name
		/// uses. For "Oak" with "Oak (1)" taken, the result is "Oak (2)".
		/// </summary>
		private string CheckDesiredName(string dName)
		{
			int li = 1;
			string freeName = string.Format("{0} ({1})", dName, li);
			
			while (this._textures.Items.FirstOrDefault(t => t.Name == freeName) != null)
			{
				li++;
				freeName = string.Format("{0} ({1})", dName, li);
			}

			return freeName;
		}

		/// <summary>
		/// AdminModelUtils.SelectForDeletion can return null, and in that case nothing is deleted.
		/// </summary>
		private void DeleteElementWithRequest(List<TextureView> tvs)
		{
			var selected = AdminModelUtils.SelectForDeletion(tvs, tv => tv.Name);
			if (selected != null)
			{
				this.DeleteElementWithoutRequest(selected);
			}
		}

		private void DeleteElementWithoutRequest(List<TextureView> tvs)
		{
			foreach (TextureView tv in tvs)
			{
				this.DeleteElement(tv);
			}
		}

		/// <summary>
		/// Setting DeletionRun around Remove makes the ItemDeleted handling skip CancelNewEntry,
		/// although it still clears IsDirty. The Texture is then removed by reference. The result
		/// is false when the row had never been committed to _textures.
		/// </summary>
		protected bool DeleteElement(TextureView tv)
		{
			int cntb = this._textures.Items.Count;
			this.DeletionRun = true;
			this.Items.Remove(tv);
			this.DeletionRun = false;

			List<Texture> l = this._textures.Items.ToList();
			l.Remove(tv.DataSource);
			this._textures.Items = l;

			return cntb > this._textures.Items.Count;
		}

		/// <summary>
		/// An index equal to Count is treated as the new-row position and ignored. A preview path
		/// is set only for a non-blank image name, and _currentIndex changes without any
		/// notification.
		/// </summary>
		private void CurrentItemChanged(CurrentItemChangedEventArgs e)
		{
			if(this.Items.Count == e.NewIndex)
			{
				return;
			}

			string sto = TexturesAdminModel.GetTexturesAdministrationPath("textures");

			string fn = (this.Items[e.NewIndex] as TextureView).ImageFileName;

			if (!string.IsNullOrEmpty(fn) && !string.IsNullOrWhiteSpace(fn))
			{
				e.PreviewImageKey = Path.Combine(sto, fn);
			}

			this._currentIndex = e.NewIndex;
		}

		/// <summary>
		/// Copies the chosen file into the textures folder, creating the folder if needed and
		/// overwriting a file of the same name. A file that is already at that exact path is used
		/// as it is. The row stores only the file name, not its path.
		/// </summary>
		private bool ImageSelected(int index, string directoryPath, string fileName)
		{
			FileInfo selfi = new FileInfo(directoryPath + @"\" + fileName);
			DirectoryInfo texdi = new DirectoryInfo(TexturesAdminModel.GetTexturesAdministrationPath("textures"));

			if (!texdi.Exists)
			{
				texdi.Create();
			}

			string texfnofile = (texdi.FullName.EndsWith(@"\")) ?
				texdi.FullName + fileName :
				texdi.FullName + @"\" + fileName;

			FileInfo texfi = null;

			if (object.Equals(selfi.FullName, texfnofile))
			{
				texfi = selfi;
			}
			else
			{
				texfi = selfi.CopyTo(texfnofile, true);
			}

			if (texfi.Exists)
			{
				(this.Items[index] as TextureView).ImageFileName = texfi.Name;
			}

			return texfi.Exists;
		}

		/// <summary>
		/// Stores the image under the same base name with the given format's extension, so
		/// "bark.jpg" becomes "bark.png". A blank format falls back to a plain copy.
		/// </summary>
		private bool? ImageCheckedSelected(int index, string directoryPath, string fileName, string destRasterFormat)
		{
			if (string.IsNullOrEmpty(destRasterFormat) || string.IsNullOrWhiteSpace(destRasterFormat))
			{
				return this.ImageSelected(index, directoryPath, fileName);
			}

			FileInfo selfi = new FileInfo(directoryPath + @"\" + fileName);
			DirectoryInfo texdi = new DirectoryInfo(TexturesAdminModel.GetTexturesAdministrationPath("textures"));

			if (!texdi.Exists)
			{
				texdi.Create();
			}

			string texfnofile = (texdi.FullName.EndsWith(@"\")) ?
				texdi.FullName + fileName :
				texdi.FullName + @"\" + fileName;

			string texfntfile = (texdi.FullName.EndsWith(@"\")) ?
				texdi.FullName + "temp." + fileName :
				texdi.FullName + @"\" + "temp." + fileName;

			// Only the source file's extension length is cut from the end, so the name before it
			// is kept.
			texfnofile = texfnofile.Remove(texfnofile.Length - selfi.Extension.Length, selfi.Extension.Length) + "." + destRasterFormat;
			texfntfile = texfntfile.Remove(texfntfile.Length - selfi.Extension.Length, selfi.Extension.Length) + "." + destRasterFormat;

			FileInfo texfi = null;

			if (object.Equals(selfi.FullName, texfnofile))
			{
				texfi = selfi;
			}
			else
			{
				// A different source is redrawn onto a 32-bit ARGB bitmap and saved to a "temp."
				// file. That file is then copied over the target and deleted, so the target is
				// replaced only after the save has finished.
				if(File.Exists(texfntfile))
				{
					File.Delete(texfntfile);
				}

				using (Bitmap fromBitmap = (Bitmap)Image.FromFile(selfi.FullName))
				{
					PixelFormat fbpf = PixelFormat.Format32bppArgb;
					using (Bitmap toBitmap = new Bitmap(fromBitmap.Width, fromBitmap.Height, fbpf))
					{
						Graphics toGraphics = Graphics.FromImage(toBitmap);

						// Giving the source the target's resolution makes DrawImage draw it pixel
						// for pixel instead of scaling it by the difference in DPI.
						fromBitmap.SetResolution(toBitmap.HorizontalResolution, toBitmap.VerticalResolution);
						toGraphics.DrawImage(fromBitmap, new System.Drawing.Point());
						toGraphics.Dispose();

						toBitmap.Save(texfntfile);
					}
				}

				FileInfo fi = new FileInfo(texfntfile);
				texfi = fi.CopyTo(texfnofile, true);
				fi.Delete();
			}

			if (texfi.Exists)
			{
				using (Image img = Image.FromFile(texfi.FullName))
				{
					// Each side may be at most 4096 pixels. A 5000x3000 image shows a message and
					// returns null; the converted file stays in the folder, but the row keeps its
					// previous image.
					if (img.Width <= 4096 && img.Height <= 4096)
					{
						(this.Items[index] as TextureView).ImageFileName = texfi.Name;
					}
					else
					{
						NotifyDialog.ShowMessage(Strings.Report, AdminModelStrings.SelectedTextureGreaterAs,
							NotifyButtonSet.Ok);
						return null;
					}
				}
			}

			return texfi.Exists;
		}

		private void OnApplyFilter()
		{
			// Reassigns the list's current filter when one is set; an empty filter is left
			// untouched.
			string lastf = (this.Items as IBindingListView).Filter;

			if (!string.IsNullOrEmpty(lastf))
			{
				(this.Items as IBindingListView).Filter = lastf;
			}
		}

		/// <summary>
		/// Removes the list filter first and then raises ResetFilter, so listeners see the
		/// unfiltered list.
		/// </summary>
		private void OnResetFilter()
		{
			(this.Items as IBindingListView).RemoveFilter();

			if (this.ResetFilter != null)
			{
				this.ResetFilter(this, new EventArgs());
			}
		}

		/// <summary>
		/// Passes the current texture's id, full image path, reflection and width to Strakon for
		/// the given editor. A blank image name gives the folder path with a trailing backslash.
		/// </summary>
		public void FillAdminEntry3dView(IntPtr editorPtr)
		{
			Texture f = (this.Items[this._currentIndex] as TextureView).DataSource;

			string fpath = TexturesAdminModel.GetTexturesAdministrationPath("textures");
			fpath += fpath.EndsWith(@"\") ? f.Image : @"\" + f.Image;

			Strakon.GetTexturesAdminData(editorPtr, f.Id, fpath, f.Reflection, f.Width);
		}

		/// <summary>
		/// Same parsing as the private LoadTextures, but it fills the caller's collection and maxId
		/// and needs no model instance. When texture.sys is missing but its folder exists, a
		/// template is copied from strdbemp under the Strakon directory without overwriting
		/// anything.
		/// </summary>
		public static void LoadTextures(ICollection<Texture> textures, ref int maxId)
		{
			bool maxidmiss;

			string srcfn = TexturesAdminModel.GetTexturesAdministrationPath("texture.sys");

			FileInfo fi = new FileInfo(srcfn);

			if (!fi.Exists)
			{
				if (fi.Directory.Exists)
				{
					string sfn = Config.StrakonDirectory + @"\strdbemp\texture.sys";
					if (File.Exists(sfn))
					{
						File.Copy(sfn, srcfn, false);
					}
				}
			}

			if (File.Exists(srcfn))
			{
				int id = -1;

				SysFile f = new SysFile(srcfn);
				SysFileChapter c;

				c = f.GetChapter("");
				if (c != null)
				{
					int.TryParse(c.GetValue("MAXID"), out maxId);
				}

				// A zero MAXID, whether missing, unparsable or truly zero, means the largest
				// chapter id is used instead. Example: chapters 3, 7 and 5 give 7.
				maxidmiss = maxId == 0;

				foreach (string pfchn in f.Chapters)
				{
					if (pfchn != "")
					{
						c = f.GetChapter(pfchn);
						if (c != null)
						{
							// A chapter name that is not a number parses to id 0.
							int.TryParse(pfchn, out id);
							if (maxidmiss)
							{
								maxId = Math.Max(id, maxId);
							}
						}
						else
						{
							id = -1;
						}

						// Width and Reflection that fail to parse stay at 0, and a texture without
						// catalogs receives the default catalog.
						double w = 0;
						double r = 0;
						double.TryParse(c.GetValue("Width"), out w);
						double.TryParse(c.GetValue("Reflection"), out r);

						IList<StringStruct> sl = AdminModelUtils.TextToStringStructs(c.GetValue("Catalogs"), ',');
						if (sl.Count == 0)
						{
							sl.Add(new StringStruct() { Text = TexturesAdminModel.DefaultCatalogName });
						}

						Texture t = new Texture()
						{
							Id = id,
							Name = c.GetValue("Name"),
							Description = c.GetValue("Description"),
							Image = c.GetValue("Image"),
							Width = w,
							Reflection = r,
							Groups = new List<StringStruct>(sl),
						};

						textures.Add(t);
					}
				}
			}
		}

		/// <summary>
		/// Fills _textures and creates one TextureView per texture, already attached to this model
		/// and filled from it. InitAdminModel calls it with AllowCreateNewEntry off, so adding the
		/// row does not replace its Texture.
		/// </summary>
		private void LoadTextures()
		{
			bool maxidmiss;

			string srcfn = TexturesAdminModel.GetTexturesAdministrationPath("texture.sys");

			FileInfo fi = new FileInfo(srcfn);

			if (!fi.Exists)
			{
				if (fi.Directory.Exists)
				{
					string sfn = Config.StrakonDirectory + @"\strdbemp\texture.sys";
					if (File.Exists(sfn))
					{
						File.Copy(sfn, srcfn, false);
					}
				}
			}

			if (File.Exists(srcfn))
			{
				int id = -1;

				SysFile f = new SysFile(srcfn);
				SysFileChapter c;

				c = f.GetChapter("");
				if (c != null)
				{
					int.TryParse(c.GetValue("MAXID"), out this._maxId);
				}

				maxidmiss = this._maxId == 0;

				foreach (string pfchn in f.Chapters)
				{
					if (pfchn != "")
					{
						c = f.GetChapter(pfchn);
						if (c != null)
						{
							int.TryParse(pfchn, out id);
							if (maxidmiss)
							{
								this._maxId = Math.Max(id, this._maxId);
							}
						}
						else
						{
							id = -1;
						}

						double w = 0;
						double r = 0;
						double.TryParse(c.GetValue("Width"), out w);
						double.TryParse(c.GetValue("Reflection"), out r);

						IList<StringStruct> sl = AdminModelUtils.TextToStringStructs(c.GetValue("Catalogs"), ',');
						if (sl.Count == 0)
						{
							sl.Add(new StringStruct() { Text = TexturesAdminModel.DefaultCatalogName });
						}

						Texture t = new Texture()
						{
							Id = id,
							Name = c.GetValue("Name"),
							Description = c.GetValue("Description"),
							Image = c.GetValue("Image"),
							Width = w,
							Reflection = r,
							Groups = new List<StringStruct>(sl),
						};

						List<Texture> tl = this._textures.Items.ToList();
						tl.Add(t);
						this._textures.Items = tl;

						TextureView tv = new TextureView();
						tv.DataSource = t;
						tv.AdminModel = this;
						tv.FromModelToView();
						
						this._items.Add(tv);
					}
				}
			}
		}

		/// <summary>
		/// Builds a new SysFile from _textures alone, so the written file holds only the listed
		/// textures. A texture without a Name is skipped. An id of -1 receives the next number:
		/// with _maxId 12, a new texture gets 13, and MAXID is written as 13.
		/// </summary>
		private void SaveTextures()
		{
			string dstfn = TexturesAdminModel.GetTexturesAdministrationPath("texture.sys");

			SysFile sysfile = new SysFile();
			SysFileChapter c;

			if (this._textures.Items.Count > 0)
			{
				foreach (Texture f in this._textures.Items)
				{
					if (f.Name != null)
					{
						if (f.Id == -1)
						{
							this._maxId++;
							f.Id = this._maxId;
						}

						sysfile.SetValue(f.Id.ToString(), "Name", f.Name);
						sysfile.SetValue(f.Id.ToString(), "Description", f.Description);
						sysfile.SetValue(f.Id.ToString(), "Image", f.Image);
						sysfile.SetValue(f.Id.ToString(), "Width", f.Width.ToString());
						sysfile.SetValue(f.Id.ToString(), "Reflection", f.Reflection.ToString());
						sysfile.SetValue(f.Id.ToString(), "Catalogs", AdminModelUtils.StringStructsToText(f.Groups.ToList(), ','));
					}
				}
			}

			c = sysfile.GetOrAddChapter("");
			if (c != null)
			{
				c.SetValue("MAXID", this._maxId.ToString());
			}

			sysfile.Write(dstfn);
		}

		/// <summary>
		/// Returns a path inside the directory Strakon reports for material.sys. A relative result
		/// is rooted at the Strakon directory before the given name is appended; callers pass
		/// "texture.sys" for the data file and "textures" for the image folder.
		/// </summary>
		public static string GetTexturesAdministrationPath(string sysFileName)
		{
			string l = string.Empty;
			string c = string.Empty;

			// um über den Parameter sysFileName abzufragen: texture.sys
			// wird der MAT-File Verzeichnisname, der auch für TEXT-File gilt geholt !!!
			Strakon.GetSystemPath(false, "material.sys", c, out l);
			if (!Path.IsPathRooted(l))
			{
				l = Path.Combine(Config.StrakonDirectory, l);
			}
			l = Path.Combine(l, sysFileName);

			return l;
		}
	}
}
