/*
 * Keeps a fraction reduced with a positive denominator, so field-by-field equality and hashing
 * match numeric equality; values come from ints or mixed numbers and print as mixed numbers.
 */
using System;

namespace BelneLia.EquipmentAnalysis.Resources
{
    /// <summary>
    /// A fraction held in its reduced form, so that equal values are equal.
    /// </summary>
    public struct RationalNumber : IEquatable<RationalNumber>
    {
        public enum DisplayStyle
        {
            Display
        }

        private readonly int _numerator;
        private readonly int _denominator;

        public RationalNumber(int value)
            : this(value, 1)
        {
        }

        private RationalNumber(int numerator, int denominator)
        {
            // Dividing by the gcd reduces the fraction, and negating the gcd for a negative
            // denominator moves the sign to the numerator: (3, -6) gives gcd -3 and so -1/2, while
            // (0, 0) divides by zero and throws.
            int gcd = GreatestCommonDivisor(Math.Abs(numerator), Math.Abs(denominator));
            if (denominator < 0)
                gcd = -gcd;
            _numerator = numerator / gcd;
            _denominator = denominator / gcd;
        }

        public static RationalNumber MixedNumber(int whole, int numerator, int denominator)
        {
            // For example, (1, 1, 2) gives (2 + 1)/2, held as 3/2.
            return new RationalNumber(whole * denominator + numerator, denominator);
        }

        public static implicit operator RationalNumber(int value)
        {
            return new RationalNumber(value);
        }

        public static bool operator ==(RationalNumber lhs, RationalNumber rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(RationalNumber lhs, RationalNumber rhs)
        {
            return !lhs.Equals(rhs);
        }

        public bool Equals(RationalNumber other)
        {
            return _numerator == other._numerator && _denominator == other._denominator;
        }

        public override bool Equals(object obj)
        {
            return obj is RationalNumber && Equals((RationalNumber)obj);
        }

        public override int GetHashCode()
        {
            return _numerator * 397 ^ _denominator;
        }

        /// <summary>Displays the number as a whole part and a proper fraction, such as "1 1/2", "3" or "5/8".</summary>
        public string ToMixedNumberString(DisplayStyle style)
        {
            // Integer division truncates toward zero, so -3/2 gives whole -1 and remainder 1,
            // printed "-1 1/2"; for -1/2 the whole part is 0, so the sign is added before the
            // fraction.
            int whole = _numerator / _denominator;
            int remainder = Math.Abs(_numerator % _denominator);
            if (remainder == 0)
                return whole.ToString();
            string fraction = remainder + "/" + _denominator;
            return whole == 0 ? (_numerator < 0 ? "-" : "") + fraction : whole + " " + fraction;
        }

        private static int GreatestCommonDivisor(int a, int b)
        {
            // This is Euclid's algorithm: gcd(6, 4) goes 6 % 4 = 2, then 4 % 2 = 0, and returns 2.
            while (b != 0)
            {
                int t = a % b;
                a = b;
                b = t;
            }
            return a;
        }
    }
}
