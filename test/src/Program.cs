/*
 * Registers one tag ID with a table server, attaches two console-printing handlers for tag updates
 * and tag departures, and then starts the server.
 */
using System;
using TangibleFramework;


namespace test
{
    class Program
    {
        static void Main(string[] args)
        {

            TableServer tableserver = new TableServer();
            // List_Tags_ID is reached through the type name, so the ID is added to a list shared
            // at class level rather than held by this instance.
            TableServer.List_Tags_ID.Add("7197860FED2002E0");
            tableserver.Tags_Updates += new TagEventHandler(tableserver_Tags_Updates);
            tableserver.Tags_Leaving += new TagEventHandler(tableserver_Tags_Leaving); 
            // The handlers are attached before Start is called.
            tableserver.Start();

        }

        private static void tableserver_Tags_Leaving(Tag sender, EventArgs e)
        {
            Console.WriteLine("the Tag with ID=" + sender.ID + " has left the table now") ;
        }

        private static void tableserver_Tags_Updates(Tag sender, EventArgs e)
        {
            Console.WriteLine("the Tag with ID=" + sender.ID + " at this position now :" +sender.Position.X +" " + sender.Position.Y  );
        }
    }
}
