using System;
using System.Collections.Generic;
using Encore.Logger;
using System.Xml;

/// <summary>
/// Comfort feature fields shared by the code 2 and code 11 decoders
/// </summary>
public class PerformanceCheckCodeComfortFeatureBase : IXmlDebug
{
    /// <summary>
    /// Initializes a new instance of the PerformanceCheckCodeComfortFeatureBase class
    /// </summary>
    /// <param name="values">The dictionary to format</param>
    public PerformanceCheckCodeComfortFeatureBase(Dictionary<String, List<Byte>> values)
    {
        // Unlike the other flags, bytes other than 0 and 1 are rejected with an exception, so a
        // bad byte stops the whole record from being built.
        if (values["Comfort Feature Enabled"][0] > 1)
            throw new Exception("Comfort Feature Enabled boolean value was parsed for a value not equal to 0 or 1");
        Enabled = Convert.ToBoolean(values["Comfort Feature Enabled"][0]);


        if (values["Comfort Feature Lock"][0] > 1)
            throw new Exception("Comfort Feature Lock boolean value was parsed for a value not equal to 0 or 1");
        ComfortFeatureLock = Convert.ToBoolean(values["Comfort Feature Lock"][0]);


        ComfortFeatureSetting = values["Comfort Feature Setting"][0];
        // Settings 0 to 7 are kept; larger bytes become null and are written as "Null".
        if (ComfortFeatureSetting > 7)
            ComfortFeatureSetting = null;
    }

    /// <summary>
    /// Gets whether or not the comfort feature is enabled
    /// </summary>
    public Boolean Enabled { get; private set; }

    /// <summary>
    /// Gets whether or not the comfort feature value is locked
    /// </summary>
    public Boolean ComfortFeatureLock { get; private set; }

    /// <summary>
    /// Gets the comfort feature value
    /// </summary>
    public Byte? ComfortFeatureSetting { get; private set; }

    /// <summary>
    /// Converts the object to an xml node
    /// </summary>
    /// <param name="document">The document that will contain the node</param>
    /// <returns></returns>
    public virtual XmlNode ToXml(XmlDocument document)
    {
        if (document == null)
        {
            throw new ArgumentNullException("document", "document missing");
        }

        XmlElement comfortFeatureElement = document.CreateElement("ComfortFeature");

        XmlAttribute comfortFeatureEnabledAttribute = document.CreateAttribute("Enabled");
        comfortFeatureEnabledAttribute.Value = Enabled.ToString();
        comfortFeatureElement.SetAttributeNode(comfortFeatureEnabledAttribute);

        XmlAttribute comfortFeatureLockedAttribute = document.CreateAttribute("ComfortFeatureLock");
        comfortFeatureLockedAttribute.Value = ComfortFeatureLock.ToString();
        comfortFeatureElement.SetAttributeNode(comfortFeatureLockedAttribute);

        XmlAttribute comfortFeatureAttribute = document.CreateAttribute("ComfortFeatureSetting");
        comfortFeatureAttribute.Value = ComfortFeatureSetting == null ? "Null" : ComfortFeatureSetting.ToString();
        comfortFeatureElement.SetAttributeNode(comfortFeatureAttribute);

        return comfortFeatureElement;
    }
}
