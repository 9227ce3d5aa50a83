/*
 * Lazily builds and caches one SqlConnection from the static DotNetConnectionString, plus one
 * command created from that connection. DotNetConnectionString must be set before the first
 * access, and both cached objects can be swapped through the setters.
 */
using System.Data.Common;

namespace BRIRITOR.Majesty.Leitstand.DataManager.MajestyDotNet
{
    internal static class MajestyDotNetDatabaseManager
    {
        private static DbCommand _MajestyDotNetDBCommand;
        private static DbConnection _MajestyDotNetDBConnection;
        public static string DotNetConnectionString;

        public static DbCommand MajestyDotNetDBCommand
        {
            get
            {
                if (_MajestyDotNetDBCommand == null)
                {
                    // Assigns through the property setter so the new command is cached, and builds
                    // the connection first if none exists.
                    MajestyDotNetDBCommand = MajestyDotNetDBConnection.CreateCommand();
                }
                return _MajestyDotNetDBCommand;
            }
            set { _MajestyDotNetDBCommand = value; }
        }

        public static DbConnection MajestyDotNetDBConnection
        {
            get
            {
                // A missing connection, or one whose ConnectionString is empty, is replaced with a
                // new one.
                if (_MajestyDotNetDBConnection == null || _MajestyDotNetDBConnection.ConnectionString == string.Empty)
                {
                    _MajestyDotNetDBConnection = GetMajestyDotNetConnection();
                }
                return _MajestyDotNetDBConnection;
            }
            set { _MajestyDotNetDBConnection = value; }
        }

        public static System.Data.SqlClient.SqlConnection GetMajestyDotNetConnection()
        {
            return new System.Data.SqlClient.SqlConnection(DotNetConnectionString);
        }
    }
}
