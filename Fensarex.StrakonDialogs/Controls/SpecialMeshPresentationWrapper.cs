/*
 * Mesh wrapper with an extra Calculation flag. SCalculation turns that flag into the Strings.Yes
 * or Strings.No text. Setting Calculation raises a notification only for Calculation.
 */
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonDialogs.Controls
{
    public class SpecialMeshPresentationWrapper : MeshDataPresentationWrapper
    {
        private bool _calculation;
        public bool Calculation
        {
            get { return _calculation; }
            set
            {
                _calculation = value;
                RaisePropertyChanged("Calculation");
            }
        }

        public string SCalculation
        {
            get
            {
                if (!_calculation)
                    return Strings.No;

                return Strings.Yes;
            }
        }
    }
}
