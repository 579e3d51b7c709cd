/*
 * Each method here issues one remote "Pixera.Utility.*" call. It builds a request ByteUtil with a
 * fixed id, a method name taken from its own C# name and optional params, hands it to the client's
 * Send, and reads the typed result from the returned reply ByteUtil.
 */
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;
using DalraNia.Helper;


/**
 * #################################################################
 * # Pixera.Utility
 * #
 * # get informations about pixeras api
 * #
 * #
 * #################################################################:
 **/
namespace DalraNia.Pixera
{
    public class Utility
    {
        /// <summary>
        /// Holds the client given to the constructor; every request in this class goes through its
        /// Send.
        /// </summary>
        private DalraNia.client.PIXERA c;

        public Utility(DalraNia.client.PIXERA client)
        {
            c = client;
        }

        /**
         * number of api revision
         **/
        public int getApiRevision()
        {
            ByteUtil data = new ByteUtil();
            data.writeID(1);
            // The remote name comes from reflection, e.g. "Pixera.Utility.getApiRevision", so
            // renaming a C# method changes the method name that is sent.
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            // Send returns the reply as a new ByteUtil, which replaces the request variable; the
            // reply is parsed and read from there.
            data = c.Send(data);

            return data.readInt();
        }

        /**
        * has specified function
        **/
        public bool getHasFunction(string functionName)
        {
            ByteUtil data = new ByteUtil();
            data.writeID(2);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            // Parameters must be written before endparams; the request becomes
            // {"jsonrpc":"2.0","id":2,"method":"Pixera.Utility.getHasFunction","params":{"functionName":...}}.
            data.writeParamsString("functionName", functionName);
            data.endparams();
            data = c.Send(data);

            return data.readBool();
        }

        /**
        * one liner for inserting messages into debug buffer
        **/
        public string outputDebug(string message)
        {
            ByteUtil data = new ByteUtil();
            data.writeID(3);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("message", message);
            data.endparams();
            data = c.Send(data);

            return data.readString();
        }

        /**
        * no operation with optional message parameter 
        **/
        public void noop(string message)
        {
            ByteUtil data = new ByteUtil();
            data.writeID(4);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("message", message);
            data.endparams();
            // The reply is received but not read, so this returns nothing to the caller.
            data = c.Send(data);
        }

        /**
        * useful  for debugging 
        **/
        public void requestCallback(string functionName)
        {
            ByteUtil data = new ByteUtil();
            data.writeID(5);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            data.writeParamsString("functionName", functionName);
            data.endparams();
            data = c.Send(data);

        }

        /**
        *call repeatedly to get monitoring data
        **/
        public List<JObject> pollMonitoring()
        {
            ByteUtil data = new ByteUtil();
            data.writeID(31);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            data = c.Send(data);

            // The reply's "result" must be an array whose elements are all JSON objects.
            return data.readJsonList();

        }

        /**
        *
        * dummy
        **/
        public void subscribeMonitoringSubject()
        {
            ByteUtil data = new ByteUtil();
            data.writeID(31);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            // The subject is fixed here rather than taken from a parameter.
            data.writeParamsString("subject", "timelinePositions");
            data.endparams();
            data = c.Send(data);
        }

        /**
        * facilitating debugging 
        **/
        public void setShowContextInReplies(bool doShow)
        {
            ByteUtil data = new ByteUtil();
            data.writeID(31);
            data.writeMethode("Pixera.Utility." + MethodBase.GetCurrentMethod().Name);
            // The flag is sent as a JSON boolean under the key "doShow".
            data.writeParamsBoolean("doShow", doShow);
            data.endparams();
            data = c.Send(data);
        }

    }
}
