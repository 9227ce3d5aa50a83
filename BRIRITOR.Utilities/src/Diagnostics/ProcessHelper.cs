/*
 * Checks and waits on other processes by id, treating every id that Process.GetProcessById rejects
 * as a process that is no longer running.
 */
using System;
using System.Diagnostics;
using BRIRITOR.Definitions.Annotations;

namespace BRIRITOR.Utilities.Diagnostics
{
    public static class ProcessHelper
    {
        public static bool ProcessIsRunning(int xProcessId)
        {
            return GetProcessById(xProcessId) != null;
        }

        public static void WaitUntilExited(int xProcessId)
        {
            var v_Process = GetProcessById(xProcessId);
            if (v_Process == null)
            {
                return; // already exited
            }

            // Blocks the calling thread with no timeout until the process ends.
            v_Process.WaitForExit();
        }

        [CanBeNull]
        static Process GetProcessById(int xProcessId)
        {
            try
            {
                return Process.GetProcessById(xProcessId);
            }
            catch (InvalidOperationException)
            {
                // Both caught exceptions map to null, which callers read as not running.
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
