/*
 * Holds the settings of a RUIAN import run (target database, connection string, folders,
 * municipality codes, data categories and processing switches) and stores them as one XML element
 * whose attributes carry the values. Save always writes that XML into a current-user registry
 * value and, when given a path, also into a file. Load reads either a file or a text reader, and
 * LoadFromRegistry passes the registry copy to Load. Save and Load use the same attribute names,
 * so renaming one side breaks the round trip. All three methods catch exceptions and report
 * failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace RUIANLibrary
{
    public class RuianConfiguration
    {
        /// <summary>
        /// Defaults used until Load finds the TmpFolder and LogFilePath attributes; a missing
        /// attribute keeps these values.
        /// </summary>
        string _TmpFolder = "C:\\";
        string _LogFolder = "C:\\";
        /// <summary>
        /// Saved by name through ToString and parsed back with Enum.Parse, so renaming a member
        /// makes existing saved settings fail to load.
        /// </summary>
        public enum DATABASE
        {
            ORACLE,
            MSSQL,
            SQLLITE
        }
        DATABASE _Database;
        string _ConnectionString;

        public DATABASE Database
        {
            get { return _Database; }
            set { _Database = value; }
        }

        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        public string TmpFolder
        {
            get { return _TmpFolder; }
            set { _TmpFolder = value; }
        }

        bool _bDeleteAll = false;
        public bool DeleteAll
        {
            get { return _bDeleteAll; }
            set { _bDeleteAll = value; }
        }

        bool _bImport = true;
        public bool Import
        {
            get { return _bImport; }
            set { _bImport = value; }
        }

        int _KodObce;

        public int KodObce
        {
            get { return _KodObce; }
            set { _KodObce = value; }
        }

        public string LogFolder
        {
            get { return _LogFolder; }
            set { _LogFolder = value; }
        }

        /// <summary>
        /// Municipality codes saved as the Obce attribute; Save sorts this list in place and Load
        /// replaces its contents.
        /// </summary>
        List<int> _KodyObci = new List<int>();

        public List<int> KodyObci
        {
            get { return _KodyObci; }
            set { _KodyObci = value; }
        }

        /// <summary>
        /// Flags that select which data categories are processed, one bit per member; ToString
        /// saves a combination as comma-separated names, e.g. Body | Polygony (0x3) becomes "Body,
        /// Polygony", which Enum.Parse reads back.
        /// </summary>
        [Flags]
        public enum CategoriesBitField
        {
            NONE = 0,
            Body = 0x1,
            Polygony = 0x2,
            CastiObci = 0x4,
            KatastralniUzemi = 0x8,
            Zsj = 0x10,
            Ulice = 0x20,
            Parcely = 0x40,
            StavebniObjekty = 0x80,
            AdresniMista = 0x100,
            Obce = 0x200,
            StatAzZSJ = 0x400,
            Linie = 0x800,
            ObecOstatni = 0x1000,
            /// <summary>
            /// The thirteen single bits 0x1 through 0x1000 together; because this member exists,
            /// the full set is saved as the single name ALL.
            /// </summary>
            ALL = 0x1FFF,
        }

        /// <summary>
        /// Every category is selected by default, so a configuration without the Catogories
        /// attribute processes all of them.
        /// </summary>
        CategoriesBitField _Categories = CategoriesBitField.ALL;

        public CategoriesBitField Categories
        {
            get { return _Categories; }
            set { _Categories = value; }
        }

        /// <summary>
        /// Kept as text and written and read unchanged, with no numeric check.
        /// </summary>
        string _SDO_SRID = "2065";
        public string SDO_SRID 
        {
            get { return _SDO_SRID; }
            set { _SDO_SRID = value; }
        }

        bool _bRectifyGeom = true;
        public bool RectifyGeom
        {
            get { return _bRectifyGeom; }
            set { _bRectifyGeom = value; }
        }

        bool _bRemoveDuplicity = true;
        
        public bool RemoveDuplicity
        {
            get { return _bRemoveDuplicity; }
            set { _bRemoveDuplicity = value; }
        }

        bool _bRunPostScript = false;

        public bool RunPostScript
        {
            get { return _bRunPostScript; }
            set { _bRunPostScript = value; }
        }

        string _ConfigFilePath = "";
        public string ConfigFilePath
        {
            get { return _ConfigFilePath; }
            set { _ConfigFilePath = value; }
        }

        bool _bTryToReadDataFromDiskAtFirst = true;
        public bool TryToReadDataFromDiskAtFirst
        {
            get { return _bTryToReadDataFromDiskAtFirst; }
            set { _bTryToReadDataFromDiskAtFirst = value; }
        }

        bool _RemoveFileAfterImport = false;
        public bool RemoveFileAfterImport
        {
            get { return _RemoveFileAfterImport; }
            set { _RemoveFileAfterImport = value; }
        }

        bool _bDownloadAndImport = true;
        public bool DownloadAndImport
        {
            get { return _bDownloadAndImport; }
            set { _bDownloadAndImport = value; }
        }

        string _RUIAN_Date = "";
        public string RUIAN_Date
        {
            get { return _RUIAN_Date; }
            set { _RUIAN_Date = value; }
        }

        bool _RemoveEmptyGeoms = false;
        public bool RemoveEmptyGeoms
        {
            get { return _RemoveEmptyGeoms; }
            set { _RemoveEmptyGeoms = value; }
        }

        bool _StopOnError = false;
        public bool StopOnError
        {
            get { return _StopOnError; }
            set { _StopOnError = value; }
        }

        string _PostScriptFilePath = string.Empty;

        public string PostScriptFilePath
        {
            get { return _PostScriptFilePath; }
            set { _PostScriptFilePath = value; }
        }
        public const string DEFAULT_CONFIGURATION_FILE_NAME = "ruian.cfg";

        const string REGISTRY_KEY = "HKEY_CURRENT_USER\\Software\\RaldeRio\\ImportRUIAN";
        const string REGISTRY_VALUENAME = "Config";

        /// <summary>
        /// Builds the XML in memory, stores it in the registry, then copies the same text into
        /// strPath when that is non-empty. Returns false on any exception; if only the file step
        /// fails, the registry already holds the new text.
        /// </summary>
        public bool Save(string strPath)
        {
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    var settings = new XmlWriterSettings();
                    settings.Encoding = System.Text.Encoding.Unicode;
                    settings.Indent = true;
                    settings.IndentChars = " ";
                    using (XmlWriter writer = XmlWriter.Create(sw, settings))
                    {
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("RuianConfiguration");
                        {
                            writer.WriteAttributeString("Database", Database.ToString());
                            // The connection string is stored encrypted under ConnectionString2,
                            // and Load prefers this attribute over a plain ConnectionString one.
                            writer.WriteAttributeString("ConnectionString2", Utils.Encrypt(ConnectionString));
                            writer.WriteAttributeString("TmpFolder", TmpFolder);
                            writer.WriteAttributeString("LogFilePath", LogFolder);
                            writer.WriteAttributeString("DeleteAll", DeleteAll.ToString());
                            writer.WriteAttributeString("Import", Import.ToString());
                            // The attribute is named Catogories on both the save and the load
                            // side, and the two must stay equal for the value to survive a round
                            // trip.
                            writer.WriteAttributeString("Catogories", Categories.ToString());
                            // Example: codes [500011, 532] are sorted and written as "532,500011,"
                            // with a trailing comma, which ParseKodyObciListFromString turns into
                            // a zero and then drops.
                            writer.WriteAttributeString("Obce", GetKodyObciStringFromList());
                            writer.WriteAttributeString("SDO_SRID", SDO_SRID);
                            writer.WriteAttributeString("RectifyGeom", RectifyGeom.ToString());
                            writer.WriteAttributeString("RemoveDuplicity", RemoveDuplicity.ToString());
                            writer.WriteAttributeString("RunPostScript", RunPostScript.ToString());
                            writer.WriteAttributeString("TryToReadDataFromDiskAtFirst", TryToReadDataFromDiskAtFirst.ToString());
                            writer.WriteAttributeString("RUIAN_Date", RUIAN_Date);
                            writer.WriteAttributeString("DownloadAndImport", DownloadAndImport.ToString());
                            writer.WriteAttributeString("RemoveFileAfterImport", RemoveFileAfterImport.ToString());
                            writer.WriteAttributeString("RemoveEmptyGeoms", RemoveEmptyGeoms.ToString());
                            writer.WriteAttributeString("PostScriptFilePath", PostScriptFilePath);
                            writer.WriteAttributeString("StopOnError", StopOnError.ToString());
                            // ConfigFilePath goes only into a registry-only save, when no file
                            // path is given; Load reads it back only when it is not loading from a
                            // file.
                            if (string.IsNullOrEmpty(strPath))
                                writer.WriteAttributeString("ConfigFilePath", ConfigFilePath);

                            writer.WriteEndElement();
                        }
                        writer.WriteEndDocument();
                        writer.Flush();
                        writer.Close();
                        // Runs after the writer is closed, so sw holds the complete document; the
                        // registry is written on every save, with or without a file path.
                        Utils.RegistryWriteValue(REGISTRY_KEY, REGISTRY_VALUENAME, sw.ToString());
                    }
                    if (!string.IsNullOrEmpty(strPath))
                    {
                        using (XmlTextWriter writer = new XmlTextWriter(strPath, System.Text.Encoding.Unicode))
                        {
                            writer.Formatting = Formatting.Indented;
                            writer.Indentation = 3;
                            writer.IndentChar = ' ';
                            // WriteRaw copies the already formatted XML text into the file as it
                            // is.
                            writer.WriteRaw(sw.ToString());
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads from strPath when it is non-empty, otherwise from sr, and applies each attribute
        /// of the RuianConfiguration element that is present; absent attributes leave the current
        /// values unchanged. A malformed value makes bool.Parse or Enum.Parse throw and the method
        /// returns false, while properties set before that attribute keep their new values.
        /// </summary>
        public bool Load(string strPath, StringReader sr = null)
        {
            XmlTextReader reader = null;
            try
            {
                if (!string.IsNullOrEmpty(strPath))
                {
                    reader = new XmlTextReader(strPath);
                }
                else
                {
                    reader = new XmlTextReader(sr);
                }
                if (reader != null)
                {
                    // Stops the reader from resolving external resources that the document refers
                    // to.
                    reader.XmlResolver = null;

                    while (!reader.EOF)
                    {
                        // MoveToContent skips declarations, whitespace and comments; only an
                        // element named RuianConfiguration is read, and Read steps past every
                        // other node.
                        if (reader.MoveToContent() == XmlNodeType.Element)
                        {
                            if (reader.Name.Equals("RuianConfiguration"))
                            {
                                if (reader.GetAttribute("Database") != null)
                                    Database = (DATABASE)Enum.Parse(typeof(DATABASE), reader.GetAttribute("Database"));
                                if (reader.GetAttribute("ConnectionString2") != null)
                                {
                                    ConnectionString = Utils.Decrypt(reader.GetAttribute("ConnectionString2"));
                                }
                                else if (reader.GetAttribute("ConnectionString") != null)
                                {
                                    // Used only when ConnectionString2 is absent; this value is
                                    // taken as plain text, without decryption.
                                    ConnectionString = reader.GetAttribute("ConnectionString");
                                }

                                if (reader.GetAttribute("TmpFolder") != null)
                                    TmpFolder = reader.GetAttribute("TmpFolder");

                                if (reader.GetAttribute("LogFilePath") != null)
                                    LogFolder = reader.GetAttribute("LogFilePath");

                                if (reader.GetAttribute("DeleteAll") != null)
                                    DeleteAll = bool.Parse(reader.GetAttribute("DeleteAll"));

                                if (reader.GetAttribute("Import") != null)
                                    Import = bool.Parse(reader.GetAttribute("Import"));

                                if (reader.GetAttribute("Catogories") != null)
                                    Categories = (CategoriesBitField)Enum.Parse(typeof(CategoriesBitField), reader.GetAttribute("Catogories"));

                                if (reader.GetAttribute("Obce") != null)
                                {
                                    ParseKodyObciListFromString(reader.GetAttribute("Obce"));
                                }

                                if (reader.GetAttribute("SDO_SRID") != null)
                                    SDO_SRID = reader.GetAttribute("SDO_SRID");

                                 if (reader.GetAttribute("RectifyGeom") != null)
                                     RectifyGeom = bool.Parse(reader.GetAttribute("RectifyGeom"));

                                if (reader.GetAttribute("RemoveDuplicity") != null)
                                    RemoveDuplicity = bool.Parse(reader.GetAttribute("RemoveDuplicity"));

                                if (reader.GetAttribute("RunPostScript") != null)
                                    RunPostScript = bool.Parse(reader.GetAttribute("RunPostScript"));

                                if (reader.GetAttribute("TryToReadDataFromDiskAtFirst") != null)
                                    TryToReadDataFromDiskAtFirst = bool.Parse(reader.GetAttribute("TryToReadDataFromDiskAtFirst"));

                                if (reader.GetAttribute("DownloadAndImport") != null)
                                    DownloadAndImport = bool.Parse(reader.GetAttribute("DownloadAndImport"));

                                if (reader.GetAttribute("RUIAN_Date") != null)
                                    RUIAN_Date = reader.GetAttribute("RUIAN_Date");

                                if (reader.GetAttribute("RemoveFileAfterImport") != null)
                                    RemoveFileAfterImport = bool.Parse(reader.GetAttribute("RemoveFileAfterImport"));

                                if (reader.GetAttribute("RemoveEmptyGeoms") != null)
                                    RemoveEmptyGeoms = bool.Parse(reader.GetAttribute("RemoveEmptyGeoms"));

                                if (reader.GetAttribute("StopOnError") != null)
                                    StopOnError = bool.Parse(reader.GetAttribute("StopOnError"));

                                // Assigned even when the attribute is missing, so a reader-based
                                // load without it sets ConfigFilePath to null.
                                if (string.IsNullOrEmpty(strPath))
                                    ConfigFilePath = reader.GetAttribute("ConfigFilePath");

                                if (reader.GetAttribute("PostScriptFilePath")!= null)
                                    PostScriptFilePath = reader.GetAttribute("PostScriptFilePath");
                            }
                        }
                        reader.Read();
                    }
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                // Closed, also after a parse error, so the file can be saved again right after loading.
                if (reader != null)
                    reader.Close();
            }

            return true;
        }

        /// <summary>
        /// Passes the registry text to Load with a null path, so ConfigFilePath is read as well; if
        /// the stored value is null, the StringReader constructor throws and false is returned.
        /// </summary>
        public bool LoadFromRegistry()
        {
            string str = Utils.RegistryReadValue(REGISTRY_KEY, REGISTRY_VALUENAME);
            try
            {
                using (StringReader r = new StringReader(str))
                    return Load(null, r);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a comma-separated list into KodyObci, replacing its contents, and any part that
        /// int.TryParse rejects becomes 0. Example: "532,500011," splits into "532", "500011" and
        /// "", giving [532, 500011, 0], which sorts to [0, 532, 500011] before the zero is removed.
        /// </summary>
        private void ParseKodyObciListFromString(string strKodyObci)
        {
            KodyObci.Clear();
            string[] strParts = strKodyObci.Split(new char[] { ',' });
            int iKod = 0;
            foreach (string strPart in strParts)
            {
                int.TryParse(strPart, out iKod);
                KodyObci.Add(iKod);
            }
            KodyObci.Sort();
            // Split always returns at least one part, so index 0 exists here; Remove deletes only
            // the first zero in the list.
            if (KodyObci[0] == 0)
            {
                KodyObci.Remove(0);
            }
        }

        /// <summary>
        /// Sorts KodyObci in place, then appends each code followed by a comma, so an empty list
        /// gives an empty string and any other list ends with a comma.
        /// </summary>
        private string GetKodyObciStringFromList()
        {
            KodyObci.Sort();
            StringBuilder strbuilder = new StringBuilder();
            foreach (int iKod in KodyObci)
            {
                strbuilder.Append(iKod.ToString());
                strbuilder.Append(',');
            }

            return strbuilder.ToString();
        }


    }

}
