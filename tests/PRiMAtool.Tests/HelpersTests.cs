using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using PRiMAtool;
using Xunit;

namespace PRiMAtool.Tests
{
    /// <summary>
    /// The data part of PRiMAtoolHelpers: name, row and bit helpers, CID, codes, files.
    /// Tests that change the static tables of PRiMAtoolHelpers share this collection, so they
    /// never run at the same time.
    /// </summary>
    [Collection("PRiMAtoolHelpers static state")]
    public class HelpersTests
    {
        /// <summary>
        /// Each entry starts on the main form and not yet sent. Tests change single fields when
        /// they need another state.
        /// </summary>
        private static PRiMAtoolHelpers.TLV entry(int tag, string name, string value, TlvDataType type = TlvDataType.LIST)
        {
            return new PRiMAtoolHelpers.TLV { tField = tag, tEnum = name, fieldvalue = value, fieldtype = type, primatoolform = PRiMAtoolForm.MAIN, actionFlag = TLVActionFlag.TLV_not_yet_comm };
        }

        /// <summary>
        /// Makes table the tool's table, with its copy as a load or a transfer leaves it.
        /// </summary>
        internal static void useTable(params PRiMAtoolHelpers.TLV[] table)
        {
            // tlvcopy is sized to the table before copyTlvArray, so copy and table line up index
            // by index. Change flags and isCustomCidChanged compare against it.
            PRiMAtoolHelpers.tlv = table;
            PRiMAtoolHelpers.tlvcopy = new string[table.Length];
            PRiMAtoolHelpers.copyTlvArray();
        }

        [Fact]
        public void RowIndexComesFromTheNumericSuffixOnlyAndListRowsKeepInstFirst()
        {
            // The row is the number after the prefix: 12 here.
            Assert.Equal(12, PRiMAtoolHelpers.extractTlvRowIndex("ZONE_NAME_Z12", "ZONE_NAME_Z"));
            // The 2 inside the name is not the row; only the trailing number counts.
            Assert.Equal(1, PRiMAtoolHelpers.extractTlvRowIndex("HOME_CTRL_F2_FUNCTION_1", PRiMAtoolHelpers.homeControlButtonFunctionEnum[0]));
            // A prefix match alone gives no row when other text sits between the prefix and the
            // number.
            Assert.True(PRiMAtoolHelpers.extractTlvRowIndex("USER_DEFINED_ACTION_CID_PART_3", "USER_DEFINED_ACTION_") <= 0);
            Assert.True(PRiMAtoolHelpers.extractTlvRowIndex("USER_DEFINED_ACTION_CID_CODE_RESTORE_1", "USER_DEFINED_ACTION_CID_CODE_") <= 0);
            Assert.True(PRiMAtoolHelpers.extractTlvRowIndex(null, "USER_DEFINED_ACTION_CID_CODE_") <= 0);
            // A name equal to its prefix has no suffix and so no row.
            Assert.True(PRiMAtoolHelpers.extractTlvRowIndex("ZONE_NAME_Z", "ZONE_NAME_Z") <= 0);
            Assert.False(PRiMAtoolHelpers.tlvNameStartsWith(null, "ZONE_NAME_Z"));

            // With a list, the row is the position in the list plus one: INST is row 1,
            // TELEPHONE_NUMBER_2 is row 3, and names not in the list give no row.
            var phones = new List<string> { "TELEPHONE_NUMBER_INST", "TELEPHONE_NUMBER_1", "TELEPHONE_NUMBER_2" };
            Assert.Equal(1, PRiMAtoolHelpers.extractTlvRowIndex("TELEPHONE_NUMBER_INST", phones));
            Assert.Equal(3, PRiMAtoolHelpers.extractTlvRowIndex("TELEPHONE_NUMBER_2", phones));
            Assert.True(PRiMAtoolHelpers.extractTlvRowIndex("TELEPHONE_NUMBER_3", phones) <= 0);
            // extractTelephoneIndex gives 0 for INST and keeps the number of numbered rows.
            Assert.Equal(0, PRiMAtoolHelpers.extractTelephoneIndex("TELEPHONE_NUMBER_INST", "TELEPHONE_NUMBER_"));
            Assert.Equal(2, PRiMAtoolHelpers.extractTelephoneIndex("TELEPHONE_NUMBER_2", "TELEPHONE_NUMBER_"));
        }

