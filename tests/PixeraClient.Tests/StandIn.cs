using System;
using System.IO;
using DalraNia;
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
        protected readonly string temp = Path.Combine(Path.GetTempPath(), "pixera-" + Guid.NewGuid().ToString("N"));

        protected StandIn()
        {
            pixera = new DalraNia.PixeraClient("127.0.0.1", server.Port);
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            pixera.Dispose();
            server.Stop();
            Directory.Delete(temp, true);
        }
    }
}
