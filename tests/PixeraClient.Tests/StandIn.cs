using System;
using System.IO;
using System.Linq;
using DalraNia.client;
using Newtonsoft.Json.Linq;
using Xunit;

// the library keeps its handles in static fields: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PixeraClient.Tests
{
    /** <summary>A fresh PIXERA stand-in on a free loopback port, and a PixeraClient connected to it.</summary> */
    public abstract class StandIn : IDisposable
    {
        protected readonly PixeraServer.Server server = new PixeraServer.Server(0, Path.Combine(AppContext.BaseDirectory, "project.json"));
        protected readonly DalraNia.PixeraClient pixera;
        /// <summary>
        /// Each test has its own folder, so saves from different tests never share a path.
        /// </summary>
        protected readonly string temp = Path.Combine(Path.GetTempPath(), "pixera-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Created on first use, so only tests that touch raw open a second connection.
        /// </summary>
        PIXERA rawClient;

        protected StandIn()
        {
            pixera = new DalraNia.PixeraClient("127.0.0.1", server.Port);
            Directory.CreateDirectory(temp);
        }

        /** <summary>A second connection, for the API classes where PixeraClient has no call.</summary> */
        protected PIXERA raw => rawClient ??= new PIXERA("127.0.0.1", server.Port);

        /** <summary>The stand-in's whole state, read back through saveProjectAs.</summary> */
        protected JObject Saved()
        {
            // Every call overwrites the same file and returns the current state.
            var file = Path.Combine(temp, "saved.json");
            pixera.saveProjectAs(file);
            return JObject.Parse(File.ReadAllText(file));
        }

        protected double Now(string timeline) => pixera.TimelineGetCurrentTimeByName(timeline).total_frames;

        protected static string Xyz(JToken vector) => string.Join(" ", ((JObject)vector).Properties().Select(p => (double)p.Value));

        public void Dispose()
        {
            rawClient?.Disconnect();
            pixera.Dispose();
            server.Stop();
            // The folder is deleted recursively, together with any saves.
            Directory.Delete(temp, true);
        }
    }
}
