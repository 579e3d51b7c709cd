/*
 * Wraps remote calls on timelines, layers, clips, nodes, parameters and cues behind ordinary C#
 * methods. Each method builds one request, sends it through the shared PIXERA client and decodes
 * one typed value from the reply. Every method keeps the same order: create a ByteUtil, write a
 * numeric id, write a method string made of a fixed dotted prefix plus the running method's own
 * name, write named parameters, close them with endparams, then call Send and read from the buffer
 * that Send returns. The nested classes all derive from Timelines and reuse its private client
 * field. Most nested-class methods take no target argument and send the static Timelines.handle
 * instead; that field is shared by every instance of every class here, so callers must assign it
 * before calling. Overloads that take a handle argument send that value and leave the field
 * untouched.
 */
using System.Collections.Generic;
using DalraNia.Helper;
using DalraNia.client;

#pragma warning disable CS1591,CS0169,CS0108,CS0618,CS1584,CS1573,CS0103,CS1572,CS0219,CS0612,IDE1006


namespace DalraNia.Pixera
{
    /// <summary>
    /// 
    /// Timelines
    /// 
    /// </summary>
    public class Timelines
    {
        /// <summary>
        /// Client given at construction; every request in this class and its nested classes goes
        /// out through its Send method. The nested classes can read it directly because C# lets a
        /// nested type use the private members of the type that encloses it.
        /// </summary>
        PIXERA c;

        /// <summary>
        /// Target written as the "handle" parameter by every nested-class method that takes no
        /// handle argument. Because it is static, one value serves all instances at once: setting
        /// it for a Layer call also changes what a later Timeline or Cue call targets. Nothing in
        /// this file assigns it, so it holds the long default of 0 until something sets it. For
        /// example, the long returned by getTimelineFromName can be stored here before calling
        /// Timeline.getName.
        /// </summary>
        public static long handle; 
		public static List<long> handle_list; 

		/// <summary>
		/// Only stores the client and does not check it. A null client shows up only as a
		/// NullReferenceException at the first Send call, not here.
		/// </summary>
		public Timelines(PIXERA client)
        {
            this.c = client;
        }

        #region Timelines

        /// <summary>
        /// Looks up a timeline by position and returns the long carried by the reply. The request
        /// is built in the fixed order id, method string, parameters, endparams, then Send. Every
        /// method below repeats this order, so a new call should copy it step for step.
        /// </summary>
        public long getTimelineAtIndex(int index) {
            ByteUtil a = new ByteUtil();
					a.writeID(17);
					// GetCurrentMethod().Name gives the name of the running C# method, so the
					// method string sent here is "Pixera.Timelines.getTimelineAtIndex". Renaming
					// the C# method or editing the prefix changes the name sent over the wire.
					a.writeMethode("Pixera.Timelines." + System.Reflection.MethodBase.GetCurrentMethod().Name);

					// The int argument goes out under the parameter name "index". The string is a
					// wire key separate from the C# parameter name, so both can change
					// independently.
					a.writeParamsInt("index", index);

					// Closes the parameter list; every parameter must be written before this call.
					a.endparams();

            
					// Send returns a ByteUtil holding the reply. Reassigning the variable makes
					// the following read decode the response, not the request that was just built.
					a = c.Send(a);

					// Decodes the reply as a long; no check of the value is made before it is
					// returned.
					return a.readLong();
        }

        /// <summary>
        /// Resolves a timeline by name. For example, getTimelineFromName("Main") sends the method
        /// "Pixera.Timelines.getTimelineFromName" with one string parameter name = "Main" and
        /// returns the long from the reply.
        /// </summary>
        public long getTimelineFromName(string name) {
            ByteUtil a = new ByteUtil();
					a.writeID(18);
					a.writeMethode("Pixera.Timelines." + System.Reflection.MethodBase.GetCurrentMethod().Name);

					a.writeParamsString("name", name);

					a.endparams();

            
					a = c.Send(a);

					return a.readLong();
        }

