/*
 * Holds a patient's answers to a questionnaire as an interaction record with a name, a
 * questionnaire type and a list of question containers. Dirty tracking spans both levels: the
 * record reports dirty when its own flag is set or when any question in the list is dirty.
 * Subclasses supply the XML element name, and ToXml writes the interaction time, the answer count
 * and one Answer element per question. Equality extends the interaction comparison with the name,
 * the type and an order-sensitive comparison of the questions.
 */
using System;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers;

using Encore.Logger;
namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Base data container for holding questionnaire responses provided 
    /// by the Patient.
    /// </summary>
    [Serializable]
    public abstract class QuestionnaireData : InteractionData, IXmlDebug, IEquatable<QuestionnaireData>
    {
        #region Public Properties

        /// <summary>
        /// Only the getter is overridden, so the inherited setter still changes just this record's
        /// own flag. The getter also folds in the question list's state, which itself checks each
        /// question.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                bool isTheDataDirty = base.IsDirty;
                if (!isTheDataDirty &&
                        questions.IsDirty)
                {
                    isTheDataDirty = true;
                }
                return (isTheDataDirty);
            }
        }

        /// <summary>
        /// Assigned in both constructors and never replaced, since Questions has no setter. Callers
        /// edit the list in place, and it is never null after construction.
        /// </summary>
        private DataContainerList<Question> questions;

        public DataContainerList<Question> Questions
        {
            get
            {
                return (questions);
            }
        }

        private string name;

        public string Name
        {
            get
            {
                return (name);
            }
            set
            {
                if (name == value)
                {
                    return;
                }
                name = value;
                MarkDirty();
            }
        }

        private QuestionnaireTypes questionnaireType;

        public QuestionnaireTypes QuestionnaireType
        {
            get
            {
                return (questionnaireType);
            }
            set
            {
                if (questionnaireType == value)
                {
                    return;
                }
                questionnaireType = value;
                MarkDirty();
            }
        }

        /// <summary>
        /// Get the string representation of the question
        /// </summary>
        public abstract String XmlNodeName
        {
            get;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// QuestionaireData constructor
        /// </summary>
        protected QuestionnaireData() : base()
        {
            questions = new DataContainerList<Question>();
        }

        /// <summary>
        /// QuestionnaireData constructor
        /// </summary>
        /// <param name="startTime">patient response time</param>
        protected QuestionnaireData(DateTime startTime)
            : base(startTime)
        {
            questions = new DataContainerList<Question>();
        }

        #endregion

        #region IXmlDebug implementation

        /// <summary>
        /// Write the contents of the QuestionnaireData data container
        /// object to the given xml document
        /// </summary>
        /// <param name="document">XML document</param>
        /// <returns>XmlElement containing the contents of this object</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }
            // The element name comes from the subclass, for example FOSQuestionnaire for FOSQ
            // data, so each questionnaire kind produces its own root element.
            XmlElement rootNode = document.CreateElement(this.XmlNodeName);

            //Time of the question
            XmlAttribute questionTime = document.CreateAttribute("Date");
            questionTime.Value = this.InteractionTime.ToString();
            rootNode.SetAttributeNode(questionTime);

            //Number of answers that are being provided
            XmlAttribute count = document.CreateAttribute("NumberOfAnswers");
            count.Value = this.questions.Count.ToString();
            rootNode.SetAttributeNode(count);

            //Each Question and the given answer
            foreach (Question question in this.questions)
            {
                // Answers are written in list order, one Answer element per question, with its
                // number and answer as attributes.
                XmlElement answerNode = document.CreateElement("Answer");
                XmlAttribute number = document.CreateAttribute("Number");
                number.Value = question.QuestionNumber.ToString();
                answerNode.SetAttributeNode(number);
                XmlAttribute value = document.CreateAttribute("Value");
                value.Value = question.Answer.ToString();
                answerNode.SetAttributeNode(value);
                rootNode.AppendChild(answerNode);
            }

            return rootNode;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Remove a question number from the list of answers
        /// </summary>
        /// <param name="questionNumber">question number to remove</param>
        public bool RemoveQuestionNumber(int questionNumber)
        {
            bool ret = false;
            // Only the first question with a matching number is removed. The loop must stop right
            // after Remove, because changing a List<T> while its enumerator is active makes the
            // next step throw InvalidOperationException.
            foreach (Question question in questions)
            {
                if (question.QuestionNumber == questionNumber)
                {
                    ret = questions.Remove(question);
                    // The list's Remove already marks the list dirty; this call also marks the
                    // questionnaire record itself.
                    MarkDirty();
                    break;
                }
            }

            // Returns false when no question carries the number, and then neither dirty flag is
            // touched.
            return ret;
        }

        #endregion

        #region IEquatable Members

        public bool Equals(QuestionnaireData other)
        {
            // base.Equals returns false for a null argument and && stops there, so other.name is
            // never read on null. The question lists must match in count and in order, so the same
            // questions in a different order compare unequal.
            if (base.Equals(other) &&
                this.name == other.name &&
                this.questionnaireType == other.questionnaireType &&
                this.questions.Equals(other.questions))
            {
                return (true);
            }

            return (false);
        }

        #endregion
    }
}
