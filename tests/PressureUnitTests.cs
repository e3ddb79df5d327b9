/*
 * Tests pressure conversions, conversion to and from the altitude units m and ft, the contents of
 * PressureUnit.Collection, and custom units kept in an INI profile. Several tests add or remove
 * units in PressureUnit.Collection and Unit.Units. They therefore share the xUnit collection that
 * runs the static-state tests one at a time, and they restore what later tests expect.
 */
using System.IO;
using System.Linq;
using SelreFen.Application.Core;
using SelreFen.IO.Profile;
using Xunit;

namespace SelreFen.Application.Core.Tests
{
    /// <summary>
    /// Pressure units, altitude and custom units; they change PressureUnit's collection and the unit set.
    /// </summary>
    [Collection("Static state")]
    public class PressureUnitTests : TempFolderTests
    {
        [Fact]
        public void ConvertsBetweenTwoUnits()
        {
            Assert.Equal(14.50377, Unit.Convert(100.0, PressureUnit.kPa, PressureUnit.psi), 5);
            Assert.Equal(14.50377, PressureUnit.ConvertFromKPa(100.0, PressureUnit.psi), 5);
            // The float overloads are checked to only 4 decimals, as a float keeps about seven
            // significant digits.
            Assert.Equal(14.50377f, PressureUnit.ConvertFromKPa(100f, PressureUnit.psi), 4);
            Assert.Equal(100.0, PressureUnit.ConverttoKPa(1.0, PressureUnit.bar), 9);
            Assert.Equal(100f, PressureUnit.ConverttoKPa(1f, PressureUnit.bar), 4);
            // 1 bar is 100 kPa, so it gives the same 14.50377 psi.
            Assert.Equal(14.50377, Unit.Convert(1.0, PressureUnit.bar, PressureUnit.psi), 5);
        }

        [Fact]
        public void ConvertsPressureAndAltitude()
        {
            // 101.325 kPa, the standard sea-level pressure, is 0 m, and 0 m reads back as 14.6959
            // psi. 1000 m is 1000/0.3048 = 3280.84 ft, and a negative pressure has no altitude.
            Assert.Equal(0.0, Unit.Convert(101.325, PressureUnit.kPa, PressureUnit.m), 6);
            Assert.Equal(14.6959, Unit.Convert(0.0, PressureUnit.m, PressureUnit.psi), 4);
            Assert.Equal(3280.84, Unit.Convert(1000.0, PressureUnit.m, PressureUnit.ft), 2);
            Assert.True(double.IsNaN(Unit.Convert(-1.0, PressureUnit.kPa, PressureUnit.m)));

            PressureUnit centibar = new PressureUnit(-1, "cbar", "cbar", "cbar", PressureUnit.bar, 100, true, true);
            // A unit with reference bar and factor 100 is expected to equal kPa, since 100 cbar
            // make 1 bar = 100 kPa, so its altitudes match those of kPa.
            Assert.Equal(Unit.Convert(90.0, PressureUnit.kPa, PressureUnit.m), Unit.Convert(90.0, centibar, PressureUnit.m), 9);
            Assert.Equal(101.325, Unit.Convert(0.0, PressureUnit.m, centibar), 9);

            PressureUnit.AddPHeightUnits();
            Assert.Contains(PressureUnit.m, PressureUnit.Collection);
            Assert.Contains(PressureUnit.ft, PressureUnit.Collection);
            // Removing m and ft again restores the collection that
            // CollectionHoldsEnabledNormalUnits expects.
            PressureUnit.RemoveUnitById(PressureUnit.m.Id);
            PressureUnit.RemoveUnitById(PressureUnit.ft.Id);
            Assert.DoesNotContain(PressureUnit.m, PressureUnit.Collection);
        }

        [Fact]
        public void CollectionHoldsEnabledNormalUnits()
        {
            Assert.Contains(PressureUnit.bar, PressureUnit.Collection);
            Assert.DoesNotContain(PressureUnit.GPa, PressureUnit.Collection);
            Assert.DoesNotContain(PressureUnit.m, PressureUnit.Collection);
            Assert.DoesNotContain(PressureUnit.ft, PressureUnit.Collection);

            PressureUnit.RemoveUnitById(PressureUnit.mbar.Id);
            Assert.DoesNotContain(PressureUnit.mbar, PressureUnit.Collection);
        }

        [Fact]
        public void EmptyProfileGivesFiveUnitsEqualToKPa()
        {
            // The file doesn't exist, so every entry falls back to its default. That gives five
            // units with ids -1 to -5, each equal to kPa, so 2.5 kPa converts to 2.5.
            PressureUnit[] units = PressureUnit.LoadCustomUnits(new iProfile(Path.Combine(folder, "units.ini")));

            Assert.Equal(new short[] { -1, -2, -3, -4, -5 }, units.Select((x) => x.Id));
            Assert.Equal(new[] { "USER1", "USER2", "USER3", "USER4", "USER5" }, units.Select((x) => x.Name));
            Assert.All(units, (x) => Assert.Equal(2.5, Unit.Convert(2.5, PressureUnit.kPa, x), 9));
            Assert.All(units, (x) => Assert.Contains(x, PressureUnit.Collection));
        }

        [Fact]
        public void CustomUnitsAreKeptInProfile()
        {
            string path = Path.Combine(folder, "units.ini");
            iProfile profile = new iProfile(path);
            PressureUnit edited = new PressureUnit(-1, "twice psi", "twice psi", "twice psi", PressureUnit.psi, 1, true, true);
            PressureUnit.UpdateCustomUnit(profile, edited, 4, 0.5);
            // Points unit -2 at a reference that no unit has; the load is expected to drop that
            // unit.
            profile.SetValue("-2", PressureUnit.ReferenceGuidKey, "9999");

            // Loading twice must leave the custom units in PressureUnit.Collection and Unit.Units
            // only once, so each load replaces the custom pressure units of the load before.
            PressureUnit.LoadCustomUnits(new iProfile(path));
            PressureUnit[] units = PressureUnit.LoadCustomUnits(new iProfile(path));

            Assert.Equal(new short[] { -1, -3, -4, -5 }, units.Select((x) => x.Id));
            Assert.Equal("twice psi", units[0].Name);
            Assert.Equal(2.0, Unit.Convert(1.0, PressureUnit.psi, units[0]), 9);
            Assert.Equal(units, PressureUnit.Collection.Where((x) => x.IsCustomized));
            Assert.Equal(units, Unit.Units.Where((x) => x.IsCustomized && x.UnitType == UnitType.Pressure));

            PressureUnit.UpdateCustomUnit(profile, units[0]);
            // Saving the loaded unit back is expected to keep its ratio of 2 per psi.
            Assert.Equal(2.0, Unit.Convert(1.0, PressureUnit.psi, PressureUnit.LoadCustomUnits(new iProfile(path))[0]), 9);
        }
    }
}
