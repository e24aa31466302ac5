using System;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Repository for questionnaires
    /// </summary>
    [Serializable()]
    public class QuestionnairesData : BaseDataContainer, IXmlDebug, IEquatable<QuestionnairesData>
    {
        private DataContainerList<QuestionnaireData> questionnaires;

        /// <summary>
        /// Constructor
        /// </summary>
        public QuestionnairesData()
        {
            // This is created once and exposed through a getter only, so callers edit the list in
            // place and never replace it.
            this.questionnaires = new DataContainerList<QuestionnaireData>();
        }

        /// <summary>
        /// Output internal data to XML
        /// </summary>
        /// <param name="document">The XmlDocument to which to write this object</param>
        /// <returns>XML node</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement xmlNode = document.CreateElement("Questionnaires");

            XmlAttribute att = document.CreateAttribute("Count");
            // Count is written first so readers can check it against the number of child elements.
            att.Value = this.questionnaires.Count.ToString();
            xmlNode.SetAttributeNode(att);

            foreach (QuestionnaireData questionnaire in this.questionnaires)
            {
                // Each questionnaire writes its own element, and child order follows the list
                // order.
                XmlNode childNode = questionnaire.ToXml(document);
                xmlNode.AppendChild(childNode);
            }

            return xmlNode;
        }

        /// <summary>
        /// Flag indicating whether the container is dirty
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // A container is dirty if its own state or the list is dirty. The list's IsDirty
                // is read only when the base is clean.
                bool dirty = base.IsDirty;

                if (!dirty && this.questionnaires.IsDirty)
                {
                    dirty = true;
                }

                return dirty;
            }
        }

        /// <summary>
        /// Questionnaire data
        /// </summary>
        public DataContainerList<QuestionnaireData> Questionnaires
        {
            get
            {
                return this.questionnaires;
            }
        }
                
        #region IEquatable Members
        /// <summary>
        /// Compare two questionnaires
        /// </summary>
        /// <param name="other">The other questionnaires data to compare to</param>
        public bool Equals(QuestionnairesData other)
        {
            // This compares only the lists and skips the base fields, and a null other is not
            // equal.
            return other != null && this.questionnaires.Equals(other.questionnaires);
        }
        #endregion
    }
}
