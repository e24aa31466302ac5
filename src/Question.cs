using System;
using System.Xml.Serialization;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Data container for a questionnaire item
    /// </summary>
    [Serializable()]
    public class Question : BaseDataContainer,  IEquatable<Question>
    {
        private int questionNumber;
        private string textAnswer;
        /// <summary>
        /// -1 means no answer yet, which keeps it distinct from 0 (No) and 1 (Yes).
        /// </summary>
        private int answer = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public Question()
        {

        }

        /// <summary>
        /// Question number
        /// </summary>
        public int QuestionNumber
        {
            get
            {
                return this.questionNumber;
            }
            set
            {
                if (this.questionNumber != value)
                {
                    this.questionNumber = value;
                    this.MarkDirty();
                }
            }
        }

        /// <summary>
        /// Answer to question (0-No 1-Yes)
        /// </summary>
        public int Answer
        {
            get
            {
                return this.answer;
            }
            set
            {
                if (this.answer != value)
                {
                    this.answer = value;
                    this.MarkDirty();
                }
            }
        }
        
        /// <summary>
        /// Text answer to question (used for descriptive questions)
        /// </summary>
        public string TextAnswer
        {
            get
            {
                return this.textAnswer;
            }
            set
            {
                if (this.textAnswer != value)
                {
                    this.textAnswer = value;
                    this.MarkDirty();
                }
            }
        }


        #region IEquatable<Question> Members

        /// <summary>
        /// Determines whether the specified <see cref="Question"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Question"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="Question"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Question other)
        {
            // A null other throws NullReferenceException. Text is compared ordinally, and null
            // equals only null.
            if (this.answer == other.answer
                && this.questionNumber == other.questionNumber
                && this.textAnswer == other.textAnswer)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
