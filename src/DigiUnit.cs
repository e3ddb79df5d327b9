using System.Collections;
using System.Collections.Generic;

namespace SelreFen.Application.Core
{
    /// <summary>
    /// Base class of every unit: its id, names and kind, and the set of all registered units.
    /// </summary>
    public abstract class Unit
    {
        /// <summary>
        /// One set shared by every unit class, so adding or removing custom units is seen by all
        /// callers.
        /// </summary>
        private static UnitSet units = new UnitSet();

        /// <summary>
        /// Every unit that the unit classes register.
        /// </summary>
        public static UnitSet Units
        {
            get { return units; }
        }

        public short Id { get; private set; }

        public string Name { get; private set; }

        public string Alias { get; private set; }

        public string Official { get; private set; }

        public UnitType UnitType { get; private set; }

        public bool Enabled { get; private set; }

        /// <summary>
        /// Whether the unit is user defined.
        /// </summary>
        public bool IsCustomized { get; private set; }

        protected Unit(short id, string name, string alias, string official, UnitType unitType, bool enabled, bool isCustomized)
        {
            Id = id;
            Name = name;
            Alias = alias;
            Official = official;
            UnitType = unitType;
            Enabled = enabled;
            IsCustomized = isCustomized;
        }

        /// <summary>
        /// Converts a value of this unit to destination unit
        /// </summary>
        /// <returns>Whether the conversion succeeded</returns>
        protected abstract bool internalConvert(double value, Unit destUnit, out double destValue);

        /// <summary>
        /// Converts a value of the source unit to the destination unit; NaN where it can't.
        /// </summary>
        public static double Convert(double value, Unit sourceUnit, Unit destUnit)
        {
            double destValue;
            // A null source unit throws NullReferenceException here, before any conversion.
            if (sourceUnit.internalConvert(value, destUnit, out destValue))
                return destValue;
            // For example, units of different types or a destination that can't convert.
            return double.NaN;
        }

        /// <summary>
        /// Converts a value of the source unit to the destination unit; NaN where it can't.
        /// </summary>
        public static float Convert(float value, Unit sourceUnit, Unit destUnit)
        {
            // Goes through the double overload; NaN stays NaN after the cast.
            return (float)Convert((double)value, sourceUnit, destUnit);
        }
    }

    /// <summary>
    /// A set of units that can be enumerated.
    /// </summary>
    public class UnitSet : IEnumerable<Unit>
    {
        private List<Unit> units = new List<Unit>();

        public void AddUnitRange(Unit[] range)
        {
            // Units are not checked for duplicates, so the same unit can be added twice.
            units.AddRange(range);
        }

        /// <summary>
        /// Removes the customized units of the given type.
        /// </summary>
        public void RemoveCustomUnits(UnitType unitType)
        {
            // Built-in units have IsCustomized false and are never removed here, whatever their
            // type.
            units.RemoveAll((x) => { return x.IsCustomized && x.UnitType == unitType; });
        }

        public IEnumerator<Unit> GetEnumerator()
        {
            return units.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A unit that is a factor of its reference unit: Factor of this unit make one of Reference.
    /// </summary>
    public class FactorialUnit : Unit
    {
        /// <summary>
        /// The unit this one is a factor of; a unit made without one is its own, unless customized.
        /// </summary>
        public FactorialUnit Reference { get; private set; }

        /// <summary>
        /// How many of this unit make one of its Reference.
        /// </summary>
        public double Factor { get; private set; }

        public string Special { get; private set; }

        public FactorialUnit(
            short id, string name, string alias, string official,
            UnitType unitType, FactorialUnit refUnit, double factor, bool isCustomized)
            : this(id, name, alias, official, unitType, refUnit, factor, true, isCustomized) { }

        public FactorialUnit(
            short id, string name, string alias, string official,
            UnitType unitType, FactorialUnit refUnit, double factor, bool enabled, bool isCustomized)
            : this(id, name, alias, official, string.Empty, unitType, refUnit, factor, enabled, isCustomized) { }

        public FactorialUnit(
            short id, string name, string alias, string official, string special,
            UnitType unitType, FactorialUnit refUnit, double factor, bool enabled, bool isCustomized)
            : base(id, name, alias, official, unitType, enabled, isCustomized)
        {
            Special = special;
            Factor = factor;
            // A built-in unit without a reference ends a chain. A customized unit without one
            // keeps null, so its scale is NaN and it never converts.
            Reference = (refUnit == null && !isCustomized) ? this : refUnit;
        }

        /// <summary>
        /// How many of this unit make one of the unit at the end of its Reference chain; NaN for a broken chain.
        /// </summary>
        private double scale()
        {
            double result = 1;
            FactorialUnit unit = this;
            // Stops at the self-referencing root or at a null Reference.
            while (unit != null && unit.Reference != unit)
            {
                result *= unit.Factor;
                unit = unit.Reference;
            }
            // The root's own Factor counts too. A unit with Factor 100 whose Reference is a root
            // with Factor 1 has scale 100.
            return unit == null ? double.NaN : result * unit.Factor;
        }

        protected override bool internalConvert(double value, Unit destUnit, out double destValue)
        {
            destValue = double.NaN;
            FactorialUnit fDestUnit = destUnit as FactorialUnit;

            // The type check comes first, so units of different types never convert even when both
            // chains are whole.
            if (fDestUnit == null || fDestUnit.UnitType != this.UnitType)
                return false;

            double sourceScale = scale();
            double destScale = fDestUnit.scale();
            if (double.IsNaN(sourceScale) || double.IsNaN(destScale))
                return false;

            // For example, a source scale of 2 and a destination scale of 6 turn a value of 1 into
            // 3.
            destValue = value * destScale / sourceScale;
            return true;
        }
    }
}
