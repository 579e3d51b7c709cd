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
    * Returns the list of all projectors in a project.
    * </summary>
    */
    public class Projectors
    {
        /// <summary>
        /// Client that every request goes through; nested Projector instances share it through the
        /// base constructor.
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
        * <param name="client">TcpClient with an active connection to the server</param>
        * <summary>
        * Creates an instance of Projectors
        * </summary>
        */
        public Projectors(PIXERA client)
        {
            this.c = client;
        }

        /**
         * <param name="name">Name of the Projector</param>
         * <returns>Projector handle as long</returns>
         * <summary>
         * Returns the loaded Projector with given name (is-Name).
         * Does not load the Projector.
         * </summary>
         */
        public long getProjectorWithName(string name)
        {
            ByteUtil data = new ByteUtil();

            // The ID is written before the method name and parameters. All three Projectors-level
            // calls write the same ID.
            data.writeID(11);
            // The remote method name is the C# method name read by reflection, so renaming this
            // method changes what is sent.
            data.writeMethode("Pixera.Projectors." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("name", name);
            data.endparams();
            data = c.Send(data);
            // Overwrites the static handle that every Projector method sends, so this lookup
            // retargets all Projector instances at once.
            handle = data.readLong();
            return handle;
        }

        /**
         * <returns>List of Projectors as longs</returns>
         * <summary>
         * Returns all projectors (Liv).
         * </summary>
         */
        public List<long> getProjectors()
        {
            ByteUtil data = new ByteUtil();

            data.writeID(11);
            // No parameters are written, so endparams is not called before Send. Calls that write
            // parameters always close them with endparams first.
            data.writeMethode("Pixera.Projectors." + MethodBase.GetCurrentMethod().Name);
            data = c.Send(data);
            // Replaces the shared static list on each call; a list held from an earlier call is
            // not updated.
            handle_list = data.readListLong();
            return handle_list;
        }

        /**
         * <returns>List of Projectors as string</returns>
         * <summary>
         * Returns all loaded Projectors names.
         * </summary>
         */
        public List<string> getProjectorNames()
        {
            ByteUtil data = new ByteUtil();

            data.writeID(11);
            data.writeMethode("Pixera.Projectors." + MethodBase.GetCurrentMethod().Name);
            data = c.Send(data);
            return data.readListString();
        }

        /**
         * <summary>
         * Object of an Projector
         * </summary>
         */
        public class Projector : Projectors
        {
            /**
             * <summary>
             * Creates an instance of an Projector
             * </summary>
             * <param name="client">Instance of a Pixera Client</param>
             */
            public Projector(PIXERA client) : base(client)
            { }
            /**
            * <param name="xPos">X Position of the projector.</param>
            * <param name="yPos">Y Position of the projector.</param>
            * <param name="zPos">Z Position of the projector.</param>
            * <returns>Result is true, if the instance could set the position.</returns>
            * <summary>
            * Sets the position of the projector.
            * </summary>
            */
            public bool setPosition(double xPos, double yPos, double zPos)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(13);
                data.writeMethode("Pixera.Projectors.Projector." + MethodBase.GetCurrentMethod().Name);
                // Sends the static handle from the last getProjectorWithName call, not a value
                // held by this instance.
                data.writeParamsLong("handle", handle);
                data.writeParamsDouble("xPos", xPos);
                data.writeParamsDouble("yPos", yPos);
                data.writeParamsDouble("zPos", zPos);
                data.endparams();
                data = c.Send(data);
                // The returned bool is the server's answer and is not kept anywhere.
                return data.readBool();
            }

            /**
             * <returns>Projector name.</returns>
             * <summary>
             * Returns the name of the projector.
             * </summary>
             */
            public string getName()
            {
                ByteUtil data = new ByteUtil();

                data.writeID(13);
                data.writeMethode("Pixera.Projectors.Projector." + MethodBase.GetCurrentMethod().Name);
                // Uses the same shared static handle as setPosition, so both calls address
                // whichever projector was looked up last.
                data.writeParamsLong("handle", handle);
                data.endparams();
                data = c.Send(data);
                return data.readString();
            }

            /**
            * <param name="screenId">Specifies can be -1 to refers all screens or the ID of a specified screen.</param>
            * <param name="isActive">The value of false deactivates the mapping when this value is equal to true it activates the mapping.</param>
            * <summary>
            * Activates or deactivates the screen mapping for the selected screen (add one or all) of the projectors.
            * </summary>
            */
            public void activateScreenMapping(long screenId, bool isActive)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(13);
                data.writeMethode("Pixera.Projectors.Projector." + MethodBase.GetCurrentMethod().Name);
                // Sends the shared static handle. If no lookup has run yet, this is the field's
                // default value.
                data.writeParamsLong("handle", handle);
                data.writeParamsLong("screenId", screenId);
                data.writeParamsBoolean("isActive", isActive);
                data.endparams();
                data = c.Send(data);
            }

            /// <summary>
            /// No handle is sent, and the returned handle is not stored in the static field. Later
            /// Projector calls still target the projector from getProjectorWithName.
            /// </summary>
            public long getHandleFromInstancePath(string instancePath)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(10);
                data.writeMethode("Pixera.Projectors.Projector." + MethodBase.GetCurrentMethod().Name);
                data.writeParamsString("instancePath", instancePath);
                data.endparams();
                data = c.Send(data);
                return data.readLong();
            }
        }
    }
}
