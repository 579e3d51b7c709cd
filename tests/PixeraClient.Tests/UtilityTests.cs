/*
 * Checks utility and settings calls. Results are read from return values, from what Saved()
 * records, and, for the context setting, from the raw reply text of the second connection.
 */
using System.Linq;
using DalraNia.Helper;
using Xunit;

namespace PixeraClient.Tests
{
    public class UtilityTests : StandIn
    {
        [Fact]
        public void ApiInfoAndDebugging()
        {
            Assert.Equal(262, pixera.getApiRevision());
            Assert.True(pixera.getHasFunction("Pixera.Timelines.Timeline.getFps"));
            Assert.False(pixera.getHasFunction("Pixera.Timelines.Timeline.fly"));
            Assert.Equal("hello", pixera.outputDebug("hello"));
            pixera.requestCallback("Pixera.Utility.noop");
            Assert.Equal("Pixera.Utility.noop", (string)Saved()["requestCallback"]["functionName"]);
            // noop is called through the Utility class on the raw connection and leaves its
            // message in the saved state.
            new DalraNia.Pixera.Utility(raw).noop("ping");
            Assert.Equal("ping", (string)Saved()["noop"]["message"]);

            pixera.setShowContextInReplies(true);
            var data = new ByteUtil();
            data.writeID(1);
            data.writeMethode("Pixera.Utility.getApiRevision");
            // After setShowContextInReplies(true), replies carry a context field naming the
            // method, even on the separate raw connection.
            raw.Send(data);
            Assert.Contains("\"context\":\"Pixera.Utility.getApiRevision\"", raw.responseString);
        }

        [Fact]
        public void MonitoringShowsATimelinesTime()
        {
            pixera.TimelineSetCurrentFrameByName("Show30", 90);
            // The position is polled first, and poolMonitoring then lists Show30 exactly once with
            // its current frame of 90.
            pixera.poolTimelinePosition();
            var show30 = pixera.poolMonitoring().Single(m => (string)m["name"] == "Show30");
            Assert.Equal(90, (double)show30["currentTime"]);
        }

        [Fact]
        public void SettingsAndConveyor()
        {
            Assert.True(pixera.getShowDimsInPixels());
            Assert.False(pixera.getShowScaleAsSize());
            Assert.NotEqual(0, pixera.getConveyor("Conveyor 1"));
            // An unknown conveyor name yields 0 rather than a handle.
            Assert.Equal(0, pixera.getConveyor("Conveyor 9"));
        }
    }
}
