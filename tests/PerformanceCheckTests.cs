/*
 * Tests the performance-check code decoders. PerformanceCheckBase.Create takes a code number, a
 * field byte map from Build and a PerformanceCheckVersion, picks the decoder class for that
 * number, and returns null for numbers it does not handle. Each decoder reads its fields, scales
 * pressures, hours and times, and sets a field to null when its byte is out of range. The version
 * controls which fields are read and how they are scaled or typed, so the same bytes decode
 * differently per version. ToXml writes a common PerformanceCheckCode element with the
 * code-specific element nested under it, and the XPath assertions walk that structure.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Xunit;
using Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck;
using static Zentevik.Obtedex.TherapyDataContainers.Tests.CodeBytes;

namespace Zentevik.Obtedex.TherapyDataContainers.Tests
{
    public class PerformanceCheckTests
    {
        /// <summary>
        /// Under ASVNirvana, Therapy Pressure 0 byte 80 becomes 10 (80 / 8). Therapy Pressure 5
        /// byte 251 is past the highest kept value of 250, so its Pressure is null rather than an
        /// error. Sequence and CRC come from the "Execution Sequence" and "CRC" entries.
        /// </summary>
        [Fact]
        public void Create_DecodesCodeThreeIntoTypedPressures()
        {
            Dictionary<string, List<byte>> bytes = Build(3, ("Execution Sequence", 7), ("CRC", 0x9A),
                ("Therapy Pressure 0", 80), ("Therapy Pressure 5", 251));

            PerformanceCheckCode3 code = Assert.IsType<PerformanceCheckCode3>(
                PerformanceCheckBase.Create(3, bytes, PerformanceCheckVersion.ASVNirvana));

            Assert.Equal(3, code.CodeNumber);
            Assert.Equal(7, code.Sequence);
            Assert.Equal(0x9A, code.CRC);
            Assert.Equal(10f, code.TherapyPressureZero.Pressure);
            Assert.Null(code.TherapyPressureFive.Pressure);
        }

        /// <summary>
        /// The root is the common element carrying CodeNumber and Sequence, and
        /// PerformanceCheckCode0 sits beneath it. ErrorLogReview and AccessoryStatus are found with
        /// "//" wherever they nest. Ambient light byte 1 prints as Bright. An error log review of 3
        /// is written with Passed False. Flag bytes of 1 print as True.
        /// </summary>
        [Fact]
        public void ToXml_NestsTheCodeElementUnderTheCommonElement()
        {
            Dictionary<string, List<byte>> bytes = Build(0, ("Execution Sequence", 2), ("Error Log Review", 3),
                ("SD card present", 1), ("Micro PI Fault detected last session", 1), ("Ambient Light Sensor", 1));

            XmlDocument document = Dump(PerformanceCheckBase.Create(0, bytes, PerformanceCheckVersion.Nirvana));

            Assert.Equal("PerformanceCheckCode", document.DocumentElement.Name);
            Assert.Equal("0", Attribute(document, "/PerformanceCheckCode/@CodeNumber"));
            Assert.Equal("2", Attribute(document, "/PerformanceCheckCode/@Sequence"));
            Assert.Equal("Bright", Attribute(document, "/PerformanceCheckCode/PerformanceCheckCode0/@AmbientLightSensor"));
            Assert.Equal("3", Attribute(document, "//ErrorLogReview/@ErrorLogReview"));
            Assert.Equal("False", Attribute(document, "//ErrorLogReview/@Passed"));
            Assert.Equal("True", Attribute(document, "//AccessoryStatus/@SDCardPresent"));
            Assert.Equal("True", Attribute(document, "//AccessoryStatus/@MicroPIFaultDetectedLastSession"));
        }

        /// <summary>
        /// The raw form keeps the given bytes and code text and takes the CRC from the last byte,
        /// 0xFF, which is written in decimal as 255. Each byte becomes a ByteN element, numbered
        /// from zero, holding two-digit upper-case hex, so three bytes give no Byte3. Built from a
        /// Build map instead, RawCode has no children.
        /// </summary>
        [Fact]
        public void RawCode_KeepsBytesAndTextAndTakesTheLastByteAsCrc()
        {
            PerformanceCheckCodeRaw raw = new PerformanceCheckCodeRaw(4, 9, new List<byte> { 0x05, 0x3A, 0xFF }, "K7Q-2ZX");

            XmlDocument document = Dump(raw);

            Assert.Equal(0xFF, raw.CRC);
            Assert.Equal("4", Attribute(document, "/PerformanceCheckCode/@CodeNumber"));
            Assert.Equal("9", Attribute(document, "/PerformanceCheckCode/@Sequence"));
            Assert.Equal("255", Attribute(document, "/PerformanceCheckCode/@CRC"));
            Assert.Equal("K7Q-2ZX", Attribute(document, "//PerformanceCheckCodeRaw/@ObfuscatedCode"));
            Assert.Equal("05", Attribute(document, "//RawCode/Byte0/@Value"));
            Assert.Equal("3A", Attribute(document, "//RawCode/Byte1/@Value"));
            Assert.Equal("FF", Attribute(document, "//RawCode/Byte2/@Value"));
            Assert.Null(Attribute(document, "//RawCode/Byte3/@Value"));
            Assert.Empty(Dump(new PerformanceCheckCodeRaw(Build(4))).SelectSingleNode("//RawCode").ChildNodes);
        }

        /// <summary>
        /// Successful is true only for Success. Both a bad CRC and a general failure read as
        /// unsuccessful, and both result types agree.
        /// </summary>
        [Theory]
        [InlineData(PerformanceCheckParsingStatus.Success, true)]
        [InlineData(PerformanceCheckParsingStatus.ParsingFailedBadCRC, false)]
        [InlineData(PerformanceCheckParsingStatus.Failure, false)]
        public void ParseResults_AreSuccessfulOnlyForSuccess(PerformanceCheckParsingStatus status, bool successful)
        {
            Assert.Equal(successful, new PerformanceCheckCodeParseResult { Status = status }.Successful);
            Assert.Equal(successful, new PerformanceCheckCodeRawParseResult { Status = status }.Successful);
        }

        /// <summary>
        /// Codes 0–4, 9–13, 18 and 19 get their own classes. 5, 8, 14 and 17 fall to
        /// PerformanceCheckCodeOther. 20 and -1 give null. Build stores -1 as byte 255, but Create
        /// decides by its int argument. Every decoded code writes its own number back as
        /// CodeNumber.
        /// </summary>
        [Theory]
        [InlineData(0, typeof(PerformanceCheckCode0))]
        [InlineData(1, typeof(PerformanceCheckCode1))]
        [InlineData(2, typeof(PerformanceCheckCode2))]
        [InlineData(3, typeof(PerformanceCheckCode3))]
        [InlineData(4, typeof(PerformanceCheckCode4))]
        [InlineData(5, typeof(PerformanceCheckCodeOther))]
        [InlineData(8, typeof(PerformanceCheckCodeOther))]
        [InlineData(9, typeof(PerformanceCheckCode9))]
        [InlineData(10, typeof(PerformanceCheckCode10))]
        [InlineData(11, typeof(PerformanceCheckCode11))]
        [InlineData(12, typeof(PerformanceCheckCode12))]
        [InlineData(13, typeof(PerformanceCheckCode13))]
        [InlineData(14, typeof(PerformanceCheckCodeOther))]
        [InlineData(17, typeof(PerformanceCheckCodeOther))]
        [InlineData(18, typeof(PerformanceCheckCode18))]
        [InlineData(19, typeof(PerformanceCheckCode19))]
        [InlineData(20, null)]
        [InlineData(-1, null)]
        public void Create_HandsEachCodeNumberToItsDecoder(int codeNumber, Type decoder)
        {
            PerformanceCheckBase code = PerformanceCheckBase.Create(codeNumber, Build(codeNumber), PerformanceCheckVersion.Nirvana);

            if (decoder == null)
            {
                Assert.Null(code);
                return;
            }
            Assert.IsType(decoder, code);
            Assert.Equal(codeNumber.ToString(), Attribute(Dump(code), "/PerformanceCheckCode/@CodeNumber"));
        }

        /// <summary>
        /// Each row names a field, the highest byte kept with its XML text, and a rejected byte
        /// with the text written for it: usually "Null", but "Reserved" for Backup Breath. Kept
        /// text shows the scaling: therapy hours 240 becomes 24 (tenths), ramp time 9 becomes 45
        /// (steps of 5), pressure 250 becomes 25, or 31.2 for code 13 under VentNirvana. Enum
        /// fields print the member name. Humidification Status rejects 3 while keeping 4.
        /// </summary>
        [Theory]
        [InlineData(0, PerformanceCheckVersion.Nirvana, "Last Session Information", 127, "127", 128, "Null", "//PerformanceCheckCode0/@LastSessionInformation")]
        [InlineData(0, PerformanceCheckVersion.Nirvana, "Ambient Light Sensor", 2, "OutOfRange", 3, "Null", "//PerformanceCheckCode0/@AmbientLightSensor")]
        [InlineData(1, PerformanceCheckVersion.Nirvana, "Motor Calibration", 4, "4", 5, "Null", "//PerformanceCheckCode1/@MotorCalibration")]
        [InlineData(1, PerformanceCheckVersion.Nirvana, "1-Day Therapy Hours", 240, "24", 241, "Null", "//PerformanceCheckCode1/@OneDayTherapyHours")]
        [InlineData(1, PerformanceCheckVersion.Nirvana, "1-Day Large Leak", 100, "100", 101, "Null", "//PerformanceCheckCode1/@OneDayLargeLeak")]
        [InlineData(1, PerformanceCheckVersion.Nirvana, "1-Day Majority Tube Setting", 5, "5", 6, "Null", "//PerformanceCheckCode1/@OneDayMajorityTubeSetting")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "1-Day Tube On Percent", 100, "100", 101, "Null", "//PerformanceCheckCode2Base/@TubeOnPercent")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "1-Day Majority Plate Setting", 5, "5", 6, "Null", "//PerformanceCheckCode2Base/@MajorityPlateSetting")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "1-Day Plate On Percent", 100, "100", 101, "Null", "//PerformanceCheckCode2Base/@PlateOnPercent")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Ramp Time", 9, "45", 10, "Null", "//PerformanceCheckCode2Base/@RampTime")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Ramp Start Pressure", 250, "25", 251, "Null", "//PerformanceCheckCode2Base/@RampStartPressure")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Ramp Type", 1, "Auto", 2, "Null", "//PerformanceCheckCode2Base/@RampType")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Therapy Mode", 4, "CPAPCheck", 5, "Null", "//PerformanceCheckCode2/@TherapyMode")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Comfort Feature Setting", 7, "7", 8, "Null", "//ComfortFeature/@ComfortFeatureSetting")]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Comfort Feature Type", 4, "BasicFlex", 5, "Null", "//ComfortFeature/@ComfortFeatureType")]
        [InlineData(3, PerformanceCheckVersion.Nirvana, "Therapy Pressure 0", 250, "25", 251, "Null", "//Pressure0/TherapyPressure/@Pressure")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Humidification Status", 4, "Disconnected", 3, "Null", "//Humidification/@HumidificationStatus")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Heated Tube Setting", 5, "5", 6, "Null", "//Humidification/@HeatedTubeSetting")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Humidifier Setting", 5, "5", 6, "Null", "//Humidification/@HumidifierSetting")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Humidification Mode Control", 1, "Adaptive", 2, "Null", "//Humidification/@HumidificationModeControl")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Mask Type Setting", 7, "7", 8, "Null", "//MaskType/@MaskTypeSetting")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Tubing Type Setting", 3, "Tubing12", 4, "Null", "//TubingType/@TubingTypeSetting")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Auto Trial Rx Days Issued", 30, "30", 31, "Null", "//PerformanceCheckCode4/@AutoTrialRxDaysIssued")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Auto Trial Rx Days Used", 30, "30", 31, "Null", "//PerformanceCheckCode4/@AutoTrialRxDaysUsed")]
        [InlineData(4, PerformanceCheckVersion.Nirvana, "Bi-Level Trial Days Remaining", 63, "63", 64, "Null", "//PerformanceCheckCode4/@BiLevelTrialDaysRemaining")]
        [InlineData(11, PerformanceCheckVersion.ASVNirvana, "Comfort Feature Type", 1, "RiseTime", 2, "Null", "//ComfortFeature/@ComfortFeatureType")]
        [InlineData(11, PerformanceCheckVersion.ASVNirvana, "Therapy Mode", 0, "autoSV", 1, "Null", "//PerformanceCheckCode11/@TherapyMode")]
        [InlineData(11, PerformanceCheckVersion.ASVNirvana, "Therapy Mode Variant", 1, "OptiStart", 2, "Null", "//PerformanceCheckCode2Base/@TherapyModeVariant")]
        [InlineData(11, PerformanceCheckVersion.VentNirvana, "Therapy Mode", 5, "AVAPS_AE", 6, "Null", "//PerformanceCheckCode11/@TherapyMode")]
        [InlineData(11, PerformanceCheckVersion.VentNirvana, "Therapy Mode Variant", 2, "AVAPS", 3, "Null", "//PerformanceCheckCode11/@TherapyModeAttribute")]
        [InlineData(13, PerformanceCheckVersion.VentNirvana, "Last Day Pressure 0", 250, "31.2", 251, "Null", "//PerformanceCheckCode13/@LastPressure0")]
        [InlineData(13, PerformanceCheckVersion.VentNirvana, "Last Day Pressure 1", 250, "31.2", 251, "Null", "//PerformanceCheckCode13/@LastPressure1")]
        [InlineData(18, PerformanceCheckVersion.VentNirvana, "Backup Breath", 2, "Fixed", 3, "Reserved", "//PerformanceCheckCode18/@BackupBreath")]
        [InlineData(19, PerformanceCheckVersion.Sojourn, "Last Session Information", 127, "127", 128, "Null", "//PerformanceCheckCode19/@LastSessionInformation")]
        [InlineData(19, PerformanceCheckVersion.Sojourn, "Ambient Light Sensor", 2, "OutOfRange", 3, "Null", "//PerformanceCheckCode19/@AmbientLightSensor")]
        public void Decoders_KeepTheLastByteInRangeAndRejectTheNext(int codeNumber, PerformanceCheckVersion version, string key,
            byte kept, string keptText, byte rejected, string rejectedText, string xpath)
        {
            // A field the decoder leaves null is still written, as the text "Null", so Attribute
            // returns that string here and not a C# null.
            Assert.Equal(keptText, Attribute(Dump(PerformanceCheckBase.Create(codeNumber, Build(codeNumber, (key, kept)), version)), xpath));
            Assert.Equal(rejectedText, Attribute(Dump(PerformanceCheckBase.Create(codeNumber, Build(codeNumber, (key, rejected)), version)), xpath));
        }

        /// <summary>
        /// The same byte 80 scales by version. Nirvana and Sojourn divide by 10 to give 8.
        /// ASVNirvana and VentNirvana divide by 8 to give 10. This holds for ramp start pressure,
        /// code 3 therapy pressures, code 13's last-day pressure, and code 18's Therapy Setting 4,
        /// which is written under Pressure4.
        /// </summary>
        [Theory]
        [InlineData(2, PerformanceCheckVersion.Nirvana, "Ramp Start Pressure", "//PerformanceCheckCode2Base/@RampStartPressure", "8")]
        [InlineData(2, PerformanceCheckVersion.ASVNirvana, "Ramp Start Pressure", "//PerformanceCheckCode2Base/@RampStartPressure", "10")]
        [InlineData(2, PerformanceCheckVersion.Sojourn, "Ramp Start Pressure", "//PerformanceCheckCode2Base/@RampStartPressure", "8")]
        [InlineData(3, PerformanceCheckVersion.Nirvana, "Therapy Pressure 2", "//Pressure2/TherapyPressure/@Pressure", "8")]
        [InlineData(3, PerformanceCheckVersion.VentNirvana, "Therapy Pressure 2", "//Pressure2/TherapyPressure/@Pressure", "10")]
        [InlineData(13, PerformanceCheckVersion.VentNirvana, "Last Day Pressure 0", "//PerformanceCheckCode13/@LastPressure0", "10")]
        [InlineData(18, PerformanceCheckVersion.Nirvana, "Therapy Setting 4", "//Pressure4/TherapyPressure/@Pressure", "8")]
        [InlineData(18, PerformanceCheckVersion.VentNirvana, "Therapy Setting 4", "//Pressure4/TherapyPressure/@Pressure", "10")]
        public void Pressures_ScaleByTheVersion(int codeNumber, PerformanceCheckVersion version, string key, string xpath, string expected)
        {
            XmlDocument document = Dump(PerformanceCheckBase.Create(codeNumber, Build(codeNumber, (key, 80)), version));

            Assert.Equal(expected, Attribute(document, xpath));
        }

        /// <summary>
        /// One map decoded under three versions. ASVNirvana fills ASVMode and TherapyModeVariant.
        /// VentNirvana reads the same two bytes as VentMode and VentAttr (0 gives CPAP, 1 gives
        /// BiFlex) and, with Auto Off at 1, writes AutomatedAirwayManagement True. Any other
        /// version fills neither mode and writes TherapyMode as "Null". The other family's fields
        /// stay null, and the ASV XML leaves out TherapyModeAttribute.
        /// </summary>
        [Fact]
        public void Code11_ReadsModesByDeviceFamily()
        {
            Dictionary<string, List<byte>> bytes = Build(11, ("Therapy Mode", 0), ("Therapy Mode Variant", 1), ("Auto Off", 1));

            PerformanceCheckCode11 asv = (PerformanceCheckCode11)PerformanceCheckBase.Create(11, bytes, PerformanceCheckVersion.ASVNirvana);
            PerformanceCheckCode11 vent = (PerformanceCheckCode11)PerformanceCheckBase.Create(11, bytes, PerformanceCheckVersion.VentNirvana);
            PerformanceCheckCode11 other = (PerformanceCheckCode11)PerformanceCheckBase.Create(11, bytes, PerformanceCheckVersion.Nirvana);

            Assert.Equal(PerformanceCheckCode11.ASVModes.autoSV, asv.ASVMode);
            Assert.Equal(TherapyModeVariantFlags.OptiStart, asv.TherapyModeVariant);
            Assert.Null(asv.VentMode);
            Assert.Null(asv.VentAttr);
            Assert.Null(Attribute(Dump(asv), "//PerformanceCheckCode11/@TherapyModeAttribute"));

            Assert.Equal(PerformanceCheckCode11.VentModes.CPAP, vent.VentMode);
            Assert.Equal(PerformanceCheckCode11.VentAttributes.BiFlex, vent.VentAttr);
            Assert.Null(vent.ASVMode);
            Assert.Null(vent.TherapyModeVariant);
            XmlDocument ventXml = Dump(vent);
            Assert.Equal("BiFlex", Attribute(ventXml, "//PerformanceCheckCode11/@TherapyModeAttribute"));
            Assert.Equal("True", Attribute(ventXml, "//PerformanceCheckCode11/@AutomatedAirwayManagement"));

            Assert.Null(other.ASVMode);
            Assert.Null(other.VentMode);
            Assert.Equal("Null", Attribute(Dump(other), "//PerformanceCheckCode11/@TherapyMode"));
        }

        /// <summary>
        /// Trial fields are read only under Nirvana. ASVNirvana leaves AutoTrialStatus and
        /// AutoTrialRxDaysIssued null and writes no AutoTrialStatus element, yet it still reads
        /// Optional Screens Enabled. It also still writes AutoTrialDays, as 0 rather than the 12 in
        /// the bytes.
        /// </summary>
        [Fact]
        public void Code4_ReadsTrialFieldsOnlyForNirvana()
        {
            Dictionary<string, List<byte>> bytes = Build(4, ("Auto Trial Active", 1), ("Auto Trial Days", 12),
                ("Auto Trial Rx Days Issued", 30), ("Optional Screens Enabled", 1));

            PerformanceCheckCode4 nirvana = (PerformanceCheckCode4)PerformanceCheckBase.Create(4, bytes, PerformanceCheckVersion.Nirvana);
            PerformanceCheckCode4 asv = (PerformanceCheckCode4)PerformanceCheckBase.Create(4, bytes, PerformanceCheckVersion.ASVNirvana);

            Assert.True(nirvana.AutoTrialStatus.AutoTrialActive);
            Assert.Equal(12, nirvana.AutoTrialDays);
            Assert.Equal("True", Attribute(Dump(nirvana), "//AutoTrialStatus/@AutoTrialActive"));

            Assert.True(asv.OptionalScreensEnabled);
            Assert.Null(asv.AutoTrialStatus);
            Assert.Null(asv.AutoTrialRxDaysIssued);
            XmlDocument asvXml = Dump(asv);
            Assert.Null(asvXml.SelectSingleNode("//AutoTrialStatus"));
            Assert.Equal("0", Attribute(asvXml, "//PerformanceCheckCode4/@AutoTrialDays"));
        }

        /// <summary>
        /// Under VentNirvana, pressure byte 80 becomes 10 (80 / 8) and inspiratory time 12 becomes
        /// 1.2 (tenths). The reserved field holds the very list from the map, not a copy. Under
        /// ASVNirvana both values are null and LastPressure0 is left out, Data Persistence byte 1
        /// reads true, and exactly one Humidification element is written.
        /// </summary>
        [Fact]
        public void Code13_ReadsPressuresAndInspiratoryTimeOnlyForVent()
        {
            Dictionary<string, List<byte>> bytes = Build(13, ("Last Day Pressure 0", 80), ("Inspiratory Time", 12), ("Data Persistence", 1));

            PerformanceCheckCode13 vent = (PerformanceCheckCode13)PerformanceCheckBase.Create(13, bytes, PerformanceCheckVersion.VentNirvana);
            PerformanceCheckCode13 asv = (PerformanceCheckCode13)PerformanceCheckBase.Create(13, bytes, PerformanceCheckVersion.ASVNirvana);

            Assert.Equal(10f, vent.LastDayPressure0);
            Assert.Equal(1.2f, vent.InspiratoryTime);
            Assert.Same(bytes["Field 9 Reserved"], vent.Field9Reserved);
            Assert.Equal("1.2", Attribute(Dump(vent), "//PerformanceCheckCode13/@InspiratoryTime"));

            Assert.Null(asv.LastDayPressure0);
            Assert.Null(asv.InspiratoryTime);
            Assert.True(asv.DataPersistence);
            XmlDocument asvXml = Dump(asv);
            Assert.Null(Attribute(asvXml, "//PerformanceCheckCode13/@LastPressure0"));
            Assert.Equal(1, asvXml.SelectNodes("//Humidification").Count);
        }

        /// <summary>
        /// The comfort bytes split by version. Nirvana builds a
        /// PerformanceCheckCode2ComfortFeature, with type 3 as PFlex. ASVNirvana builds a
        /// PerformanceCheckCode11ComfortFeature, whose type is null for 3 because its range keeps
        /// only up to 1. VentNirvana has no ComfortFeature and reads the same bytes into
        /// ComfortSetting as rise time 3, flex 2 and FlexLock true, and it writes no RampType.
        /// </summary>
        [Fact]
        public void Code2_TakesTheComfortFeatureOfTheVersion()
        {
            Dictionary<string, List<byte>> bytes = Build(2, ("Comfort Feature Type", 3), ("Comfort Feature Setting", 2), ("Comfort Feature Lock", 1));

            PerformanceCheckCode2 nirvana = (PerformanceCheckCode2)PerformanceCheckBase.Create(2, bytes, PerformanceCheckVersion.Nirvana);
            PerformanceCheckCode2 asv = (PerformanceCheckCode2)PerformanceCheckBase.Create(2, bytes, PerformanceCheckVersion.ASVNirvana);
            PerformanceCheckCode2 vent = (PerformanceCheckCode2)PerformanceCheckBase.Create(2, bytes, PerformanceCheckVersion.VentNirvana);

            PerformanceCheckCode2ComfortFeature flex = Assert.IsType<PerformanceCheckCode2ComfortFeature>(nirvana.ComfortFeature);
            Assert.Equal(PerformanceCheckCode2ComfortFeature.ComfortFeatureTypes.PFlex, flex.ComfortFeatureType);
            Assert.Null(nirvana.ComfortSetting);
            PerformanceCheckCode11ComfortFeature asvFeature = Assert.IsType<PerformanceCheckCode11ComfortFeature>(asv.ComfortFeature);
            Assert.Null(asvFeature.ComfortFeatureType);
            Assert.Null(asv.ComfortSetting);

            Assert.Null(vent.ComfortFeature);
            Assert.Equal(3, vent.ComfortSetting.RiseTimeSetting);
            Assert.Equal(2, vent.ComfortSetting.BiFlexSetting);
            Assert.True(vent.ComfortSetting.FlexLock);
            Assert.Null(Attribute(Dump(vent), "//PerformanceCheckCode2Base/@RampType"));

            // Two codes go under one root of a shared document, so each ToXml must build from the
            // document it is given. Each comfort feature must also stay under its own code
            // element: PFlex in the first, "Null" in the second.
            XmlDocument shared = new XmlDocument();
            XmlNode root = shared.AppendChild(shared.CreateElement("Codes"));
            root.AppendChild(nirvana.ToXml(shared));
            root.AppendChild(asv.ToXml(shared));
            Assert.Equal("PFlex", Attribute(shared, "/Codes/PerformanceCheckCode[1]//ComfortFeature/@ComfortFeatureType"));
            Assert.Equal("Null", Attribute(shared, "/Codes/PerformanceCheckCode[2]//ComfortFeature/@ComfortFeatureType"));
        }

        /// <summary>
        /// Under VentNirvana, rise time keeps 1–6 and flex keeps 1–3. The first row tests the low
        /// edge: 0 is rejected, 1 is kept. The second row tests the high edge: 7 and 4 are
        /// rejected, 6 and 3 are kept. Rejected values become null rather than throwing.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 1, 1)]
        [InlineData(7, 4, 6, 3)]
        public void VentComfortSetting_RejectsRiseTimeAndFlexOutOfRange(byte riseTime, byte flex, byte keptRiseTime, byte keptFlex)
        {
            PerformanceCheckCode2 rejected = (PerformanceCheckCode2)PerformanceCheckBase.Create(2,
                Build(2, ("Comfort Feature Type", riseTime), ("Comfort Feature Setting", flex)), PerformanceCheckVersion.VentNirvana);
            PerformanceCheckCode2 kept = (PerformanceCheckCode2)PerformanceCheckBase.Create(2,
                Build(2, ("Comfort Feature Type", keptRiseTime), ("Comfort Feature Setting", keptFlex)), PerformanceCheckVersion.VentNirvana);

            Assert.Null(rejected.ComfortSetting.RiseTimeSetting);
            Assert.Null(rejected.ComfortSetting.BiFlexSetting);
            Assert.Equal(keptRiseTime, kept.ComfortSetting.RiseTimeSetting);
            Assert.Equal(keptFlex, kept.ComfortSetting.BiFlexSetting);
        }

        /// <summary>
        /// The enabled and lock bytes are one-bit flags: 1 decodes, but 2 makes Create throw.
        /// Assert.Throws matches the exact Exception type, not a subclass. Out-of-range bytes in
        /// the other fields become null instead.
        /// </summary>
        [Theory]
        [InlineData(PerformanceCheckVersion.Nirvana, "Comfort Feature Enabled")]
        [InlineData(PerformanceCheckVersion.Nirvana, "Comfort Feature Lock")]
        [InlineData(PerformanceCheckVersion.ASVNirvana, "Comfort Feature Enabled")]
        public void ComfortFeature_ThrowsOnAFlagAboveOne(PerformanceCheckVersion version, string key)
        {
            Assert.NotNull(PerformanceCheckBase.Create(2, Build(2, (key, 1)), version));
            Assert.Throws<Exception>(() => PerformanceCheckBase.Create(2, Build(2, (key, 2)), version));
        }

        /// <summary>
        /// Bytes 0–4 map to one value each. 5 combines EZAutoStart with OptiStart. 6 is out of
        /// range and gives null rather than a flag value.
        /// </summary>
        [Theory]
        [InlineData(0, TherapyModeVariantFlags.None)]
        [InlineData(1, TherapyModeVariantFlags.EZStart)]
        [InlineData(2, TherapyModeVariantFlags.AutoTrial)]
        [InlineData(3, TherapyModeVariantFlags.OptiStart)]
        [InlineData(4, TherapyModeVariantFlags.EZAutoStart)]
        [InlineData(5, TherapyModeVariantFlags.EZAutoStart | TherapyModeVariantFlags.OptiStart)]
        [InlineData(6, null)]
        public void Code2_MapsTheVariantByte(byte variant, TherapyModeVariantFlags? expected)
        {
            PerformanceCheckCode2 code = (PerformanceCheckCode2)PerformanceCheckBase.Create(2,
                Build(2, ("Therapy Mode Variant", variant)), PerformanceCheckVersion.Nirvana);

            Assert.Equal(expected, code.TherapyModeVariant);
        }

        /// <summary>
        /// The setter masks out bits no flag defines. OptiStart plus 32 keeps just OptiStart, and
        /// 64 alone leaves None, not null.
        /// </summary>
        [Fact]
        public void TherapyModeVariant_DropsUndefinedBits()
        {
            PerformanceCheckCode2 code = (PerformanceCheckCode2)PerformanceCheckBase.Create(2, Build(2), PerformanceCheckVersion.Nirvana);

            code.TherapyModeVariant = TherapyModeVariantFlags.OptiStart | (TherapyModeVariantFlags)32;
            Assert.Equal(TherapyModeVariantFlags.OptiStart, code.TherapyModeVariant);

            code.TherapyModeVariant = (TherapyModeVariantFlags)64;
            Assert.Equal(TherapyModeVariantFlags.None, code.TherapyModeVariant);
        }

        /// <summary>
        /// Type and code bytes are decoded together, so one code byte means different things under
        /// different types: 3 is unknown under type 3 but SIMisPINLocked under type 4. A code
        /// undefined for its type becomes UnknownCallStatusCode, and type 15 gives unknown for
        /// both. Among these rows, ModemDetected is false only for 15 with 15; 15 with 0 still
        /// counts as detected.
        /// </summary>
        [Theory]
        [InlineData(0, 1, CallStatusType.InProgress, CallStatusCode.Connected, true)]
        [InlineData(1, 4, CallStatusType.FailNetwork, CallStatusCode.TimedOutWaitingForCommandFromEA, true)]
        [InlineData(2, 5, CallStatusType.FailRTP, CallStatusCode.FaultyResponse, true)]
        [InlineData(3, 2, CallStatusType.FailEncore, CallStatusCode.TooBusy, true)]
        [InlineData(3, 3, CallStatusType.FailEncore, CallStatusCode.UnknownCallStatusCode, true)]
        [InlineData(4, 3, CallStatusType.FailInternal, CallStatusCode.SIMisPINLocked, true)]
        [InlineData(15, 0, CallStatusType.UnknownCallStatusType, CallStatusCode.UnknownCallStatusCode, true)]
        [InlineData(15, 15, CallStatusType.UnknownCallStatusType, CallStatusCode.UnknownCallStatusCode, false)]
        public void ModemCallStatus_DecodesTypeAndCode(byte type, byte code, CallStatusType expectedType, CallStatusCode expectedCode, bool detected)
        {
            PerformanceCheckCode0 decoded = (PerformanceCheckCode0)PerformanceCheckBase.Create(0,
                Build(0, ("Modem Call Status Type", type), ("Modem Call Status Code", code)), PerformanceCheckVersion.Nirvana);

            Assert.Equal(expectedType, decoded.ModemCallStatus.ModemcallStatusType);
            Assert.Equal(expectedCode, decoded.ModemCallStatus.ModemCallStatusCode);
            Assert.Equal(detected, decoded.ModemCallStatus.ModemDetected);
        }

        /// <summary>
        /// The AHI is read low byte first, in tenths. 0x012C = 300 gives 30. 0x03E8 = 1000 gives
        /// 100, the highest kept value. 0x03E9 = 1001 gives null.
        /// </summary>
        [Theory]
        [InlineData(0x2C, 0x01, 30f)]
        [InlineData(0xE8, 0x03, 100f)]
        [InlineData(0xE9, 0x03, null)]
        public void Code1_ReadsTheAhiFromTwoBytesInTenths(byte low, byte high, float? expected)
        {
            Dictionary<string, List<byte>> bytes = Build(1);
            // Set directly because Build's overrides write only a single byte.
            bytes["1-Day AHI"] = new List<byte> { low, high };

            PerformanceCheckCode1 code = (PerformanceCheckCode1)PerformanceCheckBase.Create(1, bytes, PerformanceCheckVersion.Nirvana);

            Assert.Equal(expected, code.OneDayAHI);
        }
    }
}
