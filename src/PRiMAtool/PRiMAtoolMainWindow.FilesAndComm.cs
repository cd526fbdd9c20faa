/*
 * Handles the main window's connection, panel transfer and file actions. It polls the serial port,
 * switches the toolbar and menus between connected and disconnected layouts, starts download and
 * upload runs, loads and saves panel configuration XML with a companion .log event file, and
 * exports events to CSV. Most work goes to the static PRiMAtoolHelpers, whose
 * primaToolProperties.State, workFile, templateFile, logFile and eventLog are shared by these
 * handlers. Transfers start only from the OnlineIdle or OnLineView state, except Upload All. A
 * failed save resets workFile to the default name, which the save paths check before writing the
 * log. A user-initiated window close is cancelled and routed through a confirmation that ends in
 * Application.Exit.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using PRiMAtool.Properties;
using System.Reflection;
using System.Xml;
using System.Media;

namespace PRiMAtool
{
    public partial class PRiMAtoolMainWindow : Form
    {
        ////
        /// Serial port activities
        //
        private void serialReadTimer_Tick(object sender, EventArgs e)
        {
            // Runs on each tick of serialReadTimer, which setTimerComOpen starts and
            // setTimerComClose stops. A closed port is treated as a lost connection: it is closed
            // and the user is told.
            if (PRiMAtoolHelpers.COMport.IsOpen)
            {   // continue if the port is open
                try
                {
                    // Pending input is read only while no background operation has marked the port
                    // busy, so this poll does not take bytes a transfer is waiting for; while busy
                    // they stay in the receive buffer.
                    if ((PRiMAtoolHelpers.COMport.BytesToRead > 0) && (!PRiMAtoolHelpers.primaToolProperties.portBackgroundBusy))
                    {
                        // The returned text is discarded; this only drains unsolicited bytes so
                        // they do not pile up in the buffer.
                        PRiMAtoolHelpers.COMport.ReadExisting();
                    }
                }
                catch
                {
                    // Any exception while checking or reading, such as a device that has gone
                    // away, is handled the same way as a closed port.
                    notifyPortNotAvailable();
                }

            }
            else
            {
                notifyPortNotAvailable();
            }
        }

        /// <summary>
        /// Performs panel port close and restores GUI to the offline state
        /// </summary>
        private void notifyPortNotAvailable()
        {
            // closeComPort runs before the modal message box, so the close does not wait for the
            // user to dismiss it. The message puts the configured serial port name between two
            // resource strings.
            closeComPort();
            System.Windows.Forms.MessageBox.Show(this, Properties.Resources.PortNotAvailableMessagePart1 + PRiMAtoolHelpers.primaToolProperties.SerialPortName + Properties.Resources.PortNotAvailableMessagePart2, Properties.Resources.PortNotAvailableTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        ////
        /// Program and app exit handling
        //
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // run by default
            base.OnFormClosing(e);
            // if close is due to re-start by OS or Setup class, just do it; otherwise ask
            if ((e.CloseReason == CloseReason.WindowsShutDown) || (e.CloseReason == CloseReason.ApplicationExitCall))
            {
                // Shutdown closes and Application.Exit closes pass through without a prompt. The
                // Application.Exit call in PRiMAtoolExit lands in this branch, which is how a
                // confirmed exit finally closes the form.
                return;
            }
            else
            {
                // Any other close, such as the window's close button, is cancelled. The form goes
                // away only if the user confirms and PRiMAtoolExit calls Application.Exit.
                PRiMAtoolExitDialog();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Final shutdown sequence. Helpers are de-initialised and the server flag is cleared, then
        /// Settings.Default.Save runs before Application.Exit, so changed user settings are written
        /// before the application ends.
        /// </summary>
        private void PRiMAtoolExit()
        {
            // close SerialPort safely in any case
            PRiMAtoolHelpers.RCdeInit();
            PRiMAtoolHelpers.ServerRunning = false;
            Settings.Default.Save();
            Application.Exit();
        }

        private void PRiMAtoolExitDialog()
        {
            string message = "";

            // The prompt warns about losing data when UnsavedChanges is set; notifyUnsavedChanges
            // keeps that flag up to date.
            if (PRiMAtoolHelpers.primaToolProperties.UnsavedChanges)
            {
                message = Properties.Resources.ApplicationExitConfirmMessageUnsaved;
            }
            else
            {
                message = Properties.Resources.ApplicationExitConfirmMessage;
            }
            DialogResult userSelection = System.Windows.Forms.MessageBox.Show(this, message, Properties.Resources.ApplicationExitConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Only Yes exits. On No the dialog closes and the application keeps running, because
            // OnFormClosing has already cancelled the close.
            if (userSelection == DialogResult.Yes)
            {
                PRiMAtoolExit();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu exit uses the same confirmation as the window close button.
            PRiMAtoolExitDialog();
        }

        private void initDownloadPanel()
        {
            
            // A download starts only from an idle or viewing online state. In any other state, for
            // example during an upload, the click does nothing.
            if ((PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle) || (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnLineView))
            {
                // The retry counter is reset so each download starts with a fresh count. The state
                // is set to DownloadAttempt before checkPanelResponding is called.
                PRiMAtoolHelpers.primaToolProperties.retryAttempts = 0;
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.DownloadAttempt;

                PRiMAtoolHelpers.checkPanelResponding();
            }

        }

        /// <summary>
        /// Performs upload to a new panel with predefined values from template file
        /// </summary>
        private void initUploadPanelClone()
        {
            // Clone runs the same path as a normal upload, with the same state guard and the same
            // full or delta choice.
            initUploadPanel();
        }

        private void initUploadPanel()
        {
            // Same state guard as the download; from any other state the click does nothing.
            if ((PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnlineIdle) || (PRiMAtoolHelpers.primaToolProperties.State == PrimaToolState.OnLineView))
            {
                // When the always-upload-all setting is on, a full upload is chosen without
                // checking for changes.
                if (Settings.Default.PRiMAtoolAlwaysUploadAll == true)
                {
                    PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UploadAttempt;
                }
                else
                {
                    // Otherwise a delta upload is the default. If panelDataChanged reports no
                    // change, the user chooses between a full upload (Yes) and cancelling (No); No
                    // puts the state back to OnlineIdle.
                    PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.DeltaUploadAttempt;
                    if (!helpers.panelDataChanged())
                    {
                        DialogResult userSelection = System.Windows.Forms.MessageBox.Show(this, Properties.Resources.MessageBoxNoDataChangeBody, Properties.Resources.MessageBoxNoDataChangeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (userSelection == DialogResult.Yes)
                        {
                            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UploadAttempt;
                        }
                        else
                        {
                            PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.OnlineIdle;
                        }
                    }
                }

                // OnlineIdle here can only mean the user said No in the no-change prompt, so
                // nothing starts. Every other path has set UploadAttempt or DeltaUploadAttempt.
                if (PRiMAtoolHelpers.primaToolProperties.State != PrimaToolState.OnlineIdle)
                {
                    startUploadPanel();
                }
            }
        }

        private void startUploadPanel()
        {
            // scanForms is called before checkPanelResponding for full uploads, delta uploads and
            // Upload All alike.
            scanForms();
            PRiMAtoolHelpers.checkPanelResponding();
        }


        private void toolStripButtonDownload_Click(object sender, EventArgs e)
        {
            initDownloadPanel();
        }

        private void downloadActionMenuItem_Click(object sender, EventArgs e)
        {
            initDownloadPanel();
        }

        private void toolStripButtonUpload_Click(object sender, EventArgs e)
        {
            initUploadPanel();
        }

        private void uploadActionMenuItem_Click(object sender, EventArgs e)
        {
            initUploadPanel();
        }

        private void toolStripButtonClone_Click(object sender, EventArgs e)
        {
            initUploadPanelClone();
        }

        private void uploadAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Upload All asks for confirmation and then forces a full upload. Unlike
            // initUploadPanel it does not check the current state; its menu item is enabled by
            // setGuiComOpen and disabled by setGuiComClose.
            DialogResult userSelection = System.Windows.Forms.MessageBox.Show(this, Properties.Resources.UploadAllMessage, Properties.Resources.UploadAllTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (userSelection == DialogResult.Yes)
            {
                // The state is forced to UploadAttempt, whatever it was before, and then the
                // shared start sequence runs.
                PRiMAtoolHelpers.primaToolProperties.State = PrimaToolState.UploadAttempt;
                startUploadPanel();
            }

        }

        //
        /// Functions for controlling GUI activities depending on the port
        //
        private void setGuiComOpen()
        {
            // Switches the status label, toolbar and menus to the connected layout. setGuiComClose
            // mirrors this for the same controls, except the clone button.
            toolStripStatusLabel1.BackColor = SystemColors.Control;
            toolStripStatusLabel1.ForeColor = Color.Green;

            // The label depends on the connection type. A Local link on COM3 reads "COM3 "
            // followed by ComOpenedLabel. Remote shows the IP-server label, the opened text and
            // the network port. RemoteCloud shows the paired label. Any other type leaves the
            // previous text in place.
            switch (PRiMAtoolHelpers.primaToolProperties.connectionType) {
	            case PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local:
                    toolStripStatusLabel1.Text = PRiMAtoolHelpers.primaToolProperties.SerialPortName + " " + Properties.Resources.ComOpenedLabel;
                    break;

	            case PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote:
                    toolStripStatusLabel1.Text = Properties.Resources.LabelIPserver + " " + Properties.Resources.ComOpenedLabel + " Port: " + PRiMAtoolHelpers.primaToolProperties.NetworkPort;
                    break;

                case PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud:
                    toolStripStatusLabel1.Text = Properties.Resources.LabelCloud + " " + Properties.Resources.LabelCloudPaired;
                    break;
	            }

            toolStripStopButton.Enabled = true;
            // The spinning-wheel item is visible in both layouts; only its display style changes,
            // Image while connected and Text showing three spaces while disconnected.
            toolStripSpinningWheel.Visible = true;
            toolStripSpinningWheel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripSpinningWheel.Text = "   ";

            toolStripButtonDownload.Enabled = true;
            toolStripButtonUpload.Enabled = true;
            // The open and close actions are mutually exclusive. The connection-type selector is
            // disabled while connected, so the type can only be changed offline.
            toolStripButtonComOpen.Enabled = false;
            toolStripButtonComClose.Enabled = true;
            // The clone button is enabled only if it is visible. Neither this method nor
            // setGuiComClose disables it, and loadPanelConfigFile enables it after a template
            // load.
            if (toolStripButtonClone.Visible) { toolStripButtonClone.Enabled = true; }
            downloadActionMenuItem.Enabled = true;
            uploadActionMenuItem.Enabled = true;
            uploadAllToolStripMenuItem.Enabled = true;
            restartPanelToolStripMenuItem.Enabled = true;
            resetUsersToolStripMenuItem.Enabled = true;
            resetPanelMenuItem.Enabled = true;
            openCOMPortActionMenuItem.Enabled = false;
            closeCOMPortActionMenuItem.Enabled = true;
            stopCommsToolStripMenuItem.Enabled = true;
            buttonDiagSend.Enabled = true;
            toolStripDropDownButtonConnectionType.Enabled = false;
        }

        private void setTimerComOpen()
        {
            // Starts the polling that drives serialReadTimer_Tick; while it is stopped, nothing in
            // this file drains the port.
            serialReadTimer.Start();
        }

        private void setGuiComClose()
        {
            //run in the main thread
            invokeOnFormThread(()=> {
            // The body is passed to invokeOnFormThread so this method can be reached from code
            // that is not on the form's thread. It sets the same controls as setGuiComOpen to the
            // opposite enabled state and leaves the clone button as it is.
            toolStripStatusLabel1.ForeColor = Color.Gray;
            toolStripStatusLabel1.BackColor = SystemColors.Control;
            // Same three-way label choice as setGuiComOpen, using the closed and not-paired texts.
            switch (PRiMAtoolHelpers.primaToolProperties.connectionType ) {
	            case PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Local:
                    toolStripStatusLabel1.Text = PRiMAtoolHelpers.primaToolProperties.SerialPortName + " " + Properties.Resources.ComClosedLabel;
                    break;

	            case PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote:
                    toolStripStatusLabel1.Text = Properties.Resources.LabelIPserver + " " + Properties.Resources.ComClosedLabel + " Port: " + PRiMAtoolHelpers.primaToolProperties.NetworkPort;
                    break;

                case PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud:
                    toolStripStatusLabel1.Text = Properties.Resources.LabelCloud + " " + Properties.Resources.LabelCloudNotPaired;
                    break;
	            }

            toolStripSpinningWheel.Visible = true;
            toolStripSpinningWheel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripSpinningWheel.Text = "   ";

            toolStripStopButton.Enabled = false;
            toolStripButtonDownload.Enabled = false;
            toolStripButtonUpload.Enabled = false;
            toolStripButtonComOpen.Enabled = true;
            toolStripButtonComClose.Enabled = false;
            buttonDiagSend.Enabled = false;
            openCOMPortActionMenuItem.Enabled = true;
            closeCOMPortActionMenuItem.Enabled = false;
            downloadActionMenuItem.Enabled = false;
            uploadActionMenuItem.Enabled = false;
            uploadAllToolStripMenuItem.Enabled = false;
            restartPanelToolStripMenuItem.Enabled = false;
            resetUsersToolStripMenuItem.Enabled = false;
            resetPanelMenuItem.Enabled = false;
            stopCommsToolStripMenuItem.Enabled = false;
            toolStripDropDownButtonConnectionType.Enabled = true;
            });
        }

        private void setTimerComClose()
        {
            // Stops the port polling, so serialReadTimer_Tick raises no port-loss message after
            // this.
            serialReadTimer.Stop();
        }

        private void closeComPort()
        {
            helpers.closeComPort();
        }

        private void toolStripButtonComOpen_Click(object sender, EventArgs e)
        {
            // open the serial port
            goOnline();
        }

        private void toolStripButtonComClose_Click(object sender, EventArgs e)
        {

            // Yes disconnects with a sign-off, No goes offline at once, and Cancel keeps the
            // connection. This box has no owner window, unlike the other prompts here.
            DialogResult userSelection = System.Windows.Forms.MessageBox.Show(Properties.Resources.RemoteConnectionDisconnectMessage, Properties.Resources.RemoteConnectionDisconnecTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            
            if (userSelection == DialogResult.Yes)
            {
                // Remote and cloud links go through performRemoteDisconnect. The close button is
                // disabled first to block a second click, and goOffline is not called on this
                // path.
                if (PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.Remote ||
                    PRiMAtoolHelpers.primaToolProperties.connectionType == PRiMAtoolHelpers.PRiMAtoolProperties.ConnectionType.RemoteCloud)
                {
                    toolStripButtonComClose.Enabled = false;
                    PRiMAtoolHelpers.performRemoteDisconnect();
                }
                else
                {
                    // For a local link a fixed command string is written to the panel before
                    // goOffline, so it goes out while the port is still open.
                    PRiMAtoolHelpers.panelWrite("{3b000010}");
                    goOffline();
                }
            }
            else if (userSelection == DialogResult.No)
            {
                // No skips the panel command and only goes offline.
                goOffline();
            }

        }
        
        private void dataFileFound(string panelFileName)
        {
            // flag must be checked in the main thread
            invokeOnFormThread(()=> {
                    // The prompt is built and shown inside invokeOnFormThread, since the caller
                    // may be on another thread. panelFileInfo.Name is the bare file name, shown on
                    // its own line.
                    FileInfo panelFileInfo = new FileInfo(panelFileName);
                    DialogResult userSelection = System.Windows.Forms.MessageBox.Show(this, Properties.Resources.DataFileFoundMessagePart1 + "\n" + panelFileInfo.Name + "\n\n" + Properties.Resources.DataFileFoundMessagePart2, Properties.Resources.DataFileFoundMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                    if (userSelection == DialogResult.Yes)
                    {

                        // On Yes the found file becomes the work file, with FullName as the path
                        // and Name for display. It is loaded as a normal configuration, which also
                        // loads or clears its event log.
                        PRiMAtoolHelpers.workFile.Name = panelFileInfo.FullName;
                        PRiMAtoolHelpers.workFile.ShortName = panelFileInfo.Name;
                        loadPanelConfigFile(false);
                    }           
            });

        }                   

        ////
        /// Local file operations - read Panel Configuration file
        //
        
        /// <summary>
        /// Shows "Load config from file" dialog
        /// </summary>
        private void readPanelConfigFileDialog()
        {
            // openFileDialog1 is shared with readTemplateFileDialog, so its filter, start folder
            // and proposed name are set again on each use. The proposed name is the current work
            // file.
            openFileDialog1.FileName = PRiMAtoolHelpers.workFile.Name;
            openFileDialog1.Filter = Properties.Resources.FileOpenFilter;
            openFileDialog1.InitialDirectory = Properties.Settings.Default.PRiMAtoolDataPath;
            DialogResult result = openFileDialog1.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) // Test result.
            {
                FileInfo panelFileInfo = new FileInfo(openFileDialog1.FileName);
                PRiMAtoolHelpers.workFile.Name = panelFileInfo.FullName;
                PRiMAtoolHelpers.workFile.ShortName = panelFileInfo.Name;
                loadPanelConfigFile(false);
            }
        }

        /// <summary>
        /// Shows "Read from template" dialog
        /// </summary>
        private void readTemplateFileDialog()
        {
            // Mirrors the configuration open dialog but stores the choice in templateFile, leaving
            // workFile unchanged, and loads in template mode.
            openFileDialog1.FileName = PRiMAtoolHelpers.templateFile.Name;
            openFileDialog1.Filter = Properties.Resources.TemplateFileOpenFilter;
            openFileDialog1.InitialDirectory = Properties.Settings.Default.PRiMAtoolDataPath;
            DialogResult result = openFileDialog1.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) // Test result.
            {
                FileInfo panelFileInfo = new FileInfo(openFileDialog1.FileName);
                PRiMAtoolHelpers.templateFile.Name = panelFileInfo.FullName;
                PRiMAtoolHelpers.templateFile.ShortName = panelFileInfo.Name;
                loadPanelConfigFile(true);
            }
        }

        /// <summary>
        /// Loads panel configuration file to memory
        /// </summary>
        /// <param name="templateMode">bool True if loading template, false if loading configuration file</param>
        private void loadPanelConfigFile(bool templateMode)
        {
            // Both modes pass the chosen file to PRiMAtoolHelpers.loadPanelConfigFile; only the
            // file record and the template flag differ.
            if (!templateMode)
            {
                PRiMAtoolHelpers.loadPanelConfigFile(PRiMAtoolHelpers.workFile.Name, false);
            }
            else
            {
                // After a template load the clone button stays enabled whether or not a connection
                // is open, because neither layout method disables it.
                PRiMAtoolHelpers.loadPanelConfigFile(PRiMAtoolHelpers.templateFile.Name, true);
                // allow cloning after loading template
                toolStripButtonClone.Enabled = true;
            }

            // The title bar and the unsaved flag are cleared, since the data in memory now
            // matches the file just loaded.
            notifyUnsavedChanges(false);

            // attempt loading event log
            if (!templateMode)
            {
                // The event log is looked for next to the work file under the same base name:
                // C:\data\site.xml maps to C:\data\site.log, short name site.log. If that file is
                // absent, the event log in memory is cleared so a previous file's events are not
                // carried over. Template mode skips this block and leaves the event log as it was.
                PRiMAtoolHelpers.logFile.Name = Path.GetDirectoryName(PRiMAtoolHelpers.workFile.Name) + @"\" + Path.GetFileNameWithoutExtension(PRiMAtoolHelpers.workFile.Name) + @".log";
                PRiMAtoolHelpers.logFile.ShortName = Path.GetFileNameWithoutExtension(PRiMAtoolHelpers.workFile.Name) + @".log";
                if (File.Exists(PRiMAtoolHelpers.logFile.Name))
                {
                    PRiMAtoolHelpers.loadLogFile(PRiMAtoolHelpers.logFile.Name);
                }
                else
                {
                    PRiMAtoolHelpers.eventLog.Clear();
                }
            }
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            readPanelConfigFileDialog();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readPanelConfigFileDialog();
        }

        private void openTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readTemplateFileDialog();
        }


        /// <summary>
        /// Controls 'dirty' state of local panel data file
        /// </summary>
        /// <param name="unsavedChanges">bool true if data have been 'dirtied'</param>
        private void notifyUnsavedChanges(bool unsavedChanges)
        {

            // Keeps the UnsavedChanges flag and the title bar in step; PRiMAtoolExitDialog checks
            // this flag to choose its warning.
            if (unsavedChanges)
            {
                PRiMAtoolHelpers.primaToolProperties.UnsavedChanges = true;
                updateTitleBar(true);
            }
            else
            {
                PRiMAtoolHelpers.primaToolProperties.UnsavedChanges = false;
                updateTitleBar(false);
            }
        }
        

        ////
        /// Local file operations - write Panel Configuration file and CSV events log
        //
        private void selectDebugLogFile()
        {
            // Only records the chosen path in debugLogFileName. Nothing is created or written
            // here, and cancelling keeps the old name.
            saveFileDialog1.FileName = PRiMAtoolHelpers.primaToolProperties.debugLogFileName;
            saveFileDialog1.Filter = Properties.Resources.FileFilterDebugLog;
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.PRiMAtoolDataPath;
            DialogResult result = saveFileDialog1.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) // Test result.
            {
                PRiMAtoolHelpers.primaToolProperties.debugLogFileName = saveFileDialog1.FileName;
            }
        }

        internal void exportEventsCsvFileDialog()
        {
            // With an empty event log no save dialog is shown, only an information message.
            if (PRiMAtoolHelpers.eventLog.Count > 0)
            {                
                // saveFileDialog1 is shared with the save flows and its FileName is not set here,
                // so the dialog proposes whatever name was used last.
                saveFileDialog1.Filter = Properties.Resources.EventsExportFilter;
                saveFileDialog1.InitialDirectory = Properties.Settings.Default.PRiMAtoolDataPath;
                DialogResult result = saveFileDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    try
                    {
                        StringBuilder csv = new StringBuilder();
                        // The header row and each data row have six comma-separated columns ending
                        // in the platform newline. A description with a comma, quote or line break
                        // is quoted, its quotes doubled.
                        string newLine = string.Format("{0},{1},{2},{3},{4},{5}{6}",
                            Properties.Resources.CsvTitleTimeStamp,
                            Properties.Resources.CsvTitleDescr,
                            Properties.Resources.CsvTitleS1status,
                            Properties.Resources.CsvTitleS2status,
                            Properties.Resources.CsvTitleSMSstatus,
                            Properties.Resources.CsvTitleVoiceStatus,
                            System.Environment.NewLine);
                        csv.Append(newLine);

                        foreach (PRiMAtoolHelpers.EventLogEntry evRecord in PRiMAtoolHelpers.eventLog)
                        {
                            // Timestamps are written as day.month.year with 24-hour time to the
                            // minute, so seconds are dropped.
                            string timeStamp = evRecord.eventTimeStamp.ToString("dd.MM.yyyy HH:mm");
                            string description = evRecord.eventDescr;                                                                                                                         
                            // Example: Door "A", open is written as "Door ""A"", open". A
                            // description with none of these characters is written as it is.
                            if (description.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                            {
                                description = "\"" + description.Replace("\"", "\"\"") + "\"";
                            }
                            // The four status columns come from checkStatus on each commsReport
                            // field, in the header's order: S1, S2, SMS, voice.
                            newLine = string.Format("{0},{1},{2},{3},{4},{5}{6}", timeStamp, description, PRiMAtoolHelpers.checkStatus(evRecord.commsReport.S1report),
                                    PRiMAtoolHelpers.checkStatus(evRecord.commsReport.S2report), PRiMAtoolHelpers.checkStatus(evRecord.commsReport.SMSnotif),
                                    PRiMAtoolHelpers.checkStatus(evRecord.commsReport.VoiceNotif), System.Environment.NewLine);
                            csv.Append(newLine);
                        }
                        // The whole file is built in memory and written in one call, replacing any
                        // existing file. Any exception while building or writing shows the export
                        // error instead of the success message.
                        File.WriteAllText(saveFileDialog1.FileName, csv.ToString());
                        MessageBox.Show(Properties.Resources.EventsExportSuccessMessage + " " + saveFileDialog1.FileName, Properties.Resources.EventsExportSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    catch
                    {
                        MessageBox.Show(Properties.Resources.EventsExportErrorMessage, Properties.Resources.EventsExportErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.NoEventsToExportMessage, Properties.Resources.NoEventsToExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Shows "Save config as" file dialog
        /// </summary>
        private void savePanelConfigFileDialog()
        {
            // If the work file still has the default name and both PID and UID are known, a name
            // is proposed from the device identity. For example, PID ABC with UID 12:34:56 gives
            // ABC_123456, with the colons removed.
            if (PRiMAtoolHelpers.workFile.Name == Properties.Resources.DefaultFilename)
            {
                if ((PRiMAtoolHelpers.deviceProperties.Version.PID != "") && (PRiMAtoolHelpers.deviceProperties.Version.UID != ""))
                {
                    saveFileDialog1.FileName = PRiMAtoolHelpers.deviceProperties.Version.PID + "_" + PRiMAtoolHelpers.deviceProperties.Version.UID.Replace(":", "");
                } else
                {
                    saveFileDialog1.FileName = PRiMAtoolHelpers.workFile.Name;
                }
            } else
            {
                saveFileDialog1.FileName = PRiMAtoolHelpers.workFile.Name;
            }
            saveFileDialog1.Filter = Properties.Resources.FileSaveFilter;
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.PRiMAtoolDataPath;
            DialogResult result = saveFileDialog1.ShowDialog(); // Show the dialog.
            // On cancel nothing is saved and workFile is unchanged. On OK the chosen file becomes
            // the work file before the save.
            if (result == DialogResult.OK) // Test result.
            {
                FileInfo panelFileInfo = new FileInfo(saveFileDialog1.FileName);
                PRiMAtoolHelpers.workFile.Name = panelFileInfo.FullName;
                PRiMAtoolHelpers.workFile.ShortName = panelFileInfo.Name;
                // workFile is updated before savePanelConfigFile because that method resets it to
                // the default name on failure, and the log check below depends on that.
                savePanelConfigFile(PRiMAtoolHelpers.workFile.Name);

                // save log file, if existing; a failed save has reset the work file to the
                // default name, and then no log is written
                if (PRiMAtoolHelpers.eventLog.Count > 0 && PRiMAtoolHelpers.workFile.Name != Properties.Resources.DefaultFilename)
                {
                    // The log path follows the same same-folder, same-base-name rule used when
                    // loading.
                    PRiMAtoolHelpers.logFile.Name = Path.GetDirectoryName(PRiMAtoolHelpers.workFile.Name) + @"\" + Path.GetFileNameWithoutExtension(PRiMAtoolHelpers.workFile.Name) + @".log";
                    PRiMAtoolHelpers.logFile.ShortName = Path.GetFileNameWithoutExtension(PRiMAtoolHelpers.workFile.Name) + @".log";
                    PRiMAtoolHelpers.saveLogFile(PRiMAtoolHelpers.logFile.Name);
                }

                // savePanelConfigFile cleared the flag on success; after a failure the flag is
                // unchanged and the title is refreshed with it.
                updateTitleBar(PRiMAtoolHelpers.primaToolProperties.UnsavedChanges);
            }
        }

        /// <summary>
        /// Performs writing data to panel configuration XML file from all the sources at once
        /// </summary>
        /// <param name="saveFileName">string Full path to the file to be saved</param>
        private void savePanelConfigFile(string saveFileName)
        {
            // scanForms is called before the document is built and before any TLV value is read.
            scanForms();
            try
            {
                // The layout is an XML declaration naming windows-1250, then a DATA root holding
                // one HEADER followed by one RECORD per exported TLV.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "windows-1250", null);
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                XmlElement root = xmlDoc.CreateElement("", "DATA", "");
                xmlDoc.AppendChild(root);

                /* construct header */
                XmlElement header = xmlDoc.CreateElement("", "HEADER", "");
                root.AppendChild(header);
                // add UID, PID, Featureset, SW Version, Language, Distribution, System ID
                XmlElement UID = xmlDoc.CreateElement("", "UID", "");
                header.AppendChild(UID);         
                XmlElement PID = xmlDoc.CreateElement("", "PID", "");
                header.AppendChild(PID);
                XmlElement FS = xmlDoc.CreateElement("", "FSET", "");
                header.AppendChild(FS);
                XmlElement BLD = xmlDoc.CreateElement("", "BUILD", "");
                header.AppendChild(BLD);
                XmlElement LNG = xmlDoc.CreateElement("", "LANG", "");
                header.AppendChild(LNG);
                XmlElement DID = xmlDoc.CreateElement("", "DID", "");
                header.AppendChild(DID);
                XmlElement SID = xmlDoc.CreateElement("", "SID", "");
                header.AppendChild(SID);
                XmlElement PTVER = xmlDoc.CreateElement("", "PTVER", "");
                header.AppendChild(PTVER);
                XmlElement CSNM = xmlDoc.CreateElement("", "NAME", "");
                header.AppendChild(CSNM);
                XmlElement CSADR = xmlDoc.CreateElement("", "ADDRESS", "");
                header.AppendChild(CSADR);
                XmlElement CSNOT = xmlDoc.CreateElement("", "NOTES", "");
                header.AppendChild(CSNOT);
                XmlText textUID = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.Version.UID);
                UID.AppendChild(textUID);
                // use read PID from device in normal operation case; if diagnostics session has been performed, use value set before it
                XmlText textPID;
                // An empty device PID means none is known, so the PID is derived from the template
                // panel type and upper-cased.
                if (PRiMAtoolHelpers.deviceProperties.Version.PID != "")
                {
                    textPID = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.Version.PID.Trim());
                    PID.AppendChild(textPID);
                }
                else
                {
                    textPID = xmlDoc.CreateTextNode((PRiMAtoolHelpers.getPIDbyPanelType(PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType)).ToUpper());
                    PID.AppendChild(textPID);
                }
                int taskFeatureset = 0;
                // A zero device value counts as unknown, and the template value is used instead;
                // for example, a device Build of 0 with a template Build of 1234 writes BUILD
                // 1234. LANG, DID and SID have no such fallback.
                if (PRiMAtoolHelpers.deviceProperties.Version.Featureset != 0)
                {
                    taskFeatureset = PRiMAtoolHelpers.deviceProperties.Version.Featureset;
                }
                else
                {
                    taskFeatureset = PRiMAtoolHelpers.primaToolProperties.templateVersion.Featureset;
                }
                XmlText textFS = xmlDoc.CreateTextNode(taskFeatureset.ToString());
                FS.AppendChild(textFS);
                int taskBuild = 0;
                if (PRiMAtoolHelpers.deviceProperties.Version.Build != 0)
                {
                    taskBuild = PRiMAtoolHelpers.deviceProperties.Version.Build;
                }
                else
                {
                    taskBuild = PRiMAtoolHelpers.primaToolProperties.templateVersion.Build;
                }
                XmlText textBLD = xmlDoc.CreateTextNode(taskBuild.ToString());
                BLD.AppendChild(textBLD);                
                XmlText textLNG = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.Version.Lang);
                LNG.AppendChild(textLNG);
                XmlText textDID = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.Version.Distrib.ToString());
                DID.AppendChild(textDID);
                XmlText textSID = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.Version.Special.ToString());
                SID.AppendChild(textSID);
                // PTVER records the version of the running assembly, not of the panel.
                XmlText textPTV = xmlDoc.CreateTextNode((System.Reflection.Assembly.GetExecutingAssembly().GetName().Version).ToString());
                PTVER.AppendChild(textPTV);
                XmlText textCSNM = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.customerName);
                CSNM.AppendChild(textCSNM);
                XmlText textCSADR = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.customerAddress);
                CSADR.AppendChild(textCSADR);
                XmlText textCSNOT = xmlDoc.CreateTextNode(PRiMAtoolHelpers.deviceProperties.customerNotes);
                CSNOT.AppendChild(textCSNOT);

                /* construct panel status records: T = TLV TAG, V = TLV VALUE, D = DIRTY BIT */
                foreach (PRiMAtoolHelpers.TLV val in PRiMAtoolHelpers.tlv)
                {
                    // A TLV is written only if it is not marked ignored and is linked to a form;
                    // all other TLVs are left out of the file.
                    if ((val.actionFlag != TLVActionFlag.TLV_ignored) && (val.primatoolform != PRiMAtoolForm.NONE))
                    {
                        XmlElement record = xmlDoc.CreateElement("", "RECORD", "");
                        root.AppendChild(record);
                        XmlElement rtag = xmlDoc.CreateElement("", "T", "");
                        record.AppendChild(rtag);
                        // The tag is upper-case hexadecimal with at least three digits: 42 gives
                        // 02A and 4660 gives 1234.
                        XmlText textT = xmlDoc.CreateTextNode(val.tField.ToString("X3"));
                        rtag.AppendChild(textT);
                        XmlElement rvalue = xmlDoc.CreateElement("", "V", "");
                        record.AppendChild(rvalue);
                        XmlText textV = xmlDoc.CreateTextNode(val.fieldvalue);
                        rvalue.AppendChild(textV);
                        XmlElement rdirt = xmlDoc.CreateElement("", "D", "");
                        record.AppendChild(rdirt);
                        // D stores valChangedDB as 1 or 0.
                        XmlText textD = xmlDoc.CreateTextNode(val.valChangedDB ? "1" : "0");
                        rdirt.AppendChild(textD);
                    }
                }

                xmlDoc.Save(saveFileName);
                // The unsaved flag is cleared only after a successful write.
                notifyUnsavedChanges(false);
            }
            catch
            {
                // Any exception, whether while building or writing, resets both workFile names to
                // the default name. The callers then skip the log write, and the next quick save
                // goes through Save As again. UnsavedChanges is left as it was.
                PRiMAtoolHelpers.workFile.Name = PRiMAtoolHelpers.workFile.ShortName = Properties.Resources.DefaultFilename;
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.ErrorSavingFileBody + " " + saveFileName, Properties.Resources.ErrorSavingFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            savePanelConfigFileDialog();
        }

        private void quickFileSave()
        {
            // A file that was never saved or loaded still has the default name, so the first quick
            // save opens Save As.
            if (PRiMAtoolHelpers.workFile.Name == Properties.Resources.DefaultFilename)
            {
                savePanelConfigFileDialog();
            }
            else
            {
                // Otherwise the work file is overwritten in place, and then its log is written
                // under the same rule as in Save As.
                savePanelConfigFile(PRiMAtoolHelpers.workFile.Name);

                // save log file, if existing; a failed save has reset the work file to the
                // default name, and then no log is written
                if (PRiMAtoolHelpers.eventLog.Count > 0 && PRiMAtoolHelpers.workFile.Name != Properties.Resources.DefaultFilename)
                {
                    PRiMAtoolHelpers.logFile.Name = Path.GetDirectoryName(PRiMAtoolHelpers.workFile.Name) + @"\" + Path.GetFileNameWithoutExtension(PRiMAtoolHelpers.workFile.Name) + @".log";
                    PRiMAtoolHelpers.logFile.ShortName = Path.GetFileNameWithoutExtension(PRiMAtoolHelpers.workFile.Name) + @".log";
                    PRiMAtoolHelpers.saveLogFile(PRiMAtoolHelpers.logFile.Name);
                }

            }
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            quickFileSave();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            quickFileSave();
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar New button reuses the current template's panel type; the menu items
            // below each pass a fixed type.
            newFileDialog(PRiMAtoolHelpers.primaToolProperties.templateVersion.panelType);
        }

        private void pRiMA6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newFileDialog(PanelType.PRiMA6_GEN2);
        }

        private void pRiMA12ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newFileDialog(PanelType.PRiMA12_GEN2);
        }

        private void PRiMA16ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newFileDialog(PanelType.PRiMA16_GEN2);
        }

        private void pRiMA64ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newFileDialog(PanelType.PRiMA64_GEN2);
        }

        private void Gsm8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newFileDialog(PanelType.GSM8_GEN2);
        }

    }
}
