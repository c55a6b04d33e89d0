/*
 * Wraps an orderable distance value. The constructor stores any value below 1E-3 as 0.0, but the
 * Value setter stores any value as given. CompareTo throws ArgumentException for an argument that
 * is not a Distance.
 */
using System;

namespace Fensarex.StrakonDialogs
{
    class Distance : IComparable
    {
        private double _value;

        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Distance(double distance)
        {
            if(distance >= 1E-3)            
                this._value = distance;
            else
                this._value = 0.0;
        }        

        public int CompareTo(object obj)
        {
            if (obj is Distance)
            {
                Distance d = (Distance)obj;
                return this._value.CompareTo(d._value);
            }
            else
                throw new ArgumentException("object is not a Distance");
        }
    }
}
