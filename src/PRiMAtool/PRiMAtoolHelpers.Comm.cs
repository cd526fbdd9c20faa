using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;

namespace PRiMAtool
{
    /// <summary>
    /// Communication with the panel: transports, frames, handshake and transfers.
    /// </summary>
    public partial class PRiMAtoolHelpers
    {
        public enum CommandIDs
        {
            AC_LWL_BINDING = 1715,
            AC_LWL_BINDING_STATUS = 1716,
            AC_LWL_BINDING_RESPONSE = 1717
        }

        public class GuiEventArgs : EventArgs
        {
            public GuiEventType guiEventType;
            public string text;
        }

        public class LogEntryEventArgs : EventArgs
        {
            public int messageOrigin;
            public string logEntry;
        }

        public class WorkerStatusBroadcastArgs : EventArgs
        {
            public WorkerStatusBroadcastType workerStatusBroadcastType;
        }

        public class BatteryRssiEvtArgs : EventArgs
        {
            public BattRssiMessageTypes battRssiType;
            public string BattRssiBlob;
        }

        public class EvohubSignalEvtArgs : EventArgs
        {
            public string rssiValue;
            public EvohubRssiTypes rssiType;
        }

        public class LogMessageArgs : EventArgs
        {
            public LogMsgType logMsgType;
            public string logMsg;
        }

        public class CommProgressArgs : EventArgs
        {
            public int percent;
        }

        public static event EventHandler GuiEvent;
        public static event EventHandler LogEntryEvent;
        public static event EventHandler TlvExecStatusEvent;
        public static event EventHandler WorkerStatusEvent;
        public static event EventHandler BatteryRssiEvent;
        public static event EventHandler EvohubRssiBroadcast;
        public static event EventHandler IncomingIPConnectionEvent;
        public static event EventHandler CommsAuthorizationOk;
        public static event EventHandler TroubleshootingConsoleRunOk;
        public static event EventHandler TroubleshootingConsoleRunFailed;
        public static event EventHandler LogMessageEvent;
        public static event EventHandler CommProgressEvent;

        public static SerialPort COMport = new SerialPort();
        public static bool ServerRunning;
        public static bool ServerRestart;
        public static BackgroundWorker downloadPanelBW = new BackgroundWorker();
        public static BackgroundWorker uploadPanelBW = new BackgroundWorker();
        public static Queue<string> remoteTrblshtConsoleTxQueue = new Queue<string>();
        public static int sendPeriodicPeriod;
        public static bool sendPeriodicChars;

        public void openComPort()
        {
        }

        public void closeComPort()
        {
        }

        public void openNetworkServer()
        {
        }

        public void closeNetworkServer()
        {
        }

        public void openCloudCommunication()
        {
        }

        public void closeCloudCommunication()
        {
        }

        public static int BindViaCloud(string pairingCode, string installerCode)
        {
            return -1;
        }

        public static int ConnectToCloud(string key, string installerCode, UInt32 uid)
        {
            return -1;
        }

        public static void performRemoteDisconnect()
        {
        }

        public static void RCdeInit()
        {
        }

        public static void panelWrite(string frame)
        {
        }

        public static string composeTLV(int tag, string value)
        {
            return "";
        }

        public static void checkPanelResponding()
        {
        }

        public static void requestAuthorization()
        {
        }

        public static void runPartialUpload()
        {
        }

        public static void requestDownloadTlv(int tag)
        {
        }

        public static void requestTlvDump(int kind)
        {
        }

        public static void showDetector(int zone)
        {
        }

        public static void CommProgressBarSendMessage(int percent)
        {
        }

        public static void LogSendMessage(LogMsgType logMsgType, string msg)
        {
        }

        public static void troubleshootConsoleConnect()
        {
        }

        public static void troubleshootConsoleDisconnect()
        {
        }
    }
}
