/*
 * Exercises the in-memory data containers: how DeviceSetting picks its value type from its id and
 * compares values, how questionnaires and phone-in records compare and dump to XML, and the
 * new/dirty tracking shared by containers and DataContainerList. A fresh container reports itself
 * dirty, and a questionnaire's dirty flag also follows its questions. So many tests first call
 * MarkOld on the object and MarkClean on its Questions list, and only then does a later IsDirty
 * assertion measure the step under test.
 */
using System;
using System.Xml;
using Xunit;
using static Zentevik.Obtedex.TherapyDataContainers.Tests.CodeBytes;

namespace Zentevik.Obtedex.TherapyDataContainers.Tests
{
    public class DataContainerTests
    {
        private static Question NewQuestion(int number, int answer)
        {
            return new Question { QuestionNumber = number, Answer = answer };
        }

        /// <summary>
        /// Questions are added through the list, so the questionnaire and each question stay new
        /// and dirty until a test marks them otherwise.
        /// </summary>
        private static FOSQData NewFosq(DateTime time, params Question[] questions)
        {
            FOSQData fosq = new FOSQData(time);
            foreach (Question question in questions)
            {
                fosq.Questions.Add(question);
            }
            return fosq;
        }

        /// <summary>
        /// Every setting gets the same text "1"; only the id differs between rows. This shows that
        /// the value format (String, Integer or Float) is chosen by the setting type, not by the
        /// text.
        /// </summary>
        [Theory]
        [InlineData(DeviceSettingType.MaskReminderText, ValueFormatTypes.String)]
        [InlineData(DeviceSettingType.AutoOff, ValueFormatTypes.Integer)]
        [InlineData(DeviceSettingType.LowTidalVolumeAlarm, ValueFormatTypes.Integer)]
        [InlineData(DeviceSettingType.CPAPPressure, ValueFormatTypes.Float)]
        public void DeviceSetting_TypesItsValueByTheId(DeviceSettingType type, ValueFormatTypes format)
        {
            DeviceSetting setting = new DeviceSetting((int)type, "1");

            Assert.Equal(type, setting.Type);
            Assert.Equal(format, setting.ValueFormatType);
        }

        /// <summary>
        /// Values are compared after conversion to the setting's type. For RampTime, int 5 equals
        /// double 5.0. For CPAPPressure, double 0.1 equals decimal 0.1m, but 9.5 differs from 9.55.
        /// Text compares case-sensitively. The same value under two different ids is unequal.
        /// </summary>
        [Fact]
        public void DeviceSetting_ComparesByTheConvertedValue()
        {
            int rampTime = (int)DeviceSettingType.RampTime;
            int pressure = (int)DeviceSettingType.CPAPPressure;
            int text = (int)DeviceSettingType.InstantMessageText;

            Assert.True(new DeviceSetting(rampTime, 5).Equals(new DeviceSetting(rampTime, 5.0)));
            Assert.False(new DeviceSetting(rampTime, 5).Equals(new DeviceSetting(rampTime, 6)));
            Assert.True(new DeviceSetting(pressure, 0.1).Equals(new DeviceSetting(pressure, 0.1m)));
            Assert.False(new DeviceSetting(pressure, 9.5).Equals(new DeviceSetting(pressure, 9.55)));
            Assert.True(new DeviceSetting(text, "Call us").Equals(new DeviceSetting(text, "Call us")));
            Assert.False(new DeviceSetting(text, "Call us").Equals(new DeviceSetting(text, "call us")));
            Assert.False(new DeviceSetting(rampTime, 5).Equals(new DeviceSetting(pressure, 5)));
            Assert.True(new DeviceSetting((int)DeviceSettingType.PatientID, "AB-17").Equals(new DeviceSetting((int)DeviceSettingType.PatientID, "AB-17")));
        }

        /// <summary>
        /// Questionnaires are dumped in insertion order, and XPath positions are one-based, so
        /// FOSQuestionnaire[1]/Answer[2] is the second question of the first questionnaire: number
        /// 2, value 1. NumberOfAnswers counts each questionnaire's own questions, giving 2 and then
        /// 1.
        /// </summary>
        [Fact]
        public void Questionnaires_DumpEachQuestionnaireAndItsAnswers()
        {
            QuestionnairesData data = new QuestionnairesData();
            data.Questionnaires.Add(NewFosq(new DateTime(2026, 1, 2), NewQuestion(1, 0), NewQuestion(2, 1)));
            data.Questionnaires.Add(NewFosq(new DateTime(2026, 1, 3), NewQuestion(7, 1)));

            XmlDocument document = Dump(data);

            Assert.Equal("2", Attribute(document, "/Questionnaires/@Count"));
            XmlNodeList questionnaires = document.SelectNodes("/Questionnaires/FOSQuestionnaire");
            Assert.Equal(2, questionnaires.Count);
            Assert.Equal("2", questionnaires[0].Attributes["NumberOfAnswers"].Value);
            Assert.Equal("1", questionnaires[1].Attributes["NumberOfAnswers"].Value);
            Assert.Equal("2", Attribute(document, "/Questionnaires/FOSQuestionnaire[1]/Answer[2]/@Number"));
            Assert.Equal("1", Attribute(document, "/Questionnaires/FOSQuestionnaire[1]/Answer[2]/@Value"));
            Assert.Equal("7", Attribute(document, "/Questionnaires/FOSQuestionnaire[2]/Answer[1]/@Number"));
        }

