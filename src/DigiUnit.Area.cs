/*
 * Defines the standard area units as static instances and registers them when the type is first
 * used. Every unit except m² takes m² as its reference unit, with a conversion factor. The field
 * initializers run first, then the static constructor collects every public static AreaUnit field
 * by reflection into a private list. It hands a copy of that list to Units.AddUnitRange, and
 * Collection returns further copies.
 */
using System.Collections.Generic;
using System.Linq;
using SelreFen.IO.Profile;

namespace SelreFen.Application.Core
{
    /// <summary>
    /// 표준 면적 단위를 보관하는 클래스입니다.
    /// </summary>
    public class AreaUnit : FactorialUnit
    {
        /// <summary>
        /// m² is the root unit: its reference unit is null and its factor is 1. It must stay
        /// declared before the other fields, because static initializers run in text order and a
        /// later unit would otherwise receive null as its reference.
        /// </summary>
        public static readonly AreaUnit m2 =
            new AreaUnit(1023, "m²",null, 1);

        /// <summary>
        /// Each factor matches how many of this unit make one m². For example, 1 m² = 1000 × 1000
        /// mm² = 1000000 mm², and 1 m² = 0.000001 km².
        /// </summary>
        public static readonly AreaUnit km2 =
            new AreaUnit(1024, "km²", m2, 0.000001);

        public static readonly AreaUnit cm2 =
            new AreaUnit(1025, "cm²", m2, 10000);

        public static readonly AreaUnit dm2 =
            new AreaUnit(1026, "dm²", m2, 100);

        public static readonly AreaUnit mm2 =
            new AreaUnit(1027, "mm²", m2, 1000000);

        public static readonly AreaUnit in2 =
            new AreaUnit(1030, "in²", m2, 1550.0031);

        public static readonly AreaUnit ft2 =
            new AreaUnit(1031, "ft²", m2, 10.7639104);

        public static readonly AreaUnit yd2 =
            new AreaUnit(1032, "yd²", m2, 1.19599);

        /// <summary>
        /// Filled once by the static constructor. Being private, it is not picked up by the public
        /// reflection scan below.
        /// </summary>
        private static List<AreaUnit> collection;

        /// <summary>
        /// Builds a new array on every call, so callers cannot change the registered list through
        /// it.
        /// </summary>
        public static AreaUnit[] Collection
        {
            get { return collection.ToArray(); }
        }

        static AreaUnit()
        {
            collection = new List<AreaUnit>();
            // Only public static fields are scanned, so a unit added as another public static
            // readonly AreaUnit field is collected and registered with no further code.
            System.Reflection.FieldInfo[] fd = typeof(AreaUnit).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            foreach (System.Reflection.FieldInfo f in fd)
            {
                if (f.GetValue(null) is AreaUnit unit)
                {
                    collection.Add(unit);
                }
            }
            Units.AddUnitRange(collection.ToArray());
        }

        /// <summary>
        /// Short form used by the fields above: the name also serves as alias and official name,
        /// and the type is fixed to UnitType.Area.
        /// </summary>
        public AreaUnit(short id, string name, AreaUnit refUnit, double factor)
            : this(id, name, name, name, UnitType.Area, refUnit, factor) { }

        /// <summary>
        /// Passes false as isCustomized to the eight-argument overload and leaves enabled to the
        /// base class.
        /// </summary>
        public AreaUnit(
            short id, string name, string alias, string official,
            UnitType unitType, AreaUnit refUnit, double factor)
            : this(id, name, alias, official, unitType, refUnit, factor, false) { }

        public AreaUnit(
            short id, string name, string alias, string official, string special,
            UnitType unitType, AreaUnit referanceUnit, double factor,  bool enabled, bool isCustomized)
            :base(id, name, alias, official, special, unitType, referanceUnit, factor, enabled, isCustomized){}

        public AreaUnit(
            short id, string name, string alias, string official, 
            UnitType unitType, AreaUnit referanceUnit, double factor,  bool enabled, bool isCustomized)
            : base(id, name, alias, official, unitType, referanceUnit, factor, enabled, isCustomized) { }

        public AreaUnit(
            short id, string name, string alias, string official,
            UnitType unitType, AreaUnit referanceUnit, double factor, bool isCustomized)
            : base(id, name, alias, official, unitType, referanceUnit, factor, isCustomized) { }
    }
}
