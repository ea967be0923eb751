using System;

using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    /// <summary>
    /// Structure that captures the API orifice constraints (min temperature, max temperature,
    /// max set pressure, and outlet pressure limit) that are unique to each area/all areas items.
    ///
    /// Properties:
    /// * MinT - minimum temperature (in F) - required and in the range (inclusive upper and
    /// lower bound) 0 to 1000. We internally convert this value into the temperature
    /// of the item/folders static head matrix.
    /// * MaxT - maximum temperature (in F) - required and in the range (inclusive upper and
    /// lower bound) 30 to 1000.
    /// * MaxSetP - maximum set pressure (in psig) - required and must be greater than 0. We do
    /// not impose an upper limit but since we need to establish an upper and minimum temperature
    /// which go with the MaxSetP and OutletPLimit - a practical limit is imposed since the upper
    /// bound of the static head matrix is 1,000 F.
    /// * OutletPLimit - outlet pressure (in psig) - required and must be greater than 0. We do
    /// not impose an upper limit but since we need to establish an upper and minimum temperature
    /// which go with the MaxSetP and OutletPLimit - a practical limit is imposed since the upper
    /// bound of the static head matrix is 1,000 F.
    ///
    /// Implementation Notes:
    ///
    /// Equality checks and hash code generation are done against only four properties:
    /// MinT, MaxT, MaxSetP, and OutletPLimit.
    /// </summary>
    public struct ApiOrificeConstraints
    {
        /// <summary>
        /// The minimum temperature of the relief stream. The valid range is [0, 1000] F.
        /// </summary>
        public readonly int MinT;

        /// <summary>
        /// The maximum temperature of the relief stream. The valid range is [30, 1000] F.
        /// </summary>
        public readonly int MaxT;

        /// <summary>
        /// The maximum valve set pressure. The value must be greater than zero. The valve is
        /// required to be set at, or lower than 1.1 multiplied by this value.
        /// </summary>
        public readonly int MaxSetP;

        /// <summary>
        /// The limit to the discharge pressure. The value must be greater than zero. The valve is
        /// required to be set so its opening pressure is lower than the lesser of the PRV maximum
        /// set pressure - and this value multiplied by the appropriate coefficient.
        /// </summary>
        public readonly int OutletPLimit;

        /// <summary>The temperature limit in the units of the matrix</summary>
        public readonly Temperature MinTemperature;

        /// <summary>The temperature limit in the units of the matrix</summary>
        public readonly Temperature MaxTemperature;

        /// <summary>The pressure limit in the units of the matrix</summary>
        public readonly Pressure MaxSetPressure;

        /// <summary>The pressure limit in the units of the matrix</summary>
        public readonly Pressure OutletPressureLimit;

        /// <summary>
        /// Flag to indicate whether the pressure limit is based on the ASME Flange limit or the non-ASME limit
        /// </summary>
        public readonly bool IsSetPressureLimitASMEFlangeLimit;

        /// <summary>
        /// Flag to indicate whether the pressure limit is based on the ASME Flange limit or the non-ASME limit
        /// </summary>
        public readonly bool IsOutletPressureLimitASMEFlangeLimit;

        /// <summary>
        /// Constructor that supplies all the constraints
        /// </summary>
        /// <param name="minTemperature"></param>
        /// <param name="maxTemperature"></param>
        /// <param name="maxSetP"></param>
        /// <param name="outletPressureLimit"></param>
        public ApiOrificeConstraints(int minTemperature,
                                     int maxTemperature,
                                     int maxSetP,
                                     int outletPressureLimit,
                                     bool isSetPressureLimitASMEFlangeLimit = true,
                                     bool isOutletPressureLimitASMEFlangeLimit = true)
        {
            // default(ApiOrificeConstraints) skips this constructor. It leaves the four ints at 0,
            // the four quantities null and both flags false, not true.
            MinT = minTemperature;
            MaxT = maxTemperature;
            MaxSetP = maxSetP;
            OutletPLimit = outletPressureLimit;

            // The rounding applies only to the Temperature fields, while MinT and MaxT keep the
            // raw values. Equality compares the raw integers, so two constraints with identical
            // Temperature fields can still be unequal.
            MinTemperature = ApiTables.Quantities.GetInF(MyMath.RoundedInt(MinT, 5, MidpointRounding.AwayFromZero));
            MaxTemperature = ApiTables.Quantities.GetInF(MyMath.RoundedInt(MaxT, 5, MidpointRounding.AwayFromZero));
            // The quantities come from the shared ApiTables.Quantities cache, so the same integer
            // always yields the same cached instance.
            MaxSetPressure = ApiTables.Quantities.GetInPsig(maxSetP);
            OutletPressureLimit = ApiTables.Quantities.GetInPsig(OutletPLimit);

            IsSetPressureLimitASMEFlangeLimit = isSetPressureLimitASMEFlangeLimit;
            IsOutletPressureLimitASMEFlangeLimit = isOutletPressureLimitASMEFlangeLimit;
        }

        #region Overrides and Equality Checks

        /// <summary>
        /// Strict equality - but only the two temperatures, set pressure and outlet
        /// pressure limit are equality compared.
        /// </summary>
        /// <param name="lhs">Left-hand side</param>
        /// <param name="rhs">Right-hand side</param>
        /// <returns>True if equal, otherwise false</returns>
        public static bool operator ==(ApiOrificeConstraints lhs, ApiOrificeConstraints rhs)
        {
            // Only the four raw integers take part in equality. The derived quantities and both
            // ASME flags are ignored, so two constraints that differ only in a flag compare equal
            // and hash alike.
            return ((lhs.MinT == rhs.MinT) &&
                    (lhs.MaxT == rhs.MaxT) &&
                    (lhs.MaxSetP == rhs.MaxSetP) &&
                    (lhs.OutletPLimit == rhs.OutletPLimit));
        }

        /// <summary>
        /// See equality definition above.
        /// </summary>
        /// <param name="lhs">Left-hand side</param>
        /// <param name="rhs">Right-hand side</param>
        /// <returns>True if not equal, otherwise false</returns>
        public static bool operator !=(ApiOrificeConstraints lhs, ApiOrificeConstraints rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Mostly convenience equality function
        /// </summary>
        /// <param name="other">The instance to compare to</param>
        /// <returns>True if equal, otherwise false</returns>
        public bool Equals(ApiOrificeConstraints other)
        {
            // Keep this in step with operator == and GetHashCode.
            return((MinT == other.MinT) &&
                   (MaxT == other.MaxT) &&
                   (MaxSetP == other.MaxSetP) &&
                   (OutletPLimit == other.OutletPLimit));
        }

        /// <summary>
        /// See equality definitions - this is for boxed objects
        /// </summary>
        /// <param name="obj">The instance we are comparing to</param>
        /// <returns>True if equal, otherwise false</returns>
        public override bool Equals(object obj)
        {
            // A null object never equals a struct value.
            if (ReferenceEquals(null, obj))
                return false;

            return((obj is ApiOrificeConstraints) && Equals((ApiOrificeConstraints) obj));
        }

        /// <summary>
        /// Hash code generation
        /// </summary>
        /// <returns>The generated hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-by-397 chain overflows quickly. For example, 1000 * 397 = 397,000, then
            // about 157,609,000, and the third step passes int.MaxValue. The unchecked block makes
            // it wrap instead of throwing.
            unchecked
            {
                // The hash must cover exactly the fields that equality compares. Otherwise equal
                // values could land in different dictionary buckets.
                var hashCode = MinT;

                hashCode = (hashCode*397) ^ MaxT;
                hashCode = (hashCode*397) ^ MaxSetP;
                hashCode = (hashCode*397) ^ OutletPLimit;

                return hashCode;
            }
        }

        #endregion Overrides and Equality Checks
    }
}
