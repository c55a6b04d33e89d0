/*
 * Wraps an int as a set of bit flags for a dialog's lock, disabled and title-position options. It
 * gives value equality and bitwise operators whose results stay in the struct type. Named
 * instances hold single bits, and the implicit conversion to bool lets a masked result be tested
 * directly, as in if (flags & SumLock). Title position is a two-bit field rather than separate
 * bits, so it is read through the constants in the nested Values class.
 */
using System.CodeDom;
using System.Security;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{

    public struct ConcreteClassFlags
    {
        public int Value;

        public ConcreteClassFlags(int value)
        {
            Value = value;
        }

		public static bool operator ==(ConcreteClassFlags lhs, ConcreteClassFlags rhs)
		{
			return (lhs.Value == rhs.Value);
		}

		public static bool operator !=(ConcreteClassFlags lhs, ConcreteClassFlags rhs)
		{
			return !(lhs.Value == rhs.Value);
		}
		/// <summary>
		/// Equal values always give equal hashes, which keeps hashing consistent with == and
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Value;
		}
		public override bool Equals(object o)
		{
			return o is ConcreteClassFlags && ((ConcreteClassFlags)o).Value == this.Value;
		}

		public static ConcreteClassFlags operator |(ConcreteClassFlags lhs, ConcreteClassFlags rhs)
		{
			return new ConcreteClassFlags(lhs.Value |= rhs.Value);
		}

		public static ConcreteClassFlags operator &(ConcreteClassFlags lhs, ConcreteClassFlags rhs)
		{
			return new ConcreteClassFlags(lhs.Value & rhs.Value);
		}
        
		public static ConcreteClassFlags operator ^(ConcreteClassFlags lhs, ConcreteClassFlags rhs)
		{
			return new ConcreteClassFlags(lhs.Value ^ rhs.Value);
		}

		/// <summary>
		/// Flips all 32 bits, so ~Null has Value -1; combine it with &amp; to clear a flag, as in
		/// flags &amp; ~Class1Lock.
		/// </summary>
		public static ConcreteClassFlags operator ~(ConcreteClassFlags item)
		{
			return new ConcreteClassFlags(~item.Value);
		}

		public static implicit operator bool(ConcreteClassFlags item)
		{
			return item.Value != 0;
		}
		

		public static readonly ConcreteClassFlags Null =				new ConcreteClassFlags(0);
		public static readonly ConcreteClassFlags Class1Lock =			new ConcreteClassFlags(1);
        public static readonly ConcreteClassFlags Class2Lock = new ConcreteClassFlags(2);
        public static readonly ConcreteClassFlags Class1Disabled = new ConcreteClassFlags(4);
        public static readonly ConcreteClassFlags Class2Disabled = new ConcreteClassFlags(8);
        public static readonly ConcreteClassFlags CoverageLock = new ConcreteClassFlags(16);
        public static readonly ConcreteClassFlags CoverageDisabled = new ConcreteClassFlags(32);
        public static readonly ConcreteClassFlags TitleTop = new ConcreteClassFlags(64);
        public static readonly ConcreteClassFlags TitleSide = new ConcreteClassFlags(128);
        /// <summary>
        /// 192 is 64 | 128, so TitleBottom shares both bits with TitleTop and TitleSide:
        /// TitleBottom &amp; TitleTop gives 64, which converts to true. Compare (Value &amp;
        /// Values.TitleMask) against a position instead of testing one bit.
        /// </summary>
        public static readonly ConcreteClassFlags TitleBottom = new ConcreteClassFlags(192);
        public static readonly ConcreteClassFlags SumLock = new ConcreteClassFlags(256);
        public static readonly ConcreteClassFlags SumDisabled = new ConcreteClassFlags(512);
        /// <summary>
        /// Plain int constants, unlike the static readonly fields, can be used as switch case
        /// labels; TitleMask works out to 192, covering bits 6 and 7.
        /// </summary>
        public class Values
		{
			public const int TitleTop = 64;
			public const int TitleSide = 128;
			public const int TitleBottom = 192;
			public const int TitleMask = TitleTop | TitleSide | TitleBottom;
		}


    }
}
