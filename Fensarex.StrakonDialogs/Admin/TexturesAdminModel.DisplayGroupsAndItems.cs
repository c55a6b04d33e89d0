using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Fensarex.StrakonDialogs.Admin
{
	public partial class TexturesAdminModel
	{
		/// <summary>
		/// Textures have no properties with options.
		/// </summary>
		public string[] GetOptionsForProperty(string propertyName)
		{
			return new string[0];
		}

		public void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		private void HandleDisplayGroupsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(DisplayGroups.DisplayAll))
			{
				this.FillItems();
			}
		}

		/// <summary>
		/// Lets the user choose the catalogs to show, as the other administrations do.
		/// </summary>
		private void UpdateDisplayGroups()
		{
			if (this.DisplayGroups.CatalogEntries.Count == 0)
			{
				return;
			}

			if (!this.DisplayGroups.CatalogEntries.Any(ce => ce.Selected))
			{
				this.DisplayGroups.CatalogEntries[0].Selected = true;
			}

			string text;
			CatalogSelectDialog csd = new CatalogSelectDialog();
			List<CatalogEntry> entries = this.DisplayGroups.CatalogEntries.ToList();
			csd.ShowCatalogSelectDialog(true, entries, AdminModelStrings.ChooseDrawings, out text, false);
			if (!string.IsNullOrEmpty(text))
			{
				this.OnResetFilter();
				this.DisplayGroups.DisplayAll = false;
				this.DisplayGroups.CatalogEntries.Clear();
				foreach (CatalogEntry ce in entries)
				{
					this.DisplayGroups.CatalogEntries.Add(ce);
				}
				this.DisplayGroups.Text = text;
				this.FillItems();
			}
		}

		/// <summary>
		/// Copies the textures at the given rows as new textures with new ids and free names.
		/// </summary>
		private void CopyElements(int[] indexes)
		{
			if (indexes == null)
			{
				return;
			}

			List<Texture> copies = new List<Texture>();
			foreach (int i in indexes.Where(i => i >= 0 && i < this.Items.Count))
			{
				Texture copy = (Texture)(this.Items[i] as TextureView).DataSource.Clone();
				copy.Id = ++this._maxId;
				copy.Name = this.CheckDesiredName(copy.Name);
				copies.Add(copy);
			}

			this._textures.Items = this._textures.Items.Concat(copies).ToList();
			this.FillItems();
		}

		/// <summary>
		/// Rebuilds the rows from the textures, keeping those of the catalogs shown.
		/// </summary>
		private void FillItems()
		{
			ModelStates state = this.State;
			this.State &= ~ModelStates.AllowCreateNewEntry;
			this.Items.Clear();
			foreach (Texture t in this._textures.Items)
			{
				if (this.DisplayGroups.DisplayAll || this.AllowDisplayEntry(t))
				{
					TextureView tv = new TextureView();
					tv.DataSource = t;
					tv.AdminModel = this;
					tv.FromModelToView();
					this._items.Add(tv);
				}
			}
			this.State = state;
			this.OnApplyFilter();
		}
	}
}
