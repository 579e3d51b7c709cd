/*
 * Wraps the screen part of a remote Pixera control API. Each method builds a request in a
 * ByteUtil, sends it through the PIXERA client and reads the typed reply from the ByteUtil that
 * Send returns. The outer Screen class works on the whole set of screens: it finds one by name,
 * lists handles or names, and looks up a timeline by screen name. The nested Screens class acts on
 * a single screen. Most Screens methods take no handle argument and send the static Screen.handle,
 * which getScreenWithName sets, so a lookup must come before them. That handle, the last handle
 * list and the last stored Boolean result are static and so are shared by every instance.
 */
using DalraNia.client;
using DalraNia.Helper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;


namespace DalraNia.Pixera
{
    /// <summary>
    /// Holds the client for requests about the set of screens and serves as the base class for
    /// Screens, which uses the inherited client field c for its own requests.
    /// </summary>
    public class Screen
    {
        /// <summary>
        /// Client that does the send-and-receive round trip. The constructor sets it once, and
        /// every request in this class and in Screens uses it.
        /// </summary>
        PIXERA c;
        /// <summary>
        /// Handle of the current screen, written only by getScreenWithName. Because it is static,
        /// one value is shared by all Screen and Screens instances. Every Screens method without a
        /// handle parameter sends it, and until a lookup has run it holds the default 0.
        /// </summary>
        public static long handle;
        /// <summary>
        /// Last list returned by getScreens. It is static and replaced as a whole on each call.
        /// </summary>
        public static List<long> handle_List;
        /// <summary>
        /// Last Boolean reply stored by setPosition, getIsVisible or getIsProjectable. The other
        /// Boolean-returning methods return their reply without writing it here, so its value
        /// depends on which of those three ran last.
        /// </summary>
        public static Boolean result;

        /// <summary>
        /// Only stores the client reference; nothing is sent when an instance is built.
        /// </summary>
        public Screen(PIXERA client)
        {
            // Every request in this class and in Screens goes through this stored client.
            this.c = client;
        }

        /// <summary>
        /// getScreenWithName
        /// Parameters
        /// string name
        /// </summary>
        /// <returns>Returns the handle of a screen with a specific name.</returns>
        public long getScreenWithName(string name)
        {
            // Request layout used throughout the file: writeID, then the method path, then named
            // parameters, then endparams, then Send. The path is "Pixera.Screens." plus the
            // reflected name of the running method, here "Pixera.Screens.getScreenWithName", so
            // renaming this C# method changes the remote call.
            ByteUtil bb = new ByteUtil();
            bb.writeID(6);
            bb.writeMethode("Pixera.Screens." + (MethodInfo.GetCurrentMethod().Name));
            bb.writeParamsString("name", name);
            bb.endparams();
            bb = c.Send(bb);
            // The reply is read as a long and also stored in the static handle. That makes this
            // screen the target of every later Screens call that takes no handle, on any instance.
            handle = bb.readLong();
            return handle;
        }

        /// <summary>
        /// Set the position of a screen, with name as a parameter.
        /// setNamedScreenPosition
        /// Parameters
        /// string name
        /// double xPos
        /// double yPos
        /// double zPos
        /// </summary>
        public void setNamedScreenPosition(String name, double xPos, double yPos, double zPos)
        {
            // Addresses the screen by its name, so this needs no prior lookup and leaves the
            // static handle unchanged.
            ByteUtil bb = new ByteUtil();
            bb.writeID(7);
            bb.writeMethode("Pixera.Screens." + (MethodInfo.GetCurrentMethod().Name));
            bb.writeParamsString("name", name);
            bb.writeParamsDouble("xPos", xPos);
            bb.writeParamsDouble("yPos", yPos);
            bb.writeParamsDouble("zPos", zPos);
            bb.endparams();
            // The reply is assigned back to bb, but nothing is read from it, so the caller gets no
            // result.
            bb = c.Send(bb);
        }

