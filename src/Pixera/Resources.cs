using System;
using System.Net.Sockets;
using DalraNia.client;
using DalraNia.Helper;
using System.Collections.Generic;
using System.Reflection;

namespace DalraNia.Pixera
{
    /**
    * <summary>
    * Access the resources for this project.
    * </summary>
    */
    public class Resources
    {
        /// <summary>
        /// Client that every request goes through; the nested ResourceFolder and Resource classes
        /// reach it directly.
        /// </summary>
        private PIXERA c;

        /**
        * <summary>
        * Handle to this resource object.
        * </summary>
        */
        public static long handle;

        /**
        * <summary>
        * Handle list to this resource object.
        * </summary>
        */
        public static List<long> handle_list;

        /**
        * <summary>
        * Handle to this resource folder object.
        * </summary>
        */
        public static long folder_handle;

        /**
        * <summary>
        * Handle list to this resource folder object.
        * </summary>
        */
        public static List<long> folder_handle_list;

        /**
         * <summary>
         * Handle to this resource object.
         * </summary>
         */
        public static long file_handle;

        /**
         * <summary>
         * Handle list to this resource object.
         * </summary>
         */
        public static List<long> file_handle_list;

        /**
        * <param name="client">TcpClient with an active connection to the server</param>
        * <summary>
        * Creates an instance of Resources
        * </summary>
        */
        public Resources(PIXERA client)
        {
            this.c = client;
        }

        /**
        * <returns>List of resources as longs</returns>
        * <summary>
        * Returns the top level resources of this project.
        * </summary>
        */
        public List<long> getResources()
        {
            ByteUtil data = new ByteUtil();

            // No parameters are written, so endparams is skipped before Send, as in every
            // parameterless call here.
            data.writeID(11);
            data.writeMethode("Pixera.Resources." + MethodBase.GetCurrentMethod().Name);
            data = c.Send(data);
            // Replaces the shared static handle_list, which ResourceFolder.getResources does not
            // touch; that method writes file_handle_list instead.
            handle_list = data.readListLong();
            return handle_list;
        }

