/*
 * Keeps a buffer of tags parsed from text frames of underscore-separated entries, each an ID, a
 * dot, then single-character x and y values and, when TableServer's RSSI mode is on, an RSSI
 * value. initialize rebuilds the buffer from one frame. UpdateBuffer merges a later frame and then
 * drops tags missing from it. Both read TableServer's flags on every call.
 */
using System;
using System.Collections.Generic;

namespace TangibleFramework
{
    public class Slab
    {
        public List<Tag> SlabTagBuffer;

        /// <summary>
        /// Linear search by ID that returns the first matching index, or -1 when no tag matches.
        /// </summary>
        private int GetIndexOf(string rfid)
        {
            for (int i = 0; i < SlabTagBuffer.Count; i++)
            {
                if (SlabTagBuffer[i].ID == rfid)
                    return i;
            }
            return -1;
        }


        public Slab()
        {
            SlabTagBuffer = new List<Tag>();
        }

        public void ClearBuffer()
        {
            SlabTagBuffer.Clear();
        }

        public void UpdateBuffer(String FrameValue)
        {
            string[] values = FrameValue.Split('_');
            List<string> ListOfStrings = new List<string>();
            // Stops before the last piece, so text after the final '_' is ignored: "A1.34_B2.56_"
            // gives two entries and an empty tail.
            for (int i = 0; i < values.Length - 1; i++)
            {
                String[] temp = values[i].Split('.');
                String id = temp[0];
                String point = temp[1];

                // Convert.ToInt32 on a char gives its character code, so subtracting 48 turns an
                // ASCII digit into its value: '3' (51) becomes 3.
                int x = Convert.ToInt32(point[0]) - 48;
                int y = Convert.ToInt32(point[1]) - 48;

                ListOfStrings.Add(id);

                if (TableServer.RSSI_Mode_Is_Activated)
                {
                    int rssi = Convert.ToInt32(point[2]) - 48;

                    if (TableServer.RSSIFilter)
                    {
                        if (TableServer.Minimum_Rssi_Value <= rssi)
                        {
                            SlabTagBuffer.Add(new Tag(id, new Point(x, y, rssi)));
                        }
                    }
                    else
                    {
                        SlabTagBuffer.Add(new Tag(id, new Point(x, y, rssi)));
                    }
                }
                else
                {
                    if (GetIndexOf(id) >= 0)
                        SlabTagBuffer[GetIndexOf(id)].Position.Value = new Point(x, y);
                    else
                        SlabTagBuffer.Add(new Tag(id, new Point(x, y)));
                }
            }

            // Walks backwards so RemoveAt does not shift items not yet checked, and removes every
            // tag whose ID this frame did not list.
            for (int i = SlabTagBuffer.Count - 1; i >= 0; i--)
            {
                if (!ListOfStrings.Contains(SlabTagBuffer[i].ID))
                    SlabTagBuffer.RemoveAt(i);
            }

        }

        internal void initialize(string FrameValue)
        {
            SlabTagBuffer.Clear();
            string[] values = FrameValue.Split('_');

            for(int i = 0;i < values.Length - 1;i++)
            {
                String[] temp = values[i].Split('.');
                String id = temp[0];
                String point = temp[1];

                int x = Convert.ToInt32(point[0]) - 48;
                int y = Convert.ToInt32(point[1]) - 48;

                if (TableServer.RSSI_Mode_Is_Activated)
                {
                    int rssi = Convert.ToInt32(point[2]) - 48;

                    // With filtering off, every entry is kept; with it on, only entries whose RSSI
                    // is at least the minimum, the same rule UpdateBuffer applies.
                    if(!TableServer.RSSIFilter || TableServer.Minimum_Rssi_Value <= rssi)
                    {
                        SlabTagBuffer.Add(new Tag(id, new Point(x, y, rssi)));
                    }
                    
                }
                else
                {
                    SlabTagBuffer.Add(new Tag(id, new Point(x, y)));
                }
            }
        }
    }
}
