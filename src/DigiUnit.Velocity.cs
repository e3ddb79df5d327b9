/*
 * Defines the standard velocity units as static instances. Every unit except m/s takes m/s as its
 * reference unit, with a conversion factor. The static constructor runs after the field
 * initializers, collects every public static VelocityUnit field by reflection, and registers a
 * copy with Units.AddUnitRange. Collection hands out further copies of that list.
 */
using System.Collections.Generic;
using System.Linq;
using SelreFen.IO.Profile;

namespace SelreFen.Application.Core
{
    /// <summary>
    /// 표준 속도 단위를 보관하는 클래스입니다.
    /// </summary>
    public class VelocityUnit : FactorialUnit
    {
        /// <summary>
        /// m/s is the root unit, with a null reference and factor 1. It must stay declared first,
        /// because the other initializers read it.
        /// </summary>
        public static readonly VelocityUnit m_s =
            new VelocityUnit(1061, "m/s",null, 1);

        /// <summary>
        /// Factors give how many of this unit make 1 m/s. For example, 1 m/s = 3600 m/h, and 1 m/s
        /// = 3.6 km/h because 3600 m/h ÷ 1000 m per km = 3.6.
        /// </summary>
        public static readonly VelocityUnit mm_s =
            new VelocityUnit(1062, "mm/s", m_s, 1000);

        public static readonly VelocityUnit m_h =
            new VelocityUnit(1063, "m/h", m_s, 3600);

        public static readonly VelocityUnit km_h =
            new VelocityUnit(1064, "km/h", m_s, 3.6);

        public static readonly VelocityUnit in_s =
            new VelocityUnit(1065, "in/s", m_s, 39.37);

        public static readonly VelocityUnit ft_s =
            new VelocityUnit(1066, "ft/s", m_s, 3.2808399);

        /// <summary>
        /// The per-minute factors are the per-second ones times 60: 39.37 × 60 = 2362.2 in/min.
        /// </summary>
        public static readonly VelocityUnit in_min =
            new VelocityUnit(1069, "in/min", m_s, 2362.2);

        public static readonly VelocityUnit ft_min =
            new VelocityUnit(1070, "ft/min", m_s, 196.85);

        /// <summary>
        /// Filled once in the static constructor and never changed afterwards by the code here.
        /// </summary>
        private static List<VelocityUnit> collection;

        /// <summary>
        /// Each call builds a new array, so callers cannot alter the registered set through it.
        /// </summary>
        public static VelocityUnit[] Collection
        {
            get { return collection.ToArray(); }
        }

        static VelocityUnit()
        {
            collection = new List<VelocityUnit>();
            // Only public static fields are read, so adding a public static readonly VelocityUnit
            // field is enough to include the new unit.
            System.Reflection.FieldInfo[] fd = typeof(VelocityUnit).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            foreach (System.Reflection.FieldInfo f in fd)
            {
                if (f.GetValue(null) is VelocityUnit unit)
                {
                    collection.Add(unit);
                }
            }
            Units.AddUnitRange(collection.ToArray());
        }

        /// <summary>
        /// Used by the fields above: the name doubles as alias and official name, and the type is
        /// fixed to UnitType.Velocity.
        /// </summary>
        public VelocityUnit(short id, string name, VelocityUnit refUnit, double factor)
            : this(id, name, name, name, UnitType.Velocity, refUnit, factor) { }

        /// <summary>
        /// Forwards false as isCustomized to the eight-argument overload and leaves enabled to the
        /// base class.
        /// </summary>
        public VelocityUnit(
            short id, string name, string alias, string official,
            UnitType unitType, VelocityUnit refUnit, double factor)
            : this(id, name, alias, official, unitType, refUnit, factor, false) { }

        /// <summary>
        /// The only overload that takes a special string, which it passes on to the matching base
        /// constructor.
        /// </summary>
        public VelocityUnit(
            short id, string name, string alias, string official, string special,
            UnitType unitType, VelocityUnit referanceUnit, double factor,  bool enabled, bool isCustomized)
            :base(id, name, alias, official, special, unitType, referanceUnit, factor, enabled, isCustomized){}

        public VelocityUnit(
            short id, string name, string alias, string official, 
            UnitType unitType, VelocityUnit referanceUnit, double factor,  bool enabled, bool isCustomized)
            : base(id, name, alias, official, unitType, referanceUnit, factor, enabled, isCustomized) { }

        public VelocityUnit(
            short id, string name, string alias, string official,
            UnitType unitType, VelocityUnit referanceUnit, double factor, bool isCustomized)
            : base(id, name, alias, official, unitType, referanceUnit, factor, isCustomized) { }
    }
}
