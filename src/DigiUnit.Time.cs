/*
 * Defines the time units as static instances and registers them, in the same way as the other unit
 * classes, through a reflection scan in the static constructor. Unlike those classes, the units
 * form a chain (s ← min ← h ← d), and new units are created enabled by default. The class
 * overrides internalConvert so that it only calls the base conversion when both units are time
 * units with a reference unit.
 */
using System.Collections.Generic;
using System.Linq;
using SelreFen.IO.Profile;

namespace SelreFen.Application.Core
{
    /// <summary>
    /// 표준 시간 단위를 보관하는 클래스입니다.
    /// </summary>
    public class TimeUnit : FactorialUnit
    {
        /// <summary>
        /// s is the root of the chain, with a null reference and factor 1. It must be declared
        /// first, because the later initializers read it.
        /// </summary>
        public static readonly TimeUnit s =
        new TimeUnit(1054, "s", null, 1);

        /// <summary>
        /// Each unit refers to the previous one, not to s. The factors read as "one reference unit
        /// equals factor of this unit": 1 s = 1/60 min, 1 min = 1/60 h, and 1 h = 1/24 d.
        /// </summary>
        public static readonly TimeUnit min =
            new TimeUnit(1058, "min", s, 1 / 60.0);

        public static readonly TimeUnit h =
            new TimeUnit(1059, "h", min, 1 / 60.0);

        public static readonly TimeUnit d =
            new TimeUnit(1060, "d", h, 1 / 24.0);

        private static List<TimeUnit> collection;

        public static TimeUnit[] Collection
        {
            // Returns a fresh copy on each call, so the private list cannot be changed from
            // outside.
            get { return collection.ToArray(); }
        }

        static TimeUnit()
        {
            collection = new List<TimeUnit>();
            // Every public static TimeUnit field declared above is collected; the private list
            // itself is not scanned.
            System.Reflection.FieldInfo[] fd = typeof(TimeUnit).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            foreach (System.Reflection.FieldInfo f in fd)
            {
                if (f.GetValue(null) is TimeUnit unit)
                {
                    collection.Add(unit);
                }
            }
            Units.AddUnitRange(collection.ToArray());
        }

        public TimeUnit(short id, string name, TimeUnit refUnit, double factor)
            : this(id, name, name, name, UnitType.Time, refUnit, factor) { }

        /// <summary>
        /// Passes enabled = true explicitly, then the next overload adds isCustomized = false.
        /// </summary>
        public TimeUnit(
            short id, string name, string alias, string official,
            UnitType unitType, TimeUnit refUnit, double factor)
            : this(id, name, alias, official, unitType, refUnit, factor, true) { }

        public TimeUnit(
            short id, string name, string alias, string official,
            UnitType unitType, TimeUnit refUnit, double factor, bool enabled)
            : this(id, name, alias, official, unitType, refUnit, factor, enabled, false) {}

        public TimeUnit(
            short id, string name, string alias, string official,
            UnitType unitType, TimeUnit refUnit, double factor, bool enabled, bool isCustomized)
            :base(id, name, alias, official, unitType, refUnit, factor, enabled, isCustomized){}

        /// <summary>
        /// Refuses the conversion unless the target is a TimeUnit, both units have a non-null
        /// Reference, and their UnitType values match. Only then does it use the base class
        /// conversion.
        /// </summary>
        protected override bool internalConvert(double value, Unit destUnit, out double destValue)
        {
            // Assigned first so that every early false return still leaves the out value as NaN.
            destValue = double.NaN;
            if(!(destUnit is TimeUnit timeDestUnit)
                ||timeDestUnit.Reference==null
                ||Reference==null
                )
                return false;
            if(this.UnitType != destUnit.UnitType)
                return false;

            return base.internalConvert(value, destUnit, out destValue);
        }
    }
}
