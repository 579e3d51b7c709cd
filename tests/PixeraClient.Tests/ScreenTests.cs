/*
 * Checks the screen and projector calls of PixeraClient against the server set up by StandIn,
 * which holds three screens (Screen 1, Screen 2 and Dome) and two projectors. Each test changes
 * state through name-based, handle-based or index-based calls and reads it back, either through
 * getters or through Saved(). The JSON from Saved() lists screens and projectors in the same order
 * as their names. Vectors in that JSON are objects whose values Xyz joins with spaces, so one
 * string comparison checks all three axes.
 */
using Xunit;

namespace PixeraClient.Tests
{
    public class ScreenTests : StandIn
    {
        [Fact]
        public void ScreenLookup()
        {
            var screens = pixera.getScreens();
            Assert.Equal(new[] { "Screen 1", "Screen 2", "Dome" }, pixera.getScreenNames());
            Assert.Equal(screens[1], pixera.getScreenWithName("Screen 2"));
            Assert.Equal(screens[2], pixera.ScreenGetScreenHandleByName("Dome"));
            // getId counts from one, so Screen 2 has id 2 and Dome has id 3. The screens array is
            // indexed from zero, which is why screens[2] is Dome.
            Assert.Equal(2, pixera.getId("Screen 2"));
            Assert.Equal(3, pixera.getId(screens[2]));
            Assert.Equal("Dome", pixera.getName(screens[2]));
            // Instance paths take the form "Screens.<name>", and the handle they resolve to
            // matches the one from getScreens.
            Assert.Equal(screens[1], new DalraNia.Pixera.Screen.Screens(raw).getHandleFromInstancePath("Screens.Screen 2"));
            Assert.Equal(pixera.getTimelineHandle("Show30"), pixera.getFirstTimelineWithHomeScreen("Screen 2"));
            // Dome is the home screen of no timeline, so the lookup returns 0 instead of a handle.
            Assert.Equal(0, pixera.getFirstTimelineWithHomeScreen("Dome"));
        }

        [Fact]
        public void PlacementByName()
        {
            pixera.ScreenSetPositionByName("Screen 2", 1, 2, 3);
            pixera.ScreenSetRotationByName("Screen 2", 0, 90, 0);
            pixera.ScreenSetScaleByName("Screen 2", 2, 2, 1);
            // The nine values go in as position x y z, then rotation x y z, then scale x y z. The
            // combined check below rebuilds them by joining the three saved vectors in that order.
            pixera.ScreenSetPosRotScaleByName("Dome", 4, 5, 6, 7, 8, 9, 3, 3, 3);
            pixera.ScreenSetContentSamplingFrustumBaseByName("Screen 1", 0, 0, 1920, 1080, 0, 2);
            var screens = Saved()["screens"];
            Assert.Equal("1 2 3", Xyz(screens[1]["position"]));
            Assert.Equal("0 90 0", Xyz(screens[1]["rotation"]));
            Assert.Equal("2 2 1", Xyz(screens[1]["scale"]));
            Assert.Equal("4 5 6 7 8 9 3 3 3", Xyz(screens[2]["position"]) + " " + Xyz(screens[2]["rotation"]) + " " + Xyz(screens[2]["scale"]));
            Assert.Equal("0 0 1920 1080 0 2", Xyz(screens[0]["setContentSamplingFrustumBase"]));
        }

        [Fact]
        public void CameraByName()
        {
            pixera.ScreenSetCameraPositionByName("Screen 1", 1, 2, 3);
            pixera.ScreenSetCameraRotationByName("Screen 1", 10, 20, 30);
            pixera.ScreenSetCameraViewOffsetPositionByName("Screen 1", 4, 5, 6);
            pixera.ScreenSetCameraViewOffsetRotationByName("Screen 1", 40, 50, 60);
            // The look-at variant stores its three values as the camera position, which the final
            // assertion reads back for Screen 2.
            pixera.ScreenSetCameraPositionWithLookAtByName("Screen 2", 7, 8, 9);
            Assert.Equal("1 2 3", Xyz(pixera.ScreenGetCameraPositionByName("Screen 1")));
            Assert.Equal("10 20 30", Xyz(pixera.ScreenGetCameraRotationByName("Screen 1")));
            Assert.Equal("4 5 6", Xyz(pixera.ScreenGetCameraViewOffsetPositionByName("Screen 1")));
            Assert.Equal("40 50 60", Xyz(pixera.ScreenGetCameraViewOffsetRotationByName("Screen 1")));
            Assert.Equal("7 8 9", Xyz(pixera.ScreenGetCameraPositionByName("Screen 2")));
        }

