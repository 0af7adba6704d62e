/*
 * xUnit tests that check XMLConfigTool against temporary files. Most tests write their own copy of
 * a small document that begins with a comment, call one method, then read the file back with
 * XDocument or as raw text. The read-back checks the setting and, for edits, that the comment
 * survived. Other tests cover a missing file and a missing setting or section.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace SystemService
{
    public class XMLConfigToolTests
    {
        private readonly XMLConfigTool tool = new XMLConfigTool();

        /// <summary>
        /// GetTempFileName creates a new empty file with a unique name, so tests share no state.
        /// The leading comment shows whether a rewrite kept content outside the root element.
        /// </summary>
        private static string WriteFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<!--c--><Config><Port>80</Port><Db><Host>a</Host></Db></Config>");
            return path;
        }

        [Fact]
        public void GetXMLValues_ReadsSetting()
        {
            Assert.Equal("80", tool.GetXMLValues(WriteFile(), "Port"));
        }

        [Fact]
        public void SetXMLValues_SetsSettingInSection()
        {
            string path = WriteFile();
            Assert.True(tool.SetXMLValues("Db", "Host", "b", path));
            Assert.Equal("b", XDocument.Load(path).Root.Element("Db").Element("Host").Value);
        }

        [Fact]
        public void AppendChild_AddsSetting()
        {
            string path = WriteFile();
            Assert.True(tool.AppendChild(path, "Name", "x", out string msg));
            Assert.Equal("", msg);
            Assert.Equal("x", XDocument.Load(path).Root.Element("Name").Value);
            Assert.Contains("<!--c-->", File.ReadAllText(path));
        }

        [Fact]
        public void UpdateChild_ChangesSetting()
        {
            string path = WriteFile();
            Assert.True(tool.UpdateChild(path, "Port", "8080", out string msg));
            Assert.Equal("8080", XDocument.Load(path).Root.Element("Port").Value);
            Assert.Contains("<!--c-->", File.ReadAllText(path));
        }

        [Fact]
        public void DeleteChild_RemovesSetting()
        {
            string path = WriteFile();
            Assert.True(tool.DeleteChild(path, "Port", out string msg));
            Assert.Null(XDocument.Load(path).Root.Element("Port"));
            Assert.Contains("<!--c-->", File.ReadAllText(path));
        }

        [Fact]
        public void MissingFile_EditsReturnFalseWithMessage()
        {
            // A fresh GUID name makes sure no such file exists. Each edit is expected to return
            // false and name the path in its message.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Assert.False(tool.AppendChild(path, "Port", "1", out string msg));
            Assert.Contains(path, msg);
            Assert.False(tool.UpdateChild(path, "Port", "1", out msg));
            Assert.Contains(path, msg);
            Assert.False(tool.DeleteChild(path, "Port", out msg));
            Assert.Contains(path, msg);
        }

        [Fact]
        public void MissingSettingOrSection_ReadReturnsNullAndSetReturnsFalse()
        {
            string path = WriteFile();
            Assert.Null(tool.GetXMLValues(path, "Nope"));
            // Saving the text first lets the test check that a failed set leaves the file exactly
            // unchanged.
            string before = File.ReadAllText(path);
            Assert.False(tool.SetXMLValues("Nope", "Host", "b", path));
            Assert.Equal(before, File.ReadAllText(path));
        }
    }
}