        [Fact]
        public void RemoveQuestionNumber_RemovesOnlyTheFirstMatch()
        {
            // Questions 2 and 2 are a deliberate duplicate with different answers (0 then 1), so
            // the test can tell which one was removed.
            FOSQData fosq = NewFosq(DateTime.Today, NewQuestion(1, 0), NewQuestion(2, 0), NewQuestion(2, 1));
            fosq.MarkOld();
            fosq.Questions.MarkClean();

            // A miss returns false and leaves the object clean. A hit removes only the first
            // question numbered 2, so the remaining element at index 1 is the later duplicate with
            // answer 1.
            Assert.False(fosq.RemoveQuestionNumber(9));
            Assert.False(fosq.IsDirty);
            Assert.True(fosq.RemoveQuestionNumber(2));
            Assert.True(fosq.IsDirty);
            Assert.Equal(2, fosq.Questions.Count);
            Assert.Equal(1, fosq.Questions[1].Answer);
        }

        /// <summary>
        /// Equality walks both questionnaire lists by position. The same content in the same order
        /// matches. Swapping the order, dropping an element, or changing one answer each makes them
        /// unequal.
        /// </summary>
        [Fact]
        public void Questionnaires_AreEqualInOrderElementByElement()
        {
            DateTime time = new DateTime(2026, 2, 3);
            QuestionnairesData first = new QuestionnairesData();
            first.Questionnaires.Add(NewFosq(time, NewQuestion(1, 0)));
            first.Questionnaires.Add(NewFosq(time.AddDays(1), NewQuestion(1, 1)));
            QuestionnairesData same = new QuestionnairesData();
            same.Questionnaires.Add(NewFosq(time, NewQuestion(1, 0)));
            same.Questionnaires.Add(NewFosq(time.AddDays(1), NewQuestion(1, 1)));
            QuestionnairesData reversed = new QuestionnairesData();
            reversed.Questionnaires.Add(NewFosq(time.AddDays(1), NewQuestion(1, 1)));
            reversed.Questionnaires.Add(NewFosq(time, NewQuestion(1, 0)));
            QuestionnairesData shorter = new QuestionnairesData();
            shorter.Questionnaires.Add(NewFosq(time, NewQuestion(1, 0)));
            QuestionnairesData otherAnswer = new QuestionnairesData();
            otherAnswer.Questionnaires.Add(NewFosq(time, NewQuestion(1, 0)));
            otherAnswer.Questionnaires.Add(NewFosq(time.AddDays(1), NewQuestion(1, 0)));

            Assert.True(first.Equals(same));
            Assert.False(first.Equals(reversed));
            Assert.False(first.Equals(shorter));
            Assert.False(first.Equals(otherAnswer));
        }

        /// <summary>
        /// Assigning the same TotalTherapyHours, PatientID and Score, and assigning true to
        /// ComplianceDataComplete and CreatedViaUI, leaves both objects clean. Only a different
        /// value, 4.5 to 4.6 or 17.5 to 18, marks them dirty.
        /// </summary>
        [Fact]
        public void InteractionSetters_MarkDirtyOnlyOnARealChange()
        {
            PhoneInComplianceInteractionData phoneIn = new PhoneInComplianceInteractionData { TotalTherapyHours = 4.5, PatientID = 12 };
            FOSQData fosq = new FOSQData { Score = 17.5 };
            phoneIn.MarkOld();
            fosq.MarkOld();
            fosq.Questions.MarkClean();

            phoneIn.TotalTherapyHours = 4.5;
            phoneIn.PatientID = 12;
            phoneIn.ComplianceDataComplete = true;
            fosq.Score = 17.5;
            fosq.CreatedViaUI = true;
            Assert.False(phoneIn.IsDirty);
            Assert.False(fosq.IsDirty);

            phoneIn.TotalTherapyHours = 4.6;
            fosq.Score = 18;
            Assert.True(phoneIn.IsDirty);
            Assert.True(fosq.IsDirty);
        }

