/*
 * Picks the language-specific XML template for the connected panel, writes log text to the
 * terminal, and moves work onto the UI thread. It also disables every TLV-bound control listed in
 * controls_list.xml and copies TLV values into data-grid cells. invokeOnFormThread is the shared
 * route by which event handlers and other callers reach Log and the control-locking code.
 * getXMLtemplateName relies on TemplateVersionString to refresh the shared template version before
 * the file name is built. lockAllControls asks isTlvHandledAsGridView to skip entries shown in
 * grids, and the grid update methods turn a TLV name suffix into a 1-based row number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CheckComboBoxControl;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {

        /// <summary>
        /// Sets the Checked state of a whole block of reporting checkboxes at once, choosing the
        /// block from the first 11 characters of the calling control's name. The 721 or 741 row is
        /// always set, and rows 722–725 or 742–745 are added only while panelReportingPartsPrimary
        /// is visible.
        /// </summary>
        private void reportingSetAllItems(string parentName, bool newState)
        {
            // The else below binds to the inner if, so a name shorter than 11 characters changes
            // nothing. A name such as "checkBox_741_3" has the prefix "checkBox_74", fails the
            // "checkBox_72" test and falls to the 74x branch, but only while groupBox25 is
            // enabled.
            if (parentName.Length >= "checkBox_xx".Length)
            if (parentName.Substring(0,"checkBox_xx".Length) == "checkBox_72")
            {
                checkBox_721_0.Checked = newState;
                checkBox_721_1.Checked = newState;
                checkBox_721_2.Checked = newState;
                checkBox_721_3.Checked = newState;
                checkBox_721_4.Checked = newState;
                checkBox_721_5.Checked = newState;
                checkBox_721_6.Checked = newState;
                checkBox_721_7.Checked = newState;

                // The secondary rows are only touched while their panel is shown, so hidden
                // checkboxes keep their previous state.
                if (panelReportingPartsPrimary.Visible)
                {
                    checkBox_722_0.Checked = newState;
                    checkBox_722_1.Checked = newState;
                    checkBox_722_2.Checked = newState;
                    checkBox_722_3.Checked = newState;
                    checkBox_722_4.Checked = newState;
                    checkBox_722_5.Checked = newState;
                    checkBox_722_6.Checked = newState;
                    checkBox_722_7.Checked = newState;
                    checkBox_723_0.Checked = newState;
                    checkBox_723_1.Checked = newState;
                    checkBox_723_2.Checked = newState;
                    checkBox_723_3.Checked = newState;
                    checkBox_723_4.Checked = newState;
                    checkBox_723_5.Checked = newState;
                    checkBox_723_6.Checked = newState;
                    checkBox_723_7.Checked = newState;
                    checkBox_724_0.Checked = newState;
                    checkBox_724_1.Checked = newState;
                    checkBox_724_2.Checked = newState;
                    checkBox_724_3.Checked = newState;
                    checkBox_724_4.Checked = newState;
                    checkBox_724_5.Checked = newState;
                    checkBox_724_6.Checked = newState;
                    checkBox_724_7.Checked = newState;
                    checkBox_725_0.Checked = newState;
                    checkBox_725_1.Checked = newState;
                    checkBox_725_2.Checked = newState;
                    checkBox_725_3.Checked = newState;
                    checkBox_725_4.Checked = newState;
                    checkBox_725_5.Checked = newState;
                    checkBox_725_6.Checked = newState;
                    checkBox_725_7.Checked = newState;
                }
            }
            else
            if (groupBox25.Enabled)
                {
                // Reached for any name of 11 or more characters whose prefix is not "checkBox_72",
                // provided groupBox25 is enabled; otherwise the call does nothing.
                checkBox_741_0.Checked = newState;
                checkBox_741_1.Checked = newState;
                checkBox_741_2.Checked = newState;
                checkBox_741_3.Checked = newState;
                checkBox_741_4.Checked = newState;
                checkBox_741_5.Checked = newState;
                checkBox_741_6.Checked = newState;
                checkBox_741_7.Checked = newState;

                // Same visibility rule as the 72x branch: rows 742–745 change only while
                // panelReportingPartsPrimary is shown.
                if (panelReportingPartsPrimary.Visible)
                {
                    checkBox_742_0.Checked = newState;
                    checkBox_742_1.Checked = newState;
                    checkBox_742_2.Checked = newState;
                    checkBox_742_3.Checked = newState;
                    checkBox_742_4.Checked = newState;
                    checkBox_742_5.Checked = newState;
                    checkBox_742_6.Checked = newState;
                    checkBox_742_7.Checked = newState;
                    checkBox_743_0.Checked = newState;
                    checkBox_743_1.Checked = newState;
                    checkBox_743_2.Checked = newState;
                    checkBox_743_3.Checked = newState;
                    checkBox_743_4.Checked = newState;
                    checkBox_743_5.Checked = newState;
                    checkBox_743_6.Checked = newState;
                    checkBox_743_7.Checked = newState;
                    checkBox_744_0.Checked = newState;
                    checkBox_744_1.Checked = newState;
                    checkBox_744_2.Checked = newState;
                    checkBox_744_3.Checked = newState;
                    checkBox_744_4.Checked = newState;
                    checkBox_744_5.Checked = newState;
                    checkBox_744_6.Checked = newState;
                    checkBox_744_7.Checked = newState;
                    checkBox_745_0.Checked = newState;
                    checkBox_745_1.Checked = newState;
                    checkBox_745_2.Checked = newState;
                    checkBox_745_3.Checked = newState;
                    checkBox_745_4.Checked = newState;
                    checkBox_745_5.Checked = newState;
                    checkBox_745_6.Checked = newState;
                    checkBox_745_7.Checked = newState;
                }
            }
        }

        /// <summary>
        /// Refreshes the shared templateVersion from the device's panel version, then builds the
        /// version part of the template file name. Featureset is written with at least one digit
        /// and Build is zero-padded to four, so Featureset 2 and Build 15 give "20015".
        /// </summary>
        private string TemplateVersionString ()
        {
            PRiMAtoolHelpers.primaToolProperties.templateVersion = PRiMAtoolHelpers.getTemplateVersionForPanelVersion(PRiMAtoolHelpers.deviceProperties.Version);
            return PRiMAtoolHelpers.primaToolProperties.templateVersion.Featureset.ToString("D1") + PRiMAtoolHelpers.primaToolProperties.templateVersion.Build.ToString("D4");
        }

        /// <summary>
        /// Fills a grid combo-box column with the inner text of each XML node, in node order, and
        /// sizes the drop-down to the widest entry. The column is looked up by its index in
        /// gridView and cast, so comboBoxColumn must belong to that grid and be a
        /// DataGridViewComboBoxColumn.
        /// </summary>
        private void populateGridViewComboBoxWithItems (DataGridView gridView, DataGridViewColumn comboBoxColumn, XmlNodeList itemlist)
        {
            // Tracks the widest item in pixels; an empty node list leaves it at 0, which gives a
            // drop-down width of 20.
            int maxItemSize = 0;

            DataGridViewComboBoxColumn comboBox = (DataGridViewComboBoxColumn)gridView.Columns[gridView.Columns.IndexOf(comboBoxColumn)];

            // Existing items are removed first, so repeated calls replace the list rather than
            // append to it.
            comboBox.Items.Clear();
            for (int i = 0; i < itemlist.Count; i++)
            {
                Font f = gridView.Font;
                // Width is measured with the grid's own font, so the drop-down fits the text as it
                // is drawn in the cell.
                Size itemSize = TextRenderer.MeasureText(itemlist[i].InnerText, f);
                if (itemSize.Width > maxItemSize)
                    maxItemSize = TextRenderer.MeasureText(itemlist[i].InnerText, f).Width;

                comboBox.Items.Add(itemlist[i].InnerText);
            }
            // 20 pixels are added to the widest text, for example a widest item of 130 px gives a
            // 150 px drop-down.
            comboBox.DropDownWidth = maxItemSize + 20;
        }

        /// <summary>
        /// Returns the path of the template XML for the current panel type, firmware version and UI
        /// language, for example "&lt;PID&gt;_20015_pl.xml". If no file is found, it reports the
        /// missing name and ends the process, so callers always receive an existing path. It also
        /// resets the shared DownloadTLVCount to 0 and may change the thread cultures and the
        /// shared codepage.
        /// </summary>
        private string getXMLtemplateName()
        {
            string englishSuffix = "_en.xml";
            string CultureStr = string.Empty;
            string folder = string.Empty;
            string templateBaseName;
            string ConfigFile = string.Empty;

            PRiMAtoolHelpers.deviceProperties.DownloadTLVCount = 0;

            // panelType is read from the templateVersion held before TemplateVersionString
            // replaces it on the next line.
            templateBaseName = PRiMAtoolHelpers.getPIDbyPanelType(PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType) + "_";
            templateBaseName += TemplateVersionString();

            // A saved language setting overrides both the UI culture and the formatting culture of
            // the current thread before the suffix is chosen.
            if (Properties.Settings.Default.Language != "")
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
            }

            // The first two letters of the culture name pick the suffix, so "el-GR" gives "EL" and
            // "_gr.xml". Only the four listed languages set primatoolCodepage; every other culture
            // uses the English file and leaves the codepage unchanged.
            switch (Thread.CurrentThread.CurrentCulture.ToString().Substring(0, 2).ToUpper())
            {
                case("PL"):
                    CultureStr = "_pl.xml";
                    PRiMAtoolHelpers.primatoolCodepage = "ISO-8859-2";
                    break;
                case ("PT"):
                    CultureStr = "_pt.xml";
                    PRiMAtoolHelpers.primatoolCodepage = "ISO-8859-1";
                    break;
                case ("SK"):
                    CultureStr = "_sk.xml";
                    PRiMAtoolHelpers.primatoolCodepage = "ISO-8859-2";
                    break;
                case ("EL"):
                    CultureStr = "_gr.xml";
                    PRiMAtoolHelpers.primatoolCodepage = "ISO-8859-7";
                    break;
                default:
                        CultureStr = englishSuffix;
                    break;
            }

            // Search order: the working directory, then the application folder, then
            // x:\PRiMAtoolXML\, first with the language suffix and then with "_en.xml". The first
            // file that exists is used.
            if (File.Exists(templateBaseName + CultureStr))
            {
                ConfigFile = templateBaseName + CultureStr;
            }
            else
            {
                folder = Application.StartupPath + @"\";
                if (File.Exists(folder + templateBaseName + CultureStr))
                {
                    ConfigFile = folder + templateBaseName + CultureStr;
                }
                else
                {
                    folder = @"x:\PRiMAtoolXML\";
                    if (File.Exists(folder + templateBaseName + CultureStr))
                    {
                        ConfigFile = folder + templateBaseName + CultureStr;
                    }
                    else
                    {
                        // folder is cleared so the English fallback starts again in the working
                        // directory.
                        folder = string.Empty;
                        if (File.Exists(templateBaseName + englishSuffix))
                        {
                            ConfigFile = templateBaseName + englishSuffix;
                        }
                        else
                        {
                            folder = Application.StartupPath + @"\";
                            if (File.Exists(folder + templateBaseName + englishSuffix))
                            {
                                ConfigFile = folder + templateBaseName + englishSuffix;
                            }
                            else
                            {
                                folder = @"x:\PRiMAtoolXML\";
                                if (File.Exists(folder + templateBaseName + englishSuffix))
                                {
                                    ConfigFile = folder + templateBaseName + englishSuffix;
                                }
                                else
                                {
                                    // The message names the language-specific file even though the
                                    // English file was also searched for.
                                    MessageBox.Show(this, Properties.Resources.ConfigFileNotFoundMessagePart1 + '\n'
                                        + templateBaseName + CultureStr + '\n' + Properties.Resources.ConfigFileNotFoundMessagePart2,
                                        Properties.Resources.ConfigFileNotFoundTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // RCdeInit runs before the process ends. Application.Exit only
                                    // tells the message loops to close, so Environment.Exit(-1) is
                                    // what stops the process at this point.
                                    PRiMAtoolHelpers.RCdeInit();
                                    Application.Exit();
                                    Environment.Exit(-1);
                                }
                            }
                        }
                    }
                }
            }

            // The chosen path is logged, which is visible only in advanced mode (see Log).
            Log(LogMsgType.Normal, "Using Template file " + ConfigFile + '\n');
            return ConfigFile;
        }

        /// <summary>
        /// Runs onNewPrimaToolTemplateFile through invokeOnFormThread, so it executes on the form's
        /// thread once the window handle exists, or directly before that.
        /// </summary>
        private void ReadTLVTemplateXML()
        {
            invokeOnFormThread(new MethodInvoker(onNewPrimaToolTemplateFile));
        }

        /// <summary>
        /// Handler for log events raised from helper code. e is cast to LogMessageArgs without a
        /// check, and the write is marshalled to the UI thread because it touches rtfTerminal.
        /// </summary>
        private void logEventHandler(Object sender, EventArgs e)
        {
            invokeOnFormThread(delegate {
                Log(((PRiMAtoolHelpers.LogMessageArgs)e).logMsgType, ((PRiMAtoolHelpers.LogMessageArgs)e).logMsg);
            });
        }

        /// <summary>
        /// Appends a coloured, bold message to the terminal and optionally to a debug file. Nothing
        /// happens unless advanced mode is on, and any exception is swallowed, so logging never
        /// stops the caller.
        /// </summary>
        private void Log(LogMsgType msgtype, string msg)
        {
            if (Properties.Settings.Default.PRiMAtoolAdvancedMode)
            {
                try
                {
                    // The terminal is wiped once it reaches 262144 characters, so the new message
                    // starts a fresh buffer.
                    if (rtfTerminal.TextLength >= 262144) // 2^18 characters corresponds to 512kB string length, avoid out of memory exception
                    {
                        rtfTerminal.Clear();
                    }
                    // Font and colour are applied to the selection before appending, so only the
                    // appended text takes them. The colour table is indexed by the enum's numeric
                    // value.
                    rtfTerminal.SelectionFont = new Font(rtfTerminal.SelectionFont, FontStyle.Bold);
                    rtfTerminal.SelectionColor = LogMsgTypeColor[(int)msgtype];
                    // With the grep filter on, a message is shown only if it contains the filter
                    // text, as a case-sensitive substring; with an empty filter, every message
                    // passes.
                    if ((!checkBoxGrepEnable.Checked) || (msg.Contains(textBoxGrepFilter.Text)))
                    {
                        rtfTerminal.AppendText(msg);
                        if (checkBoxAutoScroll.Checked)
                        {
                            rtfTerminal.ScrollToCaret();
                        }
                    }
                    // The debug file receives every message, including those the grep filter hides
                    // from the terminal.
                    if (PRiMAtoolHelpers.primaToolProperties.debugLogWriteToFile)
                    {
                        File.AppendAllText(PRiMAtoolHelpers.primaToolProperties.debugLogFileName, msg);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs method on the form's thread when a window handle exists, waiting until it finishes;
        /// before the handle is created, it runs synchronously on the calling thread. Exceptions
        /// are swallowed in both paths, so callers cannot tell whether method completed.
        /// </summary>
        private void invokeOnFormThread(MethodInvoker method)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    // Control.Invoke blocks the caller until the UI thread has run the delegate;
                    // when called from the UI thread itself, it runs the delegate directly.
                    this.Invoke(new EventHandler(delegate { method.Invoke(); }));
                }
                catch { }
            }
            else
            {
                try
                {
                    method.Invoke();
                }
                catch { }
            }
        }

        /// <summary>
        /// Tells whether a TLV is shown inside a data grid rather than as a standalone control, by
        /// testing its name against a fixed list of prefixes with tlvNameStartsWith. The first four
        /// entries of each home-control enum table are included. A match on any one entry returns
        /// true, and an unmatched name returns false.
        /// </summary>
        private bool isTlvHandledAsGridView (string tlvName)
        {
            bool rc = false;

            if ((PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "ZONE_NAME_Z")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "LINE_TERMINATION_Z")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "ZONE_FUNCTION_Z")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "ZONE_ATTRIBUTES_Z")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "WL_SENSITIVITY_Z")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "OUTPUT_FUNCTION_OUT")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "OUTPUT_CUTOFF_TIMER_OUT")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "OUTPUT_DELAY_OUT")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "OUTPUT_ATTRIBUTES_OUT")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "NAME_OF_OUT_")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonFunctionEnum[0])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonFunctionEnum[1])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonFunctionEnum[2])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonFunctionEnum[3])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, PRiMAtoolHelpers.homeControlButtonIconEnum[0])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, PRiMAtoolHelpers.homeControlButtonIconEnum[1])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, PRiMAtoolHelpers.homeControlButtonIconEnum[2])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, PRiMAtoolHelpers.homeControlButtonIconEnum[3])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonOutputEnum[0])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonOutputEnum[1])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonOutputEnum[2])) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName,PRiMAtoolHelpers.homeControlButtonOutputEnum[3])) ||
                 PRiMAtoolHelpers.tlvNameStartsWith (tlvName, "NAME_OF_MENU_CTRL_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "TELEPHONE_NUMBER_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "SMS_EVENT_GROUPS_FOR_TELEPHONE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "VOICE_EVENT_GROUPS_FOR_TELEPHONE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "PARTITIONS_FOR_TELEPHONE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "REMOTE_CTRL_OPTIONS_TELEPHONE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "TELEPHONE_NUMBERS_SELECTION_FOR_SMS_REMOTE_CONTROL") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_RESTORE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_CID_CODE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_CID_CODE_RESTORE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_CID_PART_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_CID_PART_RESTORE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_CID_ZONE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "USER_DEFINED_ACTION_CID_ZONE_RESTORE_") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "OUTPUT_TRIGGER_PARTITION_OUT") ||
                 PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "OUTPUT_TRIGGER_ZONES_OUT") ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "VAL_HWID_EXT")) ||
                (PRiMAtoolHelpers.tlvNameStartsWith(tlvName, "SMS_COMMAND_"))
                )
            {
                rc = true;
            }

            return rc;
        }

        /// <summary>
        /// Disable all controls named in the controls list
        /// </summary>
        public void lockAllControls()
        {
            // The whole body runs through invokeOnFormThread, so any exception not caught inside
            // is also swallowed there.
            invokeOnFormThread(delegate
            {
                // DownloadTLVCount is reset to 0 here as well as in getXMLtemplateName.
                PRiMAtoolHelpers.deviceProperties.DownloadTLVCount = 0;
                // controls_list.xml is searched in the working directory, then the application
                // folder, then x:\PRiMAtoolXML\. The last candidate path tried is shown if none
                // exists.
                string ConfigFile = "controls_list.xml";
                if (!File.Exists(ConfigFile))
                {
                    ConfigFile = Application.StartupPath + @"\controls_list.xml";
                }
                if (!File.Exists(ConfigFile))
                {
                    ConfigFile = @"x:\PRiMAtoolXML\controls_list.xml";
                }
                if (!File.Exists(ConfigFile))
                {
                    MessageBox.Show(this, Properties.Resources.ConfigFileNotFoundMessagePart1
                        + ConfigFile + '\n' + Properties.Resources.ConfigFileNotFoundMessagePart2, 
                        Properties.Resources.ConfigFileNotFoundTitle, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // As with a missing template: RCdeInit, then Application.Exit, then
                    // Environment.Exit(-1) to end the process at once.
                    PRiMAtoolHelpers.RCdeInit();
                    Application.Exit();
                    Environment.Exit(-1);
                }

                // Any failure in this block, including XML errors, non-numeric field numbers and a
                // control that cannot be found and is then dereferenced, lands in the catch below
                // and ends the process.
                try
                {
                    XmlDocument ControlList = new XmlDocument();
                    ControlList.Load(ConfigFile);
                    // The four node lists are read in parallel by index i, so each entry must
                    // supply a field, an enum, a field type and a form name in matching order. The
                    // loop count comes from the field list.
                    XmlNodeList tlvControlFields = ControlList.GetElementsByTagName(XMLTEMPLATE_TAGNAME_TFIELD);
                    XmlNodeList tlvControlEnum = ControlList.GetElementsByTagName(XMLTEMPLATE_TAGNAME_TENUM);
                    XmlNodeList tlvControlFieldType = ControlList.GetElementsByTagName(XMLTEMPLATE_TAGNAME_FIELDTYPE);
                    XmlNodeList ControlFormName = ControlList.GetElementsByTagName(XMLTEMPLATE_TAGNAME_FORMNAME);
                    String controlName = String.Empty;


                    for (int i = 0; i < tlvControlFields.Count; i++)
                    {
                        // Grid-hosted TLVs are skipped because they have no standalone control of
                        // the names built below.
                        if (!isTlvHandledAsGridView(tlvControlEnum[i].InnerText))
                        {
                            // Only controls on the main form and the schedulers form are locked;
                            // entries for other forms are ignored.
                            if ((ControlFormName[i].InnerText == FORMNAME_MAIN) ||
                                (ControlFormName[i].InnerText == FORMNAME_SCHEDULERS))
                            {
                                switch (tlvControlFieldType[i].InnerText)
                                {
                                    case TLV_TYPE_BITMASK:
                                        for (int j = 0; j < 8; j++)
                                        {
                                            // The field number is padded to three digits, so field
                                            // "721" gives "checkBox_721_0" through
                                            // "checkBox_721_7", one checkbox per bit of the byte.
                                            // Each is unchecked, disabled and made transparent.
                                            controlName = "checkBox_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3") + '_' + j.ToString();
                                            CheckBox disable_chk = (CheckBox)this.Controls.Find(controlName, true).FirstOrDefault();
                                            disable_chk.Checked = false;
                                            disable_chk.Enabled = false;
                                            disable_chk.BackColor = System.Drawing.Color.Transparent;
                                        }
                                        break;
                                    // The list is replaced by a single "-" entry and that entry is
                                    // selected, so the disabled box shows a placeholder instead of
                                    // a stale value.
                                    case TLV_TYPE_LIST:
                                        controlName = "comboBox_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        ComboBox disable_cb = (ComboBox)this.Controls.Find(controlName, true).FirstOrDefault();
                                        disable_cb.Items.Clear();
                                        disable_cb.Items.Add("-");
                                        disable_cb.SelectedIndex = 0;
                                        disable_cb.Enabled = false;
                                        disable_cb.BackColor = System.Drawing.SystemColors.Window;
                                        break;
                                    // The 32-bit bitmask drop-down loses its items and shows "-".
                                    case TLV_TYPE_BITMASK32:
                                        controlName = "bitmask32_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        CheckedComboBox disable_bm32 = (CheckedComboBox)this.Controls.Find(controlName, true).FirstOrDefault();
                                        disable_bm32.Items.Clear();
                                        disable_bm32.Text = "-";
                                        disable_bm32.Enabled = false;
                                        disable_bm32.BackColor = System.Drawing.SystemColors.Window;
                                        break;
                                    // The 64-bit bitmask control and its label are hidden rather
                                    // than only disabled. The inner try lets a missing label pass
                                    // silently.
                                    case TLV_TYPE_BITMASK64:
                                        controlName = "bitmask64_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        BitmaskCtrl.BitmaskCtrl disable_bm64 = (BitmaskCtrl.BitmaskCtrl)this.Controls.Find(controlName, true).FirstOrDefault();
                                        disable_bm64.Enabled = false;
                                        disable_bm64.Visible = false;
                                        try
                                        {
                                            controlName = "label_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                            Label disable_lbltlvbm64 = (Label)this.Controls.Find(controlName, true).FirstOrDefault();
                                            disable_lbltlvbm64.Visible = false;
                                        }
                                        catch { }
                                        break;
                                    // Numeric byte values are only disabled; their current value
                                    // is left in place.
                                    case TLV_TYPE_BYTEVAL:
                                        controlName = "numericUpDown_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        NumericUpDown disable_nud = (NumericUpDown)this.Controls.Find(controlName, true).FirstOrDefault();
                                        disable_nud.Enabled = false;
                                        disable_nud.BackColor = System.Drawing.SystemColors.Window;
                                        break;
                                    // If the date panel is missing, continue skips to the next
                                    // list entry; the picker itself has already been disabled.
                                    case TLV_TYPE_ARRAY:
                                        controlName = "dateTime_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        DateTimePicker disable_dtp = (DateTimePicker)this.Controls.Find(controlName, true).FirstOrDefault();
                                        disable_dtp.Enabled = false;
                                        controlName = "panelDateTime_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        Panel disable_pn = (Panel)this.Controls.Find(controlName, true).FirstOrDefault();
                                        if (disable_pn == null)
                                            continue;
                                        disable_pn.BackColor = System.Drawing.Color.Transparent;
                                        break;
                                    // All text-like types share a MaskedTextBox named
                                    // "textBox_NNN". Unlike the cases above, a missing box or
                                    // label is tolerated.
                                    case TLV_TYPE_STRING:
                                    case TLV_TYPE_NUMBER:
                                    case TLV_TYPE_HEX_NUM:
                                    case TLV_TYPE_NUMBERSPECIAL:
                                    case TLV_TYPE_PHONENO:
                                        controlName = "textBox_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                        MaskedTextBox disable_tb = (MaskedTextBox)this.Controls.Find(controlName, true).FirstOrDefault();
                                        if (disable_tb != null)
                                        {
                                            disable_tb.Text = String.Empty;
                                            disable_tb.Enabled = false;
                                            disable_tb.BackColor = System.Drawing.SystemColors.Window;
                                            controlName = "label_" + System.Convert.ToInt16(tlvControlFields[i].InnerText).ToString("D3");
                                            Label disable_lbltlv = (Label)this.Controls.Find(controlName, true).FirstOrDefault();
                                            if (disable_lbltlv != null)
                                                disable_lbltlv.Enabled = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Controls list definition corrupt.");
                    Application.Exit();
                    Environment.Exit(-1);
                }
            return;
            });
        }

        /// <summary>
        /// Shows one 64-bit zone mask in a zonesGridView column: bit j of value sets the checkbox
        /// in row j. Cells whose bit differs from valueCopy get the "changed" colour. The column is
        /// chosen from the TLV's enum name, and a TLV that is not found or not listed leaves the
        /// grid untouched.
        /// </summary>
        private void setBitmask64colums (int tField, ulong value, ulong valueCopy)
        {
            int dataGridViewColumnIndex = 0;
            int tIndex = PRiMAtoolHelpers.findTLV(tField, PRiMAtoolHelpers.tlv);

            if (tIndex >= 0)
            {
                String tlvEnumerator = PRiMAtoolHelpers.tlv[tIndex].tEnum;

                if (tlvEnumerator == "ZONES_OF_PART_1")
                {
                    dataGridViewColumnIndex = zonesGridView.Columns.IndexOf(Part1);
                }
                else if (tlvEnumerator == "ZONES_OF_PART_2")
                {
                    dataGridViewColumnIndex = zonesGridView.Columns.IndexOf(Part2);
                }
                else if (tlvEnumerator == "ZONES_OF_PART_3")
                {
                    dataGridViewColumnIndex = zonesGridView.Columns.IndexOf(Part3);
                }
                else if (tlvEnumerator == "ZONES_OF_PART_4")
                {
                    dataGridViewColumnIndex = zonesGridView.Columns.IndexOf(Part4);
                }
                else if (tlvEnumerator == "ALARM_4_VIOL_SHARED_ZONES")
                {
                    dataGridViewColumnIndex = zonesGridView.Columns.IndexOf(CommonOR);
                }
                else if (tlvEnumerator == "ZONES_BYPASSED_FOR_STAY_ARM")
                {
                    dataGridViewColumnIndex = zonesGridView.Columns.IndexOf(StayArm);
                }

                // An index of 0, from an unlisted enum name or a column at position 0, or -1, from
                // a column not in the grid, skips the update.
                if (dataGridViewColumnIndex > 0)
                {
                    // doNotUpdatePartColumns is raised while the cells are written and cleared
                    // again afterwards.
                    doNotUpdatePartColumns = true;
                    for (int j = 0; j < (zonesGridView.Rows.Count); j++)
                    {
                        // Example: value 0b101 and valueCopy 0b001 over three rows give rows 0 and
                        // 2 checked and row 1 unchecked; only row 2 is marked changed.
                        byte currentbit = (byte)((value >> j) & 1);
                        byte copybit = (byte)((valueCopy >> j) & 1);

                        bool chkState = false;
                        if (currentbit != 0)
                            chkState = true;

                        zonesGridView.Rows[j].Cells[dataGridViewColumnIndex].Value = chkState;
                        // Odd rows get the alternate zebra stripe, and the cell is made editable
                        // with the column's tooltip.
                        zonesGridView.Rows[j].Cells[dataGridViewColumnIndex].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(((j % 2) != 0), false);
                        zonesGridView.Rows[j].Cells[dataGridViewColumnIndex].ReadOnly = false;
                        zonesGridView.Rows[j].Cells[dataGridViewColumnIndex].ToolTipText = zonesGridView.Columns[dataGridViewColumnIndex].ToolTipText;

                        // The changed colour replaces the stripe, so changed cells look the same
                        // on odd and even rows.
                        if (currentbit != copybit)
                            zonesGridView.Rows[j].Cells[dataGridViewColumnIndex].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(false, true);

                    }
                    doNotUpdatePartColumns = false;
                }
            }
        }

        /// <summary>
        /// Writes a CID string into the grid row named by the TLV's numeric suffix and returns
        /// true; it returns false and writes nothing when extractTlvRowIndex gives 0 or less. The
        /// suffix is 1-based, so if it yields 3, grid row 2 is written.
        /// </summary>
        private bool updateDataGridCustomCIDCell(DataGridView dataGridView, DataGridViewTextBoxColumn dataGridViewTextBoxColumn, PRiMAtoolHelpers.TLV tlvEntry, String tlvEnumBaseStr, String stringCID, bool isChanged)
        {
            bool rc = false;
            int tIndex = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStr);

            if (tIndex > 0)
            {
                DataGridViewRow viewRow = dataGridView.Rows[tIndex - 1];
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Value = stringCID;
                // tIndex is 1-based, so an even tIndex is an odd row index, which matches the
                // striping used in setBitmask64colums.
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(((tIndex % 2) == 0), isChanged);
                // Cells in the violation and restore view columns keep their current ReadOnly
                // setting; other columns become editable.
                if ((dataGridViewTextBoxColumn != cidViolationView) && (dataGridViewTextBoxColumn != cidRestoreView))
                {
                    viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].ReadOnly = false;
                }
                rc = true;
            }
            return rc;
        }

        /// <summary>
        /// Same row mapping as updateDataGridCustomCIDCell, but the cell receives the TLV's own
        /// fieldvalue and is coloured as changed when valChangedDB is set. It returns true only
        /// when a row was written.
        /// </summary>
        private bool updateDataGridTextCell(DataGridView dataGridView, DataGridViewTextBoxColumn dataGridViewTextBoxColumn, PRiMAtoolHelpers.TLV tlvEntry, String tlvEnumBaseStr)
        {
            bool rc = false;
            int tIndex = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStr);

            if (tIndex > 0)
            {
                DataGridViewRow viewRow = dataGridView.Rows[tIndex - 1];
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Value = tlvEntry.fieldvalue;
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(((tIndex % 2) == 0), tlvEntry.valChangedDB);
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].ReadOnly = false;
                rc = true;
            }
            return rc;
        }

        /// <summary>
        /// Overload for TLVs whose names may start with any of several base strings;
        /// extractTlvRowIndex is given the whole list to find the row number. Writing, colouring
        /// and the return value follow the single-string version.
        /// </summary>
        private bool updateDataGridTextCell(DataGridView dataGridView, DataGridViewTextBoxColumn dataGridViewTextBoxColumn, PRiMAtoolHelpers.TLV tlvEntry, List<String> tlvEnumBaseStrList)
        {
            bool rc = false;
            int tIndex = PRiMAtoolHelpers.extractTlvRowIndex(tlvEntry.tEnum, tlvEnumBaseStrList);

            if (tIndex > 0)
            {
                DataGridViewRow viewRow = dataGridView.Rows[tIndex - 1];
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Value = tlvEntry.fieldvalue;
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].Style.BackColor = PRiMAtoolHelpers.zebraStripesBackColor(((tIndex % 2) == 0), tlvEntry.valChangedDB);
                viewRow.Cells[dataGridView.Columns.IndexOf(dataGridViewTextBoxColumn)].ReadOnly = false;
                rc = true;
            }
            return rc;
        }
    }
}
