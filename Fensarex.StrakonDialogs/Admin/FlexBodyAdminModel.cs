/*
 * Supplies the data model behind the flex part admin view: a list of FlexBodyViewModel items, a
 * source type, and an administration variant fixed by static factory methods. It also handles
 * renaming, deleting and the custom actions sent by FlexBodyAdminControl. The project's list of
 * used part files is fetched once per model and cached. That list decides which items count as
 * built in: it blocks their deletion, adds warnings when they are renamed and answers the
 * SelectNotBuiltIn request. The modify actions resolve each item's file as name.smd or, failing
 * that, name.psmd under Workspace, open an external dialog and then reload the item from that
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;


namespace Fensarex.StrakonDialogs.Admin
{

	public class FlexBodyAdminModel : StandardAdminModel
	{
		#region Private Fields

		private AdministrationTypes _administrationType;
		/// <summary>
		/// Guards the one-time fetch; once it is false, the cached list is reused for the rest of
		/// the model's lifetime.
		/// </summary>
		private bool _isFlexPartsInProjectFirstCall = true;
		/// <summary>
		/// Starts empty, so lookups made before the fetch match nothing.
		/// </summary>
		private string[] _flexPartsInProject = new string[0];

		#endregion Private Fields

		#region Public Properties

		public override SourceTypes SourceType
		{
			get
			{
				return base.SourceType;
			}
			set
			{
	            // Writes the field directly and raises the change on every set, even for an
	            // unchanged value; FlexBodyAdminControl listens for it to sync its combo box.
	            _sourceType = value;
				OnPropertyChanged("SourceType");
			}
		}

		public override AdministrationTypes AdministrationType
		{
			get
			{
				return _administrationType;
			}
		}

		protected override Type ElementViewModelType
		{
			get
			{
				return typeof(FlexBodyViewModel);
			}
		}

		#endregion Public Properties

		#region Construction

		/// <summary>
		/// Private, so instances come only from the Activate factory methods, which set
		/// _administrationType afterwards.
		/// </summary>
		private FlexBodyAdminModel()
			: base()
		{
			ActivateItems();
			base.AllowRaisePropertyChanged = true;
			base.PropertyChanged += HandlePropertyChanged;
			base.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
		}

		#endregion Construction

		#region Overrides

		protected override void ActivateAdminDialog()
		{
	        base._adminDialog = new AdminDialog(AdministrationType, MissionMode);
		}

		private void CheckBuiltInPartsInProject()
		{
			if (_isFlexPartsInProjectFirstCall)
			{
				Strakon.UsedFlexPartsInProject(ref _flexPartsInProject);
				_isFlexPartsInProjectFirstCall = false;
			}
		}

		/// <summary>
		/// Returns true at once when confirmation is turned off. Otherwise it shows three message
		/// lines, extended to six when the name plus ".smd" matches a used project part
		/// case-insensitively (Beam matches BEAM.smd). Only Yes allows the rename; any other result
		/// refuses it.
		/// </summary>
		protected override bool IsRenameAllowed(string name)
		{
	        if (!_adminDialog.AdminModelSettings.RequestBeforeRename.Value)
			{
				return true;
			}
			CheckBuiltInPartsInProject();
            string[] component = new string[]
			{
				string.Empty,
				string.Empty,
				string.Empty
			};
			component[0] = AdminModelStrings.RequestBeforeRename;
			component[1] = AdminModelStrings.RenamingCanAffectDifferentAreas;
			component[2] = "(" + AdminModelStrings.DifferentAreas + ").";
			if (_flexPartsInProject.Any((string element) => string.Equals(element, name + ".smd", StringComparison.OrdinalIgnoreCase)))
			{
				Array.Resize(ref component, 6);
				component[3] = AdminModelStrings.RenamingCanAffectDifferentAreas2;
				component[4] = AdminModelStrings.RenamingCanAffectDifferentAreas3;
				component[5] = AdminModelStrings.RenamingCanAffectDifferentAreas4;
			}
			switch (NotifyDialog.ShowMessage(AdminModelStrings.Message, component, NotifyButtonSet.YesNo))
			{
			case NotifyDialogResult.No:
				break;
			case NotifyDialogResult.Yes:
				return true;
			}
			return false;
		}

		protected override void DeleteElements(int[] indexes)
		{
			// Parts used in the project are never deleted. For indexes {1,4,6} with item 4 built
			// in, {1,6} go to the base and item 4's name is reported. Names are collected before
			// deletion, while the indexes still point at the original items, and the notice is
			// shown afterwards.
			int[] builtInIndexes = GetIndexes(true);
			int[] unusedIndexes = indexes.Where((int v) => !builtInIndexes.Contains(v)).ToArray();
			int[] usedIndexes = indexes.Where((int v) => builtInIndexes.Contains(v)).ToArray();
			NotifyDialog notifyDialog = null;
			if (usedIndexes.Length != 0)
			{
				List<string> list = new List<string>();
				list.Add(AdminModelStrings.FollowingFlexPartsNotDeleted);
				foreach (int index in usedIndexes)
				{
					list.Add((Items[index] as FlexBodyViewModel).Name);
				}
				notifyDialog = new NotifyDialog(Strings.Message, list.ToArray());
			}
			base.DeleteElements(unusedIndexes);
			if (notifyDialog != null)
			{
				notifyDialog.ShowDialog();
			}
		}

		#endregion Overrides

		#region Private methods

		/// <summary>
		/// Returns the positions in Items whose name plus ".smd" is in the cached project list when
		/// builtIn is true, or is absent from it when builtIn is false. Every item must be a
		/// FlexBodyViewModel, because the foreach casts each one.
		/// </summary>
		private int[] GetIndexes(bool builtIn)
		{
	        CheckBuiltInPartsInProject();
            List<int> list = new List<int>();
			int index = 0;
			foreach (FlexBodyViewModel item in Items)
			{
				if (_flexPartsInProject.Any((string element) => string.Equals(element, item.Name + ".smd", StringComparison.OrdinalIgnoreCase)) == builtIn)
				{
					list.Add(index);
				}
				index++;
			}
			return list.ToArray();
		}

		#endregion Private methods

		#region Public methods

		public static FlexBodyAdminModel ActivateFlexBodyAdminModel(params object[] args)
		{
			FlexBodyAdminModel flexBodyAdminModel = new FlexBodyAdminModel();
		    flexBodyAdminModel._administrationType = AdministrationTypes.FlexBody;
			flexBodyAdminModel.SourceType = SourceTypes.ActiveProject;
			// Only a single int argument equal to 1 selects Insert mode; anything else keeps the
			// default.
			if (args != null && args.Length == 1 && args[0] is int && (int)args[0] == 1)
			{
				flexBodyAdminModel._missionMode = MissionModes.Insert;
			}
			return flexBodyAdminModel;
		}

		public static FlexBodyAdminModel ActivateFlexBodyLibraryAdminModel()
		{
	        return new FlexBodyAdminModel
			{
				_administrationType = AdministrationTypes.FlexBodyLibrary,
				SourceType = SourceTypes.ActiveProject
			};
		}

		/// <summary>
		/// Prefab and Stair models leave SourceType unset.
		/// </summary>
		public static FlexBodyAdminModel ActivateFlexBodyPrefabAdminModel()
		{
			return new FlexBodyAdminModel
			{
				_administrationType = AdministrationTypes.FlexBodyPrefab
			};
		}

		public static FlexBodyAdminModel ActivateFlexBodyStairAdminModel()
		{
			return new FlexBodyAdminModel
			{
				_administrationType = AdministrationTypes.FlexBodyStair
			};
		}

		public void FillAdminEntry3dView(IntPtr ptr)
		{
			// Passes the current item's entry by reference, along with the administration type as
			// int and the workspace, so the given view pointer can be filled.
			AdminEntry admEntry = (Items[_currentIndex] as ElementViewModel).DataSource;
			Strakon.FillAdminEntry3dView(ptr, (int)AdministrationType, Workspace, ref admEntry);
		}

		public override void HandlePerformAction(object sender, AdminControlActionEventArgs e)
		{
			// Standard actions, meaning a defined ActionKey with extension 0, go to the base.
			// Otherwise an undefined extension, for example 7, becomes NotDefined and does
			// nothing. ModifyPart ignores Tag and edits the current item. SelectNotBuiltIn returns
			// its result by writing the indexes into e.Tag.
			if (e.ActionKey != AdminControlActionKeys.NotDefined && e.KeyExtension == 0)
			{
				base.HandlePerformAction(sender, e);
				return;
			}
			FlexBodyAdminControl.ControlActionKeyExtensions controlActionKeyExtensions = FlexBodyAdminControl.ControlActionKeyExtensions.NotDefined;
			if (Enum.IsDefined(typeof(FlexBodyAdminControl.ControlActionKeyExtensions), e.KeyExtension))
			{
				controlActionKeyExtensions = (FlexBodyAdminControl.ControlActionKeyExtensions)e.KeyExtension;
			}
			switch (controlActionKeyExtensions)
			{
			case FlexBodyAdminControl.ControlActionKeyExtensions.NotDefined:
				break;
			case FlexBodyAdminControl.ControlActionKeyExtensions.ModifyPart:
				ModifyPart();
				break;
			case FlexBodyAdminControl.ControlActionKeyExtensions.ModifyData:
				ModifyData(e.Tag as int[]);
				break;
			case FlexBodyAdminControl.ControlActionKeyExtensions.SelectNotBuiltIn:
				e.Tag = GetIndexes(false);
				break;
			}
		}


		private void ModifyPart()
		{
	        string name = (Items[_currentIndex] as ElementViewModel).Name;
			string path = Workspace + "\\" + name + ".smd";
			if (!File.Exists(path))
			{
				// The .psmd path is used when the .smd file is missing, without checking that it
				// exists.
				path = Workspace + "\\" + name + ".psmd";
			}
			Strakon.ShowCubeEditPart(path);
			// Refreshes the preview, then reloads the item's entry from the edited file.
			OnUpdatePreview();
			UpdateItemDataSource(path, _currentIndex);
		}

		private void ModifyData(int[] indexes)
		{
	        // A null or empty selection does nothing.
	        if (indexes == null || indexes.Length == 0)
			{
				return;
			}
			string[] paths = new string[indexes.Length];
			for (int i = 0; i < indexes.Length; i++)
			{
				string name = (Items[indexes[i]] as ElementViewModel).Name;
				paths[i] = Workspace + "\\" + name + ".smd";
				if (!File.Exists(paths[i]))
				{
					paths[i] = Workspace + "\\" + name + ".psmd";
				}
			}
			string indexString = string.Empty;
			// Only ExternalWithReference sources pass the system synonym for "element3d"; all
			// other sources pass an empty string.
			if(this.SourceType == SourceTypes.ExternalWithReference)
			{
				indexString = Strakon.GetSystemSynonym("element3d");
			}
			
			Strakon.ShowFlexPartsDataDialog(0, paths, indexString);
			// Reloads each edited item from its resolved path, pairing paths[j] with indexes[j].
			for (int j = 0; j < indexes.Length; j++)
			{
				UpdateItemDataSource(paths[j], indexes[j]);
			}
		}

		#endregion Public methods

		#region Nested Classes

		public class FlexBodyViewModel : StandardElementViewModel
		{
			#region Overrides

			/// <summary>
			/// Reports FlexBody whichever variant the owning model is.
			/// </summary>
			public override AdministrationTypes AdminType
			{
				get
				{
					return AdministrationTypes.FlexBody;
				}
			}

			public override void FromModelToView()
			{
				// Notifications are switched off while the fields are copied and switched back on
				// at the end.
				AllowRaisePropertyChanged = false;
				Name = DataSource.Name;
				Description = DataSource.Description;
				// Keeps only the text before the first space, so "A B" becomes "A".
				Date = DataSource.Date.Split(" ".ToCharArray())[0];
				Catalogs = string.Empty;
				foreach (StringStruct group in DataSource.Groups)
				{
					Catalogs = Catalogs + "," + group.Text;
				}
				// Groups X and Y build ",X,Y", and removing the first character gives "X,Y"; with
				// no groups the string stays empty.
				if (Catalogs.Length > 0)
				{
					Catalogs = Catalogs.Remove(0, 1);
				}
				AllowRaisePropertyChanged = true;
			}

			public override void FromViewToModel()
			{
	            DataSource.Name = Name;
				DataSource.Description = Description;
				DataSource.Date = Date;
				// Reverses the join. An empty Catalogs string splits into one empty entry, so one
				// group with empty Text is written.
				string[] catalogs = Catalogs.Split(",".ToCharArray());
				List<StringStruct> list = new List<StringStruct>();
				foreach (string catalog in catalogs)
				{
					list.Add(new StringStruct
					{
						Text = catalog
					});
				}
				DataSource.Groups = list;
			}

			#endregion Overrides
		}

		#endregion Nested Classes
	}
}
