// Stand-in for the third-party Infralution.Localization.ResourceEnumConverter, which no package
// registry here serves. It holds only what this library calls: the constructor and the
// conversion of an enum value to its text.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infralution.Localization
{
    /// <summary>
    /// Enum converter that takes the text of each enum value from a resource string named by
    /// the value's member name, and falls back to the plain enum conversion where there is none.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager resourceManager;

        /// <summary>
        /// Create a converter for the given enum type reading its texts from the given resources
        /// </summary>
        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            this.resourceManager = resourceManager;
        }

        /// <summary>
        /// Convert an enum value to its resource text for the culture asked
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                string name = Enum.GetName(EnumType, value);
                string text = name == null ? null : resourceManager.GetString(name, culture);
                if (text != null)
                {
                    return text;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
