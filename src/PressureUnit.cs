/*
 * Defines pressure units as factors relative to kPa, builds them once in the static constructor,
 * and converts values between them. Two height units map pressure to altitude through delegates.
 * The static constructor creates every unit, then reflects over the public static fields to hand
 * all of them to the shared Units registry, while the private collection list keeps only enabled
 * Normal units. Conversion scales by factors for ordinary units and routes through kPa and the
 * height delegates when either side is a Transfer unit. Custom units are read from and written to
 * an iProfile in sections named by negative ids, and a reload replaces earlier custom entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SelreFen.IO.Profile;

namespace SelreFen.Application.Core
{
    /// <summary>
    /// pressure unit class
    /// </summary>
    public class PressureUnit : FactorialUnit
    {
        /// <summary>
        /// Profile keys used in each custom-unit section by LoadCustomUnits and UpdateCustomUnit;
        /// ReferenceGuidKey holds the reference unit's numeric Id, parsed as a short.
        /// </summary>
        public const string FactorKey = "Factor";
        public const string NameKey = "Name";
        public const string ReferenceGuidKey = "ReferenceGuid";
        public const string StandardFactorKey = "StandardFactor";

        //Pressure unit list
        public static readonly PressureUnit kPa;

        public static readonly PressureUnit Pa;

        public static readonly PressureUnit GPa;

        public static readonly PressureUnit MPa;

        public static readonly PressureUnit mPa;

        public static readonly PressureUnit uPa;

        public static readonly PressureUnit hPa;

        public static readonly PressureUnit bar;

        public static readonly PressureUnit mbar;

        public static readonly PressureUnit torr;

        public static readonly PressureUnit atm;

        public static readonly PressureUnit psi;

        public static readonly PressureUnit psia;

        public static readonly PressureUnit psig;

        public static readonly PressureUnit g_cm2;

        public static readonly PressureUnit kg_cm2;

        public static readonly PressureUnit inH2O_4C;

        public static readonly PressureUnit inH2O_20C;

        public static readonly PressureUnit mmH2O_4C;

        public static readonly PressureUnit mmH2O_20C;

        public static readonly PressureUnit ftH2O_4C;

        public static readonly PressureUnit ftH2O_20C;

        public static readonly PressureUnit inHg_0C;

        public static readonly PressureUnit mmHg_0C;

        public static readonly PressureUnit mtorr;

        public static readonly PressureUnit lb_ft2;

        public static readonly PressureUnit tsi;

        public static readonly PressureUnit psf;

        public static readonly PressureUnit inH2O_60F;

        public static readonly PressureUnit ftH2O_60F;

        public static readonly PressureUnit cmH2O_4C;

        public static readonly PressureUnit mH2O_4C;

        public static readonly PressureUnit cmHg_0C;

        public static readonly PressureUnit mHg_0C;

        public static readonly PressureUnit kgf_m2;

        public static readonly PressureUnit oz_in2;

        public static readonly PressureUnit cmH2O_68F;

        public static readonly PressureUnit mH2O_68F;

        public static readonly PressureUnit mmH2O_15C;

        public static readonly PressureUnit inH2O_39F;
        public static readonly PressureUnit inH2O_68F;
        public static readonly PressureUnit ftH2O_39F;
        public static readonly PressureUnit ftH2O_68F;

        /// <summary>
        /// Height units rather than pressure units; they are Transfer units that convert through
        /// the height delegates below.
        /// </summary>
        public static readonly PressureUnit m;
        public static readonly PressureUnit ft;

        static PressureUnit()
        {
            // kPa must be built first because every later constructor call reads PressureUnit.kPa
            // as its reference; kPa itself gets a null reference and factor 1, since the field is
            // still null at this point.
            PressureUnit.kPa = new PressureUnit(1133, "kPa", "KPA", "kPa", null, 1);

            // From here a factor is the number of that unit in 1 kPa, so 1 bar = 1 / 0.01 = 100
            // kPa and 1 psi = 1 / 0.14503770 ≈ 6.895 kPa.
            PressureUnit.Pa = new PressureUnit(1130, "Pa", "PA", "Pa", 1000);

            // A trailing false on this overload sets Enabled false, which keeps the unit out of
            // collection while it is still registered with Units.
            PressureUnit.GPa = new PressureUnit(1131, "GPa", "GPA", "GPa", 0.000001, false);

            PressureUnit.MPa = new PressureUnit(1132, "MPa", "MPA", "MPa", 0.001);

            PressureUnit.mPa = new PressureUnit(1134, "mPa", "mPA", "mPa", 1000000, false);

            PressureUnit.uPa = new PressureUnit(1135, "uPa", "uPA", "uPa", 1000000000, false);

            PressureUnit.hPa = new PressureUnit(1136, "hPa", "HPA", "hPa", 10);

            PressureUnit.bar = new PressureUnit(1137, "bar", "BAR", "bar", 0.01);

            PressureUnit.mbar = new PressureUnit(1138, "mbar", "MBAR", "mbar", 10);

            PressureUnit.torr = new PressureUnit(1139, "torr", "torr", "torr", 7.50061682704170);

            PressureUnit.atm = new PressureUnit(1140, "atm", "atm", "atm", 0.00986920);

            PressureUnit.psi = new PressureUnit(1141, "psi", "PSI", "psi", 0.14503770);

            PressureUnit.psia = new PressureUnit(1142, "psia", "PSIA", "psia", 0.14503770, false);

            PressureUnit.psig = new PressureUnit(1143, "psig", "PSIG", "psig", 0.14503770, false);

            PressureUnit.g_cm2 = new PressureUnit(1144, "gf/cm2", "gf/cm2", "gf/cm2", 10.19716213);

            PressureUnit.kg_cm2 = new PressureUnit(1145, "kgf/cm2", "KGF", "kgf/cm2", 0.01019716213);

            PressureUnit.inH2O_4C = new PressureUnit(1147, "inH2O@4°C", "INH2O", "inH2O @ 4°C", 4.0146307597556);

            // This overload also supplies the special string passed to the base constructor; the
            // eighth argument is the enabled flag, so inH2O_20C is enabled and the two 60°F units
            // below are not.
            PressureUnit.inH2O_20C = new PressureUnit(1148, "inH2O@20°C", "INH2O@20", "inH2O @ 20°C", "INH20@20C", PressureUnit.kPa, 4.02185799382484, true, false);

            PressureUnit.mmH2O_4C = new PressureUnit(1150, "mmH2O@4°C", "H2O", "mmH2O @ 4°C", 101.9716213);

            PressureUnit.mmH2O_20C = new PressureUnit(1151, "mmH2O@20°C", "mmH2O@20C", "mmH2O @ 20°C", 102.155100782);

            PressureUnit.ftH2O_4C = new PressureUnit(1153, "ftH2O@4°C", "FTH2O@4C", "ftH2O @ 4°C", 0.33455256331297);

            PressureUnit.ftH2O_20C = new PressureUnit(1154, "ftH2O@20°C", "FTH2O@20°C", "ftH2O @ 20°C", 0.335154529531354);

            PressureUnit.inHg_0C = new PressureUnit(1156, "inHg@0°C", "INHG", "inHg @ 0°C", 0.295299833);

            PressureUnit.mmHg_0C = new PressureUnit(1158, "mmHg@0°C", "HG", "mmHg @ 0°C", 7.50061575845660);

            PressureUnit.mtorr = new PressureUnit(2001, "mtorr", "mtorr", "mtorr", 7500.61682704170);

            PressureUnit.lb_ft2 = new PressureUnit(2002, "lb/ft2", "lb/ft2", "lb/ft2", 20.885434);

            PressureUnit.tsi = new PressureUnit(2003, "tsi", "tsi", "tsi", 0.0000647);

            PressureUnit.psf = new PressureUnit(2004, "psf", "PSF", "psf", 20.8854342);

            PressureUnit.inH2O_60F = new PressureUnit(2005, "inH2O@60°F", "INH2O@60F", "inH2O @ 60°F", "INH20@60F", PressureUnit.kPa, 4.0185980719, false, false);

            PressureUnit.ftH2O_60F = new PressureUnit(2006, "ftH2O@60°F", "FTH2O@60F", "ftH2O @ 60°F", "FTH20@60F", PressureUnit.kPa, 0.3348831727, false, false);

            PressureUnit.cmH2O_4C = new PressureUnit(2007, "cmH2O@4°C", "CMH2O", "cmH2O @ 4°C", 10.19716213, false);

            PressureUnit.mH2O_4C = new PressureUnit(2008, "mH2O@4°C", "MH2O", "mH2O @ 4°C", 0.1019716213, false);

            PressureUnit.cmHg_0C = new PressureUnit(2009, "cmHg@0°C", "CMHG", "cmHg @ 0°C", 0.7500615758, false);

            PressureUnit.mHg_0C = new PressureUnit(2010, "mHg@0°C", "MHG", "mHg @ 0°C", 0.007500615758, false);

            PressureUnit.kgf_m2 = new PressureUnit(2011, "kgf/m2", "KGF/M2", "kgf/m2", 101.9716213, false);

            PressureUnit.oz_in2 = new PressureUnit(2012, "oz/in2", "OZ/IN2", "oz/in2", 2.3206032, false);

            PressureUnit.cmH2O_68F = new PressureUnit(2013, "cmH2O@68F", "CMH2O@68F", "cmH2O @ 68F", 10.2155100782, false);

            PressureUnit.mH2O_68F = new PressureUnit(2014, "mH2O@68F", "MH2O@68F", "mH2O @ 68F", 0.102155100782, false);

            PressureUnit.mmH2O_15C = new PressureUnit(2015, "mmH2O@15°C", "MMH2O@15°C", "mmH2O @ 15°C", 102.04786, false);

            // Uses the same factor as inH2O_4C, as ftH2O_39F does with ftH2O_4C and inH2O_68F with
            // inH2O_20C.
            PressureUnit.inH2O_39F = new PressureUnit(2020, "inH2O@39°F", "INH2O", "inH2O @ 39°F", 4.0146307597556, false);

            PressureUnit.inH2O_68F = new PressureUnit(2021, "inH2O@68°F", "INH2O@68", "inH2O @ 68°F", "INH20@68F", PressureUnit.kPa, 4.02185799382484, true, false);

            PressureUnit.ftH2O_39F = new PressureUnit(2022, "ftH2O@39°F", "FTH2O@39F", "ftH2O @ 39°F", 0.33455256331297, false);

            PressureUnit.ftH2O_68F = new PressureUnit(2023, "ftH2O@68°F", "FTH2O@68F", "ftH2O @ 68°F", 0.335154529531354);

            // The delegate overload makes m and ft Transfer units with factor 1 on kPa, so the
            // loop below registers them with Units but leaves them out of collection until
            // AddPHeightUnits.
            PressureUnit.m = new PressureUnit(2998, "m", "m", "m", PressureUnit.P_kPa2H_m, PressureUnit.H_m2P_kPa);
            PressureUnit.ft = new PressureUnit(2999, "ft", "ft", "ft", PressureUnit.P_kPa2H_ft, PressureUnit.H_ft2P_kPa);

            // Both lists must exist before the reflection loop adds to collection; being private,
            // they are not picked up by the Public binding flag.
            collection = new List<PressureUnit>();
            customUnits = new List<PressureUnit>();

            List<PressureUnit> result = new List<PressureUnit>();

            // Every public static field is read; the string constants fail the as-cast and are
            // skipped, so only unit instances are gathered.
            FieldInfo[] fields = typeof(PressureUnit).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
            foreach (FieldInfo element in fields)
            {
                PressureUnit unit = element.GetValue(null) as PressureUnit;
                if (unit != null)
                {
                    result.Add(unit);

                    // Disabled units and Transfer units stay out of collection, so they are not
                    // listed by Collection or found by GetSystemPressureUnitById.
                    if (unit.Enabled && unit.PUnitType == PressureUnitType.Normal)
                        collection.Add(unit);
                }
            }
            // The registry receives every unit, including the disabled and Transfer ones.
            PressureUnit.Units.AddUnitRange(result.ToArray());
        }

        #region P_kPa2H_m
        /// <summary>
        /// Pressure is turned into hPa and compared with 1013.25 hPa, so 101.325 kPa gives 0 m and
        /// lower pressures give positive heights. A negative pressure returns false with height 0.
        /// </summary>
        private static bool P_kPa2H_m(double p_kPa, out double h_m)
        {
            h_m = 0;
            if (p_kPa < 0) return false;
            double p_hPa = p_kPa * 10;
            h_m = -44330.76923076923 * (Math.Pow((p_hPa / 1013.25), 0.1902631025885496) - 1);
            return true;
        }
        /// <summary>
        /// Inverse of P_kPa2H_m: h = 0 gives 1013.25 / 10 = 101.325 kPa. It always returns true;
        /// above roughly 44331 m the base turns negative and Math.Pow returns NaN.
        /// </summary>
        private static bool H_m2P_kPa(double h_m, out double p_kPa)
        {
            p_kPa = 1013.25 * Math.Pow((1 - 2.2557695644629534E-05 * h_m), 5.255879812716677) / 10;
            return true;
        }
        /// <summary>
        /// Same formula as P_kPa2H_m, with the metres result scaled by 3.28084 feet per metre.
        /// </summary>
        private static bool P_kPa2H_ft(double p_kPa, out double h_ft)
        {
            h_ft = 0;
            if (p_kPa < 0) return false;
            double p_hPa = p_kPa * 10;
            h_ft = -44330.76923076923 * (Math.Pow((p_hPa / 1013.25), 0.1902631025885496) - 1) * 3.28084;
            return true;
        }
        /// <summary>
        /// Feet are turned into metres with 0.3048, and the pressure then follows the same formula
        /// as H_m2P_kPa.
        /// </summary>
        private static bool H_ft2P_kPa(double h_ft, out double p_kPa)
        {
            double h_m = h_ft * 0.3048;
            p_kPa = 1013.25 * Math.Pow((1 - 2.2557695644629534E-05 * h_m), 5.255879812716677) / 10;
            return true;
        }
        #endregion

        /// <summary>
        /// Only collection is searched, so disabled units and height units not yet added are not
        /// found; returns null when no Id matches.
        /// </summary>
        private static PressureUnit GetSystemPressureUnitById(short id)
        {
            foreach (PressureUnit unit in collection)
            {
                if (unit.Id == id)
                    return unit;
            }
            return null;
        }

        /// <summary>
        /// PressureUnit[] Collection
        /// </summary>
        public static PressureUnit[] Collection
        {
            get
            {
                // ToArray returns a new array on each call, so callers cannot change collection
                // through it.
                return collection.ToArray();
            }
        }


        /// <summary>
        /// 增加高度單位
        /// </summary>
        public static void AddPHeightUnits()
        {
            // Adds the Transfer height units so they appear in Collection and can be found by id;
            // nothing checks for them first, so a second call adds them twice.
            collection.Add(PressureUnit.m);
            collection.Add(PressureUnit.ft);
        }

        public static void RemoveUnitById(int unitID)
        {
            // Removes every entry with that Id from collection only; the Units registry is left as
            // it is.
            collection.RemoveAll((x) => { return x.Id == unitID; });
        }

        public static void RemoveCustomUnits()
        {
            // The index advances only when nothing is removed, because RemoveAt shifts the next
            // entry into slot i and consecutive custom units would otherwise be skipped.
            for (int i = 0; i < PressureUnit.collection.Count;)
            {
                if (PressureUnit.collection[i].IsCustomized)
                    PressureUnit.collection.RemoveAt(i);
                else
                    i++;
            }
        }

        //從kPa轉換為
        public static double ConvertFromKPa(double value, PressureUnit destUnit)
        {
            // The conversion itself is done by Unit.Convert with kPa as the source unit.
            return Unit.Convert(value, PressureUnit.kPa, destUnit);
        }

        public static float ConvertFromKPa(float value, PressureUnit destUnit)
        {
            return Unit.Convert(value, PressureUnit.kPa, destUnit);
        }

        //轉換到kPa
        public static double ConverttoKPa(double value, PressureUnit sourceUnit)
        {
            // Mirror of ConvertFromKPa with kPa as the destination unit.
            return Unit.Convert(value, sourceUnit, PressureUnit.kPa);
        }

        public static float ConverttoKPa(float value, PressureUnit sourceUnit)
        {
            return Unit.Convert(value, sourceUnit, PressureUnit.kPa);
        }

        /// <summary>
        /// Normal units convert by factors; Transfer units, only m and ft here, convert through the
        /// height delegates. Only the delegate constructor sets Transfer.
        /// </summary>
        private PressureUnitType _pUnitType = PressureUnitType.Normal;

        /// <summary>
        /// PressureUnitType Type
        /// </summary>
        public PressureUnitType PUnitType
        {
            get
            {
                return _pUnitType;
            }
            private set
            {
                _pUnitType = value;
            }
        }

        /// <summary>
        /// Set only by the delegate constructor, so it stays null for Normal units; internalConvert
        /// calls it only on a Transfer unit.
        /// </summary>
        private UnitConverterEventHandler pressureToHeight = null;
        public UnitConverterEventHandler PressureToHeight
        {
            get
            {
                return pressureToHeight;
            }
            private set
            {
                pressureToHeight = value;
            }
        }

        private UnitConverterEventHandler heightToPressure = null;
        public UnitConverterEventHandler HeightToPressure
        {
            get
            {
                return heightToPressure;
            }
            private set
            {
                heightToPressure = value;
            }
        }

        /// <summary>
        /// The shorter constructors default the reference to kPa, enabled to true and customized to
        /// false; because they read PressureUnit.kPa, inside the static constructor they must run
        /// after kPa is assigned.
        /// </summary>
        public PressureUnit(short id, string name, string alias, string official, double factor)
            : this(id, name, alias, official, PressureUnit.kPa, factor, true, false) { }

        public PressureUnit(short id, string name, string alias, string official, double factor, bool enabled)
            : this(id, name, alias, official, PressureUnit.kPa, factor, enabled, false) { }

        public PressureUnit(short id, string name, string alias, string official, FactorialUnit refUnit, double factor)
            : this(id, name, alias, official, refUnit, factor, true, false) { }

        /// <summary>
        /// The name is reused as alias and official name.
        /// </summary>
        public PressureUnit(short id, string name, PressureUnit refUnit, double factor)
            : this(id, name, name, name, refUnit, factor) { }


        public PressureUnit(short id, string name, string alias, string official, FactorialUnit refUnit,
            double factor, bool enabled, bool isCustomized)
            : this(id, name, alias, official,
            string.Empty, refUnit, factor, enabled, isCustomized)
        {
            this.PUnitType = PressureUnitType.Normal;
        }


        /// <summary>
        /// Height unit with factor 1 on kPa and type Transfer, where p2h maps kPa to height and h2p
        /// maps height to kPa.
        /// </summary>
        public PressureUnit(short id, string name, string alias, string official,
            UnitConverterEventHandler p2h, UnitConverterEventHandler h2p)
            : this(id, name, alias, official, string.Empty, PressureUnit.kPa, 1, true, false)
        {
            this.PUnitType = PressureUnitType.Transfer;
            this.PressureToHeight = p2h;
            this.HeightToPressure = h2p;
        }

        public PressureUnit(short id, string name, string alias, string official, string special,
          FactorialUnit refUnit, double factor, bool enabled, bool isCustomized)
            : base(id, name, alias, official, special, UnitType.Pressure, refUnit, factor, enabled, isCustomized)
        {

        }

        protected override bool internalConvert(double value, Unit destUnit, out double destValue)
        {
            // Returns false with NaN when the destination is not a PressureUnit or either side has
            // no Reference.
            destValue = double.NaN;
            PressureUnit pDestUnit = destUnit as PressureUnit;

            if (pDestUnit == null || pDestUnit.Reference == null || this.Reference == null)
                return false;

            if (this.PUnitType != PressureUnitType.Transfer && pDestUnit.PUnitType != PressureUnitType.Transfer)
            {
                // When both are Normal and share a reference, the factors divide directly, e.g. 2
                // bar to psi = 2 × 0.14503770 / 0.01 ≈ 29.0075; otherwise each side's factor is
                // first multiplied by its reference's factor.
                if (this.Reference == pDestUnit.Reference)
                    destValue = value * (pDestUnit.Factor / this.Factor);
                else
                    destValue = value * (pDestUnit.Reference.Factor * pDestUnit.Factor /
                        (this.Reference.Factor * this.Factor));
            }
            else if (this.PUnitType != PressureUnitType.Transfer &&
                pDestUnit.PUnitType == PressureUnitType.Transfer)
            {
                // Normal to height: dividing by the source's combined factor brings the value back
                // to kPa when the reference factor is 1, and the destination delegate yields the
                // height; a false from it is passed on.
                if (!pDestUnit.PressureToHeight(value / (this.Reference.Factor * this.Factor), out destValue))
                    return false;
            }
            else if (this.PUnitType == PressureUnitType.Transfer &&
                pDestUnit.PUnitType != PressureUnitType.Transfer)
            {
                // Height to Normal: the height is turned into kPa, then multiplied by the
                // destination's combined factor.
                this.HeightToPressure(value, out destValue);
                destValue = destValue * pDestUnit.Reference.Factor * pDestUnit.Factor;
            }
            else
            {
                // Height to height passes through kPa, e.g. metres to feet.
                this.HeightToPressure(value, out destValue);
                pDestUnit.PressureToHeight(destValue, out destValue);
            }
            return true;
        }

        /// <summary>
        /// Holds enabled Normal units plus any height and custom units added later; Collection
        /// exposes it and custom references are resolved against it.
        /// </summary>
        private static List<PressureUnit> collection;

        /// <summary>
        /// Custom units from the latest LoadCustomUnits call.
        /// </summary>
        private static List<PressureUnit> customUnits;
        public static PressureUnit[] LoadCustomUnits(iProfile profile)
        {
            if (profile != null)
            {
                // Old custom units are cleared from the registry, from collection and from
                // customUnits before reloading, so a repeated load replaces them instead of piling
                // up.
                Units.RemoveCustomUnits(UnitType.Pressure);
                RemoveCustomUnits();
                customUnits.Clear();


                // Count defaults to 5. The Parse calls use the current culture and throw on text
                // they cannot read.
                int count = int.Parse(profile.GetValue("Customs", "Count", "5"));
                for (int i = 0; i < count; i++)
                {
                    // Custom ids run -1, -2, … and also serve as the profile section names,
                    // matching what UpdateCustomUnit writes.
                    short id = (short)(-(i + 1));
                    string section = id.ToString();
                    double custom_factor = double.Parse(profile.GetValue(section, PressureUnit.FactorKey, "1"));
                    double standardFactor = double.Parse(profile.GetValue(section, PressureUnit.StandardFactorKey, "1"));
                    string name = profile.GetValue(section, PressureUnit.NameKey, string.Format("USER{0}", i + 1));
                    short referenceID = short.Parse(profile.GetValue(section, PressureUnit.ReferenceGuidKey, PressureUnit.kPa.Id.ToString()));

                    // A nonzero StandardFactor scales the stored factor, e.g. Factor 2 and
                    // StandardFactor 0.5 give 1; a zero leaves the factor as read.
                    if (standardFactor != 0)
                        custom_factor *= standardFactor;
                    // The reference is looked up in collection, which holds no custom units at
                    // this point, so a custom unit cannot refer to another one; units whose
                    // Reference ends up null are dropped.
                    PressureUnit refUnit = GetSystemPressureUnitById(referenceID);
                    PressureUnit customUnit = new PressureUnit(id, name, name, name, refUnit, custom_factor, true, true);
                    if (customUnit.Reference != null)
                        customUnits.Add(customUnit);
                }
            }
            // Runs even with a null profile, in which case the customUnits list from an earlier
            // load is appended again as it is.
            PressureUnit.collection.AddRange(customUnits);
            PressureUnit.Units.AddUnitRange(customUnits.ToArray());

            return customUnits.ToArray();
        }

        /// <summary>
        /// Update custom unit into register file.
        /// </summary>
        public static void UpdateCustomUnit(iProfile profile, PressureUnit customUnit)
        {
            // Writes to the section named by the unit's Id. StandardFactor is stored as 1 because
            // Factor already includes it after loading, so a reload yields the same factor.
            // Non-customized units and a null profile are ignored.
            if (customUnit.IsCustomized && profile != null)
            {
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.FactorKey, customUnit.Factor.ToString());
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.NameKey, customUnit.Name);
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.ReferenceGuidKey, customUnit.Reference.Id.ToString());
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.StandardFactorKey, "1");
            }
        }

        public static void UpdateCustomUnit(iProfile profile, PressureUnit customUnit, double standardFactor, double factor)
        {
            // Stores factor and standardFactor separately; LoadCustomUnits multiplies them back
            // together when standardFactor is nonzero.
            if (customUnit.IsCustomized && profile != null)
            {
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.FactorKey, factor.ToString());
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.NameKey, customUnit.Name);
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.ReferenceGuidKey, customUnit.Reference.Id.ToString());
                profile.SetValue(customUnit.Id.ToString(), PressureUnit.StandardFactorKey, standardFactor.ToString());
            }
        }
    }
}