        /**
        * <param name="namePath">Path of the folder</param>
        * <returns>Resource folder handle as long</returns>
        * <summary>
        * Returns the resource folder with the given name path.
        * Does not load the folder.
        * </summary>
        */
        public long getResourceFolderWithNamePath(string namePath)
        {
            ByteUtil data = new ByteUtil();

            // The ID is written before the method name; getJsonDescrip writes the same ID.
            data.writeID(12);
            data.writeMethode("Pixera.Resources." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("namePath", namePath);
            data.endparams();
            data = c.Send(data);
            // Overwrites the static folder_handle that every ResourceFolder method sends, so all
            // ResourceFolder instances now address this folder.
            folder_handle = data.readLong();
            return folder_handle;
        }

        /**
         * <returns>Resource JSON Object</returns>
         * <summary>
         * Returns the JSON description of the resources.
         * </summary>
         */
        public string getJsonDescrip()
        {
            ByteUtil data = new ByteUtil();

            data.writeID(12);
            data.writeMethode("Pixera.Resources." + MethodBase.GetCurrentMethod().Name);
            // Sent without parameters or endparams. The reply is returned as a plain string, not
            // parsed as JSON here.
            data = c.Send(data);
            return data.readString();
        }

        /**
         * <summary>
         * Object of an Resources folder
         * </summary>
         */
        public class ResourceFolder : Resources
        {
            /**
             * <summary>
             * Creates an instance of a Resources folder
             * </summary>
             * <param name="client">Instance of a Pixera Client</param>
             */
            public ResourceFolder(PIXERA client) : base(client)
            {
                // The base constructor already stores the client; this sets the same field to the
                // same value.
                this.c = client;
            }

            /**
             * <returns>List of resources as longs</returns>
             * <summary>
             * Returns the child resources of this resource folder.
             * </summary>
             */
            public List<long> getResources()
            {
                // Hides the inherited getResources instead of overriding it. Which version runs
                // depends on the reference's compile-time type, and this one sends folder_handle.
                ByteUtil data = new ByteUtil();

                data.writeID(13);
                data.writeMethode("Pixera.Resources.ResourceFolder." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", folder_handle);
                data.endparams();
                data = c.Send(data);
                // Written to file_handle_list, not handle_list, so top-level and folder listings
                // are kept apart.
                file_handle_list = data.readListLong();
                return file_handle_list;
            }

            /**
             * <param name="index">Index</param>
             * <returns>Resource handle as long</returns>
             * <summary>
             * Gets the resource with the given index.
             * </summary>
             */
            public long getResourceAtIndex(int index)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(13);
                data.writeMethode("Pixera.Resources.ResourceFolder." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", folder_handle);
                // The index is sent as given with no range check on this side.
                data.writeParamsInt("index", index);
                data.endparams();
                data = c.Send(data);
                return data.readLong();
            }

            /**
             * <param name="path">Path of the resource, can be a file or a template</param>
             * <returns>Handle of the new Resource Object</returns>
             * <summary>
             * Adds a resource to this folder with the given path.
             * </summary>
             */
            public long addResource(string path)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(13);
                data.writeMethode("Pixera.Resources.ResourceFolder." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", folder_handle);
                data.writeParamsString("path", path);
                data.endparams();
                data = c.Send(data);
                // The new resource's handle is only returned. Neither handle nor folder_handle
                // changes, so Resource calls without a handle parameter still target their earlier
                // resource.
                return data.readLong();
            }

            public long getHandleFromInstancePath(string instancePath)
            {
                ByteUtil data = new ByteUtil();

                // No handle is sent and the result is not stored in any static field.
                data.writeID(10);
                data.writeMethode("Pixera.Resources.ResourceFolder." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsString("instancePath", instancePath);
                data.endparams();
                data = c.Send(data);
                return data.readLong();
            }
        }

        /**
         * <summary>
         * Object of a resource
         * </summary>
         */
        public class Resource : Resources
        {
            /**
             * <summary>
             * Creates an instance of a resource
             * </summary>
             * <param name="client">Instance of a Pixera Client</param>
             */
            public Resource(PIXERA client) : base(client)
            {
                // Same redundant store as in ResourceFolder; the base constructor already set the
                // field.
                this.c = client;
            }

            /**
            * <summary>
            * Removes this resource
            * </summary>
            */
            public void removeThis()
            {
                ByteUtil data = new ByteUtil();

                data.writeID(14);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // Methods without a handle parameter send the static Resources.handle, which is
                // shared by every Resources, ResourceFolder and Resource instance.
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
            }

            /**
             * <returns>Resource as String</returns>
             * <summary>
             * Returns the name of this object.
             * </summary>
             */
            public string getName()
            {
                ByteUtil data = new ByteUtil();

                data.writeID(14);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // Both getName overloads send the same remote method name; they differ only in
                // where the handle comes from.
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readString();
            }

            /**
            * <param name="handle">Resource handle</param>
            * <returns>Resource as String</returns>
            * <summary>
            * Returns the name of this object.
            * </summary>
            */
            public string getName(long handle)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(14);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // The parameter shadows the static handle, so this sends the caller's handle and
                // leaves the shared field unchanged.
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readString();
            }

            /**
             * <returns>object double ID</returns>
             * <summary>
             * Returns the ID of this object.
             * </summary>
             */
            public double getId()
            {
                ByteUtil data = new ByteUtil();

                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                // The ID arrives as a double, not as a long like the handles.
                return data.readDouble();
            }

            /**
             * <returns>object as String</returns>
             * <summary>
             * Returns the thumbnail of the object as a base64 encoded string.
             * </summary>
             */
            public string getThumbnailAsBase64()
            {
                ByteUtil data = new ByteUtil();

                data.writeID(16);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                // The string is returned as received; no base64 decoding happens here.
                return data.readString();
            }

            /**
             * <param name="handle">Resource handle</param>
             * <param name="text">Text of a setting</param>
             * <summary>
             * Sets the current text.
             * </summary>
             */
            public void setText(long handle, string text) {

                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // Sends the caller's handle, not the static one. setText(string) below is the
                // variant that uses the shared field.
                data.writeParamsLong("handle", handle);
                data.writeParamsString("text", text);
                data.endparams();
                data = c.Send(data);

            }

            /**
             * <param name="text">Text of a setting</param>
             * <summary>
             * Sets the current text.
             * </summary>
             */
            public void setText(string text)
            {

                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // Same remote call as setText(long, string), but it takes the handle from the
                // shared static field.
                data.writeParamsLong("handle", handle);
                data.writeParamsString("text", text);
                data.endparams();
                data = c.Send(data);

            }

            /**
            * <returns>Current text of the resource a resource is set in text mode</returns>
            * <summary>
            * Returns the current text.
            * </summary>
            */
            public string getText() {
                ByteUtil data = new ByteUtil();

                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // Reads from the resource held in the static handle; getText(long) reads from a
                // caller-chosen one.
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readString();

            }

            /**
             * <param name="handle">Resource handle</param>
             * <returns>Current text of the resource a resource is set in text mode</returns>
             * <summary>
             * Returns the current text.
             * </summary>
             */
            public string getText(long handle) {
                ByteUtil data = new ByteUtil();

                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readString();

            }

            /**
             * <param name="handle">Resource handle</param>
             * <param name="fontName">Displayed user name of the font</param>
             * <summary>
             * Sets the font of the scripting resource by using a displayed name of the font.
             * </summary>
             */
            public void setFontWithName(long handle, string fontName) {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                // Every font and alignment method takes its handle explicitly, so none of them
                // depends on the shared static field.
                data.writeParamsLong("handle", handle);
                data.writeParamsString("fontName", fontName);
                data.endparams();
                data = c.Send(data);
            }

            /**
             * <param name="handle">Resource handle</param>
             * <returns>Font name</returns>
             * <summary>
             * Returns the font name of the font source of the object in the syntax name-style.
             * </summary>
             */
            public string getFontName(long handle) {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                // Returned as received from the server; the name-style format is not checked here.
                return data.readString();
            }

            /**
             * <param name="handle">Resource handle</param>
             * <param name="fontPath">Resource Path</param>
             * <summary>
             * Sets the font of the scripting resource by using a resource path.
             * </summary>
             */
            public void setFontWithPath(long handle, string fontPath)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                // The font path is sent as a plain string parameter; it is not checked here.
                data.writeParamsString("fontPath", fontPath);
                data.endparams();
                data = c.Send(data);
            }

            /**
             * <param name="handle">Resource handle</param>
             * <param name="textAlignment">Number of Text Alignments</param>
             * <summary>
             * Sets the current horizontalTextAlignment.
             * </summary>
             */
            public void setHorizontalTextAlignment(long handle, int textAlignment)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                // Sent as a plain int. No enum or range check is applied on this side.
                data.writeParamsInt("textAlignment", textAlignment);
                data.endparams();
                data = c.Send(data);
            }

            /**
             * <param name="handle">Resource handle</param>
             * <returns>Text Alignment</returns>
             * <summary>
             * Returns the current horizontal text alignment.
             * </summary>
             */
            public int getHorizontalTextAlignment(long handle)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                // The alignment comes back as a raw int with no mapping applied.
                return data.readInt();
            }

