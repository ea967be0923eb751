/*
 * Describes one selectable orifice: a designation, a PSV type and a material bound to a
 * valve-and-flange combination, whose sizes, flanges and center-to-face values are copied into
 * public fields. Temperature-dependent limits come from constraints appended through
 * AddConstraint. The lookup methods pick the single constraint whose inclusive min-to-max band
 * contains the given temperature. Equality compares the identifying fields and ignores the
 * constraints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
   public sealed class ApiValveAndFlange
   {
      public readonly ApiDesignation Designation;
      public readonly PsvType PsvType;
      public readonly ApiValveMaterial ValveMaterial;
      public readonly RationalNumber InletSize;
      public readonly RationalNumber OutletSize;
      public readonly int InletFlange;
      public readonly int OutletFlange;
      public readonly RationalNumber InletCenterToFace;
      public readonly RationalNumber OutletCenterToFace;
      internal readonly ApiTables.ValveAndFlange ValveAndFlange;
      public readonly bool IsLightWeight;
      private readonly List<ApiOrificeConstraints> _constraints;
      /// <summary>
      /// Holds the orifice area in square inches for each designation. The Area property reads this
      /// table and throws KeyNotFoundException for a designation missing here.
      /// </summary>
      public static Dictionary<ApiDesignation, Area> Areas = new Dictionary<ApiDesignation, Area>
      {
         { ApiDesignation.D, new Area(0.11, Units.in2) },
         { ApiDesignation.E, new Area(0.196, Units.in2) },
         { ApiDesignation.F, new Area(0.307, Units.in2) },
         { ApiDesignation.G, new Area(0.503, Units.in2) },
         { ApiDesignation.H, new Area(0.785, Units.in2) },
         { ApiDesignation.J, new Area(1.287, Units.in2) },
         { ApiDesignation.K, new Area(1.838, Units.in2) },
         { ApiDesignation.L, new Area(2.853, Units.in2) },
         { ApiDesignation.M, new Area(3.6, Units.in2) },
         { ApiDesignation.N, new Area(4.34, Units.in2) },
         { ApiDesignation.P, new Area(6.38, Units.in2) },
         { ApiDesignation.Q, new Area(11.05, Units.in2) },
         { ApiDesignation.R, new Area(16.0, Units.in2) },
         { ApiDesignation.T, new Area(26.0, Units.in2) },
      };

       /// <summary>
       /// Copies the combination's values and keeps the reference, which GetHashCode uses. The
       /// constraint list starts empty, so every lookup returns its default until constraints are
       /// added.
       /// </summary>
       internal ApiValveAndFlange(ApiDesignation designation, PsvType psvType, 
         ApiValveMaterial valveMaterial, ApiTables.ValveAndFlange vaf)
      {
         Designation = designation;
         PsvType = psvType;
         ValveMaterial = valveMaterial;
         InletSize = vaf.InletSize;
         OutletSize = vaf.OutletSize;
         InletFlange = vaf.InletFlange;
         OutletFlange = vaf.OutletFlange;
         InletCenterToFace = vaf.InletCenterToFace;
         OutletCenterToFace = vaf.OutletCenterToFace;
         ValveAndFlange = vaf;
         IsLightWeight = vaf.IsLightWeight;
         _constraints = new List<ApiOrificeConstraints>();
      }

      public Area Area => Areas[Designation];

      /// <summary>
      /// Gives a read-only view over the same list, so constraints added later show up through it.
      /// </summary>
      public IReadOnlyList<ApiOrificeConstraints> Constraints => _constraints;

      internal void AddConstraint(ApiOrificeConstraints constraint)
      {
         _constraints.Add(constraint);
      }
      
      /// <summary>
      /// Returns a default Pressure when no band contains t. Single throws
      /// InvalidOperationException when two bands contain t, so the bands must not overlap or share
      /// a boundary. For example, with bands -20..100 and 101..500, a temperature of 101 selects
      /// the second band.
      /// </summary>
      public Pressure MaxSetPressure(Temperature t)
      {
          if (!Constraints.Any(c => c.MinTemperature <= t && c.MaxTemperature >= t))
              return new Pressure();

          var constraints = Constraints.Single(c => c.MinTemperature <= t && c.MaxTemperature >= t);
         return constraints.MaxSetPressure;
      }

      public Pressure OutletPressureLimit(Temperature t)
      {
          if (!Constraints.Any(c => c.MinTemperature <= t && c.MaxTemperature >= t))
              return new Pressure();

         var constraints = Constraints.Single(c => c.MinTemperature <= t && c.MaxTemperature >= t);
         return constraints.OutletPressureLimit;
      }

      /// <summary>
      /// Spans all bands: bands -20..100 and 101..500 give -20 here and 500 from MaxTemperature.
      /// </summary>
      public Temperature MinTemperature()
      {
         return Constraints.Select(c => c.MinTemperature).Min();
      }

      public Temperature MaxTemperature()
      {
         return Constraints.Select(c => c.MaxTemperature).Max();
      }

      /// <summary>
      /// Returns null rather than false when no band contains t.
      /// </summary>
      public bool? IsMaxSetPressureASMEFlangeLimit(Temperature t)
      {
          if (!Constraints.Any(c => c.MinTemperature <= t && c.MaxTemperature >= t))
              return null;
         return Constraints.Single(c => c.MinTemperature <= t && c.MaxTemperature >= t).IsSetPressureLimitASMEFlangeLimit;
      }

      /// <summary>
      /// Leaves out the constraints and the wrapped ValveAndFlange reference. A null argument or an
      /// object of another type gives false.
      /// </summary>
      public override bool Equals(object obj)
      {
         if (!(obj is ApiValveAndFlange)) return false;
         var apiValveAndFlange = (ApiValveAndFlange)obj;
         return Designation == apiValveAndFlange.Designation &&
                PsvType == apiValveAndFlange.PsvType &&
                ValveMaterial == apiValveAndFlange.ValveMaterial &&
                InletSize == apiValveAndFlange.InletSize &&
                OutletSize == apiValveAndFlange.OutletSize &&
                InletFlange == apiValveAndFlange.InletFlange &&
                OutletFlange == apiValveAndFlange.OutletFlange &&
                InletCenterToFace == apiValveAndFlange.InletCenterToFace &&
                OutletCenterToFace == apiValveAndFlange.OutletCenterToFace &&
                IsLightWeight == apiValveAndFlange.IsLightWeight;
      }

      /// <summary>
      /// Two nulls compare equal. A null left side against a non-null right side gives false
      /// without calling Equals.
      /// </summary>
      public static bool operator ==(ApiValveAndFlange lhs, ApiValveAndFlange rhs)
      {
         return ReferenceEquals(lhs, null) ? ReferenceEquals(rhs, null) : lhs.Equals(rhs);
      }

      public static bool operator !=(ApiValveAndFlange lhs, ApiValveAndFlange rhs)
      {
         return !(lhs == rhs);
      }

      /// <summary>
      /// Combines only the designation and the wrapped combination's hash, weighted by 11 and 13.
      /// </summary>
      public override int GetHashCode()
      {
         return Designation.GetHashCode()*11 +
                ValveAndFlange.GetHashCode()*13;
      }
   }
}
