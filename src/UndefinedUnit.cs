namespace SelreFen.Application.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// 기본 단위들입니다.
    /// </summary>
    public class UndefinedUnit : Unit
    {
        /// <summary>
        /// 정의되지 않은 단위입니다.
        /// </summary>
        internal static readonly UndefinedUnit Empty;

        #region Static members
        
        #region Undefined units

        /// <summary>
        /// Degree
        /// </summary>
        public static readonly UndefinedUnit degree;

        /// <summary>
        /// Percent
        /// </summary>
        public static readonly UndefinedUnit percent;

        #endregion
        
        /// <summary>
        /// 단위 목록을 리턴합니다.(복사본)
        /// </summary>
        public static UndefinedUnit[] Collection
        {
            get
            {
                // ToArray hands out a copy, so callers cannot add to or remove from the registered
                // list.
                return collection.ToArray();
            }
        }

        private static List<UndefinedUnit> collection = new List<UndefinedUnit>();
        
        /// <summary>
        /// Static constructor
        /// </summary>
        static UndefinedUnit()
        {
            // Empty is internal, so the public-only reflection scan below never adds it to
            // collection. It uses short.MaxValue as its id.
            Empty = new UndefinedUnit(short.MaxValue, string.Empty, string.Empty, string.Empty, true, false);

            // These must be assigned before the reflection loop. An unassigned field reads as
            // null, fails the type test and is skipped.
            degree = new UndefinedUnit(1005, "°", "°", "°", true, false);
            percent = new UndefinedUnit(1342, "%", "%", "%", true, false);

            // 해당 형식의 단위를 받아서 리스트에 추가
            System.Reflection.FieldInfo[] fis = typeof(UndefinedUnit).GetFields(System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

            foreach (System.Reflection.FieldInfo fi in fis)
            {
                if (fi.GetValue(null) is UndefinedUnit unit)
                    collection.Add(unit);
            }

            // Add undefined units to a unit set
            Units.AddUnitRange(collection.ToArray());
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="official"></param>
        /// <param name="alias"></param>
        /// <param name="enabled"></param>
        /// <param name="isCustomized">사용자 정의 단위인지에 대한 여부입니다.</param>
        private UndefinedUnit(short id, string name, string alias, string official, bool enabled, bool isCustomized)
            : base(id, name, alias, official, UnitType.Undefined, enabled, isCustomized)
        {
        }

        /// <summary>
        /// Converts a value of this unit to destination unit
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="destUnit">Destination unit</param>
        /// <param name="destValue">Converted value</param>
        /// <returns>변환 성공 여부</returns>
        protected override bool internalConvert(double value, Unit destUnit, out double destValue)
        {
            // Every conversion reports success but yields NaN, whatever the destination unit.
            destValue = double.NaN;

            return true;
        }
    }
}