        [Fact]
        public void BitsCountFromTheLeastSignificantAndSettingOneKeepsTheWidth()
        {
            // Bit 0 is the least significant bit of the whole hex value. So "8000" has bit 15 set
            // and bit 0 clear, and eight digits reach bit 31.
            Assert.True(PRiMAtoolHelpers.getBitValueFromHexString("0001", 0));
            Assert.True(PRiMAtoolHelpers.getBitValueFromHexString("8000", 15));
            Assert.False(PRiMAtoolHelpers.getBitValueFromHexString("8000", 0));
            Assert.True(PRiMAtoolHelpers.getBitValueFromHexString("80000000", 31));
            Assert.False(PRiMAtoolHelpers.getBitValueFromHexString(null, 0));

            useTable(entry(300, "REMOTE_CTRL_OPTIONS_TELEPHONE_1", "00000000", TlvDataType.BITMASK32));
            // Setting bit 9 gives 0x200 and keeps all eight hex digits.
            PRiMAtoolHelpers.setTlvBitmaskBit(0, true, 9);
            Assert.Equal("00000200", PRiMAtoolHelpers.tlv[0].fieldvalue);
            Assert.True(PRiMAtoolHelpers.getBitmaskBitStatus(PRiMAtoolHelpers.tlv[0], 9));
            PRiMAtoolHelpers.setTlvBitmaskBit(0, false, 9);
            Assert.Equal("00000000", PRiMAtoolHelpers.tlv[0].fieldvalue);
            // After clearing, the value equals the copy again and no longer counts as changed.
            Assert.False(PRiMAtoolHelpers.tlv[0].valChangedDB);

            Assert.Equal(new byte[] { 0x01, 0x00, 0xAB }, PRiMAtoolHelpers.hexStringToByteArray("0100AB"));
            // The ASCII digits 1 to 9 are the customary CRC check input. 0xF4 pins which CRC-8 the
            // tool computes.
            Assert.Equal(0xF4, PRiMAtoolHelpers.Crc8.calculateCRC8Checksum(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void CustomCidReadsTheTableOrTheCopyAndReportsChanges()
        {
            // Hex values: 0x46A is event code 1130, part 1, and 0x0C is zone 12.
            useTable(entry(801, "USER_DEFINED_ACTION_CID_CODE_1", "0000046A", TlvDataType.VALUE32),
                     entry(802, "USER_DEFINED_ACTION_CID_PART_1", "01", TlvDataType.NUMBER),
                     entry(803, "USER_DEFINED_ACTION_CID_ZONE_1", "0C", TlvDataType.NUMBER));
            Assert.False(PRiMAtoolHelpers.isCustomCidChanged("USER_DEFINED_ACTION_CID_CODE_1", "USER_DEFINED_ACTION_CID_PART_1", "USER_DEFINED_ACTION_CID_ZONE_1"));

            // Lower-case hex is read: "0d" is zone 13 in the table, while the copy still holds 12.
            PRiMAtoolHelpers.tlv[2].fieldvalue = "0d";
            var cid = PRiMAtoolHelpers.buildCustomCid("USER_DEFINED_ACTION_CID_CODE_1", "USER_DEFINED_ACTION_CID_PART_1", "USER_DEFINED_ACTION_CID_ZONE_1", false);
            var copy = PRiMAtoolHelpers.buildCustomCid("USER_DEFINED_ACTION_CID_CODE_1", "USER_DEFINED_ACTION_CID_PART_1", "USER_DEFINED_ACTION_CID_ZONE_1", true);
            Assert.Equal(new[] { 1130, 1, 13 }, new[] { cid.eventCode, cid.part, cid.zone });
            Assert.Equal(12, copy.zone);
            Assert.True(PRiMAtoolHelpers.isCustomCidChanged("USER_DEFINED_ACTION_CID_CODE_1", "USER_DEFINED_ACTION_CID_PART_1", "USER_DEFINED_ACTION_CID_ZONE_1"));
            // Row 2 has no entries, so no CID is built.
            Assert.Null(PRiMAtoolHelpers.buildCustomCid("USER_DEFINED_ACTION_CID_CODE_2", "USER_DEFINED_ACTION_CID_PART_2", "USER_DEFINED_ACTION_CID_ZONE_2", false));
        }

        [Fact]
        public void CodesAndNamesRefuseBadInput()
        {
            Assert.True(PRiMAtoolHelpers.validateCode("1234", CodeTypes.INSTALLER));
            Assert.True(PRiMAtoolHelpers.validateCode("12345678", CodeTypes.USER));
            // Codes are digits only. "1234" and "12345678" pass, while 3 or 9 digits fail. A sign
            // or a leading space also fails, so the code is not parsed as a number.
            foreach (string bad in new[] { null, "", "123", "123456789", "12a4", "+1234", " 1234" })
            {
                Assert.False(PRiMAtoolHelpers.validateCode(bad, CodeTypes.USER));
                Assert.False(PRiMAtoolHelpers.validateCode(bad, CodeTypes.INSTALLER));
            }
            // A pairing code is nine letters and digits with no separators. Eight characters fail.
            Assert.True(PRiMAtoolHelpers.validateCode("AB3XY7K2Q", CodeTypes.PAIRING));
            Assert.False(PRiMAtoolHelpers.validateCode("AB3-XY7-K2Q", CodeTypes.PAIRING));
            Assert.False(PRiMAtoolHelpers.validateCode("AB3XY7K2", CodeTypes.PAIRING));
            // UNKNOWN refuses every code.
            Assert.False(PRiMAtoolHelpers.validateCode("1234", CodeTypes.UNKNOWN));

            // null gives "". Outer whitespace is trimmed, inner runs including the tab become one
            // space, and the result is cut to the maximum length. Polish letters stay while the
            // CJK character is dropped.
            Assert.Equal("", PRiMAtoolHelpers.sanityCheckName(null, 16));
            Assert.Equal("John Smith", PRiMAtoolHelpers.sanityCheckName("  John\t Smith\r\n", 16));
            Assert.Equal("ABCDEFGHIJKLMNOP", PRiMAtoolHelpers.sanityCheckName("ABCDEFGHIJKLMNOPQRS", 16));
            Assert.Equal("Łódź", PRiMAtoolHelpers.sanityCheckName("Łódź中", 16));
        }

        [Fact]
        public void WirelessUidShowsInDisplayOrderAndItsFirstByteIsTheDeviceType()
        {
            // With false the stored bytes are reversed, so "56341205" shows as 05:12:34:56. With
            // true the string is already in display order.
            Assert.Equal("05:12:34:56", PRiMAtoolHelpers.getDisplayStyleUID("56341205", false));
            Assert.Equal("05:12:34:56", PRiMAtoolHelpers.getDisplayStyleUID("05123456", true));
            // The first UID byte is the device type: 05 is EVOKPD, 08 is EVOSOUND, and unknown F0
            // is UNDEF.
            Assert.Equal(WlDevType.EVOKPD, PRiMAtoolHelpers.getDevTypeEnumByUID("05:12:34:56"));
            Assert.Equal("EVOSOUND", PRiMAtoolHelpers.getDevTypeByUID("08:00:00:01"));
            Assert.Equal(WlDevType.UNDEF, PRiMAtoolHelpers.getDevTypeEnumByUID("F0:00:00:01"));

            useTable(entry(500, "WL_HWID_Z1", "01000001", TlvDataType.VALUE32), entry(501, "WL_HWID_Z2", "FFFFFFFF", TlvDataType.VALUE32),
                     entry(502, "ZONE_NAME_Z1", "Hall", TlvDataType.STRING));
            // A slot whose HWID is FFFFFFFF has no bind, and neither does a slot with no entry at
            // all.
            Assert.True(PRiMAtoolHelpers.wirelessBindExists(1));
            Assert.False(PRiMAtoolHelpers.wirelessBindExists(2));
            Assert.False(PRiMAtoolHelpers.wirelessBindExists(3));
            // Slot 1 takes its zone name from the table. Slot 70 gives a fixed device name with no
            // table entry.
            Assert.Equal("Hall", PRiMAtoolHelpers.getWlDevNameBySlotNo(1));
            Assert.Equal("EvoSOUND", PRiMAtoolHelpers.getWlDevNameBySlotNo(70));
            // Each byte is one value: 0x64 is 100 and 0x32 is 50. The result is always 80 long,
            // with missing slots 0.
            int[] rssi = PRiMAtoolHelpers.decodeRssiBattArray("6432");
            Assert.Equal(80, rssi.Length);
            Assert.Equal(new[] { 100, 50, 0 }, new[] { rssi[0], rssi[1], rssi[2] });
        }

        [Fact]
        public void TransfersAreMarkedForTheCommunicationPart()
        {
            useTable(entry(20, "NAME_OF_USER_1", "Ann", TlvDataType.STRING), entry(21, "PRIVIL_OF_USER_1", "00000001", TlvDataType.BITMASK32),
                     entry(22, "NAME_OF_USER_2", "Bob", TlvDataType.STRING), entry(23, "RC_TX_DEV_1", "00000000", TlvDataType.VALUE32),
                     entry(24, "RC_TX_DEV_2", "0012D687", TlvDataType.VALUE32), entry(25, "CFG_INTERNAL", "00"));
            // An ignored entry must stay ignored through every preparation below.
            PRiMAtoolHelpers.tlv[5].actionFlag = TLVActionFlag.TLV_ignored;

            // Mask 0x1 picks user 1. Its two entries stay unsent, every other entry is marked
            // done, and the count returned is 2.
            Assert.Equal(2, PRiMAtoolHelpers.prepareUserMgmtDownloadList(0x1));
            Assert.Equal(new[] { TLVActionFlag.TLV_not_yet_comm, TLVActionFlag.TLV_not_yet_comm, TLVActionFlag.TLV_comm_ok, TLVActionFlag.TLV_comm_ok, TLVActionFlag.TLV_comm_ok, TLVActionFlag.TLV_ignored },
                         Array.ConvertAll(PRiMAtoolHelpers.tlv, t => t.actionFlag));

            // 0x12D687 is keyfob 1234567. Only that entry is marked for sending, and the user
            // entries are now marked done.
            PRiMAtoolHelpers.prepareKeyfobsDownloadList();
            Assert.Equal(TLVActionFlag.TLV_comm_ok, PRiMAtoolHelpers.tlv[0].actionFlag);
            Assert.Equal(TLVActionFlag.TLV_not_yet_comm, PRiMAtoolHelpers.tlv[4].actionFlag);
            Assert.Equal(1234567u, PRiMAtoolHelpers.keyfobExists(PRiMAtoolHelpers.tlv[4].fieldvalue));
            // Keyfob slot 1 holds zero, so it is the first free slot.
            Assert.Equal(1u, PRiMAtoolHelpers.findAvailableKeyfobSlot());

            // Uploading one entry marks just that entry as not yet sent.
            PRiMAtoolHelpers.uploadSingleTlv(PRiMAtoolHelpers.tlv[2]);
            Assert.Equal(TLVActionFlag.TLV_not_yet_comm, PRiMAtoolHelpers.tlv[2].actionFlag);
        }

        [Fact]
        public void EventLogRoundTripsThroughItsFile()
        {
            // A unique name per run keeps runs and leftover files apart.
            string path = Path.Combine(Path.GetTempPath(), "helpers_" + Guid.NewGuid().ToString("N") + ".log");
            // The description carries a comma and a tab, so the file format must keep separators
            // inside text.
            var first = new PRiMAtoolHelpers.EventLogEntry { eventTimeStamp = new DateTime(2024, 2, 29, 23, 59, 58), eventDescr = "Alarm Z3, Hall\tdoor" };
            first.commsReport.S1report = OPERATION_STATUS.S_OK;
            first.commsReport.SMSnotif = OPERATION_STATUS.S_BUSY;
            PRiMAtoolHelpers.eventLog.Clear();
            PRiMAtoolHelpers.eventLog.Add(first);
            PRiMAtoolHelpers.eventLog.Add(new PRiMAtoolHelpers.EventLogEntry { eventTimeStamp = new DateTime(2023, 1, 2, 3, 4, 5), eventDescr = "" });
            try
            {
                PRiMAtoolHelpers.saveLogFile(path);
                PRiMAtoolHelpers.eventLog.Clear();
                PRiMAtoolHelpers.loadLogFile(path);
            }
            finally
            {
                File.Delete(path);
            }

            Assert.Equal(2, PRiMAtoolHelpers.eventLog.Count);
            var read = PRiMAtoolHelpers.eventLog[0];
            Assert.Equal(first.eventTimeStamp, read.eventTimeStamp);
            Assert.Equal(first.eventDescr, read.eventDescr);
            Assert.Equal("OK", PRiMAtoolHelpers.checkStatus(read.commsReport.S1report));
            // S2report was never set; its default value reads as FAIL.
            Assert.Equal("FAIL", PRiMAtoolHelpers.checkStatus(read.commsReport.S2report));
            Assert.Equal("BUSY", PRiMAtoolHelpers.checkStatus(read.commsReport.SMSnotif));
            // An empty description comes back empty.
            Assert.Equal("", PRiMAtoolHelpers.eventLog[1].eventDescr);
        }

        [Fact]
        public void EveryModelHasItsOwnPidAndOneTemplate()
        {
            var pids = new HashSet<string>();
            foreach (PanelType type in Enum.GetValues(typeof(PanelType)))
            {
                // PIDs must differ even ignoring case.
                Assert.True(pids.Add(PRiMAtoolHelpers.getPIDbyPanelType(type).ToUpper()));
                // Any featureset and build gives the template of the same model, the same one as
                // with no version set.
                var template = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(new DeviceProperties.PanelVersion { panelType = type, Featureset = 3, Build = 37 });
                Assert.Equal(type, template.panelType);
                Assert.Equal(template.Build, PRiMAtoolHelpers.getTemplateVersionForPanelVersion(new DeviceProperties.PanelVersion { panelType = type }).Build);
            }
            var v = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(new DeviceProperties.PanelVersion { panelType = PanelType.PRiMA16_GEN2 });
            // PID, "_", then featureset in one digit and build in four: "P16G2" + "_" + "2" +
            // "0001".
            Assert.Equal("P16G2_20001", PRiMAtoolHelpers.getPIDbyPanelType(v.panelType) + "_" + v.Featureset.ToString("D1") + v.Build.ToString("D4"));
            Assert.Equal("GSM8G2", PRiMAtoolHelpers.getPIDbyPanelType(PanelType.GSM8_GEN2));
        }

        /// <summary>
        /// Writes a configuration file the way PRiMAtoolMainWindow.savePanelConfigFile does.
        /// </summary>
        private static void writeConfigFile(string path, string pid, string uid, string name, params string[][] records)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The same declaration as a saved file, so the Polish letters, "&" and "<>" in the
            // tests pass through that encoding.
            xmlDoc.InsertBefore(xmlDoc.CreateXmlDeclaration("1.0", "windows-1250", null), xmlDoc.DocumentElement);
            XmlElement root = xmlDoc.CreateElement("", "DATA", "");
            xmlDoc.AppendChild(root);
            XmlElement header = xmlDoc.CreateElement("", "HEADER", "");
            root.AppendChild(header);
            string[][] fields = { new[] { "UID", uid }, new[] { "PID", pid }, new[] { "FSET", "2" }, new[] { "BUILD", "37" }, new[] { "LANG", "en" }, new[] { "DID", "4" },
                                  new[] { "SID", "0" }, new[] { "PTVER", "1.0.0.0" }, new[] { "NAME", name }, new[] { "ADDRESS", "Rynek 1" }, new[] { "NOTES", "" } };
            foreach (string[] field in fields)
            {
                XmlElement element = xmlDoc.CreateElement("", field[0], "");
                header.AppendChild(element);
                element.AppendChild(xmlDoc.CreateTextNode(field[1]));
            }
            foreach (string[] record in records)
            {
                XmlElement recordElement = xmlDoc.CreateElement("", "RECORD", "");
                root.AppendChild(recordElement);
                // The three strings of a record become T, V and D, in that order.
                for (int i = 0; i < 3; i++)
                {
                    XmlElement element = xmlDoc.CreateElement("", "TVD".Substring(i, 1), "");
                    recordElement.AppendChild(element);
                    element.AppendChild(xmlDoc.CreateTextNode(record[i]));
                }
            }
            xmlDoc.Save(path);
        }

        [Fact]
        public void ConfigurationFileLoadsHeaderValuesAndChangedFlags()
        {
            string path = Path.Combine(Path.GetTempPath(), "helpers_" + Guid.NewGuid().ToString("N") + ".xml");
            var events = new List<GuiEventType>();
            EventHandler handler = (s, e) => events.Add(((PRiMAtoolHelpers.GuiEventArgs)e).guiEventType);
            // Record tags are hex: 0x1A is 26, 0x1B is 27 and 0xFFF is 4095, so each record meets
            // one entry.
            useTable(entry(26, "ZONE_NAME_Z1", "Zone 1", TlvDataType.STRING), entry(27, "ZONE_FUNCTION_Z1", "00"), entry(4095, "ZONES_OF_PART_1", "0000000000000000", TlvDataType.BITMASK64));
            PRiMAtoolHelpers.primaToolProperties.templateVersion = new DeviceProperties.PanelVersion { panelType = PanelType.PRiMA16_GEN2, Featureset = 2, Build = 1 };
            PRiMAtoolHelpers.GuiEvent += handler;
            try
            {
                // D "1" marks the first record as changed.
                writeConfigFile(path, "P16G2", "0A:1B:2C:3D", "Żółw & Co <shop>", new[] { "01A", "Wejście", "1" }, new[] { "01B", "03", "0" }, new[] { "FFF", "0300000000000000", "0" });
                PRiMAtoolHelpers.loadPanelConfigFile(path, false);

                // A plain load raises a single form update.
                Assert.Equal(new[] { GuiEventType.GUI_EVENT_UPDATE_FORMS }, events.ToArray());
                Assert.Equal(new[] { "Wejście", "03", "0300000000000000" }, Array.ConvertAll(PRiMAtoolHelpers.tlv, t => t.fieldvalue));
                // The changed flags come from the D column, not from comparing values: "03"
                // differs from "00" yet is not flagged.
                Assert.Equal(new[] { true, false, false }, Array.ConvertAll(PRiMAtoolHelpers.tlv, t => t.valChangedDB));
                // The copy takes the file's values, except for changed records, which keep the old
                // value "Zone 1".
                Assert.Equal(new[] { "Zone 1", "03", "0300000000000000" }, PRiMAtoolHelpers.tlvcopy);
                var version = PRiMAtoolHelpers.deviceProperties.Version;
                // DID is read into Distrib, SID into Special, and the PID decides panelType.
                Assert.Equal(new object[] { "0A:1B:2C:3D", "P16G2", 2, 37, "en", 4, 0, PanelType.PRiMA16_GEN2 },
                             new object[] { version.UID, version.PID, version.Featureset, version.Build, version.Lang, version.Distrib, version.Special, version.panelType });
                Assert.Equal("Żółw & Co <shop>", PRiMAtoolHelpers.deviceProperties.customerName);
                Assert.Equal("Rynek 1", PRiMAtoolHelpers.deviceProperties.customerAddress);

                // A template for cloning keeps the identity and notes of the panel to program and
                // marks what differs from that panel's values; another model first asks for its
                // template.
                events.Clear();
                writeConfigFile(path, "P6G2", "99:99:99:99", "Template", new[] { "01A", "Wejście", "0" }, new[] { "01B", "05", "0" });
                PRiMAtoolHelpers.loadPanelConfigFile(path, true);
                // A template for another model first asks for that model's template, hence two
                // updates.
                Assert.Equal(new[] { GuiEventType.GUI_EVENT_UPDATE_FORMS, GuiEventType.GUI_EVENT_UPDATE_FORMS }, events.ToArray());
                Assert.Equal(PanelType.PRiMA6_GEN2, PRiMAtoolHelpers.deviceProperties.Version.panelType);
                Assert.Equal("0A:1B:2C:3D", PRiMAtoolHelpers.deviceProperties.Version.UID);
                Assert.Equal("Żółw & Co <shop>", PRiMAtoolHelpers.deviceProperties.customerName);
                // "05" differs from the panel's "03" in the copy, so the second entry is now
                // flagged and the copy keeps "03".
                Assert.Equal(new[] { true, true, false }, Array.ConvertAll(PRiMAtoolHelpers.tlv, t => t.valChangedDB));
                Assert.Equal("03", PRiMAtoolHelpers.tlvcopy[1]);

                foreach (PanelType type in new[] { PanelType.PRiMA6_GEN2, PanelType.PRiMA12_GEN2, PanelType.PRiMA64_GEN2, PanelType.GSM8_GEN2, PanelType.PRiMA16 })
                {
                    // Each model's upper-case PID must load back as that model, even with an empty
                    // UID and name.
                    writeConfigFile(path, PRiMAtoolHelpers.getPIDbyPanelType(type).ToUpper(), "", "", new[] { "01B", "01", "0" });
                    PRiMAtoolHelpers.loadPanelConfigFile(path, false);
                    Assert.Equal(type, PRiMAtoolHelpers.deviceProperties.Version.panelType);
                }
            }
            finally
            {
                // GuiEvent is static, so a handler left attached would keep collecting events from
                // other tests.
                PRiMAtoolHelpers.GuiEvent -= handler;
                File.Delete(path);
            }
        }
    }
}
