using System.Xml;

namespace Encore.Logger
{
    /// <summary>
    /// Implemented by objects that can dump their contents to an XML document for debugging.
    /// </summary>
    public interface IXmlDebug
    {
        /// <summary>
        /// Dump this object to the specified XML document
        /// </summary>
        /// <param name="document">XML document object</param>
        /// <returns>XML node with the contents of this object</returns>
        XmlNode ToXml(XmlDocument document);
    }
}
