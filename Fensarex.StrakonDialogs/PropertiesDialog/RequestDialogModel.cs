/*
 * Builds a properties-dialog model with one text field per request string, shows it through
 * StrakonPropertiesDialog and, on OK, copies the field values back to the caller. The list-based
 * ShowDialog overload is the main path: it constructs the model, seeds initial values, shows the
 * dialog, then collects answers. The single-request overload with a validator delegates to
 * OneRequest. The overload without one wraps its strings in one-element lists and reuses the list
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class RequestDialogModel : StrakonPropertiesModel
	{
		#region Fields
		public Fields					MyFields					= new Fields();
		#endregion Fields

		public RequestDialogModel(List<string> requests, List<Validator> validators)
		{
			InitFields(requests, validators);
		}

		private void InitFields(List<string> requests, List<Validator> validators)
		{
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

			builder.RootCategory("", null);
			TextField field;
			for (int i = 0; i < requests.Count; i++)
			{
 				builder.TextField(out field, requests[i], null);

			    // Validators pair with requests by index, so 3 requests with 2 validators leave
			    // the third field unvalidated. A null validator list leaves every field
			    // unvalidated.
			    field.Validator = (validators != null && validators.Count > i) ? validators[i] : null;

				MyFields.Requests.Add(field);
			}
		}

		public void SetInitValues(List<string> initValues)
		{
			// Seeding is all-or-nothing: a null list, or one with fewer entries than fields,
			// leaves every field unchanged. Extra entries are ignored.
			if (initValues == null || initValues.Count < MyFields.Requests.Count)
				return;

			for (int i = 0; i < MyFields.Requests.Count; i++)
				MyFields.Requests[i].Value = initValues[i];
		}
		/// <summary>
		/// Reuses the caller's list after clearing it, so answers holds exactly one value per field
		/// in request order.
		/// </summary>
		public void GetAnswers(ref List<string> answers)
		{
			if (answers == null)
				answers = new List<string>();
			else
				answers.Clear();

			foreach (TextField field in MyFields.Requests)
				answers.Add(field.Value);
		}

		protected override void InitializeRootActionGroups()
		{
			// Clearing both root action groups leaves the dialog without root actions.
			RootActionsGroup1 = null;
			RootActionsGroup2 = null;
		}

		public static bool ShowDialog(string title, List<string> requests, List<string> initValues, 
			List<Validator> validators, ref List<string> answers)
		{
			RequestDialogModel model = new RequestDialogModel(requests, validators);
			model.SetInitValues(initValues);
			DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, title, 
				typeof(RequestDialogModel).Name, true);

			if (result == DialogResult.OK)
			{
				model.GetAnswers(ref answers);
				return true;
			}

			return false;
		}
		public static bool ShowDialog(string title, List<string> requests, List<string> initValues, ref List<string> answers)
		{
			return ShowDialog(title, requests, initValues, null, ref answers);
		}
		public static bool ShowDialog(string title, string request, string initValue, Validator validator, ref string answer)
		{
			// The answer starts as initValue, and the title and request are joined into a single
			// caption.
			answer = initValue;
			return OneRequest.ShowOneRequestDialog(typeof(OneRequest).Name, title + " : " + request, initValue, validator, ref answer, false);
		}
		public static bool ShowDialog(string title, string request, string initValue, ref string answer)
		{
			List<string> requests = new List<string> ();
			List<string> initValues = new List<string> ();
			List<string> answers = new List<string> ();

			requests.Add(request);
			initValues.Add(initValue);

			if (ShowDialog(title, requests, initValues, null, ref answers))
			{
				// Exactly one field was built, so answers holds a single value.
				answer = answers[0];
				return true;
			}

			return false;
		}

		#region Class Fields
		public class Fields
		{
			public List<TextField>			Requests					= new List<TextField>();
		}
		#endregion Class Fields
	}
}
