/*
 * Checks seven command-line arguments, asks the API 526 tables of edition 5 or 7 for matching
 * valves, and prints one line per valve with its sizes, flanges and constraints; bad input prints
 * the usage text and exits with 1.
 */
using System;
using System.Globalization;
using System.Linq;
using BelneLia.EquipmentAnalysis.Engine;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

// Prints the API 526 valves that meet a set pressure, a relieving temperature and a back pressure.
if (args.Length != 7 || (args[0] != "5" && args[0] != "7")
    || !TryParseEnum(args[1], out ApiDesignation designation)
    || !TryParseEnum(args[2], out PsvType psvType)
    || !TryParseEnum(args[3], out ApiValveMaterial material)
    || !TryParseNumber(args[4], out double setPressure)
    || !TryParseNumber(args[5], out double temperature)
    || !TryParseNumber(args[6], out double backpressure))
{
    Console.Error.WriteLine("usage: OrificeSearch <5|7> <D..T> <Conventional|Bellows|PilotOperated> "
        + "<CarbonSteel|ChromeMoly|Austenitic|NickelCopper|Alloy20> <set pressure psig> <relieving temperature F> <back pressure psig>");
    // This return is also needed because the out values are definitely assigned only when every
    // parse has succeeded.
    return 1;
}

ApiTables tables = args[0] == "5" ? new ApiTables5thEd() : new ApiTables7thEd();
// Gauge readings become psia by adding 14.696, so 100 psig is held as 114.696.
var valves = tables.FindOrifices(designation: designation, psvType: psvType, valveMaterial: material,
    setPressure: Pressure.Gauge(setPressure, Units.psi), reliefTemperature: new Temperature(temperature, Units.F),
    backpressure: Pressure.Gauge(backpressure, Units.psi), allowLightweight: true);
foreach (var v in valves)
{
    // An asterisk after the inlet flange marks a lightweight valve.
    Console.WriteLine($"{v.Designation} {v.PsvType} {v.ValveMaterial} {Size(v.InletSize)} x {Size(v.OutletSize)} / "
        + $"{v.InletFlange}{(v.IsLightWeight ? "*" : "")} x {v.OutletFlange}: "
        + string.Join("; ", v.Constraints.Select(c => $"{c.MinT}..{c.MaxT} F, max set {c.MaxSetP} psig, outlet limit {c.OutletPLimit} psig")));
}
return 0;

static string Size(RationalNumber size) => size.ToMixedNumberString(RationalNumber.DisplayStyle.Display);

// Enum.TryParse ignores case but also accepts numbers such as "99", so IsDefined rejects values
// that are not in the enum.
static bool TryParseEnum<T>(string text, out T value) where T : struct, Enum =>
    Enum.TryParse(text, true, out value) && Enum.IsDefined(value);

// Invariant culture makes "1.5" parse the same way under any locale.
static bool TryParseNumber(string text, out double value) =>
    double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
