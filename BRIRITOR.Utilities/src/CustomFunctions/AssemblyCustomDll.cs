/*
 * Loads a DLL from the CustomFunctions folder under the application's startup path, creates an
 * instance of the assembly's first type and invokes a named method on it with the given arguments,
 * returning its result; a missing file yields an empty string instead.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BRIRITOR.Utilities.CustomFunctions
{
    public static class AssemblyCustomDll
    {
        public static object InvokeAssemlyCustomDll(string xCustomDll, string xMethodName, object[] xParametersArray)
        {
            // ---- Dll OK? ----//
            if (!xCustomDll.EndsWith(".DLL", StringComparison.OrdinalIgnoreCase))
            {
                // The extension is appended only when absent, so "Calc" and "Calc.dll" resolve to
                // the same file.
                xCustomDll = xCustomDll + ".DLL";
            }
            var v_Dll = Application.StartupPath + "\\CustomFunctions\\" + xCustomDll;

            // ---- File exist? -----//
            if (!File.Exists(v_Dll))
            {
                return string.Empty;
            }

            // ---- create Method -----//
            Assembly v_Assembly = Assembly.LoadFile(v_Dll);
            MethodInfo v_CustomerDllMethod = v_Assembly.GetTypes()[0].GetMethod(xMethodName);
            object v_Instance = Activator.CreateInstance(v_Assembly.GetTypes()[0]);
            return v_CustomerDllMethod.Invoke(v_Instance, xParametersArray);
        }
    }
}
