/*
 * Runs a TableServer on loopback and sends frames from one UDP socket, so all of them reach one
 * Slab, then checks the events the listener thread reports.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using Xunit;

// TableServer's settings are static and shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TangibleFramework.Tests
{
    public class TableServerTests
    {
        [Fact]
        public void ReportsListedTagsOverLoopbackAndTheirLeavingOnce()
        {
            TableServer.RSSI_Mode_Is_Activated = false;
            // Set before Start, which binds Port.
            TableServer.Port = 5101;
            TableServer.List_Tags_ID.Add("7197860FED2002E0");
            TableServer server = new TableServer();
            BlockingCollection<string> events = new BlockingCollection<string>();
            server.Tags_Updates += (tag, e) => events.Add(tag.ID + " at " + tag.Position.X + " " + tag.Position.Y);
            server.Tags_Leaving += (tag, e) => events.Add(tag.ID + " left");
            server.Start();

            using (UdpClient tile = new UdpClient())
            {
                // The first frame reports the listed tag at 3 4; the second drops it, raising one
                // leaving event; the third raises none, as the tag is already gone; the fourth
                // brings it back. AB12 is not listed, so it raises no event.
                foreach (string frame in new[] { "7197860FED2002E0.34_AB12.11_", "AB12.22_", "AB12.33_", "7197860FED2002E0.56_" })
                    tile.Send(Encoding.ASCII.GetBytes(frame), frame.Length, "127.0.0.1", TableServer.Port);
            }

            string[] expected = { "7197860FED2002E0 at 3 4", "7197860FED2002E0 left", "7197860FED2002E0 at 5 6" };
            foreach (string e in expected)
            {
                string seen;
                Assert.True(events.TryTake(out seen, 5000), "no event for: " + e);
                Assert.Equal(e, seen);
            }
        }
    }
}
