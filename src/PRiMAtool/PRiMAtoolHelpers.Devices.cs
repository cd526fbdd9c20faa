using System;

namespace PRiMAtool
{
    /// <summary>
    /// The panel's replies about its wireless devices and its EvoHUB, handed to the wireless tab,
    /// BattRSSI and the EvolinkAnalyzer.
    /// </summary>
    public partial class PRiMAtoolHelpers
    {
        private const int rssiReplyTag = 1718;
        private const int batteryReplyTag = 1719;
        private const int evohubStreamTag = 1713;

        /// <summary>
        /// Signal (1718) and battery (1719) levels of the wireless slots, one hex byte a slot, go
        /// to deviceProperties and BatteryRssiEvent, then GUI_EVENT_UPDATE_BATTRSSI. An EvoHUB
        /// stream sample (1713: the EvohubRssiTypes byte, then the raw level) is raised as
        /// EvohubRssiBroadcast on the UI thread, whose handler draws directly.
        /// </summary>
        private static void deviceReplyReceived(PanelFrame frame)
        {
            switch (frame.tag)
            {
                case rssiReplyTag:
                case batteryReplyTag:
                    bool rssi = frame.tag == rssiReplyTag;
                    Array.Copy(decodeRssiBattArray(frame.value), rssi ? deviceProperties.RssiArray : deviceProperties.BattArray, 80);
                    BatteryRssiEvent?.Invoke(null, new BatteryRssiEvtArgs { battRssiType = rssi ? BattRssiMessageTypes.MESSAGE_RSSI : BattRssiMessageTypes.MESSAGE_BATTERY, BattRssiBlob = frame.value });
                    postGuiEvent(GuiEventType.GUI_EVENT_UPDATE_BATTRSSI, "");
                    break;
                case evohubStreamTag:
                    if (frame.value.Length == 4)
                    {
                        raiseOnUiThread(EvohubRssiBroadcast, new EvohubSignalEvtArgs { rssiType = (EvohubRssiTypes)Convert.ToByte(frame.value.Substring(0, 2), 16), rssiValue = frame.value.Substring(2) });
                    }
                    break;
            }
        }
    }
}
