/*
 * Writes a small XML settings file to the temp folder, then calls each XMLConfigTool read and edit
 * method on it in turn and prints every result, any message and the final file text.
 */
using System;
using System.IO;

namespace SystemService
{
    public class Program
    {
        public static void Main()
        {
            string path = Path.Combine(Path.GetTempPath(), "example-settings.xml");
            // WriteAllText overwrites any earlier file, so each run starts from the same content,
            // and later calls see earlier edits because all of them use this path.
            File.WriteAllText(path, "<Config><Port>80</Port><Debug>true</Debug><Db><Host>localhost</Host></Db></Config>");
            XMLConfigTool tool = new XMLConfigTool();
            string msg;

            Console.WriteLine("GetXMLValues Port: " + tool.GetXMLValues(path, "Port"));
            Console.WriteLine("SetXMLValues Db/Host: " + tool.SetXMLValues("Db", "Host", "127.0.0.1", path));
            Console.WriteLine("AppendChild Name: " + tool.AppendChild(path, "Name", "demo", out msg) + " " + msg);
            Console.WriteLine("UpdateChild Port: " + tool.UpdateChild(path, "Port", "8080", out msg) + " " + msg);
            Console.WriteLine("DeleteChild Debug: " + tool.DeleteChild(path, "Debug", out msg) + " " + msg);
            Console.WriteLine(File.ReadAllText(path));
        }
    }
}
