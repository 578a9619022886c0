namespace TangibleFramework
{
    /// <summary>
    /// A reading's cell on a tile, and its signal strength in RSSI mode (0 otherwise).
    /// </summary>
    public class Point
    {
        public int X;
        public int Y;
        public int Rssi;

        public Point(int x, int y, int rssi = 0)
        {
            X = x;
            Y = y;
            Rssi = rssi;
        }

        /// <summary>
        /// Moves this point to another reading, so a buffered tag keeps its place in the buffer.
        /// </summary>
        public Point Value
        {
            set
            {
                X = value.X;
                Y = value.Y;
                Rssi = value.Rssi;
            }
        }
    }
}
