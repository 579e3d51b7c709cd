// Stand-in for the PIXERA server, used to run and test this library here: it is not PIXERA.
// It answers the JSON-RPC methods that the library sends, over a small show kept as plain JSON
// (project.json): each object in a list gets a handle, setX stores what it was sent, getX reads it back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PixeraServer
{
    public class Model
    {
        static readonly string[] Lists = { "conveyors", "screens", "projectors", "resources", "children", "timelines", "layers", "nodes", "params", "cues", "clips" };
        static readonly Dictionary<string, string> Kinds = new Dictionary<string, string>
        {
            ["Screen"] = "screens", ["Direct"] = "screens", ["Projector"] = "projectors", ["Resource"] = "resources", ["ResourceFolder"] = "resources",
            ["Timeline"] = "timelines", ["TimelineTime"] = "timelines", ["Layer"] = "layers", ["Node"] = "nodes", ["Param"] = "params", ["Cue"] = "cues", ["Clip"] = "clips",
        };

        record Entry(JObject Obj, string Kind, JArray List, JObject Parent);
        delegate JToken Handler(JObject o, JObject p, string m);

        readonly Dictionary<string, (Handler Fn, bool NullOk)> handlers = new Dictionary<string, (Handler, bool)>();
        readonly Dictionary<long, Entry> index = new Dictionary<long, Entry>();
        JObject root;
        string path;

        /** <summary>Set by Session.closeApp: the server stops after answering.</summary> */
        public bool Closed { get; private set; }

        public Model(string projectFile)
        {
            Register();
            Load(projectFile);
        }

        /** <summary>Answers one JSON-RPC request: a result (none for a void call) or an error.</summary> */
        public JObject Call(JObject req)
        {
            lock (this)
            {
                var m = (string)req["method"] ?? "";
                var p = req["params"] as JObject ?? new JObject();
                var reply = new JObject { ["jsonrpc"] = "2.0", ["id"] = req["id"] };
                try
                {
                    if (!handlers.TryGetValue(m, out var h)) throw new Exception("Method not found: " + m);
                    var seg = m.Split('.');
                    JObject o = null;
                    if (p["handle"] != null && Kinds.TryGetValue(seg[seg.Length - 2], out var kind))
                    {
                        o = index.TryGetValue((long)p["handle"], out var e) && e.Kind == kind ? e.Obj : null;
                        if (o == null && !h.NullOk) throw new Exception("No object of " + kind + " with handle " + p["handle"]);
                    }
                    var result = h.Fn(o, p, seg[seg.Length - 1]);
                    if (result != null) reply["result"] = result;
                    if ((bool?)root["showContextInReplies"] == true) reply["context"] = m;
                }
                catch (Exception ex)
                {
                    reply["error"] = new JObject { ["code"] = -32000, ["message"] = ex.Message };
                }
                return reply;
            }
        }

        void Load(string file)
        {
            root = JObject.Parse(File.ReadAllText(file));
            path = file;
            Reindex();
        }

        void Save(string file)
        {
            File.WriteAllText(file, root.ToString());
            path = file;
        }

        void Reindex()
        {
            index.Clear();
            long next = root.Descendants().OfType<JProperty>().Where(x => x.Name == "handle").Select(x => (long)x.Value).DefaultIfEmpty(0).Max();
            void Walk(JObject parent)
            {
                foreach (var l in Lists)
                    if (parent[l] is JArray list)
                        foreach (var c in list.OfType<JObject>())
                        {
                            if (c["handle"] == null) c["handle"] = ++next;
                            index[(long)c["handle"]] = new Entry(c, l == "children" ? "resources" : l, list, parent);
                            Walk(c);
                        }
            }
            Walk(root);
        }

        // getFooBar / setFooBar -> fooBar
        static string Key(string m) => char.ToLower(m[3]) + m.Substring(4);
        static JToken Arg(JObject p) => p.Properties().First(x => x.Name != "handle").Value;
        static JObject Args(JObject p)
        {
            var a = (JObject)p.DeepClone();
            a.Remove("handle");
            return a;
        }
        static JObject Pick(JObject p, string names) => new JObject(names.Split(' ').Select(n => new JProperty(n, p[n])));
        static JToken Named(IEnumerable<JToken> list, JToken name) => list?.FirstOrDefault(x => (string)x["name"] == (string)name);
        static JToken Find(IEnumerable<JToken> list, JToken name) => Named(list, name)?["handle"] ?? 0;
        static JArray Handles(JToken list) => new JArray(list?.Select(x => x["handle"]) ?? Enumerable.Empty<JToken>());
        static JToken At(JToken list, JToken i) => list[(int)i]["handle"];

        JArray Kids(JObject o, string list) => Handles(o?[list]);
        Entry Of(JObject o) => index[(long)o["handle"]];
        JToken Owner(JObject o, string kind)
        {
            while (Of(o).Kind != kind) o = Of(o).Parent;
            return o["handle"];
        }
        JObject Attrs(JObject o)
        {
            var a = (JObject)o.DeepClone();
            foreach (var l in Lists) a.Remove(l);
            return a;
        }
        JToken Add(JObject o, string list, JObject item)
        {
            ((JArray)(o[list] ??= new JArray())).Add(item);
            Reindex();
            return item["handle"];
        }

        void On(string cls, string names, Handler fn, bool nullOk = false)
        {
            foreach (var n in names.Split(' ')) handlers["Pixera." + cls + "." + n] = (fn, nullOk);
        }
        void Get(string cls, string names) => On(cls, names, (o, p, m) => (o ?? root)[Key(m)]);
        void Set(string cls, string names, JToken answer) => On(cls, names, (o, p, m) => { (o ?? root)[Key(m)] = Arg(p); return answer; });
        // keeps the arguments of the last call under the method's name
        void Record(string cls, string names) => On(cls, names, (o, p, m) => { (o ?? root)[m] = Args(p); return null; });
        void Remove(string cls) => On(cls, "removeThis", (o, p, m) => { Of(o).List.Remove(o); Reindex(); return null; });
        void InstancePath(string cls) => On(cls, "getHandleFromInstancePath", (o, p, m) =>
        {
            var segs = ((string)p["instancePath"]).Split('.');
            IEnumerable<JToken> kids = root[segs[0].ToLowerInvariant()] as JArray ?? new JArray();
            JToken found = null;
            foreach (var s in segs.Skip(1))
            {
                found = Named(kids, s);
                if (found == null) return 0;
                kids = Lists.SelectMany(l => found[l] as JArray ?? new JArray());
            }
            return found?["handle"] ?? 0;
        });

        void Register()
        {
            On("Utility", "getApiRevision", (o, p, m) => root["apiRevision"]);
            On("Utility", "getHasFunction", (o, p, m) => handlers.ContainsKey((string)p["functionName"]));
            On("Utility", "outputDebug", (o, p, m) => { Console.WriteLine("debug: " + p["message"]); return p["message"]; });
            Record("Utility", "noop requestCallback subscribeMonitoringSubject");
            Set("Utility", "setShowContextInReplies", null);
            On("Utility", "pollMonitoring", (o, p, m) => new JArray(root["subscribeMonitoringSubject"] == null ? new JObject[0] :
                root["timelines"].Select(t => new JObject { ["handle"] = t["handle"], ["name"] = t["name"], ["currentTime"] = t["currentTime"] })));
            On("Settings.SettingsGeneral", "getShowDimsInPixels getShowScaleAsSize", (o, p, m) => root["settings"][Key(m)]);
            On("Network", "getConveyor", (o, p, m) => Find(root["conveyors"], p["conveyorName"]));

            On("Screens", "getScreens", (o, p, m) => Handles(root["screens"]));
            On("Screens", "getScreenNames", (o, p, m) => new JArray(root["screens"].Select(s => s["name"])));
            On("Screens", "getScreenWithName", (o, p, m) => Find(root["screens"], p["name"]));
            On("Screens", "setNamedScreenPosition", (o, p, m) =>
            {
                var screen = Named(root["screens"], p["name"]);
                if (screen != null) screen["position"] = Pick(p, "xPos yPos zPos");
                return null;
            });
            On("Screens", "getFirstTimelineWithHomeScreen", (o, p, m) =>
                root["timelines"].FirstOrDefault(t => (string)t["homeScreen"] == (string)p["screenName"])?["handle"] ?? 0);
            Get("Screens.Screen", "getName getIsVisible getIsProjectable");
            On("Screens.Screen", "getId", (o, p, m) => o["id"] ?? o["handle"]);
            // placement and camera setters answer false for a handle that is no screen
            On("Screens.Screen", "setPosition setRotation setScale setCameraPosition setCameraRotation setCameraViewOffsetPosition setCameraViewOffsetRotation setCameraPositionWithLookAt",
                (o, p, m) => { if (o != null) o[Key(m).Replace("WithLookAt", "")] = Args(p); return o != null; }, true);
            On("Screens.Screen", "setPosRotScale", (o, p, m) =>
            {
                if (o == null) return false;
                o["position"] = Pick(p, "xPos yPos zPos");
                o["rotation"] = Pick(p, "xRot yRot zRot");
                o["scale"] = Pick(p, "xScale yScale zScale");
                return true;
            }, true);
            On("Screens.Screen", "getCameraPosition getCameraRotation getCameraViewOffsetPosition getCameraViewOffsetRotation", (o, p, m) =>
                o[Key(m)] ?? Pick(new JObject { ["xPos"] = 0.0, ["yPos"] = 0.0, ["zPos"] = 0.0, ["xRot"] = 0.0, ["yRot"] = 0.0, ["zRot"] = 0.0 }, m.EndsWith("Rotation") ? "xRot yRot zRot" : "xPos yPos zPos"));
            Set("Screens.Screen", "setIsVisible setIsProjectable", null);
            Record("Screens.Screen", "runCalibration editCalibration setContentSamplingFrustumBase triggerRefreshMapping");
            On("Screens.Screen", "loadWarpFile loadWarpFileWithDiff addWarpFile addWarpFileWithDiff resetWarpFile", (o, p, m) =>
            {
                if (!m.StartsWith("add")) o["warpFiles"] = new JArray();
                if (!m.StartsWith("reset")) ((JArray)o["warpFiles"]).Add(p["filePath"]);
                return null;
            });
            InstancePath("Screens.Screen");

            On("Projectors", "getProjectors", (o, p, m) => Handles(root["projectors"]));
            On("Projectors", "getProjectorNames", (o, p, m) => new JArray(root["projectors"].Select(s => s["name"])));
            On("Projectors", "getProjectorWithName", (o, p, m) => Find(root["projectors"], p["name"]));
            On("Projectors.Projector", "setPosition", (o, p, m) => { o["position"] = Pick(p, "xPos yPos zPos"); return true; });
            Get("Projectors.Projector", "getName");
            On("Projectors.Projector", "activateScreenMapping", (o, p, m) => { ((JObject)(o["screenMapping"] ??= new JObject()))[(string)p["screenId"]] = p["isActive"]; return null; });
            InstancePath("Projectors.Projector");

            On("Resources", "getResources", (o, p, m) => Handles(root["resources"]));
            On("Resources", "getResourceFolderWithNamePath", (o, p, m) =>
            {
                JToken folder = new JObject { ["children"] = root["resources"] };
                foreach (var n in ((string)p["namePath"]).Split('/'))
                    folder = Named(folder?["children"], n);
                return folder?["children"] != null ? folder["handle"] : 0;
            });
            On("Resources", "getJsonDescrip", (o, p, m) => root["resources"].ToString());
            On("Resources.ResourceFolder", "getResources", (o, p, m) => Kids(o, "children"), true);
            On("Resources.ResourceFolder", "getResourceAtIndex", (o, p, m) => At(o["children"], p["index"]));
            On("Resources.ResourceFolder", "addResource", (o, p, m) => Add(o, "children", new JObject { ["name"] = Path.GetFileName((string)p["path"]), ["path"] = p["path"] }));
            InstancePath("Resources.ResourceFolder");
            Get("Resources.Resource", "getName getThumbnailAsBase64 getText getFontName getHorizontalTextAlignment getVerticalTextAlignment getLineHeight");
            On("Resources.Resource", "getId", (o, p, m) => o["id"] ?? o["handle"]);
            Set("Resources.Resource", "setText setHorizontalTextAlignment setVerticalTextAlignment setLineHeight", null);
            On("Resources.Resource", "setFontWithName", (o, p, m) => { o["fontName"] = p["fontName"]; return null; });
            On("Resources.Resource", "setFontWithPath", (o, p, m) => { o["fontName"] = Path.GetFileNameWithoutExtension((string)p["fontPath"]); return null; });
            Remove("Resources.Resource");
            InstancePath("Resources.Resource");

            On("Timelines", "getTimelines", (o, p, m) => Handles(root["timelines"]));
            On("Timelines", "getTimelineFromName", (o, p, m) => Find(root["timelines"], p["name"]));
            On("Timelines", "getTimelineAtIndex", (o, p, m) => At(root["timelines"], p["index"]));
            On("Timelines", "getNodeFromId", (o, p, m) =>
                index.Values.FirstOrDefault(e => e.Kind == "nodes" && (double)(e.Obj["id"] ?? e.Obj["handle"]) == (double)p["id"])?.Obj["handle"] ?? 0);

            Get("Timelines.Timeline", "getName getFps getCurrentTime getOpacity");
            On("Timelines.Timeline", "getAttributes", (o, p, m) => Attrs(o));
            On("Timelines.Timeline", "setCurrentFrame", (o, p, m) => { o["currentTime"] = p["time"]; return true; });
            Set("Timelines.Timeline", "setTransportMode", true);
            Set("Timelines.Timeline", "setOpacity", null);
            On("Timelines.Timeline", "blendToTime", (o, p, m) => { o["currentTime"] = p["goalTime"]; return null; });
            Record("Timelines.Timeline", "store");
            On("Timelines.Timeline", "getLayers", (o, p, m) => Kids(o, "layers"), true);
            On("Timelines.Timeline", "getLayerAtIndex", (o, p, m) => At(o["layers"], p["index"]));
            On("Timelines.Timeline", "createLayer", (o, p, m) =>
            {
                Add(o, "layers", new JObject { ["name"] = "Layer " + (o["layers"]?.Count() + 1 ?? 1), ["opacity"] = 1.0, ["nodes"] = new JArray() });
                return null;
            });
            On("Timelines.Timeline", "getCues", (o, p, m) => Kids(o, "cues"), true);
            On("Timelines.Timeline", "getCueAtIndex", (o, p, m) => At(o["cues"], p["index"]));
            On("Timelines.Timeline", "getCueFromName", (o, p, m) => Find(o["cues"], p["name"]));
            On("Timelines.Timeline", "getCueFromNumber", (o, p, m) => o["cues"]?.FirstOrDefault(c => (int)c["number"] == (int)p["number"])?["handle"] ?? 0);
            On("Timelines.Timeline", "creatCue", (o, p, m) => Add(o, "cues", new JObject
            {
                ["name"] = p["name"], ["number"] = (o["cues"]?.Count() ?? 0) + 1, ["time"] = p["time"], ["operation"] = p["operation"],
                ["jumpMode"] = 0, ["jumpGoalTime"] = 0.0, ["jumpGoalLabel"] = "", ["waitDuration"] = 0.0, ["blendDuration"] = 0.0,
            }));
            On("Timelines.Timeline", "ignoreNextCue", (o, p, m) => { o["ignoreNextCue"] = true; return null; });
            On("Timelines.Timeline", "moveToNextCue moveToPreviousCue", (o, p, m) =>
            {
                var now = (double)o["currentTime"];
                var times = o["cues"].Select(c => (double)c["time"]).OrderBy(t => t);
                var ahead = m == "moveToNextCue" ? times.Where(t => t > now) : times.Where(t => t < now).Reverse();
                var goal = ahead.Skip((bool?)o["ignoreNextCue"] == true ? 1 : 0).Cast<double?>().FirstOrDefault();
                o.Remove("ignoreNextCue");
                if (goal != null) o["currentTime"] = goal;
                return null;
            });
            Remove("Timelines.Timeline");
            InstancePath("Timelines.Timeline");
            On("Timelines.TimelineTime", "setValue", (o, p, m) => o["currentTime"] = p["value"]);

            On("Timelines.Cue", "apply blendToThis", (o, p, m) => { Of(o).Parent["currentTime"] = o["time"]; return null; });
            On("Timelines.Cue", "getAttributes", (o, p, m) => Attrs(o));
            On("Timelines.Cue", "getTimeline", (o, p, m) => Owner(o, "timelines"));
            On("Timelines.Cue", "getIndex", (o, p, m) => Of(o).List.IndexOf(o));
            Get("Timelines.Cue", "getName getNumber getOperation getJumpMode getJumpGoalTime getJumpGoalLabel getWaitDuration getBlendDuration getTime");
            Set("Timelines.Cue", "setName setOperation setJumpGoalTime setJumpGoalLabel setWaitDuration setBlendDuration setTime", true);
            Set("Timelines.Cue", "setNumber", null);
            On("Timelines.Cue", "setJumpMode", (o, p, m) => o["jumpMode"] = p["jumpMode"]);
            On("Timelines.Cue", "getJumpGoalCue", (o, p, m) => Find(Of(o).List, o["jumpGoalLabel"]));
            Remove("Timelines.Cue");
            InstancePath("Timelines.Cue");

            Get("Timelines.Layer", "getName getOpacity getTransportMode getTransportLoop getAssignedResource");
            Set("Timelines.Layer", "setName setOpacity", null);
            On("Timelines.Layer", "getNodes", (o, p, m) => Kids(o, "nodes"), true);
            On("Timelines.Layer", "getNodeWithName", (o, p, m) => Find(o["nodes"], p["name"]));
            On("Timelines.Layer", "getParamWithName", (o, p, m) => Find(o["nodes"]?.SelectMany(n => n["params"] ?? new JArray()), p["name"]));
            On("Timelines.Layer", "getTimeline", (o, p, m) => Owner(o, "timelines"));
            On("Timelines.Layer", "setTransport", (o, p, m) => { o["transportMode"] = p["mode"]; o["transportLoop"] = p["loop"]; return null; });
            On("Timelines.Layer", "assignResource", (o, p, m) => { o["assignedResource"] = p["id"]; return null; });
            On("Timelines.Layer", "createClip createClipAtTime", (o, p, m) => Add(o, "clips", new JObject { ["time"] = p["time"] ?? 0.0, ["duration"] = 0.0 }));
            On("Timelines.Layer", "getClipAtIndex", (o, p, m) => At(o["clips"], p["index"]));
            Remove("Timelines.Layer");
            InstancePath("Timelines.Layer");

            Get("Timelines.Node", "getName");
            On("Timelines.Node", "getParameters", (o, p, m) => Kids(o, "params"), true);
            On("Timelines.Node", "getParamWithName", (o, p, m) => Find(o["params"], p["name"]));
            On("Timelines.Node", "setValues", (o, p, m) =>
            {
                foreach (var (param, value) in o["params"].Zip(p["values"])) param["value"] = value;
                return null;
            });
            On("Timelines.Node", "getTimeline", (o, p, m) => Owner(o, "timelines"));
            InstancePath("Timelines.Node");

            Get("Timelines.Param", "getName getValue getIsChannel");
            Set("Timelines.Param", "setValue", null);
            Record("Timelines.Param", "setTransportAttributes");
            On("Timelines.Param", "getAttributes", (o, p, m) => Attrs(o));
            InstancePath("Timelines.Param");

            On("Timelines.Clip", "getId", (o, p, m) => o["id"] ?? o["handle"]);
            On("Timelines.Clip", "getTimeline", (o, p, m) => Owner(o, "timelines"));
            Get("Timelines.Clip", "getTime getDuration");
            On("Timelines.Clip", "assignResource", (o, p, m) => { o["resource"] = p["resId"]; return null; });
            Record("Timelines.Clip", "createEvent");
            Remove("Timelines.Clip");

            On("Session", "saveProjectAs", (o, p, m) => { Save((string)p["path"]); return null; });
            On("Session", "saveProject", (o, p, m) => { Save(path); return null; });
            On("Session", "loadProject", (o, p, m) => { Load((string)p["path"]); return null; });
            On("Session", "closeApp", (o, p, m) =>
            {
                if ((bool)p["saveProject"]) Save(path);
                Closed = true;
                return null;
            });

            On("Direct", "registerScreen", (o, p, m) =>
            {
                var screen = Named(root["screens"], p["name"]);
                if (screen != null) screen["registerScreen"] = Args(p);
                return screen?["handle"] ?? 0;
            });
            On("Direct", "setPosition", (o, p, m) => { o["position"] = Pick(p, "xPos yPos zPos"); return null; });
        }
    }
}
