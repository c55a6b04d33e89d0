/*
 * Abstract base holding four integer selections, _a to _d, with _d set to zero by the
 * three-argument constructor. NothingSelected reports whether all four are zero.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    public abstract class ExpositionClassConfig
    {
        protected int _a;
        protected int _b;
        protected int _c;
        protected int _d;
        protected ExpositionClassConfig(int a, int b, int c)
        {
            _a = a;
            _b = b;
            _c = c;
            _d = 0;
        }

        protected ExpositionClassConfig(int a, int b, int c, int d)
        {
            _a = a;
            _b = b;
            _c = c;
            _d = d;
        }



        public bool NothingSelected
        {
            get
            {
                return (_a == 0 && _b == 0 && _c == 0 && _d == 0);
            }
        }
    }
}
