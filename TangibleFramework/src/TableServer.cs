using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TangibleFramework
{
    /// <summary>
    /// Receives each tile's frames as UDP datagrams on Port, keeps one Slab per tile (told apart by
    /// the sender's address) and raises events for the tags in List_Tags_ID.
    /// </summary>
    public class TableServer
    {
        public static bool RSSI_Mode_Is_Activated;
        public static bool RSSIFilter;
        public static int Minimum_Rssi_Value;
        public static int Port = 5000;
        public static List<string> List_Tags_ID = new List<string>();

        public event TagEventHandler Tags_Updates;
        public event TagEventHandler Tags_Leaving;

        private UdpClient Listener;
        private Dictionary<IPAddress, Slab> Slabs = new Dictionary<IPAddress, Slab>();
        private Dictionary<string, Tag> TagsOnTable = new Dictionary<string, Tag>();

        /// <summary>
        /// Binds Port, then listens on a foreground thread that keeps the program running.
        /// </summary>
        public void Start()
        {
            Listener = new UdpClient(Port);
            new Thread(Listen).Start();
        }

        private void Listen()
        {
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                string frame = Encoding.ASCII.GetString(Listener.Receive(ref sender));
                Slab slab;
                if (Slabs.TryGetValue(sender.Address, out slab))
                {
                    slab.UpdateBuffer(frame);
                }
                else
                {
                    slab = new Slab();
                    slab.initialize(frame);
                    Slabs[sender.Address] = slab;
                }

                foreach (string id in List_Tags_ID)
                {
                    // In RSSI mode a buffer can hold several readings of one ID: the last is newest.
                    Tag tag = null;
                    foreach (Slab s in Slabs.Values)
                        tag = s.SlabTagBuffer.FindLast(t => t.ID == id) ?? tag;

                    if (tag != null)
                    {
                        TagsOnTable[id] = tag;
                        Tags_Updates?.Invoke(tag, EventArgs.Empty);
                    }
                    else if (TagsOnTable.Remove(id, out tag))
                    {
                        Tags_Leaving?.Invoke(tag, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
