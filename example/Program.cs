// Drives a PIXERA server (or the stand-in in stubs/PixeraServer) through PixeraClient:
// dotnet run --project example -- <host> <port>
using System;
using DalraNia;

class Program
{
    static void Main(string[] args)
    {
        string host = args.Length > 0 ? args[0] : "127.0.0.1";
        int port = args.Length > 1 ? int.Parse(args[1]) : 1400;
        // The using block disposes the client when the block ends, including when one of the calls
        // inside throws.
        using (var pixera = new PixeraClient(host, port))
        {
            Console.WriteLine("API revision: " + pixera.getApiRevision());
            Console.WriteLine("Screens: " + string.Join(", ", pixera.getScreenNames()));
            var timelines = pixera.TimelineGetTimelineNamen();
            Console.WriteLine("Timelines: " + string.Join(", ", timelines));

            pixera.TimelineSetTimeByName(timelines[0], 0, 1, 2, 3);
            // Reads the time back only after the set call above has returned.
            Console.WriteLine(timelines[0] + " is at " + pixera.TimelineGetCurrentTimeByName(timelines[0]).totalTime);

            // The same path is written here and then read back on the next line.
            pixera.setTextByPath("Media/Texts/Title", "Hello from the example");
            Console.WriteLine("Media/Texts/Title reads: " + pixera.getTextByPath("Media/Texts/Title"));
        }
    }
}
