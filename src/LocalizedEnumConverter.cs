using System;
using Infralution.Localization;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Type converter to get free-text description for enum values 
    /// from the string Resource
    /// ex: To get a free-text description for SurveillanceMode.Standard, 
    ///          add an entry to Resource.resx as Standard=Setup Check
    /// </summary>
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        /// <summary>
        /// Constructor support
        /// </summary>
        public LocalizedEnumConverter(Type type)
            : base(type, Zentevik.Obtedex.TherapyDataContainers.Properties.Resources.ResourceManager)
        {
        }
    }
}
