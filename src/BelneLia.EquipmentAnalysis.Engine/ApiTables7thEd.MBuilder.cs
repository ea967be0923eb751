/*
 * Declares the M builder's shared valve-and-flange records. Sl1 is the only one built from full
 * arguments, and every other record is derived from one declared above it, so both the Sl and the
 * Po chains start at Sl1.
 */
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd
    {
        /// <summary>
        /// 7th Edition M orifice table constructor
        /// </summary>
        internal partial class MBuilder : Node1Builder
        {
            /// <summary>
            /// Static readonly fields initialize in text order within this file. Each derived
            /// record below must stay after the record it is built from, or it would be handed that
            /// field's default instead of the record.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(4, 6, 150, 150, 7, RationalNumber.MixedNumber(7, 1, 4), false);
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300);
            /// <summary>
            /// Differs from Sl2 only in the eighth argument, true, which Sl1 set to false.
            /// </summary>
            internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(Sl2, null, null, null, null, null, null, true);
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, null, null, 600, null, null, 8);
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, null, null, 900, null, RationalNumber.MixedNumber(7, 3, 4), RationalNumber.MixedNumber(8, 3, 4));
            /// <summary>
            /// Po1 branches from Sl1 itself rather than from a later Sl record, supplying new sixth
            /// and seventh values.
            /// </summary>
            internal static readonly ValveAndFlange Po1 = new ValveAndFlange(Sl1, null, null, null, null, RationalNumber.MixedNumber(7, 3, 4), RationalNumber.MixedNumber(8, 1, 4));
            internal static readonly ValveAndFlange Po2 = new ValveAndFlange(Po1, null, null, 300);
            internal static readonly ValveAndFlange Po3 = new ValveAndFlange(Po2, null, null, 600);
            internal static readonly ValveAndFlange Po4 = new ValveAndFlange(Po3, null, null, 900, 300, RationalNumber.MixedNumber(9, 13, 16), RationalNumber.MixedNumber(9, 3, 16));
            internal static readonly ValveAndFlange Po5 = new ValveAndFlange(Po4, null, null, 1500);
        }
    }
}
