/*
 * Covers smaller library parts: the XML dump of a DeviceDiagnostic, whole-second time comparison
 * in interaction equality, and the display text of interaction types and enums. It relies on the
 * shared Dump and Attribute helpers.
 */
using System;
using System.ComponentModel;
using System.Xml;
using Xunit;
using static Zentevik.Obtedex.TherapyDataContainers.Tests.CodeBytes;

namespace Zentevik.Obtedex.TherapyDataContainers.Tests
{
    public class LibraryPartsTests
    {
        /// <summary>
        /// Data bytes are written as upper-case hex pairs joined by dashes, the
        /// BitConverter.ToString format: 0x05, 0x3A, 0xFF gives "05-3A-FF". A null byte array
        /// leaves out the Data element entirely rather than writing an empty one.
        /// </summary>
        [Fact]
        public void DeviceDiagnostic_WritesItsDataBytesAsHex()
        {
            DeviceDiagnostic diagnostic = new DeviceDiagnostic(DeviceDiagnosticCategory.ModemInfo, 17,
                new DateTime(2026, 3, 4, 5, 6, 7), new byte[] { 0x05, 0x3A, 0xFF });
            DeviceDiagnostic empty = new DeviceDiagnostic(DeviceDiagnosticCategory.DeviceEvent, 2, DateTime.MinValue, null);

            XmlDocument document = Dump(diagnostic);

            Assert.Equal("ModemInfo", Attribute(document, "/DeviceDiagnostic/@Category"));
            Assert.Equal("17", Attribute(document, "/DeviceDiagnostic/@Code"));
            Assert.Equal("05-3A-FF", document.SelectSingleNode("/DeviceDiagnostic/Data").InnerText);
            Assert.Null(Dump(empty).SelectSingleNode("/DeviceDiagnostic/Data"));
        }

        /// <summary>
        /// Times compare only to the whole second, by truncation. 08:30:00 plus 999 ms still equals
        /// 08:30:00, while plus 1000 ms reaches 08:30:01 and differs. InteractionTime and
        /// TherapyStartDate follow the same rule.
        /// </summary>
        [Theory]
        [InlineData(999, true)]
        [InlineData(1000, false)]
        public void InteractionEquality_ComparesTimesToTheWholeSecond(int offsetMilliseconds, bool equal)
        {
            DateTime time = new DateTime(2026, 5, 1, 8, 30, 0);
            PhoneInComplianceInteractionData first = new PhoneInComplianceInteractionData { InteractionTime = time, TherapyStartDate = time };
            PhoneInComplianceInteractionData laterTime = new PhoneInComplianceInteractionData { InteractionTime = time.AddMilliseconds(offsetMilliseconds), TherapyStartDate = time };
            PhoneInComplianceInteractionData laterStart = new PhoneInComplianceInteractionData { InteractionTime = time, TherapyStartDate = time.AddMilliseconds(offsetMilliseconds) };

            Assert.Equal(equal, first.Equals(laterTime));
            Assert.Equal(equal, first.Equals(laterStart));
        }

        /// <summary>
        /// The text comes from resources, not from member names. Both the interaction type
        /// description and the converter that TypeDescriptor finds for each enum return the
        /// resource wording.
        /// </summary>
        [Fact]
        public void EnumDescriptions_ComeFromTheResources()
        {
            Assert.Equal("Phone In Compliance", new PhoneInComplianceInteractionData().InteractionTypeDescription);
            Assert.Equal("FOSQ", new FOSQData().InteractionTypeDescription);
            Assert.Equal("Auto CPAP with CFlex",
                TypeDescriptor.GetConverter(typeof(TherapyModes)).ConvertToString(TherapyModes.AutoCPAPwithCFlex));
            Assert.Equal("Epworth Sleepiness Scale",
                TypeDescriptor.GetConverter(typeof(InteractionTypes)).ConvertToString(InteractionTypes.ESS));
        }
    }
}
