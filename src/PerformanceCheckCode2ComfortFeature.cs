/*
 * Adds a comfort feature type, range-checked against its enum, to the base comfort feature record
 * and writes it as an extra attribute on the base's element. The base constructor reads the same
 * dictionary first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Encore.Logger;
using Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck;

public class PerformanceCheckCode2ComfortFeature : PerformanceCheckCodeComfortFeatureBase
{
    #region Enums
    public enum ComfortFeatureTypes
    {
        Flex,
        AFlex,
        BiLevelRiseTime,
        PFlex,
        BasicFlex,
    }
    #endregion

    #region Properties
    public ComfortFeatureTypes? ComfortFeatureType { get; private set; }
    #endregion

    #region Constructors

    public PerformanceCheckCode2ComfortFeature(Dictionary<string, List<byte>> values)
        : base(values)
    {
        // Members are sorted by value, so maxValue is BasicFlex, 4; raw 5 or above becomes null,
        // and raw 2 gives BiLevelRiseTime.
        int maxValue = (byte)Enum.GetValues(typeof(ComfortFeatureTypes)).Cast<ComfortFeatureTypes>().Last();
        byte comparisonValue = values["Comfort Feature Type"][0];

        if (comparisonValue > maxValue)
        {
            this.ComfortFeatureType = null;
        }
        else
        {
            this.ComfortFeatureType = (ComfortFeatureTypes)comparisonValue;
        }
    }
    #endregion

    #region IToXML Methods
    public override XmlNode ToXml(XmlDocument document)
    {
        if (document == null)
            throw new ArgumentNullException("document", "document missing"); 

        // The attribute goes straight onto the base's node rather than onto a child element, and
        // that node must be an XmlElement or the cast throws InvalidCastException.
        XmlElement mainElement = (XmlElement)base.ToXml(document);

        XmlAttribute attribute = document.CreateAttribute("ComfortFeatureType");
        attribute.Value = this.ComfortFeatureType.HasValue ? this.ComfortFeatureType.ToString() : "Null";
        mainElement.SetAttributeNode(attribute);

        return mainElement; 
    }
    #endregion
}
