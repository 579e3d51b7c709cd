using System.Collections.Generic;
using DalraNia.Pixera;
using Xunit;

namespace PixeraClient.Tests
{
    public class LayerTests : StandIn
    {
        [Fact]
        public void NodesAndParamsByIndexNameAndHandle()
        {
            // Layer index 0 of timeline Main is Background, as the name-path read on the next line
            // shows.
            pixera.LayerSetParamByIndex("Main", 0, "Color", "Brightness", 0.5);
            Assert.Equal(0.5, pixera.LayerGetParameterByName("Main.Background.Color.Brightness"));
            pixera.LayerSetParamByName("Main.Titles.Position.X", 3);
            Assert.Equal(3, pixera.LayerGetParameterByName("Main.Titles.Position.X"));

            // The handle given for a parameter path matches the one the index-and-names lookup
            // gives, so either can feed LayerSetParamByHandle.
            var y = pixera.LayerHandleParameterByName("Main.Background.Position.Y");
            Assert.Equal(y, pixera.LayerGetParamHandleByName("Main", 0, "Position", "Y"));
            pixera.LayerSetParamByHandle(y, 7);
            Assert.Equal(7, pixera.LayerGetParameterByName("Main.Background.Position.Y"));

            // The three values fill Position's params in their listed order, so the last one is
            // expected in Z.
            pixera.LayerSetNodeListByIndex("Main", 0, "Position", new List<double> { 1, 2, 3 });
            Assert.Equal(3, pixera.LayerGetParameterByName("Main.Background.Position.Z"));
            pixera.LayerSetNodeListByHandle(pixera.LayerGetNodeHandleByName("Main", 0, "Position"), new List<double> { 4, 5, 6 });
            Assert.Equal(5, pixera.LayerGetParameterByName("Main.Background.Position.Y"));
            pixera.LayerSetParamsByName("Main.Background.Position", new List<double> { 7, 8, 9 });
            Assert.Equal(9, pixera.LayerGetParameterByName("Main.Background.Position.Z"));
            // The pixel value is not stored as sent: 250 is expected to read back as 0.5 in
            // Position.X.
            pixera.LayerSetPositionInPixelByIndex("Main", 0, "X", 250);
            Assert.Equal(0.5, pixera.LayerGetParameterByName("Main.Background.Position.X"));
        }

        [Fact]
        public void OpacityAndTransport()
        {
            pixera.LayerSetOpacityByName("Main.Titles", 0.8);
            Assert.Equal(0.8, pixera.LayerGetOpacityByName("Main.Titles"));
            // The opacity handle is the layer's own handle, which is why it is used below as the
            // handle of a Timelines.Layer.
            var titles = pixera.LayerHandleOpacityByName("Main.Titles");
            pixera.LayerSetOpacityByHandle(titles, 0.3);
            Assert.Equal(0.3, pixera.LayerGetOpacityByName("Main.Titles"));
            // Only Titles was changed; Background keeps its opacity of 1.
            Assert.Equal(1, pixera.LayerGetOpacityByName("Main.Background"));

            pixera.LayerSetTransportByName("Main.Titles", 2, false);
            // The Layer wrapper calls take no handle argument, so the static Timelines.handle is
            // set to the Titles layer before the wrapper is made.
            Timelines.handle = titles;
            Assert.Equal(2, new Timelines.Layer(raw).getTransportMode());
            Assert.False(new Timelines.Layer(raw).getTransportLoop());
        }

        [Fact]
        public void WrongLayerPathsGiveTheNotFoundAnswers()
        {
            // A layer or parameter path that does not resolve answers double.MinValue for values
            // and long.MinValue for handles rather than throwing.
            Assert.Equal(double.MinValue, pixera.LayerGetOpacityByName("Main.Nope"));
            Assert.Equal(double.MinValue, pixera.LayerGetParameterByName("Nope.Background.Position.X"));
            Assert.Equal(long.MinValue, pixera.LayerHandleOpacityByName("Nope.Titles"));
            Assert.Equal(long.MinValue, pixera.LayerHandleParameterByName("Main.Nope.Position.X"));
        }

        [Fact]
        public void ClipAtAFrameOnTheLayerAtAnIndex()
        {
            // Timeline Main, layer index 1 (Titles), frame 125; the clip is then found as the
            // first clip of that layer.
            pixera.SetResourceAtIndexAtTimelineByName("Main", 1, 125);
            Timelines.handle = pixera.LayerHandleOpacityByName("Main.Titles");
            Timelines.handle = new Timelines.Layer(raw).getClipAtIndex(0);
            var clip = new Timelines.Clip(raw);
            Assert.Equal(125, clip.getTime());
            Assert.Equal(pixera.getTimelineHandle("Main"), clip.getTimeline());
            clip.assignResource(101);
            clip.createEvent("Position.X", 10, 0.5);
            var saved = Saved()["timelines"][0]["layers"][1]["clips"][0];
            Assert.Equal(101, (double)saved["resource"]);
            Assert.Equal(("Position.X", 10.0, 0.5), ((string)saved["createEvent"]["namePath"], (double)saved["createEvent"]["time"], (double)saved["createEvent"]["value"]));
        }

        [Fact]
        public void NodeAndParamClassesByHandle()
        {
            var color = pixera.LayerGetNodeHandleByName("Main", 0, "Color");
            Assert.Equal(color, new Timelines(raw).getNodeFromId(502));
            Assert.Equal(color, new Timelines.Node(raw).getHandleFromInstancePath("Timelines.Main.Background.Color"));
            var brightness = new Timelines.Param(raw).getHandleFromInstancePath("Timelines.Main.Background.Color.Brightness");
            Assert.Equal(pixera.LayerHandleParameterByName("Main.Background.Color.Brightness"), brightness);

            Timelines.handle = brightness;
            var param = new Timelines.Param(raw);
            param.setTransportAttributes(1, 2.0, true, 0, 100);
            Assert.Equal(1.0, (double)param.getAttributes()["value"]);
            Assert.Equal(100, (int)param.getAttributes()["setTransportAttributes"]["outpoint"]);
        }
    }
}
