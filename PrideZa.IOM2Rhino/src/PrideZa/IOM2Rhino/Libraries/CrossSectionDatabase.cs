using SyneLin.OpenModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Dynamic.Core.CustomTypeProviders;



namespace PrideZa.IOM2Rhino.Libraries
{
    /// <summary>
    /// Registers the type with Dynamic LINQ so string queries in GetGroupItems can use its
    /// properties.
    /// </summary>
    [DynamicLinqType]
    public class DatabaseShape
    {
        public string Name { get; set; }
        public double B { get; set; }
        public double D { get; set; }
        public double r1 { get; set; }
        public double rw { get; set; }
        public double tapperF { get; set; }
        public double r2 { get; set; }
        public double t { get; set; }
        public double tf { get; set; }
        public double tw { get; set; }
        public double d { get; set; }
        public double Cx { get; set; }
        public double Cy { get; set; }
        public double CentroidPosition { get; set; }
        public double Degrees { get; set; }
        public string CrossSectionType { get; set; }
    }

    /// <summary>
    /// Singleton Class for Holding Cross Section Data object loaded from growing json files.
    /// public static Cross section database
    /// </summary>
    public class CrossSectionDatabase
    {
        /// <summary>
        /// Datastructure to referance each Database. Split into Groups then material tipe and finally then each items available.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<DatabaseShape>>> _data { get; set; }

        /// <summary>
        /// Private constructor to prevent public object
        /// </summary>
        private CrossSectionDatabase()
        {
            // Must be here else database cannot load.
            loadDataBase();
        }

        /// <summary>
        /// Lock object for threadsafe singleton object
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// Singleton object
        /// </summary>
        private static CrossSectionDatabase instance = null;

        /// <summary>
        /// Threadsafe singleton complient.
        /// </summary>
        public static CrossSectionDatabase Instance
        {
            get
            {
                // The whole check-and-create step is locked, so the JSON resource is parsed at
                // most once across threads.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new CrossSectionDatabase();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Returns the list of Group names
        /// </summary>
        public List<string> GetListOfGroups(CrossSectionDBTypes type)
        {
            // Throws KeyNotFoundException if the JSON has no entry for the mapped key.
            return _data[getKey(type)].Keys.ToList();
        }

        /// <summary>
        /// Given a group name return a list of its elements
        /// </summary>
        public List<string> GetGroupItems(CrossSectionDBTypes type, string group, string query)
        {
            List<DatabaseShape> items = new List<DatabaseShape>();
            // TryGetValue sets items to null for an unknown group, which the next line turns into
            // an empty list.
            _data[getKey(type)].TryGetValue(group, out items);
            if (items == null) return new List<string>();

            if (!string.IsNullOrEmpty(query))
            { 
                // query is a Dynamic LINQ predicate over DatabaseShape properties, for example "D
                // > 200 && tf < 12". A malformed query throws a parse exception.
                items = items.AsQueryable<DatabaseShape>().Where<DatabaseShape>(query).ToList();
            }

            if (items == null) return new List<string>();

            return items.Select(x => x.Name).ToList();
        }

        /// <summary>
        /// Finds internal key from a given Enum.
        /// </summary>
        private string getKey(CrossSectionDBTypes type)
        {
            // These strings must match the top-level keys of cross_sections.json exactly.
            switch (type)
            {
                case (CrossSectionDBTypes.I):
                    return "CssIProfile";
                case (CrossSectionDBTypes.Angle):
                    return "CssAngle";
                case (CrossSectionDBTypes.Channel):
                    return "CssChannel";
                case (CrossSectionDBTypes.CHS):
                    return "CssCircularHollow";
                case (CrossSectionDBTypes.SHS):
                    return "CssSquareHollow";
                case (CrossSectionDBTypes.RHS):
                    return "CssRectangularHollow";
                case (CrossSectionDBTypes.Flat):
                    return "CssWideFlatPlate";
            }
            throw new NotImplementedException("Cross section type:"+ type.ToString()+"enum not supported.");
        }

        /// <summary>
        /// Load json file containing all cross section labels and numerical infomration.
        /// Read each object into CrossSectionShape object for later use.
        /// </summary>
        private void loadDataBase()
        {
            // The resource name must match the embedded resource path, including the namespace
            // prefix.
            string lData = ResourceTools.GetResourceFileAsString("IdeaStatiCa.IOM2Rhino.Resources.cross_sections.json");

            _data = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, List<DatabaseShape>>>>(lData);
        }

        public bool TryGetItemByName(string name, out DatabaseShape dbShape)
        {
            return (this.TryGetItemByGroupAndName(name, out dbShape, null));
        }

        /// <summary>
        /// Signifies if the database is already loaded
        /// </summary>
        private bool _isLoaded = false;


        private bool TryGetItemByGroupAndName(string name, out DatabaseShape dbShape, string group = null)
        {
            if (!_isLoaded)
            {
                loadDataBase();
            }

            // Searches every type and group and returns the first exact, case-sensitive name match
            // in dictionary order.
            foreach (var data in _data.Values)
            {
                foreach (var items in data.Values)
                {
                    foreach (var item in items)
                    {
                        if (item.Name == name)
                        {
                            dbShape = item;
                            return true;
                        }
                    }
                }
            }
            dbShape = null;
            return false;
        }

    }
}
