/*
 * Sends session commands to the PIXERA client: closing the app, loading a project, and saving it
 * either in place or under a new path. Each method builds a ByteUtil request whose path is
 * "Pixera.Session." plus the reflected method name, then sends it. Nothing is read from any reply,
 * so success or failure is not reported to the caller.
 */
using DalraNia.client;
using DalraNia.Helper;
using System.Reflection;

namespace DalraNia.Pixera
{
    public class Session
    {
        PIXERA c;

        public Session(PIXERA client)
        {
            this.c = client;
        }

        /// <summary>
        /// closeApp 
        /// </summary>
        /// <param name="saveProject"></param>
        public void closeApp(bool saveProject)
        {
            ByteUtil bb = new ByteUtil();
            bb.writeID(16);
            // nameof(Session) keeps the path in step with the class name, and the reflected method
            // name completes it, here "Pixera.Session.closeApp".
            bb.writeMethode("Pixera." + nameof(Session) + "." + (MethodInfo.GetCurrentMethod().Name));
            bb.writeParamsBoolean("saveProject", saveProject);
            bb.endparams();
            bb = c.Send(bb);
        }
        /// <summary>
        /// loadProject 
        /// </summary>
        /// <param name="path"></param>
        public void loadProject(string path)
        {
            ByteUtil bb = new ByteUtil();
            bb.writeID(16);
            bb.writeMethode("Pixera." + nameof(Session) + "." + (MethodInfo.GetCurrentMethod().Name));
            bb.writeParamsString("path", path);
            bb.endparams();
            bb = c.Send(bb);

        }

        /// <summary>
        /// saveProject 
        /// </summary>
        public void saveProject()
        {
            ByteUtil bb = new ByteUtil();
            bb.writeID(16);
            bb.writeMethode("Pixera." + nameof(Session) + "." + (MethodInfo.GetCurrentMethod().Name));
            // No parameters are written and endparams is not called, so the request holds only the
            // ID and the method path.
            bb = c.Send(bb);
        }
        /// <summary>
        /// saveProjectAs 
        /// </summary>
        /// <param name="path"></param>

        public void saveProjectAs(string path)
        {
            ByteUtil bb = new ByteUtil();
            bb.writeID(16);
            bb.writeMethode("Pixera." + nameof(Session) + "." + (MethodInfo.GetCurrentMethod().Name));
            bb.writeParamsString("path", path);
            bb.endparams();
            bb = c.Send(bb);
        }
    }
}
