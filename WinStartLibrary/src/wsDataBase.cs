using System;
using System.Collections.Generic;

namespace WinStartLibrary
{
    /// <summary>
    /// The distributor database stored in a *.wdb file: one distributor, the product platforms
    /// and the languages.
    /// </summary>
    [Serializable]
    public class wsDataBase
    {
        public DistributorRecord Distributor;
        public List<PlatformRecord> ProductDB = new List<PlatformRecord>();
        public List<LanguageRecord> LanguageList = new List<LanguageRecord>();
    }

    /// <summary>
    /// A product platform and the products built on it, for every distributor.
    /// </summary>
    [Serializable]
    public class PlatformRecord
    {
        public ProductRecord[] ProductList = new ProductRecord[0];
    }
}
