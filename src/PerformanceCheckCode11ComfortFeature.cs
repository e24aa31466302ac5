using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

/// <summary>
/// Comfort feature of ASV devices, with its feature type (BiFlex or rise time)
/// </summary>
public class PerformanceCheckCode11ComfortFeature : PerformanceCheckCodeComfortFeatureBase
{
    /// <summary>
    /// Initializes a new instance of the PerformanceCheckCode11ComfortFeature class
    /// </summary>
    /// <param name="values">The dictionary to format</param>
    public PerformanceCheckCode11ComfortFeature(Dictionary<String, List<Byte>> values)
        : base(values)
    {
        // The limit comes from the last enum member, RiseTime = 1, so only 0 and 1 map to a type.
        var maxlength = (Int32)Enum.GetValues(typeof(ComfortFeatureTypes)).Cast<ComfortFeatureTypes>().Last();
        Byte val = values["Comfort Feature Type"][0];
        if (val > maxlength)
        {
            ComfortFeatureType = null;
        }
        else
        {
            ComfortFeatureType = (ComfortFeatureTypes)val;
        }
    }

    public enum ComfortFeatureTypes { BiFlex = 0, RiseTime = 1 }

    /// <summary>
    /// Gets the comfort feature type
    /// </summary>
    public ComfortFeatureTypes? ComfortFeatureType { get; private set; }

    /// <summary>
    /// Converts the object to an xml node
    /// </summary>
    /// <param name="document">The document that will contain the node</param>
    /// <returns></returns>
    public override XmlNode ToXml(XmlDocument document)
    {
        if (document == null)
        {
            throw new ArgumentNullException("document", "document missing");
        }

        XmlElement comfortFeatureElement = (XmlElement)base.ToXml(document);
        XmlAttribute comfortFeatureTypeAttribute = document.CreateAttribute("ComfortFeatureType");
        comfortFeatureTypeAttribute.Value = ComfortFeatureType == null ? "Null" : ComfortFeatureType.ToString();
        comfortFeatureElement.SetAttributeNode(comfortFeatureTypeAttribute);

        return comfortFeatureElement;
    }
}
