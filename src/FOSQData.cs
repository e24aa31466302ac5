using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Handles the response entered by the patient 
    /// when he/she completes FOSQ questionnaire.
    /// </summary>
    public class FOSQData : QuestionnaireData, IEquatable<FOSQData>
    {

        private double score;

        public double Score
        {
            get
            {
                return (score);
            }
            set
            {
                if (score == value)
                {
                    return;
                }
                score = value;
                MarkDirty();
            }
        }

        /// <summary>
        /// Flag indicates if created via UI
        /// </summary>
        private bool createdViaUI;
        /// <summary>
        /// Flag indicates if created via UI
        /// </summary>
        public bool CreatedViaUI
        {
            get
            {
                return (createdViaUI);
            }
            set
            {
                if (createdViaUI == value)
                {
                    return;
                }
                // Unlike the other setters this one does not mark the object dirty, so a change of
                // this flag alone is never seen as unsaved.
                createdViaUI = value;
            }
        }


        /// <summary>
        /// Constructor support
        /// </summary>
        public FOSQData() : base()
        {
            // The type is set through the setter, which marks the questionnaire dirty at
            // construction.
            base.QuestionnaireType = QuestionnaireTypes.FOSQ;
            this.createdViaUI = false;
        }
        /// <summary>
        /// Constructor support
        /// </summary>
        public FOSQData(DateTime startTime) : base(startTime)
        {
            base.QuestionnaireType = QuestionnaireTypes.FOSQ;
            this.createdViaUI = false;
        }

        /// <summary>
        /// Implements Interaction Type
        /// </summary>
        public override InteractionTypes InteractionType
        {
            get
            {
                return (InteractionTypes.FOSQ);
            }
        }

        /// <summary>
        /// Implements XmlNodeName
        /// </summary>
        public override string XmlNodeName
        {
            get { return ("FOSQuestionnaire"); }
        }

        #region IEquatable Members

        /// <summary>
        /// Returns the FOSTData equals FOSQData
        /// </summary>
        public bool Equals(FOSQData other)
        {
            // CreatedViaUI is left out of equality; score is compared exactly as a double.
            if (base.Equals(other) &&
                this.score == other.score)
            {
                return (true);
            }

            return (false);
        }

        #endregion
    }
}