        [Fact]
        public void CalibrationAndWarpFilesByName()
        {
            pixera.runCalibration("Screen 1", "Auto", "d1");
            pixera.editCalibration("Screen 1", "d2");
            pixera.loadWarpFile("Screen 1", "a.warp");
            pixera.addWarpFile("Screen 1", "b.warp");
            pixera.addWarpFileWithDiff("Screen 1", "c.warp", "d3");
            pixera.addWarpFile("Screen 2", "x.warp");
            // After one add and a reset, Screen 2 ends with an empty warp file list.
            pixera.resetWarpFile("Screen 2", "d4");
            pixera.loadWarpFileWithDiff("Dome", "dome.warp", "d5");
            var screens = Saved()["screens"];
            Assert.Equal("Auto", (string)screens[0]["runCalibration"]["mode"]);
            Assert.Equal("d2", (string)screens[0]["editCalibration"]["diff"]);
            // Screen 1 keeps its warp files in call order, whether they were loaded, added, or
            // added with a diff.
            Assert.Equal(new[] { "a.warp", "b.warp", "c.warp" }, screens[0]["warpFiles"].Values<string>());
            Assert.Empty(screens[1]["warpFiles"]);
            Assert.Equal(new[] { "dome.warp" }, screens[2]["warpFiles"].Values<string>());
        }

        [Fact]
        public void VisibleAndProjectableByName()
        {
            pixera.setIsVisible("Dome", true);
            pixera.setIsProjectable("Screen 2", true);
            pixera.setIsVisible("Screen 1", false);
            Assert.True(pixera.getIsVisible("Dome"));
            Assert.True(pixera.getIsProjectable("Screen 2"));
            Assert.False(pixera.getIsVisible("Screen 1"));
        }

        [Fact]
        public void ScreensByIndex()
        {
            // ScreenGetScreens returns an object whose calls take a zero-based index, so 1 is
            // Screen 2 and 2 is Dome.
            var screens = pixera.ScreenGetScreens();
            Assert.Equal("Screen 2", screens.getName(1));
            screens.setPosition(2, 1, 2, 3);
            screens.runCalibration(1, "Point", "d1");
            screens.editCalibration(1, "d2");
            screens.loadWarpFile(2, "w.warp");
            screens.resetWarpFile(0, "d3");
            screens.setIsVisible(2, true);
            screens.setIsProjectable(1, true);
            Assert.True(screens.getIsVisible(2));
            Assert.True(screens.getIsProjectable(1));
            var saved = Saved()["screens"];
            Assert.Equal("1 2 3", Xyz(saved[2]["position"]));
            Assert.Equal("Point", (string)saved[1]["runCalibration"]["mode"]);
            Assert.Equal("d2", (string)saved[1]["editCalibration"]["diff"]);
            Assert.Equal(new[] { "w.warp" }, saved[2]["warpFiles"].Values<string>());
            // Resetting the warp file of screen 0, which never had one, leaves its list empty.
            Assert.Empty(saved[0]["warpFiles"]);
        }

        [Fact]
        public void Projectors()
        {
            Assert.Equal(new[] { "Projector 1", "Projector 2" }, pixera.getProjectorNames());
            Assert.NotEqual(0, pixera.getProjectorWithName("Projector 2"));
            Assert.Equal(pixera.getProjectorWithName("Projector 2"), new DalraNia.Pixera.Projectors.Projector(raw).getHandleFromInstancePath("Projectors.Projector 2"));
            Assert.True(pixera.ProjectorSetPositionByName("Projector 2", 1, 2, 3));
            // getName with no argument reports Projector 2, the projector that the preceding
            // name-based call acted on.
            Assert.Equal("Projector 2", pixera.getName());
            // This call has no projector argument, and it also lands on Projector 2. The saved
            // mapping is keyed by the screen number as a string, here "-1".
            pixera.activateScreenMapping(-1, true);
            var byIndex = pixera.getProjectors();
            Assert.Equal("Projector 1", byIndex.getName(0));
            Assert.True(byIndex.setPosition(0, 4, 5, 6));
            // Index 0 is Projector 1, and its mapping is stored under the key "2" with the value
            // false.
            byIndex.activateScreenMapping(0, 2, false);
            var projectors = Saved()["projectors"];
            Assert.Equal("1 2 3", Xyz(projectors[1]["position"]));
            Assert.True((bool)projectors[1]["screenMapping"]["-1"]);
            Assert.Equal("4 5 6", Xyz(projectors[0]["position"]));
            Assert.False((bool)projectors[0]["screenMapping"]["2"]);
        }

        [Fact]
        public void DirectMovesARegisteredScreen()
        {
            // registerScreen selects Dome, so the Direct.Screen call that follows names no screen
            // yet still moves Dome. The saved entry also keeps the expected frequency of 60.
            pixera.registerScreen("Dome", 60, 10);
            new DalraNia.Pixera.Direct.Screen(raw).setPosition(1, 2, 3);
            var dome = Saved()["screens"][2];
            Assert.Equal("1 2 3", Xyz(dome["position"]));
            Assert.Equal(60, (int)dome["registerScreen"]["expectedFrequency"]);
        }
    }
}
