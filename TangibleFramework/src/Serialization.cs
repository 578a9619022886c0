/*
 * Writes a list of strings to an XML file and reads it back, with an XmlSerializer built from the
 * list's runtime type. Each method returns true on success; on any exception, such as a missing
 * file or a null list, it prints the stack trace to the console and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TangibleFramework
{
    public static class Serialization
    {
        public static bool SerializeObject(ref List<string> List, string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(List.GetType());
                using TextWriter WriteFileStream = new StreamWriter(filename);
                ser.Serialize(WriteFileStream, List);
                WriteFileStream.Close();
                return true;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                return false;
            }
        }

        public static bool DeserializeObject(ref List<string> List, string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(List.GetType());
                using TextReader ReadFileStream = new StreamReader(filename);
                // The loaded list replaces the caller's reference instead of filling the existing
                // list, so on failure the caller keeps its old list.
                List = (List<string>)ser.Deserialize(ReadFileStream);
                ReadFileStream.Close();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                return false;
            }
        }
    }
}
