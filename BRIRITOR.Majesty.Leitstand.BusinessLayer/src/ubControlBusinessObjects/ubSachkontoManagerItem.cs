using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// This is a control class for UserControl ctrlSachkontoManager. It is need for the DropDown-Boxes.
    /// </summary>
    public class ubSachkontoManagerItem
    {
        #region Variables

        public class Saldo
        {
            public DateTime Datum { get; set; }
            public Guid ID { get; set; }
            public ubEnumerations.SachkontoArt SachkontoArt { get; set; }
            public decimal SaldoNegativ { get; set; }
            public decimal SaldoPositiv { get; set; }
        }
        /// <summary>
        /// business object to make Gantt-functionality within UserControl ctrlSachkontoManager feasible
        /// </summary>
        public class ubBoGesamtAG
        {
            /// <summary>
            /// the actual Arbeitsgang
            /// </summary>
            public ubBoStammArbgang ArbgangItem { get; set; }
            /// <summary>
            /// value calculated from the talentry's GutMenge and 
            /// the (remaining) amount of Arbeitsschritte in the SK Manager
            /// </summary>
            public double GesamtGutMenge { get; set; }
        }

        #endregion
    }

    public static class ubSQLServer
    {
        #region Static methods
        #region Properties

        /// <summary>
        /// Liste aller SQL-Server am Netzwerk inkl. lokal installiertem
        /// </summary>
        public static System.Collections.Generic.List<ubSQLServerItem> SQLServerListe
        {
            // Each read runs a new network enumeration and builds a new list. Nothing is cached,
            // so read the property once and keep the result.
            get
            {
                System.Collections.Generic.List<ubSQLServerItem> liste = new System.Collections.Generic.List<ubSQLServerItem>();

                // The enumeration waits for replies from the network, so the call blocks and its
                // result can differ between reads.
                System.Data.DataTable dtSQLServerListe = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();

                foreach(System.Data.DataRow r in dtSQLServerListe.Rows)
                {
                    ubSQLServerItem item = new ubSQLServerItem
                    {
                        SQLServerName = r[dtSQLServerListe.Columns["ServerName"]].ToString()
                    };

                    // Rows are merged by ServerName alone, with a case-sensitive compare, so
                    // several instances on one host give one entry. When no rows are returned, the
                    // list is empty.
                    if(!liste.Exists(i => i.SQLServerName == item.SQLServerName))
                    {
                        liste.Add(item);
                    }
                }

                return liste;
            }
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Modelklasse: SQL-Server
    /// </summary>
    public class ubSQLServerItem
    {
        public string SQLServerName { get; set; }
    }
}
