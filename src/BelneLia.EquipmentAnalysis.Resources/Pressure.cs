namespace BelneLia.EquipmentAnalysis.Resources
{
    /// <summary>
    /// A pressure, held in psia so that gauge and absolute pressures compare with each other.
    /// A new Pressure() is zero psia.
    /// </summary>
    public sealed class Pressure
    {
        private const double AtmosphericPressure = 14.696;

        private readonly double _absolute;

        public Pressure()
        {
        }

        private Pressure(double absolute)
        {
            _absolute = absolute;
        }

        public static Pressure Gauge(double value, Unit unit)
        {
            return new Pressure(value + AtmosphericPressure);
        }

        public static Pressure Absolute(double value, Unit unit)
        {
            return new Pressure(value);
        }

        public static bool operator <=(Pressure lhs, Pressure rhs) => lhs._absolute <= rhs._absolute;

        public static bool operator >=(Pressure lhs, Pressure rhs) => lhs._absolute >= rhs._absolute;
    }
}
