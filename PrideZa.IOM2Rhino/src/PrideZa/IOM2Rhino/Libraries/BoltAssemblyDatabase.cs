/*
 * Loads bolt assembly data from a JSON resource into a table grouped by country key and answers
 * queries against it: sorted grades for a country, bolt names for a grade optionally narrowed by a
 * Dynamic LINQ filter, and single entries by name. One lazily created instance holds the data, and
 * the country enum is turned into the table's key before each country lookup.
 */
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.RhinoObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
// including Dynamic LINQ support
using System.Linq.Dynamic.Core;
using System.Linq.Dynamic.Core.CustomTypeProviders;

namespace PrideZa.IOM2Rhino.Libraries
{
	/// <summary>
	/// Bolt assembly entry of the bolt assembly database
	/// </summary>
    public class DBBoltAssembly
    {
        public string Name { get; set; }
        public double Diameter { get; set; }
        public double HeadDiameter { get; set; }
        public double DiagonalHeadDiameter { get; set; }
        public double HeadHeight { get; set; }
        public double BoreHole { get; set; }
        public double TensileStressArea { get; set; }
        public double NutThickness { get; set; }
        /// <summary>
        /// Compared as text by name lookups, independent of which country key the entry is listed
        /// under.
        /// </summary>
        public string CountryCode { get; set; }
        public string Material { get; set; }
    }


    public class BoltAssemblyDatabase
    {
        /// <summary>
        /// Datastructure to referance each bolt. Split into bolt countries
        /// </summary>
        private Dictionary<string, List<DBBoltAssembly>> _data { get; set; }

        /// <summary>
		/// mapping of bolt cross sections to load
		/// </summary>
		private Dictionary<string, Dictionary<string, RhinoCrossSectionShape>> _sections { get; set; }

        /// <summary>
        /// Lock object for threadsafe singleton object
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// Singleton object
        /// </summary>
        private static BoltAssemblyDatabase instance = null;

        /// <summary>
        /// Threadsafe singleton complient.
        /// </summary>
        public static BoltAssemblyDatabase Instance
        {
            get
            {
                // The lock is taken on every read, so at most one instance is created even when
                // threads call this at the same time.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new BoltAssemblyDatabase();
                    }
                    return instance;
                }
            }
        }

        private BoltAssemblyDatabase()
        {
            LoadDataBase();
        }

        /// <summary>
        /// Maps the enum to the JSON key: Australia becomes "AUS" and any other value becomes its
        /// enum name.
        /// </summary>
        private string GetCountryCodeString(CountryCode code)
        {
            //Australian bolts are stored under the AUS key
            if (code == CountryCode.Australia)
            {
                return "AUS";
            }
            return code.ToString();
        }

        private void LoadDataBase()
        {
            string data = ResourceTools.GetResourceFileAsString("IdeaStatiCa.IOM2Rhino.Resources.bolt_assemblies.json");

            _data = JsonConvert.DeserializeObject<Dictionary<string, List<DBBoltAssembly>>>(data);
        }

        /// <summary>
        /// An unknown country key makes the dictionary indexer throw KeyNotFoundException. Grades
        /// are de-duplicated and sorted with the default string comparison.
        /// </summary>
        public List<String> GetCountryBoltGrades(CountryCode code)
        {
            //needs to fail if Country not valid
            var lst = _data[GetCountryCodeString(code)].Select(x => x.Material).Distinct().ToList();
            lst.Sort();
            return lst;
        }

        /// <summary>
        /// Given a country code enum return list of available 
        /// </summary>
        public List<string> GetGroupItems(CountryCode code, string grade, string query)
        {
            List<DBBoltAssembly> items = new List<DBBoltAssembly>();
            // Grade is matched exactly and case-sensitively; an unknown country throws
            // KeyNotFoundException.
            items = _data[GetCountryCodeString(code)].Where(x => x.Material == grade).ToList();
            if (items == null)
            {
                return new List<string>();
            }

            if (!string.IsNullOrEmpty(query))
            {
                // query is a Dynamic LINQ predicate over DBBoltAssembly members, for example
                // "Diameter >= 16 && HeadHeight < 12". A malformed expression throws when parsed.
                items = items.AsQueryable<DBBoltAssembly>().Where<DBBoltAssembly>(query).ToList();
            }

            if (items == null) return new List<string>();

            return items.Select(x => x.Name).ToList();
        }

        public DBBoltAssembly GetItemByCountryCodeAndName(string name, CountryCode code)
        {
            return GetItemByCountryCodeAndName(name, GetCountryCodeString(code));
        }

        public DBBoltAssembly GetItemByName(string name)
        {
            return GetItemByCountryCodeAndName(name, null);
        }

        /// <summary>
        /// Scans every country list in dictionary order and returns the first exact name match
        /// whose own CountryCode equals the given text, or any match when that text is null. No
        /// match throws.
        /// </summary>
        private DBBoltAssembly GetItemByCountryCodeAndName(string name, string countryCode = null)
        {
            // While _isLoaded is false, the resource is parsed again and _data is replaced before
            // the scan.
            if (!_isLoaded)
            {
                LoadDataBase();
            }

            foreach (var data in _data.Values)
            {
                foreach (var item in data)
                {
                    if (item.Name == name)
                    {
                        if (countryCode == null || item.CountryCode == countryCode)
                        {
                            return item;
                        }
                    }
                }
            }
            throw new Exception("Could not find provided Name in Database. Ensure correct spelling and Country Code");
        }

		/// <summary>
		/// Signifies if the database is already loaded
		/// </summary>
		private bool _isLoaded = false;
    }
}
