/*
 * Captures a snapshot of application state for diagnostics: the open forms, the product version,
 * the current UTC time and caller-supplied client and user names, all set through the Get factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIRITOR.Utilities.Diagnostics
{
    class DebugInformation
    {
        public String Client { get; private set; }

        public IEnumerable<Form> Forms { get; private set; }

        public String MajestysUser { get; private set; }

        public DateTime Time { get; private set; }

        public String Version { get; private set; }

        public String WindowsUser { get; private set; }

        public static DebugInformation Get(String xClient = "", String xMajestyUser = "", String xWindowsUser = "")
        {
            return new DebugInformation
            {
                Forms = Application.OpenForms.OfType<Form>(),
                Version = Application.ProductVersion,
                Time = DateTime.UtcNow,
                Client = xClient,
                MajestysUser = xMajestyUser,
                WindowsUser = xWindowsUser
            };
        }
    }
}
