/*
 * Switches between two sample property models based on a selector field. ModelBasic calls the
 * abstract InitFields from its constructor and raises ControlTypeChanged when a user edit changes
 * the selector. Model1 and Model2 each register the shared general fields plus their own category
 * with fixed starting values. ModelB1 and ModelB2 build a fresh model that matches the current
 * selection when asked for a replacement.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public abstract class ModelBasic : StrakonPropertiesModel
    {
		/// <summary>
		/// Its numbers are the int values stored in the selector list and cast back in
		/// OnControlTypeChanged.
		/// </summary>
		public enum Controls
        {
			Type1 = 1,
			Type2 = 2
		};

		public class GeneralFields
        {
            public ListField<int> Control;
			public NumberField GeneralField1;
			public NumberField GeneralField2;
		}
		/// <summary>
		/// Stays null until a subclass's InitFields creates it.
		/// </summary>
		protected GeneralFields General;

		/// <summary>
		/// Called from the base constructor, so an override runs before the derived constructor
		/// body and must not rely on anything set there.
		/// </summary>
		protected abstract void InitFields();

		/// <summary>
		/// Each entry pairs a label with the int value of a Controls member.
		/// </summary>
		protected ListFieldOptions<int> GetControls() =>
			new ListFieldOptions<int>
			{
				{"Type 1", null,  (int)Controls.Type1 },
				{"Type 2", null,  (int)Controls.Type2 },
			};

		protected int _control;

        /// <summary>
        /// Stores the control kind before calling InitFields, so overrides can copy it into the
        /// selector.
        /// </summary>
        public ModelBasic(int control)
        {
            _control = control;
            InitFields();
        }

		/// <summary>
		/// Raises the event only for a Change update that altered the selector. An update for any
		/// other reason does not raise it.
		/// </summary>
		public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
			base.UpdateModel(updateReason);
			if (General.Control.Changed && updateReason == PropertiesUpdateReason.Change )
            {
				OnControlTypeChanged();
            }
        }

		public event Action<Controls> ControlTypeChanged;

		/// <summary>
		/// Casts the selector's int back to Controls, so a value of 2 is reported as Type2.
		/// </summary>
		protected void OnControlTypeChanged()
        {
			if (ControlTypeChanged != null)
				ControlTypeChanged((Controls)General.Control.Value);
        }
	}

	public class Model1 : ModelBasic
    {
        public class M1Fields
        {
            public NumberField M11;
            public NumberField M12;
            public NumberField M13;
        }
        protected M1Fields M1;

        public Model1() : base((int)Controls.Type1) { }
		protected override void InitFields()
		{
			// Creates its own builder for this model instead of using a shared one.
			var b = new StrakonPropertiesModelBuilder(this);
			b.RootCategory("General");
			General = new GeneralFields();
			b.ListField(out General.Control, ControlPropertiesStrings.Object, null, GetControls());
			b.NumberField(out General.GeneralField1, "Field 1", null);
			b.NumberField(out General.GeneralField2, "Field 2", null);

			b.RootCategory("M1");
			M1 = new M1Fields();
			b.NumberField(out M1.M11, "M11", null);
			b.NumberField(out M1.M12, "M12", null);
			b.NumberField(out M1.M13, "M13", null);

			// Set after all fields are registered. The selector then shows Type1 and the M1 fields
			// start at 11, 12 and 13.
			General.Control.Value = _control;
			M1.M11.Value = 11;
			M1.M12.Value = 12;
			M1.M13.Value = 13;
		}
	}

	public class Model2 : ModelBasic
    {
        public class M2Fields
        {
            public NumberField M21;
            public NumberField M22;
            public NumberField M23;
            public NumberField M24;
            public NumberField M25;
            public NumberField M26;
            public NumberField M27;
            public NumberField M28;
            public NumberField M29;
        }
        private M2Fields M2;

        public Model2() : base((int)Controls.Type2) { }
		protected override void InitFields()
		{
			var b = new StrakonPropertiesModelBuilder(this);
			b.RootCategory("General");
			General = new GeneralFields();
			b.ListField(out General.Control, ControlPropertiesStrings.Object, null, GetControls());
			b.NumberField(out General.GeneralField1, "Field 1", null);
			b.NumberField(out General.GeneralField2, "Field 2", null);

			b.RootCategory("M2");
			M2 = new M2Fields();
			b.NumberField(out M2.M21, "M21", null);
			b.NumberField(out M2.M22, "M22", null);
			b.NumberField(out M2.M23, "M23", null);
			b.NumberField(out M2.M24, "M24", null);
			b.NumberField(out M2.M25, "M25", null);

			// Shows Type2 and starts the five registered M2 fields at 21 through 25.
			General.Control.Value = _control;
			M2.M21.Value = 21;
			M2.M22.Value = 22;
			M2.M23.Value = 23;
			M2.M24.Value = 24;
			M2.M25.Value = 25;
		}
	}

	public class ModelB1 : Model1
    {
        /// <summary>
        /// Picks the replacement from the current selector value. Choosing 2 gives a new ModelB2
        /// with starting values 21 through 25, so earlier General field entries are not carried
        /// over. Any value other than 1 or 2 returns null.
        /// </summary>
        public override PropertiesModel CreateReplacementModel()
        {
			ModelBasic model = null;
			switch (General.Control.Value)
            {
				case (int)Controls.Type1:
					model = new ModelB1();
					break;
				case (int)Controls.Type2:
					model = new ModelB2();
					break;
			}
			return model;
        }
    }

    public class ModelB2 : Model2
    {
        /// <summary>
        /// Uses the same mapping as ModelB1, so each model can replace the other in either
        /// direction.
        /// </summary>
        public override PropertiesModel CreateReplacementModel()
        {
			ModelBasic model = null;
			switch (General.Control.Value)
			{
				case (int)Controls.Type1:
					model = new ModelB1();
					break;
				case (int)Controls.Type2:
					model = new ModelB2();
					break;
			}
			return model;
        }
    }
}
