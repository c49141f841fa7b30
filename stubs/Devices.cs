// Stand-ins for the handheld's devices: its soft keyboard (Microsoft.WindowsCE.Forms.InputPanel),
// its 3G modem (CLR_WCDMA) and its WiFi radio (CLR_WIFI). There is no such hardware here: each keeps
// a state that the calls change.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}

namespace MilkLivePDAClient
{
    public class CLR_WCDMA
    {
        public enum WCDMAStatus { Connecting, Connected, Disconnected }

        public static string nameC;
        public static WCDMAStatus wcdma_Status = WCDMAStatus.Disconnected;
        bool connected;

        public bool isThereConnect() { return connected; }
        public bool GPRSConnectNet(string name) { connected = true; return connected; }
        public void disConnect(string name) { connected = false; }
        public void resetMode() { connected = false; }
    }

    public class CLR_WIFI
    {
        static bool on;

        public static bool isConnected() { return on; }
        public static void PowerOn() { on = true; }
        public static void PowerOff() { on = false; }
    }
}
