using System;

using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    public partial class ConcreteClassDialogConfig
    {
        public ConcreteClassDialogConfig(int xa, int xf, int xm, int xc, int xd, int xs, string minimumConcreteClass1, string minimumConcreteClass2, ConcreteClassFlags flags, int minimumCmin, bool decreaseCMin, bool decreaseCVor, int increaseCVor, bool regardCvorIncreasemant, bool useCentimeters, string planConcreteClass, string planConcreteCoverage, string planConcreteSum) {
            _sharedPtr = DialogConfiguration_makeConcreteClassDialogConfig();
            // The ConcreteStrainConfig arguments are given as xf, xa, xm, 0, which is not the
            // order of the constructor's own parameters xa, xf, xm. Keep that order when changing
            // either signature.
            _concreteStrain = new ConcreteStrainConfig(xf, xa, xm, 0);
            _reinforceCorrosion = new ReinforceCorrosionConfig(xc, xd, xs);
            _minimumConcreteClass1 = minimumConcreteClass1;
            _minimumConcreteClass2 = minimumConcreteClass2;
            // Only the integer value of the flags is stored, so Flags returns a new
            // ConcreteClassFlags built from it.
            _flagsValue = flags.Value;
            _minimumCmin = minimumCmin;
            _decreaseCmin = decreaseCMin;
            _decreaseCvor = decreaseCVor;
            _increaseCvor = increaseCVor;
            _regardCvorIncreasemant = regardCvorIncreasemant;
            _useCentimeters = useCentimeters;
            _plandataConcreteClass = planConcreteClass;
            _plandataConcreteCoverage = planConcreteCoverage;
            _plandataConcreteSum = planConcreteSum;
        }

        public bool UseCentimeters {
            get { return _useCentimeters; }
        }

        public ConcreteClassFlags Flags {
            get {
                return new ConcreteClassFlags(_flagsValue);
            }
            set {
                _flagsValue = value.Value;
            }
        }

        /// <summary>
        /// Copies field by field through the native setters, so this instance keeps its own handle.
        /// _minimumConcreteClass1, _minimumConcreteClass2, _cVor and _plandataConcreteSum are not
        /// copied. The nested configs are set from from's handles.
        /// </summary>
        public void CopyFrom(ConcreteClassDialogConfig from) {
            _concreteStrain = from._concreteStrain;
            _reinforceCorrosion = from._reinforceCorrosion;
            _flagsValue = from._flagsValue;
            _minimumCmin = from._minimumCmin;
            _decreaseCmin = from._decreaseCmin;
            _regardCvorIncreasemant = from._regardCvorIncreasemant;
            _decreaseCvor = from._decreaseCvor;
            _increaseCvor = from._increaseCvor;
            _useCentimeters = from._useCentimeters;
            _plandataConcreteClass = from._plandataConcreteClass;
            _plandataConcreteCoverage = from._plandataConcreteCoverage;
        }

        /// <summary>
        /// Gets the exposure classes as strings. If no reinforcement corrosion class is given, <paramref name="blank"/> is returned for it.
        /// Returns true if no reinforcement corrosion class is given and the concrete strain classes start with "W".
        /// </summary>
        public bool SetExpClassStrings(out string reinforcementCorrosionClasses, out string concreteStrainClasses, string blank) {
            // Throws if either nested config is null, because ToString is called without a check.
            reinforcementCorrosionClasses = _reinforceCorrosion.ToString(false);
            bool result;
            // The result starts as true only when the corrosion text is empty. The "W" test below
            // can then only clear it.
            if (reinforcementCorrosionClasses != "") {
                result = false;
            }
            else {
                result = true;
                reinforcementCorrosionClasses = blank;
            }
            concreteStrainClasses = _concreteStrain.ToString(false);
            // The check is case-sensitive and only looks at the first character.
            result &= concreteStrainClasses.StartsWith("W");
            return result;
        }

        /// <summary>
        /// Gets the exposure classes as string separated by comma (e.g. "X0,W2"). Does not start with a comma, but with "X0" if no reinforcement corrosion class is given and the concrete strain classes start with "W".
        /// </summary>
        public string GetExpClassesString() {
            string reinforcementCorrosionClasses, concreteStrainClasses;
            // "-" marks a missing corrosion class, so an empty corrosion text is left out of the
            // result rather than giving a leading comma. Example: corrosion "XC1" and strain "XF1"
            // give "XC1,XF1"; no corrosion and strain "XF1" give "XF1"; no corrosion and strain
            // "W2" give "X0,W2".
            if (!SetExpClassStrings(out reinforcementCorrosionClasses, out concreteStrainClasses, "-")) {
                if (reinforcementCorrosionClasses != "-") {
                    return reinforcementCorrosionClasses + "," + concreteStrainClasses;
                }
                return concreteStrainClasses;
            }
            return "X0," + concreteStrainClasses;
        }

        /// <summary>
        /// Returns "mm" if <see cref="UseCentimeters"/> is false, "cm" otherwise.
        /// </summary>
        public string Unit {
            get {
                // Read through UseCentimeters, so each access makes a native call.
                return UseCentimeters ? "cm" : "mm";
            }
        }

    }
}
