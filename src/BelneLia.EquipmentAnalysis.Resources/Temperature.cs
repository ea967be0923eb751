/*
 * Holds a temperature as one number, ignoring the unit given, and orders temperatures by it
 * through CompareTo and the four comparison operators.
 */
using System;

namespace BelneLia.EquipmentAnalysis.Resources
{
    /// <summary>
    /// A temperature, held in F.
    /// </summary>
    public sealed class Temperature : IComparable<Temperature>
    {
        private readonly double _value;

        public Temperature(double value, Unit unit)
        {
            _value = value;
        }

        /// <summary>
        /// double.CompareTo sorts NaN below every other value, while the operators return false for
        /// any comparison involving NaN.
        /// </summary>
        public int CompareTo(Temperature other)
        {
            return _value.CompareTo(other._value);
        }

        public static bool operator <(Temperature lhs, Temperature rhs) => lhs._value < rhs._value;

        public static bool operator >(Temperature lhs, Temperature rhs) => lhs._value > rhs._value;

        public static bool operator <=(Temperature lhs, Temperature rhs) => lhs._value <= rhs._value;

        public static bool operator >=(Temperature lhs, Temperature rhs) => lhs._value >= rhs._value;
    }
}
