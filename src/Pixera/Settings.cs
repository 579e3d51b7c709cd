using DalraNia.client;
using DalraNia.Helper;
using System;
using System.Reflection;

namespace DalraNia.Pixera
{
    public class Settings
    {
        PIXERA c;

        public Settings(PIXERA client)
        {
            this.c = client;
        }

        /// <summary>
        /// Class SettingsGeneral.
        /// </summary>
        public class SettingsGeneral : Settings
        {
            public SettingsGeneral(PIXERA client) : base(client) { }

            /// <summary>
            /// getShowDimsInPixels
            /// True if dimensions in settings are in pixels.
            /// </summary>
            /// <returns>Boolean</returns>
            public Boolean getShowDimsInPixels()
            {
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                // The remote function name is built from the C# class and method names by
                // reflection, so renaming this method changes the request sent to the server.
                bb.writeMethode("Pixera.Settings." + "SettingsGeneral" + "." + (MethodInfo.GetCurrentMethod().Name));
                bb = c.Send(bb);
                // Send returns null when the reply header does not match, and this call then
                // throws NullReferenceException.
                return bb.readBool();
            }
            /// <summary>
            /// getShowScaleAsSize 
            /// True if scale is displayed as size in settings.
            /// </summary>
            /// <returns>Boolean</returns>
            public Boolean getShowScaleAsSize()
            {
                ByteUtil bb = new ByteUtil();
                bb.writeID(9);
                // Same request as getShowDimsInPixels; only the method name in the request
                // differs.
                bb.writeMethode("Pixera.Settings." + "SettingsGeneral" + "." + (MethodInfo.GetCurrentMethod().Name));
                bb = c.Send(bb);
                return bb.readBool();
            }
        }
    }
}
