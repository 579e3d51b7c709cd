/*
 * Tests timeline, cue and project session calls against two timelines: Main, with four cues at
 * frames 0, 250, 750 and 1000, and Show30. Main's frame arithmetic works out at 25 frames per
 * second and Show30's at 30. State is read back with Now, the typed getters, or the JSON from
 * Saved(). The handle-based API classes read their target from the static Timelines.handle, so
 * that field is set before each use.
 */
using System.IO;
using System.Linq;
using DalraNia.Pixera;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PixeraClient.Tests
{
    public class TimelineTests : StandIn
    {
        [Fact]
        public void TimelineLookup()
        {
            var timelines = pixera.getTimelines();
            Assert.Equal(timelines[1], pixera.getTimelineHandle("Show30"));
            Assert.Equal(new[] { "Main", "Show30" }, pixera.TimelineGetTimelineNamen());
            // getAttributes accepts either a handle or a timeline name and returns JSON, here
            // giving Show30's rate of 30 and Main's home screen.
            Assert.Equal(30, (double)pixera.getAttributes(timelines[1])["fps"]);
            Assert.Equal("Screen 1", (string)pixera.getAttributes("Main")["homeScreen"]);
        }

        [Fact]
        public void TimeTransportLayersAndOpacity()
        {
            pixera.TimelineSetTimeByName("Main", 0, 1, 2, 3);
            var time = pixera.TimelineGetCurrentTimeByName("Main");
            Assert.Equal("00:01:02:03", time.totalTime);
            // 00:01:02:03 at Main's 25 fps is (60 + 2) × 25 + 3 = 1553 frames.
            Assert.Equal(1553, time.total_frames);
            pixera.TimelineSetCurrentFrameByName("Main", 50);
            Assert.Equal(50, Now("Main"));

            pixera.TimelineSetTransportModeByName("Main", 2);
            pixera.TimelineStoreByName("Main");
            pixera.TimelineCreatLayerByTimelineName("Show30");
            pixera.TimelineSetOpacity("Main", 0.25);
            Assert.Equal(0.25, pixera.TimelineGetOpacity("Main"));
            var show30 = pixera.getTimelineHandle("Show30");
            pixera.TimelineSetOpacity(show30, 0.75);
            Assert.Equal(0.75, pixera.TimelineGetOpacity(show30));

            var timelines = Saved()["timelines"];
            Assert.Equal(2, (int)timelines[0]["transportMode"]);
            Assert.NotNull(timelines[0]["store"]);
            Assert.Equal(2, timelines[1]["layers"].Count());
        }

        [Fact]
        public void BlendToTimeReadsTimecodeWithTheTimelinesFpsAndPlaysOrPauses()
        {
            // At Show30's 30 fps, 00:01:02:15 is 62 × 30 + 15 = 1875 frames. Passing true saves
            // transport mode 1, and passing false saves mode 0.
            pixera.BlendToTime("Show30", "00:01:02:15", 1, true);
            Assert.Equal((62 * 30) + 15, Now("Show30"));
            Assert.Equal(1, (int)Saved()["timelines"][1]["transportMode"]);
            pixera.BlendToTime("Show30", "01:00:00:00", 1, false);
            Assert.Equal(3600 * 30, Now("Show30"));
            Assert.Equal(0, (int)Saved()["timelines"][1]["transportMode"]);
        }

        [Fact]
        public void TimecodePadsFieldsUnderTenAndUsesTheTimelinesFps()
        {
            // 1:12:05 is 4325 seconds, so the frame is 4325 × 30 + 27 = 129777, and each field
            // reads back two digits wide.
            pixera.TimelineSetCurrentFrameByName("Show30", (((1 * 3600) + (12 * 60) + 5) * 30) + 27);
            Assert.Equal("01:12:05:27", pixera.TimelineGetCurrentTimeByName("Show30").totalTime);
            // 10:05:42 is 36342 seconds, so the frame is 36342 × 30 + 7 = 1090267. Minutes and
            // frames come back padded as "05" and "07", while the numeric fields stay plain
            // numbers.
            pixera.TimelineSetCurrentFrameByName("Show30", (((10 * 3600) + (5 * 60) + 42) * 30) + 7);
            var time = pixera.TimelineGetCurrentTimeByName("Show30");
            Assert.Equal("10:05:42:07", time.totalTime);
            Assert.Equal((10, 5, 42, 7), (time.hours, time.minutes, time.seconds, time.frames));
        }

        [Fact]
        public void CueNavigation()
        {
            pixera.TimelineSetCurrentFrameByName("Main", 100);
            pixera.moveToNextCue("Main");
            Assert.Equal(250, Now("Main"));
            // ignoreNextCue makes the following move skip Outro at 750 and land on Loop at 1000.
            pixera.ignoreNextCue("Main");
            pixera.moveToNextCue("Main");
            Assert.Equal(1000, Now("Main"));
            pixera.moveToPreviousCue("Main");
            Assert.Equal(750, Now("Main"));
            pixera.TimelineGotoCueByName("Main", "Hold");
            Assert.Equal(250, Now("Main"));
            // Cue numbers start at 1, so number 3 is Outro at 750. Index 0, by contrast, is the
            // first cue at frame 0.
            pixera.TimelineGotoCueByNumber("Main", 3);
            Assert.Equal(750, Now("Main"));
            pixera.TimelineGotoCueByIndex("Main", 0);
            Assert.Equal(0, Now("Main"));
            // BlendToThis takes a cue handle rather than a name, here the fourth cue at 1000
            // frames.
            pixera.BlendToThis("Main", pixera.CueGetCuesHandleList("Main")[3], 5);
            Assert.Equal(1000, Now("Main"));
        }

        [Fact]
        public void CueListsAndEdits()
        {
            var main = pixera.getTimelineHandle("Main");
            var cues = pixera.CueGetCuesHandleList("Main");
            Assert.Equal(cues, pixera.CueGetCuesHandleList(main));
            Assert.Equal(main, pixera.CueGetTimelineHandle(cues[1]));
            Assert.Equal("Hold", (string)pixera.getCueAttributes(cues[1])["name"]);
            Assert.Equal(750, pixera.getCueTime(cues[2]));

            pixera.setCueName(cues[0], "Start");
            pixera.setOperation(cues[0], 2);
            pixera.setJumpGoalTime(cues[3], 250);
            pixera.setJumpGoalLabel(cues[3], "Hold");
            pixera.setJumpMode(cues[3], 2);
            Assert.Equal(new[] { "Start", "Hold", "Outro", "Loop" }, pixera.CueGetCuesNameList("Main"));
            var times = pixera.CueGetCuesTimeList("Main");
            Assert.Equal(new[] { "00:00:00:00", "00:00:10:00", "00:00:30:00", "00:00:40:00" }, times.timecode);
            Assert.Equal(new double[] { 0, 250, 750, 1000 }, times.frame);
            Assert.Equal(new[] { "Pause", "Pause", "Stop", "Jump" }, pixera.CueGetCuesOperationList("Main"));
            // Only the jump cue reports a target: its goal time of 250 frames, as a string. The
            // other cues report an empty string.
            Assert.Equal(new[] { "", "", "", "250" }, pixera.CueGetCuesJumpTargetList("Main"));
            var loop = Saved()["timelines"][0]["cues"][3];
            // The jump goal label and jump mode appear in none of the lists above, so they are
            // checked in the saved JSON.
            Assert.Equal(("Hold", 2), ((string)loop["jumpGoalLabel"], (int)loop["jumpMode"]));
        }

        [Fact]
        public void SetOperationTurnsFourAndFiveIntoJumpsWithTheirJumpMode()
        {
            var cues = pixera.CueGetCuesHandleList("Main");
            pixera.setOperation(cues[0], 0);
            // Operations 4 and 5 are both saved as operation 4, listed as Jump, and differ only in
            // the jump mode they set: 1 for 4 and 2 for 5. Both new jumps report a target of "0".
            pixera.setOperation(cues[1], 4);
            pixera.setOperation(cues[2], 5);
            pixera.setOperation(cues[3], 1);
            Assert.Equal(new[] { "None", "Jump", "Jump", "Play" }, pixera.CueGetCuesOperationList("Main"));
            Assert.Equal(new[] { "", "0", "0", "" }, pixera.CueGetCuesJumpTargetList("Main"));
            var saved = Saved()["timelines"][0]["cues"];
            Assert.Equal(new[] { 0, 4, 4, 1 }, saved.Select(c => (int)c["operation"]));
            Assert.Equal(new[] { 0, 1, 2, 1 }, saved.Select(c => (int)c["jumpMode"]));
        }

        [Fact]
        public void CueAndTimelineClassesByHandle()
        {
            var main = pixera.getTimelineHandle("Main");
            Assert.Equal(main, new Timelines.Timeline(raw).getHandleFromInstancePath("Timelines.Main"));
            Assert.Equal(pixera.getTimelines()[1], new Timelines(raw).getTimelineAtIndex(1));
            // The Timelines classes act on whatever Timelines.handle holds, so it points at Main
            // before TimelineTime.setValue, which returns the frame it set.
            Timelines.handle = main;
            Assert.Equal(300, new Timelines.TimelineTime(raw).setValue(300));
            Assert.Equal(300, Now("Main"));

            var hold = pixera.CueGetCuesHandleList("Main")[1];
            // The handle is pointed at Main again right before creatCue, so the new cue is created
            // on Main.
            Timelines.handle = main;
            var extra = new Timelines.Timeline(raw).creatCue("Extra", 500, 2);
            Assert.Equal(extra, new Timelines.Cue(raw).getHandleFromInstancePath("Timelines.Main.Extra"));
            // creatCue returns the new cue's handle, which matches the path
            // "Timelines.Main.Extra". The Cue instance built next acts on that handle.
            Timelines.handle = extra;
            var cue = new Timelines.Cue(raw);
            // Extra comes after the four existing cues, so its number is 5, and it appears as the
            // fifth entry of the operation list.
            Assert.Equal(5, cue.getNumber());
            cue.setNumber(9);
            cue.setWaitDuration(25);
            cue.setBlendDuration(5);
            cue.setJumpGoalLabel("Hold");
            Assert.Equal(9, cue.getNumber());
            Assert.Equal(25, cue.getWaitDuration());
            Assert.Equal(5, cue.getBlendDuration());
            Assert.Equal(hold, cue.getJumpGoalCue());
            Assert.Equal("Pause", pixera.CueGetCuesOperationList("Main")[4]);
        }

        [Fact]
        public void SessionSavesLoadsAndCloses()
        {
            var file = Path.Combine(temp, "show.json");
            pixera.setTextByPath("Media/Texts/Title", "Saved");
            pixera.saveProjectAs(file);
            pixera.setTextByPath("Media/Texts/Title", "Changed");
            pixera.loadProject(file);
            Assert.Equal("Saved", pixera.getTextByPath("Media/Texts/Title"));

            pixera.TimelineSetCurrentFrameByName("Main", 42);
            // saveProject writes to the file last passed to saveProjectAs, so frame 42, set after
            // loading, shows up there.
            pixera.saveProject();
            Assert.Equal(42, (double)JObject.Parse(File.ReadAllText(file))["timelines"][0]["currentTime"]);
            pixera.TimelineSetCurrentFrameByName("Main", 43);
            // closeApp(true) saves frame 43 first. The server then refuses new connections, so
            // constructing a PIXERA throws a SocketException.
            pixera.closeApp(true);
            Assert.Equal(43, (double)JObject.Parse(File.ReadAllText(file))["timelines"][0]["currentTime"]);
            Assert.ThrowsAny<System.Net.Sockets.SocketException>(() => new DalraNia.client.PIXERA("127.0.0.1", server.Port));
        }
    }
}
