using DalraNia.client;
using DalraNia.Helper;
using System.Reflection;

namespace DalraNia.Pixera
{
    /**
     * <summary>
     * Manages direct conveyor outputs.
     * </summary>
     */
    public class Direct
    {
        /// <summary>
        /// Client that every request goes through; the nested Screen gets it through the base
        /// constructor.
        /// </summary>
        private PIXERA c;
        /**
         * <summary>
         * Handle to this resource object.
         * </summary>
         */
        public static long handle;

        /**
         * <param name="client">TcpClient with an active connection to the server</param>
         * <summary>
         * Creates an instance of Direct
         * </summary>
         */
        public Direct(PIXERA client)
        {
            this.c = client;
        }

        /**
        * <param name="name">Name of the screen</param>
        * <param name="expectedFrequency">Expected frequency [Hz.]</param>
        * <param name="dampingMs">Damping time [Ms.]</param>
        * <returns>Conveyor handle as long</returns>
        * <summary>
        * Register a screen for the direct access with Name, expectedFrequenz and dampingMs.
        * </summary>
        */
        public long registerScreen(string name, int expectedFrequency, int dampingMs)
        {
            ByteUtil data = new ByteUtil();

            data.writeID(181);
            // The remote method name is taken from the C# method name by reflection, so renaming
            // registerScreen changes the call the server receives.
            data.writeMethode("Pixera.Direct." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("name", name);
            data.writeParamsInt("expectedFrequency", expectedFrequency);
            data.writeParamsInt("dampingMs", dampingMs);
            data.endparams();
            data = c.Send(data);
             
            // Stored in the static field, so every Direct.Screen instance targets the most
            // recently registered screen, whichever Direct instance registered it.
            handle = data.readLong();
            return handle;
        }

        /// <summary>
        /// This is a different type from the top-level Screen class in this namespace. It sends
        /// Pixera.Direct.setPosition with the handle from registerScreen.
        /// </summary>
        public class Screen : Direct
        {
            /**
             * <summary>
             * Creates an instance of a Screen
             * </summary>
             * <param name="client">Instance of a Pixera Client object</param>
             */
            public Screen(PIXERA client) : base(client)
            {

            }

            /**
            * <summary>
            * Sets the position of the screen.
            * </summary>
            * <param name="xPos">X-Position of the screen</param>
            * <param name="yPos">Y-Position of the screen</param>
            * <param name="zPos">Z-Position of the screen</param>
            */
            public void setPosition(double xPos, double yPos, double zPos)
            {
                ByteUtil data = new ByteUtil();

                data.writeID(182);
                data.writeMethode("Pixera.Direct." + MethodBase.GetCurrentMethod().Name);
                // Sends the shared static handle, so registerScreen must have run first on some
                // Direct instance.
                data.writeParamsLong("handle", handle);
                data.writeParamsDouble("xPos", xPos);
                data.writeParamsDouble("yPos", yPos);
                data.writeParamsDouble("zPos", zPos);
                data.endparams();
                data = c.Send(data);
            }
        }
    }
}
