using System;
using System.IO;
using SharpPcap;
using SharpPcap.LibPcap;

namespace GUI.Global
{
    /// <summary>
    /// Schreibt den Netzwerkverkehr mit dem Prüfgerät (Filter "host ip") in eine pcap-Datei.
    /// </summary>
    public class dump_network
    {
        private LibPcapLiveDevice device;

        private CaptureFileWriterDevice writer;

        private string filter = "";

        // wirft, wenn kein Capture möglich ist (libpcap fehlt, keine Geräte)
        public dump_network()
        {
            if (LibPcapLiveDeviceList.Instance.Count < 1)
                throw new Exception("Kein Netzwerkgerät für PCAP gefunden");
            device = LibPcapLiveDeviceList.Instance[0];
        }

        // Filter setzen und die Netzwerkkarte wählen, die die Adresse hat (sonst die erste)
        public void init(string ip)
        {
            filter = "host " + ip;
            device = LibPcapLiveDeviceList.Instance[0];
            foreach (LibPcapLiveDevice dev in LibPcapLiveDeviceList.Instance)
            {
                foreach (PcapAddress adr in dev.Addresses)
                {
                    if (adr.Addr != null && adr.Addr.ipAddress != null && adr.Addr.ipAddress.ToString() == ip)
                        device = dev;
                }
            }
        }

        public void start_dump(string ordner, string datei)
        {
            device.Open(DeviceModes.Promiscuous, 1000);
            device.Filter = filter;
            // libpcap öffnet die Datei selbst, daher die Windows-Trenner hier umsetzen
            writer = new CaptureFileWriterDevice((ordner + datei).Replace('\\', Path.DirectorySeparatorChar));
            writer.Open(device);
            device.OnPacketArrival += device_OnPacketArrival;
            device.StartCapture();
        }

        public void stop_dump()
        {
            device.StopCapture();
            device.OnPacketArrival -= device_OnPacketArrival;
            writer.Close();
            device.Close();
        }

        private void device_OnPacketArrival(object sender, PacketCapture e)
        {
            writer.Write(e.GetPacket());
        }
    }
}
