/*
 * Holds reinforcement costs and turns them into display forms. SteelCostEstimation keeps steel,
 * installation and bending costs for one reinforcement kind. CostEstimateData groups three of them
 * (bars, mats, spacers) and reads their internal fields directly to build totals, either as
 * "sum.*" dictionary entries or as a summed estimate.
 */
using System;
using System.Collections.Generic;


namespace Fensarex.StrakonDialogs
{
	public class SteelCostEstimation
	{
		internal double _steel;
		internal double _installation;
		internal double _bending;

		public SteelCostEstimation()
		{
			_steel = _installation = _bending = 0;
		}

		public SteelCostEstimation(double steel, double installation, double bending)
		{
			_steel = steel;
			_installation = installation;
			_bending = bending;
		}

		public double Sum
		{
			get { return _steel + _installation + _bending; }
		}

		/// <summary>
		/// Writes four keys: prefix plus ".steel", ".installation", ".bending" and ".sum",
		/// replacing existing ones. Only steel is fixed to two decimals; the rest use default
		/// double formatting.
		/// </summary>
		internal void ToDictionary(string prefix, ref Dictionary<string, string> dictionary)
		{
			dictionary[prefix + ".steel"] = string.Format("{0:F2}", this._steel);
			dictionary[prefix + ".installation"] = this._installation.ToString();
			dictionary[prefix + ".bending"] = this._bending.ToString();
			dictionary[prefix + ".sum"] = Sum.ToString();
		}

		/// <summary>
		/// Appends three rows, or four when includeBending is true: category with steel cost,
		/// installation, optional bending, then the sum label. The total still includes bending
		/// when its row is left out.
		/// </summary>
		internal void ToDataGridView(string category, string sum, bool includeBending, ref System.Windows.Forms.DataGridView dataGridView)
		{
			int idx = dataGridView.Rows.Add();
			System.Windows.Forms.DataGridViewRow row = dataGridView.Rows[idx];
			row.Cells[0].Value = category;
			if (category.Equals(Strings.MatsReinforcement))
			{
				row.Cells[1].Value = Strings.SteelBarCostsNetto;
			}
			else
			{
				row.Cells[1].Value = Strings.SteelBarCosts;
			}
			row.Cells[2].Value = _steel.ToString("0.00");

			idx = dataGridView.Rows.Add();
			row = dataGridView.Rows[idx];
			row.Cells[1].Value = Strings.Verlegekosten;
			row.Cells[2].Value = _installation.ToString("0.00");

			if (includeBending)
			{
				idx = dataGridView.Rows.Add();
				row = dataGridView.Rows[idx];
				row.Cells[1].Value = Strings.BendingCosts;
				row.Cells[2].Value = _bending.ToString("0.00");
			}

			idx = dataGridView.Rows.Add();
			row = dataGridView.Rows[idx];
			row.Cells[1].Value = sum;
			row.Cells[2].Value = (_steel + _installation + _bending).ToString("0.00");

		}

		/// <summary>
		/// Raises result to the longest two-decimal text of the three values, so one counter can
		/// pass through several estimates. For example, 1234.5 becomes "1234.50", length 7.
		/// </summary>
		internal void GetDigitsWidth(ref int result)
		{
			calcDigits(_steel, ref result);
			calcDigits(_installation, ref result);
			calcDigits(_bending, ref result);
		}

		private void calcDigits(double value, ref int result)
		{
			int digits = string.Format("{0:F2}", value).Length;

			if (digits > result)
				result = digits;
		}

	}

	public class CostEstimateData
	{
		internal SteelCostEstimation _steelbars;
		internal SteelCostEstimation _mats;
		internal SteelCostEstimation _spacer;


		public CostEstimateData(SteelCostEstimation steelbars, SteelCostEstimation mats, SteelCostEstimation spacer)
		{
			_steelbars = steelbars;
			_mats = mats;
			_spacer = spacer;
		}

		/// <summary>
		/// Per-group entries keep their own formats, while the four "sum.*" entries use mask as a
		/// numeric format string, such as "0.00".
		/// </summary>
		public Dictionary<string, string> ToDictionary(string mask)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();


			_steelbars.ToDictionary("steelbars", ref dictionary);
			_mats.ToDictionary("mats", ref dictionary);
			_spacer.ToDictionary("spacer", ref dictionary);

			double sumSteel = _steelbars._steel + _mats._steel + _spacer._steel;
			double sumInstallation = _steelbars._installation + _mats._installation + _spacer._installation;
			double sumBending = _steelbars._bending + _mats._bending + _spacer._bending;

			dictionary["sum.steel"] = sumSteel.ToString(mask);
			dictionary["sum.installation"] = sumInstallation.ToString(mask);
			dictionary["sum.bending"] = sumBending.ToString(mask);
			dictionary["sum.sum"] = (sumSteel + sumInstallation + sumBending).ToString(mask);

			return dictionary;
		}

		internal int GetDigitsWidth()
		{
			int result = 0;

			_steelbars.GetDigitsWidth(ref result);
			_mats.GetDigitsWidth(ref result);
			_spacer.GetDigitsWidth(ref result);

			return result;
		}

		/// <summary>
		/// Adds the three groups part by part into a new estimate, which the dialog shows as the
		/// total block.
		/// </summary>
		internal SteelCostEstimation GenerateSum()
		{

			double sumSteel = _steelbars._steel + _mats._steel + _spacer._steel;
			double sumInstallation = _steelbars._installation + _mats._installation + _spacer._installation;
			double sumBending = _steelbars._bending + _mats._bending + _spacer._bending;

			return new SteelCostEstimation(sumSteel, sumInstallation, sumBending);

		}

	}

}
