/*
 * Sorts exceptions into critical and non-critical, and wraps delegates in a handler. The handler
 * logs any exception as a warning, rethrows critical ones and swallows the rest.
 */
using log4net;
using System;
using System.Threading;

namespace BRIRITOR.Definitions.TypeExtension
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Because `is` also matches derived types, subclasses of these six types count as critical
        /// too.
        /// </summary>
        public static Boolean IsCritical(this Exception xException)
        {
            return xException is OutOfMemoryException
                   || xException is AppDomainUnloadedException
                   || xException is BadImageFormatException
                   || xException is CannotUnloadAppDomainException
                   || xException is InvalidProgramException
                   || xException is ThreadAbortException;
            }

        /// <summary>
        /// If a non-critical exception is swallowed, the caller gets default(T), such as null or 0.
        /// That cannot be told apart from a real result with the same value.
        /// </summary>
        public static T CatchAndLog<T>(this Func<T> xFunc, ILog xLogger)
        {
            try
            {
                return xFunc();
            }
            //throw on critical errors...   ========================================================
            catch (Exception ex)
            {
                // Logging comes before the critical check, so critical exceptions are logged as
                // well before they are rethrown.
                xLogger.Warn("Exception in Use<T>", ex);

                if (ex.IsCritical())
                {
                    // A bare throw rethrows the exception with its original stack trace.
                    throw;
                }
                return default;
            }
        }

        public static void CatchAndLog(this Action xFunc, ILog xLogger)
        {
            try
            {
                xFunc();
            }
            //throw on critical errors...   ========================================================
            catch (Exception ex)
            {
                xLogger.Warn("Exception in Use<T>", ex);

                if (ex.IsCritical())
                {
                    throw;
                }
            }
        }

    }
}