        /// <summary>
        /// getScreens
        /// Returns the handles of all screens.
        /// </summary>
        /// <returns>List of handles of screens.</returns>
        public List<long> getScreens()
        {
            // No parameters are written and endparams is not called, so the request holds only the
            // ID and the method path.
            ByteUtil bb = new ByteUtil();
            bb.writeID(8);
            bb.writeMethode("Pixera.Screens." + (MethodInfo.GetCurrentMethod().Name));
            bb = c.Send(bb);
            // The returned list replaces the static handle_List and is also the object the caller
            // receives, so changes the caller makes to it show in the static field.
            handle_List = bb.readListLong();
            return handle_List;
        }

        /// <summary>
        /// getScreenNames
        /// Returns the names of all screens.
        /// </summary>
        /// <returns>List of screen names</returns>
        public List<string> getScreenNames()
        {
            // Same bare request shape as getScreens, with no parameters. The reply is read as a
            // list of strings and is not stored anywhere.
            ByteUtil bb = new ByteUtil();
            bb.writeID(8);
            bb.writeMethode("Pixera.Screens." + (MethodInfo.GetCurrentMethod().Name));
            bb = c.Send(bb);

            return bb.readListString();
        }

        /// <summary>
        /// Sends the name under the parameter "screenName" and reads the reply as a long. Unlike
        /// getScreenWithName, this leaves the static handle unchanged.
        /// </summary>
        public long getFirstTimelineWithHomeScreen(string screenName)
        {
            ByteUtil bb = new ByteUtil();
            bb.writeID(8);
            bb.writeMethode("Pixera.Screens." + (MethodInfo.GetCurrentMethod().Name));
            bb.writeParamsString("screenName", screenName);
            bb.endparams();
            bb = c.Send(bb);

            return bb.readLong();
        }

        
        /// <summary>
        /// Class Screens.
        /// </summary>
        public class Screens : Screen
        {

            /// <summary>
            /// The base constructor stores the client in c, the field both classes use. Screens
            /// keeps no state of its own beyond the static fields of Screen.
            /// </summary>
            public Screens(PIXERA client) : base(client)
            {
                this.c = client;
            }

            /// <summary>
            /// getId 
            /// Returns the id of the screen.
            /// </summary>
            /// <returns>Double id</returns>
            public double getId()
            {
                // The path prefix here is "Pixera.Screens.Screen.", so this sends
                // "Pixera.Screens.Screen.getId" with the static handle as its "handle" parameter
                // and reads the reply as a double.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readDouble();
            }

            /// <summary>
            /// Overload that takes an explicit handle. Reflection yields the same name "getId", so
            /// both overloads call the same remote method and differ only in which handle they
            /// send. The static handle is neither read nor changed.
            /// </summary>
            public double getId(long handle)
            {
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readDouble();
            }

            /// <summary>
            /// getName
            /// Returns the name of the screen.
            /// </summary>
            /// <returns>Name</returns>
            public string getName()
            {
                // Sends the static Screen.handle, so the name returned belongs to the screen last
                // found by getScreenWithName, or to handle 0 if no lookup has run.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readString();
            }

            /// <summary>
            /// Explicit-handle form of getName. It lets a caller query any handle, for example one
            /// from getScreens, without touching the shared static handle.
            /// </summary>
            public string getName(long handle)
            {
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readString();
            }

