namespace TangibleFramework
{
    /// <summary>
    /// A tagged object seen on the table: its RFID and where it lies.
    /// </summary>
    public class Tag
    {
        public string ID;
        public Point Position;

        public Tag(string id, Point position)
        {
            ID = id;
            Position = position;
        }
    }
}
