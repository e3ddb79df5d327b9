/*
 * Tests conversion of area, velocity and time units, removal of custom units from Unit.Units, and
 * that undefined units don't convert. It uses no profile file but reads Unit.Units, which the
 * pressure tests change, so it joins their xUnit collection.
 */
using System.Linq;
using SelreFen.Application.Core;
using Xunit;

namespace SelreFen.Application.Core.Tests
{
    /// <summary>
    /// Area, velocity, time and undefined units; they read the unit set that the pressure tests change.
    /// </summary>
    [Collection("Static state")]
    public class UnitTests
    {
        [Fact]
        public void ConvertsAreaAndVelocity()
        {
            // 1 km² is 1000² = 1,000,000 m², and 36 km/h is 36000 m / 3600 s = 10 m/s. Converting
            // across unit types gives NaN.
            Assert.Equal(1000000.0, Unit.Convert(1.0, AreaUnit.km2, AreaUnit.m2), 6);
            Assert.Equal(10.0, Unit.Convert(36.0, VelocityUnit.km_h, VelocityUnit.m_s), 9);
            Assert.Equal(8, AreaUnit.Collection.Length);
            Assert.Equal(8, VelocityUnit.Collection.Length);
            Assert.True(double.IsNaN(Unit.Convert(1.0, AreaUnit.m2, VelocityUnit.m_s)));
        }

        [Fact]
        public void RemovesOnlyCustomAreaAndVelocityUnits()
        {
            VelocityUnit velocity = new VelocityUnit(-1, "2 m/s", "2 m/s", "2 m/s", UnitType.Velocity, VelocityUnit.m_s, 0.5, true);
            AreaUnit area = new AreaUnit(-1, "2 m²", "2 m²", "2 m²", UnitType.Area, AreaUnit.m2, 0.5, true);
            Unit.Units.AddUnitRange(new Unit[] { velocity, area });

            // RemoveCustomUnits drops only units that are customized and of the given type, so the
            // built-in m/s and m² stay.
            Unit.Units.RemoveCustomUnits(UnitType.Velocity);
            Unit.Units.RemoveCustomUnits(UnitType.Area);

            Assert.DoesNotContain(velocity, Unit.Units);
            Assert.DoesNotContain(area, Unit.Units);
            Assert.Contains(VelocityUnit.m_s, Unit.Units);
            Assert.Contains(AreaUnit.m2, Unit.Units);
        }

        [Fact]
        public void ConvertsTimeThroughItsReferenceChain()
        {
            // A day is 24*60*60 = 86400 s, and 90 min is 1.5 h.
            Assert.Equal(86400.0, Unit.Convert(1.0, TimeUnit.d, TimeUnit.s), 6);
            Assert.Equal(1.5, Unit.Convert(90.0, TimeUnit.min, TimeUnit.h), 9);
            Assert.Equal(new[] { TimeUnit.s, TimeUnit.min, TimeUnit.h, TimeUnit.d }, TimeUnit.Collection);
            Assert.True(double.IsNaN(Unit.Convert(1.0, TimeUnit.s, AreaUnit.m2)));
        }

        [Fact]
        public void UndefinedUnitsAreRegisteredAndDoNotConvert()
        {
            Assert.Equal(new[] { UndefinedUnit.degree, UndefinedUnit.percent }, UndefinedUnit.Collection);
            Assert.Contains(UndefinedUnit.degree, Unit.Units);
            Assert.Contains(UndefinedUnit.percent, Unit.Units);
            // Degree and percent are registered yet don't convert into each other, so Convert
            // returns NaN.
            Assert.True(double.IsNaN(Unit.Convert(1.0, UndefinedUnit.degree, UndefinedUnit.percent)));
        }
    }
}
