/*
 * Imports external data. An OLE DB reader turns each table listed for an Excel workbook into a
 * DataTable. Two HTTP readers download exchange-rate XML and deserialize it into EZBEnvelope or
 * EzvWechselkurs, and Devise derives a per-unit rate from each entry. Deserialization ignores DTDs
 * and uses no XmlResolver, so no external entities or schemas are fetched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace BRIRITOR.Utilities.Import
{
    public class ExcelImport
    {
        public DataSet GetExcelDataSet(string xExcelFile, bool xHeaders)
        {
            DataSet tDataSet = new DataSet();
            OleDbConnection tConn = new OleDbConnection();
            // The Jet provider goes first, and the Extended Properties part is appended next. A
            // file name containing .xlsx anywhere selects Excel 12.0, and any other name selects
            // Excel 8.0. HDR tells the provider whether the first row holds column names, and
            // IMEX=1 makes it read columns with mixed types as text.
            tConn.ConnectionString = "Data Source=" + xExcelFile + ";Provider=Microsoft.Jet.OLEDB.4.0;";
            if (xExcelFile.Contains(".xlsx"))
            {
                if (xHeaders)
                {
                    tConn.ConnectionString += "Extended Properties=\"Excel 12.0;IMEX=1;HDR=Yes\"";
                }
                else
                {
                    tConn.ConnectionString += "Extended Properties=\"Excel 12.0;IMEX=1;HDR=No\"";
                }
            }
            else
            {
                if (xHeaders)
                {
                    tConn.ConnectionString += "Extended Properties=\"Excel 8.0;IMEX=1;HDR=Yes\"";
                }
                else
                {
                    tConn.ConnectionString += "Extended Properties=\"Excel 8.0;IMEX=1;HDR=No\"";
                }
            }
            // Errors from opening or reading are rethrown to the caller after the connection is
            // closed.
            try
            {
                tConn.Open();
                // The schema query, restricted to the TABLE type, lists the workbook's tables.
                // Each one becomes a DataTable named after its TABLE_NAME, so the DataSet holds
                // one table per entry.
                DataTable tSheets =
                    tConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"});
                foreach (DataRow dr in tSheets.Rows)
                {
                    string tSheetName = dr["TABLE_NAME"].ToString();
                    // The name is wrapped in brackets because sheet names may contain spaces or a
                    // $ sign.
                    OleDbDataAdapter tMyCommand = new OleDbDataAdapter("SELECT * FROM [" + tSheetName + "]", tConn);
                    tMyCommand.Fill(tDataSet, tSheetName);
                }
                tConn.Close();
            }
            catch (OleDbException tOleEx)
            {
                if (tOleEx.InnerException != null)
                {
                    string tInnerMessage = tOleEx.InnerException.Message;
                }
                throw;
            }
            catch (Exception tEx)
            {
                if (tEx.InnerException != null)
                {
                    string tInnerMessage = tEx.InnerException.Message;
                }
                throw;
            }
            finally
            {
                // Close on an already closed connection does nothing, so closing again here is
                // harmless and also covers the error paths.
                tConn.Close();
            }
            return tDataSet;
        }
    }

    public class EZBSchnittstelle
    {
        /// <summary>
        /// Sends a request to xURL and deserializes the whole response body into EZBEnvelope. The
        /// request is cast to HttpWebRequest, so the URL has to use http or https. An error status
        /// surfaces as a WebException from GetResponse, and the using blocks dispose the response
        /// and the reader.
        /// </summary>
        public static EZBEnvelope GetKursliste(string xURL)
        {
            EZBEnvelope tKurse = null;
            using (HttpWebResponse tResponse = (WebRequest.Create(xURL) as HttpWebRequest).GetResponse() as HttpWebResponse)
            {
                using (StreamReader tReader = new StreamReader(tResponse.GetResponseStream()))
                {
                    XmlSerializer tSerializer = new XmlSerializer(typeof(EZBEnvelope));
                    tKurse = (EZBEnvelope) tSerializer.Deserialize(XmlReader.Create(tReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                }
            }
            return tKurse;
        }
    }

    public class DevisenSchnittstelle
    {
        public static EZBEnvelope GetEzbKursliste(string xURL)
        {
            return GetStream<EZBEnvelope>(xURL);
        }

        public static EzvWechselkurs GetEzvKursliste(string xURL)
        {
            return GetStream<EzvWechselkurs>(xURL);
        }

        /// <summary>
        /// Uses the same download path as GetKursliste, but generic over the target type. T must be
        /// a class that XmlSerializer can handle, and GetEzbKursliste and GetEzvKursliste only
        /// choose T.
        /// </summary>
        private static T GetStream<T>(string xURL) where T : class
        {
            T tKurse = null;
            using (HttpWebResponse tResponse = (WebRequest.Create(xURL) as HttpWebRequest).GetResponse() as HttpWebResponse)
            {
                using (StreamReader tReader = new StreamReader((tResponse.GetResponseStream())))
                {
                    XmlSerializer tSerializer = new XmlSerializer(typeof(T));
                    tKurse = (T) tSerializer.Deserialize(XmlReader.Create(tReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                }
            }
            return tKurse;
        }
    }

    [System.Xml.Serialization.XmlRoot(ElementName = "devise", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
    public class Devise
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "code")]
        public string Code { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "kurs", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string Kurs { get; set; }
        /// <summary>
        /// Gives the rate per single unit of currency. Waehrung holds the unit amount plus the
        /// code, for example "100 JPY", so removing the code and all spaces leaves "100". A Kurs of
        /// "0.95" then gives 0.95 / 100 = 0.0095. A missing Waehrung or Kurs, or text that does not
        /// parse in invariant culture, returns 0, and a unit of 0 would throw
        /// DivideByZeroException.
        /// </summary>
        public decimal KursCHF
        {
            get
            {
                if (string.IsNullOrEmpty(this.Waehrung) || string.IsNullOrEmpty(this.Kurs))
                {
                    return 0.0M;
                }
                decimal waehrungsEinheit = 0.0M;
                decimal kurs = 0.0M;
                // Code is upper-cased before the case-sensitive Replace, so a lower-case code
                // still removes "JPY". If the code in Waehrung is in lower case it stays in the
                // text and the parse fails.
                if (!decimal.TryParse(this.Waehrung.Replace(this.Code.ToUpper(), string.Empty).Replace(" ", string.Empty), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out waehrungsEinheit))
                {
                    return waehrungsEinheit;
                }
                if (!decimal.TryParse(this.Kurs, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out kurs))
                {
                    return 0.0M;
                }

                return kurs/waehrungsEinheit;
            }
        }
        [System.Xml.Serialization.XmlElement(ElementName = "land_de", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string LandDe { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "land_en", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string LandEn { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "land_fr", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string LandFr { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "land_it", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string LandIt { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "waehrung", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string Waehrung { get; set; }
    }

    /// <summary>
    /// Is the root of the downloaded rate list. Each devise element becomes one Devise entry, and
    /// the date and time stay as raw strings from the XML.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "wechselkurse", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
    public class EzvWechselkurs
    {
        [System.Xml.Serialization.XmlElement(ElementName = "datum", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string Datum { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "devise", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public List<Devise> Devise { get; set; }
        [System.Xml.Serialization.XmlAttribute(AttributeName = "schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string SchemaLocation { get; set; }
        [System.Xml.Serialization.XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
        [System.Xml.Serialization.XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }
        [System.Xml.Serialization.XmlElement(ElementName = "zeit", Namespace = "http://www.afd.admin.ch/publicdb/newdb/mwst_kurse")]
        public string Zeit { get; set; }
    }
}