            /**
             * <param name="handle">Resource handle</param>
             * <param name="eTextAlignment">Number of Text Alignments</param>
             * <summary>
             * Sets the current verticalTextAlignment.
             * </summary>
             */
            public void setVerticalTextAlignment(long handle, int eTextAlignment)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                // The wire parameter name is eTextAlignment, unlike textAlignment in the
                // horizontal setter. The string literal, not the C# name, is what the server sees.
                data.writeParamsInt("eTextAlignment", eTextAlignment);
                data.endparams();
                data = c.Send(data);
            }

            /**
             * <param name="handle">Resource handle</param>
             * <returns>Text Alignment</returns>
             * <summary>
             * Returns the current vertical text alignment.
             * </summary>
             */
            public int getVerticalTextAlignment(long handle)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readInt();
            }

            /**
             * <param name="handle">Resource handle</param>
             * <param name="lineHeight">Height of a line</param>
             * <summary>
             * Sets the current lineHeight.
             * </summary>
             */
            public void setLineHeight(long handle, double lineHeight)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                // Sent as a double with no range check on this side.
                data.writeParamsDouble("lineHeight", lineHeight);
                data.endparams();
                data = c.Send(data);
            }

            /**
             * <param name="handle">Resource handle</param>
             * <returns>Object double line height</returns>
             * <summary>
             * Returns the current line height.
             * </summary>
             */
            public double getLineHeight(long handle)
            {
                ByteUtil data = new ByteUtil();
                data.writeID(15);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readDouble();
            }

            public long getHandleFromInstancePath(string instancePath)
            {
                ByteUtil data = new ByteUtil();

                // Only instancePath is sent. The returned handle is not stored, so later calls
                // without a handle parameter are not redirected.
                data.writeID(10);
                data.writeMethode("Pixera.Resources.Resource." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsString("instancePath", instancePath);
                data.endparams();
                data = c.Send(data);
                return data.readLong();
            }
        }
    }
}