            /// <summary>
            /// setPosition
            /// Set the screen position.
            /// Parameters
            /// double xPos,
            /// double yPos,
            /// double zPos
            /// </summary>
            /// 
            public Boolean setPosition(double xPos, double yPos, double zPos)
            {
                // The parameter names "xPos", "yPos" and "zPos" are literal strings, so renaming
                // the C# parameters does not change the request. The handle is always written
                // before the values.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xPos", xPos);
                bb.writeParamsDouble("yPos", yPos);
                bb.writeParamsDouble("zPos", zPos);
                bb.endparams();
                bb = c.Send(bb);
                // The Boolean reply is stored in the shared Screen.result before it is returned.
                Screen.result = bb.readBool();
                return Screen.result;
            }
            /// <summary>
            /// setRotation
            /// Set the screen rotation.
            /// Parameters
            /// double xRot,
            /// double yRot,
            /// double zRot
            /// </summary>
            public Boolean setRotation(double xRot, double yRot, double zRot)
            {
                // Same shape as setPosition, but with rotation values. The Boolean reply is
                // returned without being stored in Screen.result.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xRot", xRot);
                bb.writeParamsDouble("yRot", yRot);
                bb.writeParamsDouble("zRot", zRot);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// setScale
            /// Set the screen scale.
            /// Parameters
            /// double xScale,
            /// double yScale,
            /// double zScale
            /// </summary>
            public Boolean setScale(double xScale, double yScale, double zScale)
            {
                // Scale values go out as "xScale", "yScale" and "zScale" after the handle, and the
                // Boolean reply is returned directly.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xScale", xScale);
                bb.writeParamsDouble("yScale", yScale);
                bb.writeParamsDouble("zScale", zScale);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// setPosRotScale
            /// Set the screen position, rotation and scale.
            /// Parameters
            /// double xPos,
            /// double yPos,
            /// double zPos,
            /// double xRot,
            /// double yRot,
            /// double zRot,
            /// double xScale,
            /// double yScale,
            /// double zScale
            /// </summary>
            public Boolean setPosRotScale(double xPos, double yPos, double zPos, double xRot, double yRot, double zRot, double xScale, double yScale, double zScale)
            {
                // Nine doubles follow the handle in a fixed order: position, then rotation, then
                // scale, each as x, y, z. For example, setPosRotScale(1, 2, 3, 0, 90, 0, 1, 1, 1)
                // sends xPos=1, yPos=2, zPos=3, xRot=0, yRot=90, zRot=0 and all three scales as 1
                // in a single request rather than three.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xPos", xPos);
                bb.writeParamsDouble("yPos", yPos);
                bb.writeParamsDouble("zPos", zPos);
                bb.writeParamsDouble("xRot", xRot);
                bb.writeParamsDouble("yRot", yRot);
                bb.writeParamsDouble("zRot", zRot);
                bb.writeParamsDouble("xScale", xScale);
                bb.writeParamsDouble("yScale", yScale);
                bb.writeParamsDouble("zScale", zScale);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// setCameraPosition
            /// Set the screen camera position.
            /// Parameters
            /// double xPos,
            /// double yPos,
            /// double zPos
            /// </summary>
            public Boolean setCameraPosition(double xPos, double yPos, double zPos)
            {
                // Uses the same "xPos", "yPos", "zPos" parameter names as setPosition. Only the
                // reflected method name separates the two requests.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xPos", xPos);
                bb.writeParamsDouble("yPos", yPos);
                bb.writeParamsDouble("zPos", zPos);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }
            /// <summary>
            /// setCameraPositionWithLookAt
            /// Set the screen camera position with lookAt.
            /// Parameters
            /// double xPos,
            /// double yPos,
            /// double zPos
            /// </summary>
            public Boolean setCameraPositionWithLookAt(double xPos, double yPos, double zPos)
            {
                // Same parameters as setCameraPosition. The remote method is chosen only by the
                // reflected name "setCameraPositionWithLookAt".
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xPos", xPos);
                bb.writeParamsDouble("yPos", yPos);
                bb.writeParamsDouble("zPos", zPos);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// getCameraPosition 
            /// Returns the double values of the camera position.
            /// </summary>
            /// <returns>JObject</returns>
            public JObject getCameraPosition()
            {
                // Sends only the handle and reads the reply as a JObject. The caller must take the
                // coordinates out of the JSON, because no typed values are returned.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readJson();
            }

            /// <summary>
            /// setCameraRotation. 
            /// Set the screen camera rotation.
            /// Parameters
            /// double xRot,
            /// double yRot,
            /// double zRot
            /// </summary>
            public Boolean setCameraRotation(double xRot, double yRot, double zRot)
            {
                // Rotation values are sent as "xRot", "yRot" and "zRot", matching setRotation, and
                // the Boolean reply is returned.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xRot", xRot);
                bb.writeParamsDouble("yRot", yRot);
                bb.writeParamsDouble("zRot", zRot);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// getCameraRotation 
            /// Returns the double values of the camera Rotation.
            /// </summary>
            public JObject getCameraRotation()
            {
                // Read-side counterpart of setCameraRotation. It returns the reply as a JObject
                // rather than as three doubles.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readJson();
            }

            /// <summary>
            /// setCameraViewOffsetPosition 
            /// Set the Camera View Offset Position.
            /// Parameters
            /// double xPos,
            /// double yPos,
            /// double zPos
            /// </summary>
            public Boolean setCameraViewOffsetPosition(double xPos, double yPos, double zPos)
            {
                // Same parameter layout as setCameraPosition, sent under the view-offset method
                // name.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xPos", xPos);
                bb.writeParamsDouble("yPos", yPos);
                bb.writeParamsDouble("zPos", zPos);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// getCameraViewOffsetPosition 
            /// Returns the values, xPos, yPos and zPos of the Camera View Offset Position from the screen.
            /// </summary>
            /// <returns>JObject</returns>
            public JObject getCameraViewOffsetPosition()
            {
                // Returns the view-offset position as a JObject. The summary names xPos, yPos and
                // zPos as its contents, and the caller reads them out of the JSON.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readJson();
            }

            /// <summary>
            /// setCameraViewOffsetRotation 
            /// Set the Camera View Offset Rotation.
            /// Parameters
            /// double xRot,
            /// double yRot,
            /// double zRot
            /// </summary>
            public Boolean setCameraViewOffsetRotation(double xRot, double yRot, double zRot)
            {
                // Same layout as setCameraRotation, sent under the view-offset method name.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("xRot", xRot);
                bb.writeParamsDouble("yRot", yRot);
                bb.writeParamsDouble("zRot", zRot);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readBool();
            }

            /// <summary>
            /// getCameraViewOffsetRotation 
            /// Returns the values, xRot, yRot and zRot of the Camera View Offset Rotation from the screen.
            /// </summary>
            /// <returns>JObject</returns>
            public JObject getCameraViewOffsetRotation()
            {
                // Returns the view-offset rotation as a JObject, read from the reply in the same
                // way as getCameraViewOffsetPosition.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readJson();
            }

            /// <summary>
            /// setContentSamplingFrustumBase 
            /// Parameters
            /// double x,
            /// double y,
            /// double width,
            /// double height,
            /// double rotation,
            /// double originScreenId
            /// </summary>
            public void setContentSamplingFrustumBase(double x, double y, double width, double height, double rotation, double originScreenId)
            {
                // Six doubles follow the handle. originScreenId is sent as a double, the same type
                // getId returns, so an id from getId can be passed in directly. No reply is read.
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsDouble("x", x);
                bb.writeParamsDouble("y", y);
                bb.writeParamsDouble("width", width);
                bb.writeParamsDouble("height", height);
                bb.writeParamsDouble("rotation", rotation);
                bb.writeParamsDouble("originScreenId", originScreenId);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// runCalibration 
            /// Parameters
            /// Mode mode („Auto“, „Point“ or „All“) ,
            /// Difference diff
            /// </summary>
            public void runCalibration(string mode, string diff)
            {
                // mode and diff are forwarded exactly as given, with no check against the values
                // listed in the summary, and nothing is read from the reply.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("mode", mode);
                bb.writeParamsString("diff", diff);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// editCalibration 
            /// Parameters
            /// Difference diff
            /// </summary>
            public void editCalibration(string diff)
            {
                // Sends the static handle and the diff string, and nothing is read back.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("diff", diff);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// resetWarpFile 
            /// Parameters
            /// Difference diff
            /// </summary>
            public void resetWarpFile(string diff)
            {
                // Same request shape as editCalibration, sent under the name "resetWarpFile".
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("diff", diff);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// loadWarpFile 
            /// Parameters
            /// string filePath
            /// </summary>
            public void loadWarpFile(string filePath)
            {
                // filePath is sent as a plain string with no local check that the file exists, so
                // a bad path is noticed only where the request is handled.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("filePath", filePath);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// loadWarpFileWithDiff 
            /// Parameters
            /// string filePath,
            /// string diff
            /// </summary>
            public void loadWarpFileWithDiff(string filePath, string diff)
            {
                // Same as loadWarpFile, with the diff string written after filePath.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("filePath", filePath);
                bb.writeParamsString("diff", diff);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// addWarpFile 
            /// Parameters
            /// string filePath
            /// </summary>
            public void addWarpFile(string filePath)
            {
                // Same parameters as loadWarpFile, sent under the name "addWarpFile".
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("filePath", filePath);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// addWarpFileWithDiff 
            /// Parameters
            /// string filePath,
            /// string diff
            /// </summary>
            public void addWarpFileWithDiff(string filePath, string diff)
            {
                // Same parameters as loadWarpFileWithDiff, sent under the name
                // "addWarpFileWithDiff".
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsString("filePath", filePath);
                bb.writeParamsString("diff", diff);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// setIsVisible 
            /// Parameters
            /// Boolean isVisible
            /// </summary>
            public void setIsVisible(Boolean isVisible)
            {
                // The flag goes out through writeParamsBoolean. No reply is read, so the caller
                // cannot tell whether the change was applied.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsBoolean("isVisible", isVisible);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// getIsVisible 
            /// Boolean
            /// </summary>
            public Boolean getIsVisible()
            {
                // The reply is stored in Screen.result as well as returned, so a later setPosition
                // or getIsProjectable call overwrites it.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                Screen.result = bb.readBool();
                return Screen.result;
            }

            /// <summary>
            /// setIsProjectable 
            /// Parameters
            /// Boolean isProjectable
            /// </summary>
            public void setIsProjectable(Boolean isProjectable)
            {
                // Same shape as setIsVisible, with the flag sent as "isProjectable" and no reply
                // read.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.writeParamsBoolean("isProjectable", isProjectable);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// getIsProjectable 
            /// Boolean
            /// </summary>
            public Boolean getIsProjectable()
            {
                // Like getIsVisible, this also writes its reply into the shared Screen.result.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
                Screen.result = bb.readBool();
                return Screen.result;
            }

            /// <summary>
            /// triggerRefreshMapping 
            /// Triggers the screens mapping refresh.
            /// </summary>
            public void triggerRefreshMapping()
            {
                // Sends only the handle and reads nothing back.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsLong("handle", Screen.handle);
                bb.endparams();
                bb = c.Send(bb);
            }

            /// <summary>
            /// getHandleFromInstancePath 
            /// string instancePath
            /// </summary>
            /// <returns>long</returns>
            public long getHandleFromInstancePath(string instancePath)
            {
                // Unlike the other Screens methods, this sends no handle, only instancePath, and
                // returns the handle read as a long. It does not assign that handle to
                // Screen.handle. To aim the handle-less methods at that screen, the caller must
                // set the public static Screen.handle itself.
                ByteUtil bb = new ByteUtil();
                bb.writeID(10);
                bb.writeMethode("Pixera.Screens.Screen." + (MethodInfo.GetCurrentMethod().Name));
                bb.writeParamsString("instancePath", instancePath);
                bb.endparams();
                bb = c.Send(bb);
                return bb.readLong();
            }


        }//class
    }
}
