/*
 * Wraps a ReinforceCorrosionConfig so the exposition class dialog can show and edit its XC, XD and
 * XS selections, each stored as an index into the matching ExpositionClasses table.
 * GetDialogConfiguration hands the three tables to the dialog together with the current indices,
 * and the property setters write the user's choices back into the wrapped config. CopyConfigTo
 * then passes those selections on to another config. CompareLevel takes part in
 * ExpositionClasses.GetMinimumConcreteClass, while FindCMin and FindCVor report the largest cover
 * values across the three selections.
 */
using Fensarex.DialogsBase.DataHandling;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.DataHandling {
	/// <summary>
	/// Adapts a ReinforceCorrosionConfig with three groups. The title and groups do not depend on
	/// calculationBase.
	/// </summary>
	public class ReinforceCorrosionDialogConfig : ExpositionClassDialogConfig
	{
		private ReinforceCorrosionConfig _config;

        public void CopyConfigTo(ReinforceCorrosionConfig destination)
        {
            // The direction is from the wrapped config into destination, so destination receives
            // the dialog's current selections.
            destination.CopyFrom(_config);
        }

        /// <summary>
        /// Each value is an index into a table: _xc 0..4, _xd 0..3, _xs 0..3.
        /// </summary>
        public int XCValue
        {
            set
            {
                _config.XCValue = value;

            }
            get
            {
                return _config.XCValue;
            }
        }

        public int XDValue
        {
            set
            {
                _config.XDValue = value;
            }
            get
            {
                return _config.XDValue;
            }
        }

        public int XSValue
        {
            set
            {
                _config.XSValue = value;
            }
            get
            {
                return _config.XSValue;
            }
        }

        string ExpositionClassDialogConfig.DialogTitle(int calculationBase) {
            return Strings.ExpositionClassReinforcementCorrosion;
        }
        ExpClassGroup[] ExpositionClassDialogConfig.GetDialogConfiguration(int calculationBase) {
            // Group ids 1..3 follow the order XC, XD, XS, and each group starts on its stored
            // index.
            return new[] { 
			    new ExpClassGroup(1, Strings.XC, ExpositionClasses._xc, _config.XCValue), 
			    new ExpClassGroup(2, Strings.XD, ExpositionClasses._xd, _config.XDValue), 
			    new ExpClassGroup(3, Strings.XS, ExpositionClasses._xs, _config.XSValue)
		    };
		}
        ExpClassType ExpositionClassDialogConfig.ExpositionClassType{
            get { return ExpClassType.ReinforceStrain; }
        }
        /// <summary>
        /// On equal levels XC wins over XD, and XD wins over XS.
        /// </summary>
        void ExpositionClassDialogConfig.CompareLevel(ref ExpClassItem result) {
            // result may already hold an item from an earlier config in GetMinimumConcreteClass,
            // so these entries replace it only with a strictly higher level.
            ExpositionClasses.CompareLevel(ExpositionClasses._xc[_config.XCValue], ref result);
            ExpositionClasses.CompareLevel(ExpositionClasses._xd[_config.XDValue], ref result);
            ExpositionClasses.CompareLevel(ExpositionClasses._xs[_config.XSValue], ref result);
        }


        public ReinforceCorrosionDialogConfig(ReinforceCorrosionConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Returns the largest CMin among the three selected entries.
        /// </summary>
        internal int FindCMin()
        {
            // Despite its name, minValue is a running maximum: it starts at the XC entry and is
            // replaced only by a strictly larger XD or XS value.
            int minValue = ExpositionClasses._xc[_config.XCValue].CMin;
            if(minValue < ExpositionClasses._xd[_config.XDValue].CMin)
                minValue = ExpositionClasses._xd[_config.XDValue].CMin;
            if(minValue < ExpositionClasses._xs[_config.XSValue].CMin)
                minValue = ExpositionClasses._xs[_config.XSValue].CMin;
            return minValue;
        }
        /// <summary>
        /// Returns the largest CVor among the three selected entries.
        /// </summary>
        internal int FindCVor()
        {
            // Uses the same running-maximum pattern as FindCMin, applied to CVor instead of CMin.
            int minValue = ExpositionClasses._xc[_config.XCValue].CVor;
            if(minValue < ExpositionClasses._xd[_config.XDValue].CVor)
                minValue = ExpositionClasses._xd[_config.XDValue].CVor;
            if(minValue < ExpositionClasses._xs[_config.XSValue].CVor)
                minValue = ExpositionClasses._xs[_config.XSValue].CVor;
            return minValue;
        }
    }
}
