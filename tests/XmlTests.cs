/*
 * Tests the LanmeTra.Xml helpers. XmlDictionary and SimpleXmlDictionary inside Holder are
 * round-tripped through XmlSerializer, and XmlFile saves to and loads from a temp file. The two
 * dictionaries write different shapes: item/key/value with typed elements, against Item with the
 * key and value side by side. Load falls back to a default Project for broken or missing files.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using LanmeTra.Xml;
using Xunit;

namespace JaltaVik.Tests
{
    public class XmlTests
    {
        public class Holder
        {
            public XmlDictionary<string, int> Plain { get; set; } = new XmlDictionary<string, int>();
            public SimpleXmlDictionary<int, string> Simple { get; set; } = new SimpleXmlDictionary<int, string>();
        }

        /// <summary>
        /// Tag is typed object, so a Holder put there is not a type XmlSerializer was told about,
        /// and serializing it fails.
        /// </summary>
        public class Project : XmlFile
        {
            public string Name { get; set; } = "new";
            public int Count { get; set; }
            public object Tag { get; set; }
        }

        /// <summary>
        /// Returns the XML text through out so tests can check the element layout as well as the
        /// values read back.
        /// </summary>
        static Holder RoundTrip(Holder holder, out string xml)
        {
            var serializer = new XmlSerializer(typeof(Holder));
            var writer = new StringWriter();
            serializer.Serialize(writer, holder);
            xml = writer.ToString();
            return (Holder)serializer.Deserialize(new StringReader(xml));
        }

        [Fact]
        public void DictionariesWriteAndReadBack()
        {
            var holder = new Holder();
            holder.Plain.Add("a", 1);
            holder.Plain.Add("b", 2);
            holder.Simple.Add(7, "seven");
            var back = RoundTrip(holder, out string xml);
            // Line breaks and spaces are stripped, so indentation does not affect the match.
            Assert.Contains("<item><key><string>a</string></key><value><int>1</int></value></item>", xml.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
            Assert.Contains("<Item><int>7</int><string>seven</string></Item>", xml.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
            Assert.Equal(2, back.Plain["b"]);
            Assert.Equal("seven", back.Simple[7]);
        }

        [Fact]
        public void EmptyDictionaryElementReadsBack()
        {
            // Even with no entries, both dictionaries read back as empty instances.
            var back = RoundTrip(new Holder(), out string xml);
            Assert.Empty(back.Plain);
            Assert.Empty(back.Simple);
        }

        [Fact]
        public void XmlFileSavesAndLoads()
        {
            string path = Path.GetTempFileName();
            try
            {
                new Project { Name = "servo", Count = 3 }.Save(path);
                var loaded = XmlFile.Load<Project>(path);
                Assert.Equal("servo", loaded.Name);
                Assert.Equal(3, loaded.Count);
                Assert.Equal("servo", XmlFile.Load<Project>(File.ReadAllBytes(path)).Name);

                // A save that fails partway reports it and leaves the saved file as it was.
                Assert.False(new Project { Name = "half", Tag = new Holder() }.Save(path));
                // The earlier "servo" content is still there after the failed save.
                Assert.Equal("servo", XmlFile.Load<Project>(path).Name);

                File.WriteAllText(path, "<Project><Name>broken");
                // Truncated XML and a missing path both load as a default Project, whose Name is
                // "new".
                Assert.Equal("new", XmlFile.Load<Project>(path).Name);
                Assert.Equal("new", XmlFile.Load<Project>(path + ".missing").Name);
            }
            finally { File.Delete(path); }
        }
    }
}
