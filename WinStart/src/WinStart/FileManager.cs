/*
 * Loads the distributor's binary database from the first .wdb file beside the executable and
 * answers queries about it: that distributor's products, the languages offered to it, its icon and
 * its localized strings. LoadDatabase must succeed before LoadProducts, and LoadProducts must run
 * before GetLanguageCultureList returns anything. The distributor record and the UI culture are
 * static, so every instance and the static ApplicationName and GetString see whatever the last
 * LoadDatabase and SetUICulture stored.
 */
#region -- Imports --

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


using System.Drawing;

using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using WinStartLibrary;

#endregion

namespace WinStart
{
    /// <summary>
    /// The FileManager loads the product database and the distributor and language settings
    /// </summary>
    public class FileManager
    {
        #region -- Fields --

        /// <summary>
        /// Static, so every instance, including ones never loaded, and the static string helpers
        /// share the record from LoadDatabase.
        /// </summary>
        static DistributorRecord DistributorInfo;

        /// <summary>
        /// Filled by LoadProducts, not by LoadDatabase.
        /// </summary>
        List<LanguageRecord> languageList;

        /// <summary>
        /// Null until SetUICulture is called; ResourceManager.GetString then falls back to the
        /// thread's current UI culture.
        /// </summary>
        static CultureInfo currentUICulture;

        string DistributorCode;
        string cultureText;
        wsDataBase wsdb;

        #endregion

        #region -- Constructor --

        /// <summary>
        /// File manager constructor
        /// </summary>
        public FileManager()
        {
        }

        #endregion

        #region -- Document management --


        /// <summary>
        /// Collects, across all platforms, every product whose distributor code matches the loaded
        /// distributor, in database order, growing the array by one per match. It dereferences
        /// wsdb, so it needs a successful LoadDatabase first.
        /// </summary>
        public ProductRecord[] LoadProducts()
        {
            ProductRecord[] products = new ProductRecord[0];

            foreach (PlatformRecord p in wsdb.ProductDB)
            {
                ProductRecord[] prs = p.ProductList;

                for (int i = 0; i < prs.Length; i++)
                {
                    ProductRecord record = prs[i];

                    if (record.DistributorCode == DistributorCode)
                    {
                        Array.Resize(ref products, products.Length + 1);
                        products[products.Length - 1] = record;
                    }
                }

            }

            // GetLanguageCultureList depends on this side effect.
            languageList = wsdb.LanguageList;

            return products;
        }


        #endregion

        public bool LoadDatabase()
        {
            string dir;
            string[] catalogFiles;
            string catalogFileName =null;
            bool success = true;

             dir = Path.GetDirectoryName(Application.ExecutablePath);

             catalogFiles = Directory.GetFiles(dir);

            foreach (string fileName in catalogFiles)
            {
                string file = Path.GetFileName(fileName);
                // The extension comparison is case-sensitive, and only the first match in the
                // directory listing is used.
                if (Path.GetExtension(file) == ".wdb")
                {
                    catalogFileName = file;
                    catalogFileName = dir + "\\" + catalogFileName;
                    break;
                }

            }


            if (catalogFileName == null)
            {
                MessageBox.Show("Application error! - the wdb file is missing. Please make sure the file something like xxxLV2012.wdb is resided in: " + dir +", where 'xxx' represents name of a distributor");
                success = false;
            }
            else
            {
                // Opened read-only with no sharing, so no other process can open the file while it
                // is read.
                FileStream fs = new FileStream(catalogFileName, FileMode.Open, FileAccess.Read,FileShare.None);
                BinaryFormatter bf = new BinaryFormatter();
                // The binder limits which types the stream may create.
                bf.Binder = new DatabaseBinder();
                try
                {
                    // If the stream holds another type, the as cast yields null and the next line
                    // throws; the catch reports that as a database exception.
                    wsdb = bf.Deserialize(fs) as wsDataBase;
                    DistributorInfo = wsdb.Distributor;
                    if (DistributorInfo != null)
                    { DistributorCode = DistributorInfo.DistributorCode; }
                    else
                    {
                        success = false;
                        MessageBox.Show("Database error - Distributor record missing!");
                    }
                }
                catch (Exception ex)
                {
                    WinStartMessage.ShowWarning("Database exception - " + ex.Message);
                    success = false;
                }
                finally
                {
                    // Closes the file whether deserialization succeeded or not.
                    fs.Close();
                }
            
            }


                    return success;

        }

