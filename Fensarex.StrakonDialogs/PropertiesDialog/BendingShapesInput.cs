/*
 * Builds a properties dialog for editing the leg lengths of a bending shape, with one number field
 * per incoming length and a read-only total below them. Labels, help texts and images come from
 * resources whose keys are formed from the shape name and the leg number. ShowDialog creates the
 * model, runs the modal dialog and, only on OK, copies the edited lengths and per-leg identifiers
 * back through GetNewData. Each UpdateModel call recomputes the total through the Strakon service,
 * and on a change it also records which favorite each changed leg uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class BendingShapesInput : StrakonPropertiesModel
	{
		/// <summary>
		/// Lengths is kept in leg order, so index i matches lengths[i] and _identifiers[i].
		/// </summary>
		public class Fields
		{
			public List<NumberWithFavoritesAndActionsField> Lengths = new List<NumberWithFavoritesAndActionsField>();
			public NumberField TotalLength = null;
		}

		private string _bendingShape;
		/// <summary>
		/// This is a copy of the caller's list, handed back only on OK. UpdateModel writes into it by leg index, so it needs
		/// at least as many entries as there are lengths.
		/// </summary>
		private List<int> _identifiers;

		public BendingShapesInput.Fields MyFields = new BendingShapesInput.Fields();

		public BendingShapesInput(string bendingShape, List<double> lengths, List<int> identifiers, ListFieldOptions<double> favorites)
		{
			_bendingShape = bendingShape;
			// A null list stays null rather than being replaced by an empty one.
			_identifiers = identifiers != null ? new List<int>(identifiers) : null;
			InitFields(lengths, favorites);
		}

		private void InitFields(List<double> lengths, ListFieldOptions<double> favorites)
		{
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
			string labelTxt;
			string helpTxt;

			// Lengths
			int decimalPlaces;
			// Lengths and the total each get their displayed unit and decimal places from a
			// separate lookup.
			Unit unit = StrakonUnit.GetReinforcementUnit(2, out decimalPlaces);
			builder.RootCategory(BendingShapesInputStrings.Measurements).WithHelpImage(GetGlobalHelpImage());
			for (int i = 0; i < lengths.Count; i++)
			{
				labelTxt = GetLabel(i + 1);
				helpTxt = GetHelp(i + 1);

				NumberWithFavoritesAndActionsField numberField;
				ActionDescriptor ad = new ActionDescriptor(Imagery.IconId12X12.Measure, new EventHandler(MeasureLength));
				// Values are stored in centimeters and shown in the looked-up reinforcement unit.
				builder.NumberWithFavoritesAndActionsField(out numberField, labelTxt, helpTxt, ad, favorites)
					.WithUnit(Unit.Centimeter)
					.WithDisplayedUnit(unit)
					.WithDecimalPlaces(decimalPlaces)
					.WithHelpImage(GetHelpImage(i+1))
					.Value = lengths[i];
				// Tag can only be set here, because the field exists only once the builder call
				// has returned.
				ad.Tag = numberField;
				MyFields.Lengths.Add(numberField);
			}

			// Total length
			unit = StrakonUnit.GetReinforcementUnit(0, out decimalPlaces);
			builder.NumberField(out MyFields.TotalLength, BendingShapesInputStrings.TotalLength)
				.WithUnit(Unit.Centimeter)
				.WithDisplayedUnit(unit)
				.WithDecimalPlaces(decimalPlaces)
				.WithEnabled(false);
		}

		private string GetLabel(int lengthNumber)
		{
			// Keys are built from the shape name and the 1-based leg number: a shape "S1" with leg
			// 2 gives "S1L2", "S1L2_Help" and the image "S1_L2", and the global image is "S1_All".
			return (string)BendingShapesInputStrings.ResourceManager.GetObject(this._bendingShape + "L" + lengthNumber);
		}

		private string GetHelp(int lengthNumber)
		{
			return (string)BendingShapesInputStrings.ResourceManager.GetObject(this._bendingShape + "L" + lengthNumber + "_Help");
		}

		private Bitmap GetHelpImage(int lengthNumber)
		{
			return (Bitmap)BendingShapesInputImages.ResourceManager.GetObject(_bendingShape + "_L" + lengthNumber);
		}

		private Bitmap GetGlobalHelpImage()
		{
			return (Bitmap)BendingShapesInputImages.ResourceManager.GetObject(_bendingShape + "_All");
		}

		private void MeasureLength(object sender, EventArgs e)
		{
			NumberWithFavoritesAndActionsField field = sender as NumberWithFavoritesAndActionsField;
			
			// The using block disposes the input switch when measuring ends, even if the call
			// throws.
			using (SwitchToStrakonInput audioVisual = new SwitchToStrakonInput())
			{
				double userLength, targetLength;
                // Only the user length is used, and only when the call reports success; otherwise
                // the field keeps its value.
                if (StrakonInterfaces.Services.Strakon.GetElementLength(2, out userLength, out targetLength))
				{
					field.Value = userLength;
				}
			}
		}

		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
			// Identifiers are updated only for Change, but the total below is recomputed for every
			// reason.
			if (updateReason == PropertiesUpdateReason.Change)
			{
				for(int i=0; i < MyFields.Lengths.Count;i++)
				{
					if(MyFields.Lengths[i].Changed)
					{
						// No active favorite gives 0; otherwise the identifier is the favorite's
						// 1-based position, so it shifts when an earlier favorite was skipped.
						object o = ((IFieldWithFavorites)MyFields.Lengths[i]).ActiveFavorit;
						if(o == null)
						{
							this._identifiers[i] = 0;
						}
						else
						{
							ListFieldOption<double> option = o as ListFieldOption<double>;
							int index = MyFields.Lengths[i].Favorites.IndexOf(option);
							this._identifiers[i] = index + 1;
						}
							
					}
				}
			}

			MyFields.TotalLength.Value = CalculateTotalLength();
		}

		private double CalculateTotalLength()
		{
			List<double> lengths = new List<double>();
			GetAllLengths(ref lengths);

			return StrakonInterfaces.Services.Strakon.GetTotalBendingShapeLength(this._bendingShape, lengths.ToArray());
		}

		private void GetAllLengths(ref List<double> lengths)
		{
			// A non-null list is cleared and refilled in place, so the caller's list object is
			// reused.
			if(lengths == null)
			{
				lengths = new List<double>();
			} else
				lengths.Clear();

			foreach (NumberWithFavoritesAndActionsField field in MyFields.Lengths)
				lengths.Add(field.Value);
		}

		public void GetNewData(ref List<double> lengths, ref List<int> identifiers)
		{
			GetAllLengths(ref lengths);
			// The caller receives the internal list itself, not a further copy.
			identifiers = this._identifiers;
		}

		public static bool ShowDialog(string bendingShape, ref List<double> lengths, ref List<int> identifiers, List<double> favorites)
		{
			BendingShapesInput bendingShapesInput = new BendingShapesInput(bendingShape, lengths, identifiers, ConvertFavorites(favorites));

			// On any result other than OK, both ref arguments stay untouched and false is
			// returned.
			if(StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
				bendingShapesInput, BendingShapesInputStrings.Title, "BendingShapesInput", true) == DialogResult.OK)
			{
				bendingShapesInput.GetNewData(ref lengths, ref identifiers);
				return true;
			}

			return false;
		}

		private static ListFieldOptions<double> ConvertFavorites(List<double> list)
		{
			ListFieldOptions<double> options = new ListFieldOptions<double>();
			// Favorites are built only from a list of exactly two values: the first is labeled Top
			// and the second Side, each only if greater than zero. For example, {0, 12.5} yields
			// the single option "Side: 12.5" at position 0.
			if(list.Count == 2)
			{
				if(list[0] > 0d)
					options.Add(BendingShapesInputStrings.Top + ": " + list[0].ToString(), null, list[0]);

				if(list[1] > 0d)
					options.Add(BendingShapesInputStrings.Side + ": " + list[1].ToString(), null, list[1]);
			}
			return options;
		}
	}
}
