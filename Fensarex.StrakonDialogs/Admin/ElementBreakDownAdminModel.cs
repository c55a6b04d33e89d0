/*
 * Administration model for element breakdown entries: the constructor activates items, then
 * enables notifications and subscribes its handlers. The nested view model copies name,
 * description, date, catalogs and four file names between a data source and display form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonDialogs.Admin
{
public class ElementBreakDownAdminModel : StandardAdminModel
{
	public override AdministrationTypes AdministrationType => AdministrationTypes.ElementBreakDown;

	protected override Type ElementViewModelType => typeof(ElementBreakDownViewModel);

	public ElementBreakDownAdminModel()
	{
		ActivateItems();
		base.AllowRaisePropertyChanged = true;
		base.PropertyChanged += HandlePropertyChanged;
		base.DisplayGroups.PropertyChanged += HandleDisplayGroupsPropertyChanged;
	}

	/// <summary>
	/// Any change to the four file properties, through their setters or from elsewhere, ends in
	/// FileChanged via HandlePropertyChanged.
	/// </summary>
	public class ElementBreakDownViewModel : StandardElementViewModel
	{
		private string _layerFile;

		private string _penFile;

		private string _dimensionFile;

		private string _textFile;

		public override AdministrationTypes AdminType => AdministrationTypes.ElementBreakDown;

		public string LayerFile
		{
			get
			{
				return _layerFile;
			}
			set
			{
				// The setter raises a change notification even when the value has not changed.
				_layerFile = value;
				OnPropertyChanged("LayerFile");
			}
		}

		public string PenFile
		{
			get
			{
				return _penFile;
			}
			set
			{
				_penFile = value;
				OnPropertyChanged("PenFile");
			}
		}

		public string DimensionFile
		{
			get
			{
				return _dimensionFile;
			}
			set
			{
				_dimensionFile = value;
				OnPropertyChanged("DimensionFile");
			}
		}

		public string TextFile
		{
			get
			{
				return _textFile;
			}
			set
			{
				_textFile = value;
				OnPropertyChanged("TextFile");
			}
		}

		/// <summary>
		/// The base handler runs first, and then any one of the four file names triggers
		/// FileChanged.
		/// </summary>
		protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.HandlePropertyChanged(sender, e);
			switch (e.PropertyName)
			{
			case "LayerFile":
			case "PenFile":
			case "DimensionFile":
			case "TextFile":
				FileChanged();
				break;
			}
		}

		/// <summary>
		/// Notifications are turned off while the fields are filled and turned back on at the end.
		/// </summary>
		public override void FromModelToView()
		{
			AllowRaisePropertyChanged = false;
			Name = DataSource.Name;
			Description = DataSource.Description;
			// Only the text before the first space is kept. For example, "d t" becomes "d".
			Date = DataSource.Date.Split(" ".ToCharArray())[0];
			Catalogs = string.Empty;
			// Each group adds a comma and its text. For example, groups S1 and S2 give ",S1,S2",
			// and the leading comma is removed below to give "S1,S2". With no groups the string
			// stays empty and the removal is skipped.
			foreach (StringStruct est in DataSource.Groups)
			{
				Catalogs = Catalogs + "," + est.Text;
			}
			if (Catalogs.Length > 0)
			{
				Catalogs = Catalogs.Remove(0, 1);
			}
			LayerFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("layerFile"));
			PenFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("penFile"));
			DimensionFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("dimensionFile"));
			TextFile = AdminModelUtils.FileNameToDisplayFileName(GetFieldValue("textFile"));
			AllowRaisePropertyChanged = true;
		}

		/// <summary>
		/// This mirrors FromModelToView, turning display file names back into stored names with the
		/// inverse AdminModelUtils call.
		/// </summary>
		public override void FromViewToModel()
		{
			DataSource.Name = Name;
			DataSource.Description = Description;
			DataSource.Date = Date;
			// Splitting on commas rebuilds one group for each part. An empty Catalogs string gives
			// one group with empty Text.
			string[] catalogNames = Catalogs.Split(",".ToCharArray());
			List<StringStruct> list = new List<StringStruct>();
			foreach (string text in catalogNames)
			{
				list.Add(new StringStruct
				{
					Text = text
				});
			}
			DataSource.Groups = list;
			SetFieldValue("layerFile", AdminModelUtils.DisplayFileNameToFileName(LayerFile));
			SetFieldValue("penFile", AdminModelUtils.DisplayFileNameToFileName(PenFile));
			SetFieldValue("dimensionFile", AdminModelUtils.DisplayFileNameToFileName(DimensionFile));
			SetFieldValue("textFile", AdminModelUtils.DisplayFileNameToFileName(TextFile));
		}
	}
}
}
