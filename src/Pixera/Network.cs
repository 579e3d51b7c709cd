using System.Net.Sockets;
using DalraNia.client;
using DalraNia.Helper;
using System.Reflection;

namespace DalraNia.Pixera
{
    /**
    * <summary>
    * Allows access to the network configuration and state of Pixera.
    * </summary>
    */
    public class Network { 

        private PIXERA c;

        /**
        * <param name="client">TcpClient with an active connection to the server</param>
        * <summary>
        * Creates an instance of Network
        * </summary>
        */
        public Network(PIXERA client)
        {
            this.c = client;
        }

        /**
        * <param name="conveyorName">Name of the conveyor</param>
        * <returns>Conveyor handle as long</returns>
        * <summary>
        * Returns a loaded conveyor with given name.
        * Does not load the conveyor.
        * </summary>
        */
        public long getConveyor(string conveyorName)
        {
            ByteUtil data = new ByteUtil();

            data.writeID(11);
            // The remote method name comes from this method's own name through reflection, so
            // renaming getConveyor changes the call sent to Pixera.
            data.writeMethode("Pixera.Network." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("conveyorName", conveyorName);
            data.endparams();
            // The reply replaces the request buffer, and the conveyor handle is read from that
            // reply.
            data = c.Send(data);

            return data.readLong();
        }
    }
}
