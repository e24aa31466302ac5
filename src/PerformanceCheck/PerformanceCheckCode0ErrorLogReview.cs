/*
 * Reads the error-log byte from the named values, derives a pass flag from it, and writes both
 * onto an ErrorLogReview element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode0ErrorLogReview : IXmlDebug
    {
        #region Properties

        public byte ErrorLogReview { get; private set; }
        public bool Passed { get; private set; }

        #endregion

        #region Constructors
        public PerformanceCheckCode0ErrorLogReview(Dictionary<string, List<Byte>> values)
        {
            // The raw byte is kept as is, 0 to 255, and a missing key or empty list throws here;
            // for example a byte of 3 gives ErrorLogReview 3 and Passed false, while 0 gives
            // Passed true.
            this.ErrorLogReview = values["Error Log Review"][0];
            // Test for ErrorLogReview passed = ErrorLog count always ZERO
            this.Passed = (this.ErrorLogReview == 0);
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing");

            XmlElement mainElement =          document.CreateElement("ErrorLogReview");

            XmlAttribute attribute =          document.CreateAttribute("ErrorLogReview");
            // byte.ToString writes plain decimal digits, so the attribute reads like "3" next to a
            // Passed attribute of "False".
            attribute.Value =                 this.ErrorLogReview.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("Passed");
            attribute.Value =                 this.Passed.ToString();
            mainElement.SetAttributeNode(attribute);

            return mainElement;
        }
        #endregion
    }
}