        /// <summary>
        /// Each variant differs from the factory record in exactly one field. InteractionCompanyID
        /// and CreatedViaUI do not affect equality. Checksum, PatientID, ComplianceDataComplete,
        /// Score, Name and the answers do. The factory lambdas give every case a fresh object, so
        /// changing one variant never alters the baseline it is compared with.
        /// </summary>
        [Fact]
        public void InteractionEquality_ComparesTheRecordFields()
        {
            Func<PhoneInComplianceInteractionData> phoneIn = () => new PhoneInComplianceInteractionData
            {
                PatientID = 3, Checksum = 77, TotalBlowerHours = 120.5, TotalTherapyHours = 99.5, InteractionCompanyID = 1
            };
            Func<FOSQData> fosq = () => NewFosq(new DateTime(2026, 4, 5), NewQuestion(1, 1));

            PhoneInComplianceInteractionData otherCompany = phoneIn();
            otherCompany.InteractionCompanyID = 2;
            PhoneInComplianceInteractionData otherChecksum = phoneIn();
            otherChecksum.Checksum = 78;
            PhoneInComplianceInteractionData otherPatient = phoneIn();
            otherPatient.PatientID = 4;
            PhoneInComplianceInteractionData incomplete = phoneIn();
            incomplete.ComplianceDataComplete = false;
            FOSQData otherScore = fosq();
            otherScore.Score = 1;
            FOSQData viaUI = fosq();
            viaUI.CreatedViaUI = true;
            FOSQData otherName = fosq();
            otherName.Name = "Follow-up";
            FOSQData otherAnswers = NewFosq(new DateTime(2026, 4, 5), NewQuestion(1, 0));

            Assert.True(phoneIn().Equals(otherCompany));
            Assert.False(phoneIn().Equals(otherChecksum));
            Assert.False(phoneIn().Equals(otherPatient));
            Assert.False(phoneIn().Equals(incomplete));
            Assert.True(fosq().Equals(viaUI));
            Assert.False(fosq().Equals(otherScore));
            Assert.False(fosq().Equals(otherName));
            Assert.False(fosq().Equals(otherAnswers));
        }

        /// <summary>
        /// A default-constructed container is both new and dirty, and MarkOld clears both flags at
        /// once.
        /// </summary>
        [Fact]
        public void Container_StartsNewAndDirtyUntilMarkedOld()
        {
            Question question = new Question();

            Assert.True(question.IsNew);
            Assert.True(question.IsDirty);
            question.MarkOld();
            Assert.False(question.IsNew);
            Assert.False(question.IsDirty);
        }

        /// <summary>
        /// MarkClean on the list cleans every element as well as the list.
        /// </summary>
        [Fact]
        public void ContainerList_TracksItsElements()
        {
            Question first = NewQuestion(1, 0);
            Question second = NewQuestion(2, 0);
            DataContainerList<Question> list = new DataContainerList<Question> { first, second };

            list.MarkClean();
            Assert.False(first.IsDirty);
            Assert.False(second.IsDirty);
            Assert.False(list.IsDirty);

            // A null element is not stored: the count stays at 2 and the list stays clean.
            list.Add((Question)null);
            Assert.Equal(2, list.Count);
            Assert.False(list.IsDirty);

            // A field change inside an element is enough to make the list report dirty.
            second.Answer = 1;
            Assert.True(list.IsDirty);

            // The inserted element is already old and clean, yet the list turns dirty. A change in
            // membership therefore counts on its own, apart from the elements' state.
            Question saved = NewQuestion(3, 0);
            saved.MarkOld();
            list.MarkClean();
            list.Insert(0, saved);
            Assert.True(list.IsDirty);
        }

        /// <summary>
        /// The questionnaire's IsDirty follows its questions. After cleaning both, a change to
        /// Answer dirties it. After a second clean, a change to TextAnswer does the same, so both
        /// question fields are tracked.
        /// </summary>
        [Fact]
        public void Questionnaire_IsDirtyWhenOneOfItsQuestionsChanges()
        {
            Question question = NewQuestion(4, 0);
            FOSQData fosq = NewFosq(DateTime.Today, question);
            fosq.MarkOld();
            fosq.Questions.MarkClean();
            Assert.False(fosq.IsDirty);

            question.Answer = 1;

            Assert.True(fosq.IsDirty);

            fosq.MarkOld();
            fosq.Questions.MarkClean();
            question.TextAnswer = "Most mornings";
            Assert.True(fosq.IsDirty);
        }
    }
}