        /// <summary>
        /// Takes no arguments and writes no parameters; the whole reply is decoded by readListLong
        /// into a List&lt;long&gt;.
        /// </summary>
        public List<long> getTimelines() {
            ByteUtil a = new ByteUtil();
					a.writeID(19);
					a.writeMethode("Pixera.Timelines." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            
					a = c.Send(a);

					// Each element of the returned list is a long of the same kind the
					// single-lookup methods above return, so any element can be assigned to
					// Timelines.handle.
					return a.readListLong();
        }


        /// <summary>
        /// The id arrives as a double and is written with writeParamsDouble, while the result is
        /// read back as a long. This method sends no handle, so it does not depend on the static
        /// field.
        /// </summary>
        public long getNodeFromId(double id) {
            ByteUtil a = new ByteUtil();
					a.writeID(43);
					a.writeMethode("Pixera.Timelines." + System.Reflection.MethodBase.GetCurrentMethod().Name);

					a.writeParamsDouble("id", id);
					a.endparams();


					a = c.Send(a);

					return a.readLong();
        }




        #endregion
        #region Timeline
        /// <summary>
        /// Groups calls that act on a single timeline. Its method strings use the prefix
        /// "Pixera.Timelines.Timeline.", and most of its methods target whatever Timelines.handle
        /// holds at the moment of the call.
        /// </summary>
        public class Timeline : Timelines
        {
            /// <summary>
            /// Passes the client to the base constructor, which is how the inherited field c is set
            /// for this instance.
            /// </summary>
            public Timeline(PIXERA client) : base(client) { }



            /// <summary>
            /// Sends only the current handle and returns void, so nothing in the reply reaches the
            /// caller.
            /// </summary>
            public void removeThis() {
                ByteUtil a = new ByteUtil();
                        a.writeID(20);
                        // Here the prefix includes the nested class name, so the string sent is
                        // "Pixera.Timelines.Timeline.removeThis".
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        // Qualified as Timelines.handle, so it reads the shared static field at
                        // call time. A different value assigned just before this call takes
                        // effect.
                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Reads the reply with readJson into a Newtonsoft JObject instead of a primitive
            /// value.
            /// </summary>
            public Newtonsoft.Json.Linq.JObject getAttributes() {
                ByteUtil a = new ByteUtil();
                        a.writeID(20);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                                return a.readJson();
                    
            }


            /// <summary>
            /// The frame goes out as an int parameter named "time", and the bool read from the
            /// reply is returned unchanged.
            /// </summary>
            public bool setCurrentFrame(int time) {
                ByteUtil a = new ByteUtil();
                        a.writeID(20);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                // Parameters are written in signature order after the handle: first "handle", then
                // "time".
                a.writeParamsInt("time", time);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Returns the double read from the reply; it sends no argument besides the shared
            /// handle.
            /// </summary>
            public double getCurrentTime() {
                ByteUtil a = new ByteUtil();
                        a.writeID(21);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Sends the int mode after the handle and returns the bool decoded from the reply.
            /// </summary>
            public bool setTransportMode(int mode) {
                ByteUtil a = new ByteUtil();
                        a.writeID(22);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsLong("mode", mode);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Sends only the handle and returns the double the reply holds.
            /// </summary>
            public double getFps() {
                ByteUtil a = new ByteUtil();
                        a.writeID(23);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Decodes the reply with readString. Layer, Node, Param and Cue each have their own
            /// getName, and those send their own prefixes.
            /// </summary>
            public string getName() {
                ByteUtil a = new ByteUtil();
                        a.writeID(24);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }


            /// <summary>
            /// Sends only the handle; the method returns void, so no result is decoded.
            /// </summary>
            public void store() {
                ByteUtil a = new ByteUtil();
                        a.writeID(25);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns every long in the reply as a list; an empty reply list gives an empty
            /// List&lt;long&gt;, not null, only if readListLong builds it that way.
            /// </summary>
            public List<long> getLayers() {
                ByteUtil a = new ByteUtil();
                        a.writeID(26);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readListLong();
            }


            /// <summary>
            /// The C# argument indexLayer goes out under the wire name "index", so renaming the C#
            /// parameter does not change the request.
            /// </summary>
            public long getLayerAtIndex(int indexLayer) {
                ByteUtil a = new ByteUtil();
                        a.writeID(26);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("index", indexLayer);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Returns void, so this call hands back no handle; a caller that needs one must look
            /// it up with another call.
            /// </summary>
            public void createLayer() {
                ByteUtil a = new ByteUtil();
                        a.writeID(27);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Same shape as getLayers: handle in, list of longs out.
            /// </summary>
            public List<long> getCues() {
                ByteUtil a = new ByteUtil();
                        a.writeID(28);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readListLong();
            }


            /// <summary>
            /// As with getLayerAtIndex, the C# name indexCue is sent under the wire key "index".
            /// </summary>
            public long getCueAtIndex(int indexCue) {
                ByteUtil a = new ByteUtil();
                        a.writeID(29);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("index", indexCue);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Sends the handle plus a string "name" and returns the long from the reply. For
            /// example, with Timelines.handle = 7, getCueFromName("Intro") sends handle = 7 and
            /// name = "Intro".
            /// </summary>
            public long getCueFromName(string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(30);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Looks a cue up by the int "number" rather than by position or name; the result is a
            /// long.
            /// </summary>
            public long getCueFromNumber(int number) {
                ByteUtil a = new ByteUtil();
                        a.writeID(31);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("number", number);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// The method name is spelled creatCue, and reflection sends exactly that spelling
            /// ("Pixera.Timelines.Timeline.creatCue"). Changing the spelling in C# changes the
            /// request.
            /// </summary>
            public long creatCue(string name, double time, int operation) {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        // Four parameters follow in a fixed order: handle, name, time as a double,
                        // and operation as an int.
                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                a.writeParamsDouble("time", time);
                a.writeParamsInt("operation", operation);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Sends only the handle and reads nothing back; moveToPreviousCue and ignoreNextCue
            /// below have the same shape and differ only in the method string.
            /// </summary>
            public void moveToNextCue() {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Differs from moveToNextCue only in the method name that reflection supplies.
            /// </summary>
            public void moveToPreviousCue() {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Another handle-only, void call; the effect is identified solely by the method
            /// string.
            /// </summary>
            public void ignoreNextCue() {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Two doubles follow the handle, goalTime and then blendDuration. Swapping the
            /// arguments at a call site swaps the keys' values, since each is written under its own
            /// name.
            /// </summary>
            public void blendToTime(double goalTime, double blendDuration) {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("goalTime", goalTime);
                a.writeParamsDouble("blendDuration", blendDuration);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Targets the timeline in Timelines.handle. The overload below sends the same method
            /// string "…Timeline.setOpacity", because the reflected name carries no signature.
            /// </summary>
            public void setOpacity(double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Targets an explicit handle without touching the static field. For example,
            /// setOpacity(5, 0.5) sends handle = 5 and value = 0.5, while Timelines.handle keeps
            /// its old value.
            /// </summary>
            public void setOpacity(long handle, double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        // The parameter named handle hides the static field inside this method, so
                        // this line writes the argument, not Timelines.handle.
                        a.writeParamsLong("handle", handle);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Reads the opacity of the timeline in the shared handle as a double.
            /// </summary>
            public double getOpacity() {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }

            /// <summary>
            /// Same request as getOpacity() but with the caller's handle; the static field is
            /// neither read nor changed.
            /// </summary>
            public double getOpacity(long handle) {
                ByteUtil a = new ByteUtil();
                        a.writeID(32);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }

            /// <summary>
            /// Sends only the string instancePath and no handle, so it works before any handle is
            /// known. The returned long can then be stored in Timelines.handle for the
            /// parameterless calls.
            /// </summary>
            public long getHandleFromInstancePath(string instancePath) {
                ByteUtil a = new ByteUtil();
                        a.writeID(10);
                        a.writeMethode("Pixera.Timelines.Timeline." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsString("instancePath", instancePath);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }
        }
        #endregion
        #region Layer
        /// <summary>
        /// Groups calls on a layer under the prefix "Pixera.Timelines.Layer.". Like Timeline, most
        /// of its methods target the shared static handle.
        /// </summary>
        public class Layer : Timelines
        {
            public Layer(PIXERA client) : base(client) { }



            /// <summary>
            /// Handle-only, void call; the reply is not decoded.
            /// </summary>
            public void removeThis() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns the reply as a list of longs for the layer in the shared handle.
            /// </summary>
            public List<long> getNodes() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readListLong();
            }


            /// <summary>
            /// Sends the shared handle plus a "name" string and returns one long.
            /// </summary>
            public long getNodeWithName(string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }

            /// <summary>
            /// Explicit-handle form: the argument, not the static field, is written under "handle",
            /// followed by "name".
            /// </summary>
            public long getNodeWithName(long handle, string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Same parameters as getNodeWithName, handle then name; only the method string
            /// differs.
            /// </summary>
            public long getParamWithName(string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }

            /// <summary>
            /// Explicit-handle overload; both overloads send the method string
            /// "…Layer.getParamWithName".
            /// </summary>
            public long getParamWithName(long handle, string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Returns the long read from the reply for the layer in the shared handle.
            /// </summary>
            public long getTimeline() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Writes the new name after the handle and returns void, so the caller gets no
            /// confirmation value.
            /// </summary>
            public void setName(string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Decodes a string from the reply for the layer in Timelines.handle.
            /// </summary>
            public string getName() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }

            /// <summary>
            /// Reads the name of any layer by its handle without reassigning the shared field.
            /// </summary>
            public string getName(long handle) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }

            /// <summary>
            /// Writes a double "value" after the shared handle; nothing is read back.
            /// </summary>
            public void setOpacity(double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }
            /// <summary>
            /// Explicit-handle overload; the parameter hides the static field, so the argument is
            /// what gets sent.
            /// </summary>
            public void setOpacity(long handle, double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns the double from the reply for the layer in the shared handle.
            /// </summary>
            public double getOpacity() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }
            /// <summary>
            /// Same as getOpacity() except that the handle comes from the argument.
            /// </summary>
            public double getOpacity(long handle) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Writes the int mode and then the bool loop with writeParamsBoolean. The order is
            /// handle, mode, loop.
            /// </summary>
            public void setTransport(int mode, bool loop) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("mode", mode);
                a.writeParamsBoolean("loop", loop);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Overload taking the target as its first argument; the wire parameters and their
            /// order match the form above.
            /// </summary>
            public void setTransport(long handle, int mode, bool loop) {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsInt("mode", mode);
                a.writeParamsBoolean("loop", loop);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Decodes the reply as an int.
            /// </summary>
            public int getTransportMode() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readInt();
            }


            /// <summary>
            /// Decodes the reply as a bool; setTransport writes loop together with mode, but
            /// reading each back takes a separate call.
            /// </summary>
            public bool getTransportLoop() {
                ByteUtil a = new ByteUtil();
                        a.writeID(33);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// The resource id is passed and written as a double under the key "id".
            /// </summary>
            public void assignResource(double id) {
                ByteUtil a = new ByteUtil();
                        a.writeID(34);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("id", id);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns the long the reply holds for the layer in the shared handle.
            /// </summary>
            public long getAssignedResource() {
                ByteUtil a = new ByteUtil();
                        a.writeID(34);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Sends only the handle and returns the long from the reply.
            /// </summary>
            public long createClip() {
                ByteUtil a = new ByteUtil();
                        a.writeID(35);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Like createClip but adds a double "time" after the handle.
            /// </summary>
            public long createClipAtTime(double time) {
                ByteUtil a = new ByteUtil();
                        a.writeID(36);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("time", time);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Sends an int "index" after the handle; the result is a long.
            /// </summary>
            public long getClipAtIndex(int index) {
                ByteUtil a = new ByteUtil();
                        a.writeID(36);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("index", index);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }

            /// <summary>
            /// Same lookup as Timeline.getHandleFromInstancePath but sent under the Layer prefix;
            /// it writes no handle.
            /// </summary>
            public long getHandleFromInstancePath(string instancePath) {
                ByteUtil a = new ByteUtil();
                        a.writeID(10);
                        a.writeMethode("Pixera.Timelines.Layer." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsString("instancePath", instancePath);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }
        }
        #endregion
        #region TimelineTime
        /// <summary>
        /// Holds a single call under the prefix "Pixera.Timelines.TimelineTime.".
        /// </summary>
        public class TimelineTime : Timelines
        {
            public TimelineTime(PIXERA client) : base(client) { }




            /// <summary>
            /// Sends the shared handle and an int "value", then returns a double decoded from the
            /// reply, so the return type differs from the argument type.
            /// </summary>
            public double setValue(int value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(37);
                        a.writeMethode("Pixera.Timelines.TimelineTime." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("value", value);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }
        }
        #endregion
        #region Clip
        /// <summary>
        /// Groups calls on a clip under the prefix "Pixera.Timelines.Clip."; each method reads the
        /// shared handle except where noted.
        /// </summary>
        public class Clip : Timelines
        {
            public Clip(PIXERA client) : base(client) { }



            /// <summary>
            /// Handle-only, void call.
            /// </summary>
            public void removeThis() {
                ByteUtil a = new ByteUtil();
                        a.writeID(37);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Decodes the reply as a double, not as a long like the handle lookups.
            /// </summary>
            public double getId() {
                ByteUtil a = new ByteUtil();
                        a.writeID(37);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Returns the long from the reply for the clip in the shared handle.
            /// </summary>
            public long getTimeline() {
                ByteUtil a = new ByteUtil();
                        a.writeID(38);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Returns a double read from the reply.
            /// </summary>
            public double getTime() {
                ByteUtil a = new ByteUtil();
                        a.writeID(39);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Returns a double read from the reply; combining it with getTime takes two separate
            /// round trips, each sent against the handle that is current at that moment.
            /// </summary>
            public double getDuration() {
                ByteUtil a = new ByteUtil();
                        a.writeID(40);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Writes the resource id as a double under the key "resId". Layer.assignResource uses
            /// the key "id", so the two are not interchangeable at the wire level.
            /// </summary>
            public void assignResource(double resId) {
                ByteUtil a = new ByteUtil();
                        a.writeID(41);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("resId", resId);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Writes three parameters after the handle in the order namePath (string), time
            /// (double), value (double), and returns void.
            /// </summary>
            public void createEvent(string namePath, double time, double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(42);
                        a.writeMethode("Pixera.Timelines.Clip." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("namePath", namePath);
                a.writeParamsDouble("time", time);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }
        }
        #endregion
        #region Node
        /// <summary>
        /// Groups calls on a node under the prefix "Pixera.Timelines.Node."; most of its methods
        /// target the shared static handle.
        /// </summary>
        public class Node : Timelines
        {
            public Node(PIXERA client) : base(client) { }



            /// <summary>
            /// Returns a list of longs for the node in Timelines.handle.
            /// </summary>
            public List<long> getParameters() {
                ByteUtil a = new ByteUtil();
                        a.writeID(44);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readListLong();
            }


            /// <summary>
            /// Decodes a string from the reply.
            /// </summary>
            public string getName() {
                ByteUtil a = new ByteUtil();
                        a.writeID(44);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }


            /// <summary>
            /// Sends the shared handle and a "name" string; returns a long.
            /// </summary>
            public long getParamWithName(string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(44);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }

            /// <summary>
            /// Explicit-handle overload; it sends the same method string as the
            /// parameterless-handle form.
            /// </summary>
            public long getParamWithName(long handle, string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(44);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }

            /// <summary>
            /// The list is written as a single parameter "values" via writeParamsListDouble; its
            /// element order is passed on as given.
            /// </summary>
            public void setValues(List<double> values) {
                ByteUtil a = new ByteUtil();
                        a.writeID(45);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsListDouble("values", values);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Same as the overload above but with a caller-supplied handle in place of the static
            /// field.
            /// </summary>
            public void setValues(long handle, List<double> values) {
                ByteUtil a = new ByteUtil();
                        a.writeID(45);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsListDouble("values", values);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns the long from the reply for the node in the shared handle.
            /// </summary>
            public long getTimeline() {
                ByteUtil a = new ByteUtil();
                        a.writeID(46);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }

            /// <summary>
            /// Path-based lookup under the Node prefix; it writes only instancePath.
            /// </summary>
            public long getHandleFromInstancePath(string instancePath) {
                ByteUtil a = new ByteUtil();
                        a.writeID(10);
                        a.writeMethode("Pixera.Timelines.Node." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsString("instancePath", instancePath);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }
        }
        #endregion
        #region Param
        /// <summary>
        /// Groups calls on a parameter under the prefix "Pixera.Timelines.Param.".
        /// </summary>
        public class Param : Timelines
        {
            public Param(PIXERA client) : base(client) { }



            /// <summary>
            /// Returns the string from the reply for the parameter in the shared handle.
            /// </summary>
            public string getName() {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }


            /// <summary>
            /// Decodes a bool from the reply.
            /// </summary>
            public bool getIsChannel() {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Writes a double "value" after the shared handle; returns void.
            /// </summary>
            public void setValue(double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }

            /// <summary>
            /// Explicit-handle overload; Timelines.handle stays unchanged.
            /// </summary>
            public void setValue(long handle, double value) {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsDouble("value", value);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns the double from the reply.
            /// </summary>
            public double getValue() {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }

            /// <summary>
            /// Reads the value of any parameter by its handle without reassigning the shared field.
            /// </summary>
            public double getValue(long handle) {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Writes five values after the handle in fixed order: mode (int), speed (double), loop
            /// (bool), inpoint (int) and outpoint (int). For example, (1, 1.0, true, 0, 100) sends
            /// mode = 1, speed = 1.0, loop = true, inpoint = 0, outpoint = 100.
            /// </summary>
            public void setTransportAttributes(int mode, double speed, bool loop, int inpoint, int outpoint) {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("mode", mode);
                a.writeParamsDouble("speed", speed);
                a.writeParamsBoolean("loop", loop);
                a.writeParamsInt("inpoint", inpoint);
                a.writeParamsInt("outpoint", outpoint);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Decodes the reply with readJson into a JObject, like Timeline.getAttributes and
            /// Cue.getAttributes.
            /// </summary>
            public Newtonsoft.Json.Linq.JObject getAttributes() {
                ByteUtil a = new ByteUtil();
                        a.writeID(47);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                                return a.readJson();
                    
            }

            /// <summary>
            /// Path-based lookup under the Param prefix; it writes only instancePath.
            /// </summary>
            public long getHandleFromInstancePath(string instancePath) {
                ByteUtil a = new ByteUtil();
                        a.writeID(10);
                        a.writeMethode("Pixera.Timelines.Param." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsString("instancePath", instancePath);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }
        }
        #endregion
        #region Cue
        /// <summary>
        /// Groups calls on a cue under the prefix "Pixera.Timelines.Cue."; each method except
        /// blendToThis reads the shared handle.
        /// </summary>
        public class Cue : Timelines
        {
            public Cue(PIXERA client) : base(client) { }



            /// <summary>
            /// Handle-only, void call.
            /// </summary>
            public void removeThis() {
                ByteUtil a = new ByteUtil();
                        a.writeID(48);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Handle-only, void call; only the method string separates it from removeThis.
            /// </summary>
            public void apply() {
                ByteUtil a = new ByteUtil();
                        a.writeID(48);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// The only method in this class with no parameterless-handle form: the target comes
            /// from the argument, so Timelines.handle is ignored here. blendDuration follows as a
            /// double.
            /// </summary>
            public void blendToThis(long handle, double blendDuration) {
                ByteUtil a = new ByteUtil();
                        a.writeID(48);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", handle);
                a.writeParamsDouble("blendDuration", blendDuration);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns the reply as a JObject.
            /// </summary>
            public Newtonsoft.Json.Linq.JObject getAttributes() {
                ByteUtil a = new ByteUtil();
                        a.writeID(48);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                                return a.readJson();
                    
            }


            /// <summary>
            /// Returns the long from the reply for the cue in the shared handle.
            /// </summary>
            public long getTimeline() {
                ByteUtil a = new ByteUtil();
                        a.writeID(48);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Decodes the reply as an int.
            /// </summary>
            public int getIndex() {
                ByteUtil a = new ByteUtil();
                        a.writeID(49);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readInt();
            }


            /// <summary>
            /// Returns the string read from the reply.
            /// </summary>
            public string getName() {
                ByteUtil a = new ByteUtil();
                        a.writeID(49);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }


            /// <summary>
            /// Writes the new name and, unlike Layer.setName, returns the bool read from the reply.
            /// </summary>
            public bool setName(string name) {
                ByteUtil a = new ByteUtil();
                        a.writeID(50);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("name", name);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Decodes an int from the reply.
            /// </summary>
            public int getOperation() {
                ByteUtil a = new ByteUtil();
                        a.writeID(51);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readInt();
            }


            /// <summary>
            /// Sends the int "operation" and returns a bool from the reply.
            /// </summary>
            public bool setOperation(int operation) {
                ByteUtil a = new ByteUtil();
                        a.writeID(52);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("operation", operation);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Decodes an int from the reply.
            /// </summary>
            public int getJumpMode() {
                ByteUtil a = new ByteUtil();
                        a.writeID(53);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readInt();
            }


            /// <summary>
            /// Sends the int "jumpMode" and returns an int, not a bool like most setters in this
            /// class.
            /// </summary>
            public int setJumpMode(int jumpMode) {
                ByteUtil a = new ByteUtil();
                        a.writeID(54);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("jumpMode", jumpMode);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readInt();
            }


            /// <summary>
            /// Returns a double read from the reply.
            /// </summary>
            public double getJumpGoalTime() {
                ByteUtil a = new ByteUtil();
                        a.writeID(55);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// The C# argument time is sent under the key "time"; the bool from the reply is
            /// returned.
            /// </summary>
            public bool setJumpGoalTime(double time) {
                ByteUtil a = new ByteUtil();
                        a.writeID(56);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("time", time);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Decodes a string from the reply.
            /// </summary>
            public string getJumpGoalLabel() {
                ByteUtil a = new ByteUtil();
                        a.writeID(57);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readString();
            }


            /// <summary>
            /// Returns a long; it is of the same type as the other handles, so it can be stored in
            /// Timelines.handle to act on that cue next.
            /// </summary>
            public long getJumpGoalCue() {
                ByteUtil a = new ByteUtil();
                        a.writeID(58);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }


            /// <summary>
            /// Sends the label string under the key "jumpGoalLabel" and returns the bool from the
            /// reply.
            /// </summary>
            public bool setJumpGoalLabel(string jumpGoalLabel) {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsString("jumpGoalLabel", jumpGoalLabel);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Decodes an int from the reply.
            /// </summary>
            public int getNumber() {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readInt();
            }


            /// <summary>
            /// Writes an int "number" and returns void.
            /// </summary>
            public void setNumber(int number) {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsInt("number", number);
                        a.endparams();
                        
                        a = c.Send(a);
            }


            /// <summary>
            /// Returns a double read from the reply.
            /// </summary>
            public double getWaitDuration() {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// The wait duration goes out under the generic key "time", not a key named after the
            /// duration; the bool from the reply is returned.
            /// </summary>
            public bool setWaitDuration(double time) {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("time", time);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Returns a double read from the reply.
            /// </summary>
            public double getBlendDuration() {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Like setWaitDuration, it writes its double under the key "time"; the two requests
            /// differ only in the method string.
            /// </summary>
            public bool setBlendDuration(double time) {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("time", time);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }


            /// <summary>
            /// Returns a double read from the reply.
            /// </summary>
            public double getTime() {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readDouble();
            }


            /// <summary>
            /// Writes a double "time" after the shared handle and returns a bool from the reply.
            /// </summary>
            public bool setTime(double time) {
                ByteUtil a = new ByteUtil();
                        a.writeID(59);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsLong("handle", Timelines.handle);
                a.writeParamsDouble("time", time);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readBool();
            }

            /// <summary>
            /// Path-based lookup under the Cue prefix; it writes only instancePath and returns a
            /// long.
            /// </summary>
            public long getHandleFromInstancePath(string instancePath) {
                ByteUtil a = new ByteUtil();
                        a.writeID(10);
                        a.writeMethode("Pixera.Timelines.Cue." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                        a.writeParamsString("instancePath", instancePath);
                        a.endparams();
                        
                        a = c.Send(a);

                        return a.readLong();
            }
        }
        #endregion
}


}
