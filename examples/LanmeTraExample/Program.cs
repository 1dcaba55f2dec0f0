/*
 * Exercises several library helpers in turn and prints their results to the console. In order, it
 * counts the ticks of a 10 ms HighPrecisionTimer over 200 ms, runs three actions through
 * StepRunner and calls bit helpers. It then raises a string-keyed model's add and remove events,
 * sorts two kinds of key and round-trips an XmlFile subclass through a temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using LanmeTra;
using LanmeTra.Xml;

namespace LanmeTraExample
{
    /// <summary>
    /// The model is keyed by ID, which is why Remove later takes the string "COM2".
    /// </summary>
    class Port : IModelKey<string>
    {
        public string ID { get; set; }
    }

    class PortModel : Model<string, Port> { }

    public class Profile : XmlFile
    {
        public string Name { get; set; }
        public XmlDictionary<string, int> Bauds { get; set; } = new XmlDictionary<string, int>();
        public SimpleXmlDictionary<int, string> Notes { get; set; } = new SimpleXmlDictionary<int, string>();
    }

    static class Program
    {
        static void Main()
        {
            // Timer ticks
            int ticks = 0;
            using (var timer = new HighPrecisionTimer(10))
            {
                // Interlocked keeps the count exact even if Elapsed handlers overlap.
                timer.Elapsed += (s, e) => Interlocked.Increment(ref ticks);
                timer.Start();
                Thread.Sleep(200);
                // Stopped and disposed before ticks is read, so the printed count covers only the
                // 200 ms window.
                timer.Stop();
            }
            Console.WriteLine("HighPrecisionTimer(10 ms): {0} ticks in 200 ms", ticks);

            // StepRunner
            var done = new ManualResetEvent(false);
            StepRunner.Run(50,
                () => Console.WriteLine("StepRunner: step A"),
                () => Console.WriteLine("StepRunner: step B"),
                () => { Console.WriteLine("StepRunner: step C"); done.Set(); });
            // Waits at most two seconds for step C to set the event. On timeout WaitOne returns
            // false and the demo continues anyway.
            done.WaitOne(2000);

            // Bit helpers
            Console.WriteLine("0xB0.ReadBit(4, 3) = {0}", 0xB0.ReadBit(4, 3));
            Console.WriteLine("0x0C.WriteBit(3) = 0x{0:X}", 0x0C.WriteBit(3));
            // The result is a pair of byte arrays, which BitConverter.ToString prints as
            // hyphen-separated hex.
            var halves = 0x12345678.ToTwoUShortBytes(true);
            Console.WriteLine("0x12345678 big-endian halves: {0} / {1}",
                BitConverter.ToString(halves.Item1), BitConverter.ToString(halves.Item2));

            // Model and its events
            var model = new PortModel();
            model.ObjectAdded += (s, e) => Console.WriteLine("Model: added {0}", e.Data.ID);
            model.ObjectsAdded += (s, e) => Console.WriteLine("Model: batch of {0}", e.Data.Length);
            model.ObjectRemoved += (s, e) => Console.WriteLine("Model: removed {0}", e.Data);
            model.Add(new Port { ID = "COM1" });
            model.AddRange(new[] { new Port { ID = "COM2" }, new Port { ID = "COM3" } });
            model.Remove("COM2");
            Console.WriteLine("Model: {0} left", model.Count);

            // Keys sort by order, then key
            var keys = new List<ModelKey> { new ModelKey(3, 2), new ModelKey(9, 1), new ModelKey(1, 2) };
            keys.Sort();
            Console.WriteLine("ModelKey order: {0}", string.Join(", ", keys.ConvertAll(k => k.Key)));
            var sorted = new List<SortedModelKey> { new SortedModelKey(5, 3), new SortedModelKey(2, 3), new SortedModelKey(8, 0) };
            sorted.Sort();
            Console.WriteLine("SortedModelKey order: {0}", string.Join(", ", sorted.ConvertAll(k => k.Key)));

            // XmlFile with both dictionaries
            string path = Path.Combine(Path.GetTempPath(), "LanmeTraExample.xml");
            var profile = new Profile { Name = "bench" };
            profile.Bauds.Add("COM1", 115200);
            profile.Notes.Add(1, "servo");
            // Save writes to the temporary path; Load<Profile> then builds a new instance from
            // that file, so the printed values come from the file rather than from profile.
            profile.Save(path);
            Console.WriteLine(File.ReadAllText(path));
            var loaded = XmlFile.Load<Profile>(path);
            Console.WriteLine("XmlFile: {0}, COM1 at {1}, note 1 = {2}", loaded.Name, loaded.Bauds["COM1"], loaded.Notes[1]);
            // Removed so that the temporary file does not outlast the run.
            File.Delete(path);
        }
    }
}
