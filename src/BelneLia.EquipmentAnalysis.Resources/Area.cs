/*
 * Holds an area as one number and compares two areas with <= and >=; the unit argument is not
 * stored, so values are taken as given.
 */
namespace BelneLia.EquipmentAnalysis.Resources
{
    /// <summary>
    /// An area, held in in2.
    /// </summary>
    public sealed class Area
    {
        private readonly double _value;

        public Area(double value, Unit unit)
        {
            _value = value;
        }

        public static bool operator <=(Area lhs, Area rhs) => lhs._value <= rhs._value;

        public static bool operator >=(Area lhs, Area rhs) => lhs._value >= rhs._value;
    }
}
