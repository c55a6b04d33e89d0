/*
 * Wraps a ConcreteStrainConfig so an exposition-class dialog can read and edit its four selections
 * (XF, XA, XM and W) as integer indices into the ExpositionClasses tables. Its properties write
 * straight through to the wrapped object, so every edit lands in the instance passed to the
 * constructor. Through ExpositionClassDialogConfig it builds the four dialog groups and the title,
 * picking the XM table and title by calculation base. It also adds its selected entries into the
 * running maximum-level search, and returns an extra CMin for the XM choice.
 */
using System.Xml.Serialization;
using Fensarex.DialogsBase.DataHandling;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.DataHandling {
	public class ConcreteStrainDialogConfig : ExpositionClassDialogConfig
	{
		/// <summary>
		/// Shared with the caller rather than copied, so all property setters change the caller's
		/// object directly.
		/// </summary>
		private ConcreteStrainConfig _config;

        /// <summary>
        /// Pushes the current selections into another config through its CopyFrom, for example to
        /// keep a result apart from further edits.
        /// </summary>
        public void CopyConfigTo(ConcreteStrainConfig destination)
        {
            destination.CopyFrom(_config);
        }

        /// <summary>
        /// Each index property must stay within the length of its table in ExpositionClasses.
        /// CompareLevel and the dialog groups index those tables with it, and an out-of-range value
        /// throws there.
        /// </summary>
        public int XFValue
        {
            set
            {
                _config._xfValue = value;
            }
            get
            {
                return _config._xfValue;
            }
        }

        public int XAValue
        {
            set
            {
                _config._xaValue = value;
            }
            get
            {
                return _config._xaValue;
            }
        }

        public int XMValue
        {
            set
            {
                _config._xmValue = value;
            }
            get
            {
                return _config._xmValue;
            }
        }

        public int WValue
        {
            set
            {
                _config._wValue = value;
            }
            get
            {
                return _config._wValue;
            }
        }

        /// <summary>
        /// Returns the CMin of the selected XM entry from the _xmEc2 table only for calculation
        /// base 3. Every other base yields 0, so callers can always add the result.
        /// </summary>
        internal int AdditionalCMin(int calculationBase)
        {
            int retValue = 0;
            if (calculationBase == 3)
            {
                // EC2
                retValue = ExpositionClasses._xmEc2[_config.XMValue].CMin;
            }
            return retValue;
        }

        /// <summary>
        /// Calculation base 3 gets its own title string, and every other base falls back to the
        /// general concrete-strain title.
        /// </summary>
        string ExpositionClassDialogConfig.DialogTitle(int calculationBase) {
            if (calculationBase == 3) {
                //EC2
                return Strings.ExpositionClassConcreteStrainEc2;
			} else {
                return Strings.ExpositionClassConcreteStrain;
			}
		}
        /// <summary>
        /// Group numbers 1 to 4 fix the order XF, XA, XM, W in the dialog. The two branches differ
        /// only in whether the XM group shows _xmEc2 or _xm, and both start from the current index
        /// of each group.
        /// </summary>
        ExpClassGroup[] ExpositionClassDialogConfig.GetDialogConfiguration(int calculationBase) {
            if (calculationBase == 3) {
                // EC2
                return new ExpClassGroup[4] {
                    new ExpClassGroup(1, Strings.XF, ExpositionClasses._xf, _config.XFValue),
                    new ExpClassGroup(2, Strings.XA, ExpositionClasses._xa, _config.XAValue),
                    new ExpClassGroup(3, Strings.XM, ExpositionClasses._xmEc2, _config.XMValue),
                    new ExpClassGroup(4, Strings.W, ExpositionClasses._w, _config.WValue)
			    };
			} else {
                return new[] {
				    new ExpClassGroup(1, Strings.XF, ExpositionClasses._xf, _config.XFValue),
				    new ExpClassGroup(2, Strings.XA, ExpositionClasses._xa, _config.XAValue),
				    new ExpClassGroup(3, Strings.XM, ExpositionClasses._xm, _config.XMValue),
				    new ExpClassGroup(4, Strings.W, ExpositionClasses._w, _config.WValue)
			    };
			}
		}
        ExpClassType ExpositionClassDialogConfig.ExpositionClassType{
            get { return ExpClassType.ConcreteCorrosion; }
        }
        /// <summary>
        /// Feeds the selected entry of each of the four tables into the shared maximum search.
        /// After the call, result holds whichever of these and earlier entries has the highest
        /// ConcreteLevel. XM is looked up in _xm whatever the calculation base.
        /// </summary>
        void ExpositionClassDialogConfig.CompareLevel(ref ExpClassItem result) {
            ExpositionClasses.CompareLevel(ExpositionClasses._xf[_config.XFValue], ref result);
            ExpositionClasses.CompareLevel(ExpositionClasses._xa[_config.XAValue], ref result);
            ExpositionClasses.CompareLevel(ExpositionClasses._xm[_config.XMValue], ref result);
            ExpositionClasses.CompareLevel(ExpositionClasses._w[_config.WValue], ref result);
        }

        /// <summary>
        /// The config must not be null, because every member dereferences it.
        /// </summary>
        public ConcreteStrainDialogConfig(ConcreteStrainConfig config)
        {
            _config = config;
        }

    }

}