        #region -- preferences --

        /// <summary>
        /// A language is offered when any of its distributor codes equals the loaded one; several
        /// matching codes still add it only once. The list is empty before LoadProducts runs.
        /// </summary>
        public List<CultureInfo> GetLanguageCultureList()
        {
            List<CultureInfo> cultureList = new List<CultureInfo>();

            if (languageList != null)
            {
                foreach (LanguageRecord l in languageList)
                {
                    bool distributorFound = false;
                    foreach (string dist in l.Distributors)
                    {
                        if ((dist == DistributorCode))
                        {distributorFound = true;}

                    }
                    if (distributorFound)
                    {
                        cultureList.Add(l.LanguageCulture);
                    }
                }
            }
			return cultureList;
           
        }


        /// <summary>
        /// GetDistributorIcon
        /// </summary>
        /// <returns></returns>
        public Icon GetDistributorIcon()
        {
            // Returns null when no distributor is loaded, and also when the icon bytes can't be
            // read as an icon, after reporting that error.
            Icon ico = null;
            MemoryStream ms = null;
               
            if (DistributorData != null)
            {
                try
                {
                    ms = new MemoryStream(DistributorData.IconBytes);
                    ico = new Icon(ms);


                }
                catch (Exception er)
                {
                    WinStartMessage.ShowError("Error loading application icon - " + er.Message);
                }
            }

            return ico;
        }

        #endregion

        #region -- Properties -

        public DistributorRecord DistributorData
        {
            get
            { return DistributorInfo; }
        }

        public string Culture
        {
            get
            { return cultureText; }
        }
        #endregion

        #region -- Properties - string resource support -

        public static string ApplicationName
        {
            get 
            {
                if (DistributorInfo != null)
                { return DistributorInfo.ApplicationName; }
                else
                { return ""; }
            }
        }

        /// <summary>
        /// Looks the key up in the distributor's resources for the current UI culture and replaces
        /// every occurrence of WinStart with the application name. A missing key gives null, and
        /// with no loaded distributor it returns a fixed placeholder text.
        /// </summary>
        public static string GetString(string key)
        {
            string val = null;
            
                if (DistributorInfo != null)
                {
                    val = DistributorInfo.LanguageResourceManager.GetString(key, currentUICulture);
                    if (val != null && val.Contains("WinStart"))
                    {
                        val = val.Replace("WinStart", ApplicationName);

                    }
                }
                else 
                {
                    //return default text if the distributor data is missing

                    return "Text unavailable";

                }

            
            return val;
        }

        public static void SetUICulture(CultureInfo newCulture)
        {
           
            currentUICulture = newCulture;
          
        }

        #endregion

        /// <summary>
        /// Lets the database make only the types a database holds: the WinStartLibrary records
        /// and the generic collections, cultures and drawing types that they are made of.
        /// </summary>
        private class DatabaseBinder : SerializationBinder
        {
            /// <summary>
            /// Type.GetType with throwOnError true throws for types that can't be loaded. A
            /// loadable type outside the library assembly and the three namespaces raises
            /// SerializationException, which LoadDatabase catches and reports.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (type.Assembly != typeof(wsDataBase).Assembly && type.Namespace != "System.Collections.Generic" &&
                    type.Namespace != "System.Globalization" && type.Namespace != "System.Drawing")
                {
                    throw new SerializationException("unexpected type " + typeName);
                }
                return type;
            }
        }
    }
}
