using System;

namespace SelreFen.Application.Core
{
    /// <summary>
    /// Description text of an enum field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Text given for the field, stored as given.
        /// </summary>
        public string Description { get; private set; }

        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }
    }
}
