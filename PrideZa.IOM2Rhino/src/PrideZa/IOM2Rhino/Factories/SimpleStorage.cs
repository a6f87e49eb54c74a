/*
 * Keeps model objects in dictionaries keyed by name. Each added object gets an Id and a name when
 * it has none, and is linked to its owning model or connection point. GetOrAdd looks an object up
 * by name. Add duplicates objects that are not imported, assigns the Id and name, sets the parent,
 * runs Validate, then stores the object under a name made unique with its Id. Derived stores
 * override AddCopy and Validate so that referenced materials, load groups, load cases, elements
 * and points go through their own stores and end up sharing the stored instances. PointStorage
 * also matches points by location within a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace PrideZa.IOM2Rhino.Factories
{
    /// <summary>
    /// Stores the unique objects
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SimpleStorage<T> : Dictionary<string, T> where T : IOpenModelObject
    {
        /// <summary>
        /// Each constructor sets at most one of _model and _connectionPoint, and the other stays
        /// null. Both are handed to SetParent.
        /// </summary>
        private RhinoModel _model;
        private RhinoConnectionPoint _connectionPoint;
        /// <summary>
        /// Only the first constructor sets _countryCode; the others leave it unset.
        /// </summary>
        internal CountryCode _countryCode;
        public SimpleStorage(RhinoModel model)
        {
            _model = model;
            _countryCode = model.CountryCode;
        }
        public SimpleStorage(RhinoConnectionPoint conPt)
        {
            _connectionPoint = conPt;
        }
        /// <summary>
        /// Copies the source's entries into this new dictionary, so later adds here do not change
        /// the source dictionary; the values themselves are not duplicated. The country code is not
        /// copied.
        /// </summary>
        public SimpleStorage(RhinoModel model, SimpleStorage<T> storage) : base(storage.ToDictionary(entry => entry.Key, entry => entry.Value))
        {
            _model = model;
        }
        public SimpleStorage(RhinoConnectionPoint model, SimpleStorage<T> storage) : base(storage.ToDictionary(entry => entry.Key, entry => entry.Value))
        {
            _connectionPoint = model;
        }

        /// <summary>
        /// Returns one more than the highest stored Id, or 1 when the store is empty. For example,
        /// Ids 1, 2 and 5 give 6, and the gaps are not reused.
        /// </summary>
        protected int getNextAvaliableId()
        {
            if (Values.Count == 0)
            {
                return 1;
            }

            return Values.Select(x => x.Id).Max() + 1;
        }

        /// <summary>
        /// This lookup and the two below scan every value in turn and return the first match, or
        /// default when nothing matches.
        /// </summary>
        public T GetById(int id)
        {
            return Values.Select(x => x).Where(x => x.Id == id).FirstOrDefault();
        }

        public T GetByGuid(Guid guid)
        {
            return Values.Select(x => x).Where(x => x.Guid == guid).FirstOrDefault();
        }
        public T GetByOriginalModelId(string originalModelId)
        {
            return Values.Select(x => x).Where(x => x.OriginalModelId == originalModelId).FirstOrDefault();
        }

        /// <summary>
        /// The lookup is by name only, and a null name is looked up as an empty key. When an entry
        /// with that name exists it is returned and toAdd is dropped, even if its other data
        /// differs.
        /// </summary>
        public virtual T GetOrAdd(T toAdd)
        {
            var value = Get(toAdd.Name ?? "");
            if (value is null) value = Add(toAdd);
            return value;
        }

        internal virtual T Add(T toAdd)
        {
            // Objects not marked as imported are duplicated first, so the caller's instance is not
            // the one that gets stored and changed below.
            if (!toAdd.IsImported) toAdd = AddCopy(toAdd);
            setIdAndName(toAdd);
            toAdd.SetParent(_model, _connectionPoint);
            Validate(toAdd);
            var key = toAdd.Name;
            // On a name clash the Id is appended and the object is renamed to match. For example,
            // a second "Beam" with Id 7 is stored as "Beam (7)". If that key exists as well,
            // Dictionary.Add throws.
            if (ContainsKey(key))
            {
                key = key + " (" + toAdd.Id.ToString() + ")";
                toAdd.Name = key;
                this.Add(key, toAdd);
            }
            else
            {
                this.Add(key, toAdd);
            }
            return toAdd;
        }

        internal virtual T AddCopy(T toAdd)
        {
            toAdd = (T)toAdd.Duplicate();
            return toAdd;
        }
       
        /// <summary>
        /// An Id of 0 counts as unset and gets the next free Id; a nonzero Id is kept as it is. A
        /// null or empty name becomes the default prefix, a dash and the Id, so prefix "N" with Id
        /// 3 gives "N-3".
        /// </summary>
        protected virtual T setIdAndName(T toAdd)
        {
            var NewId = getNextAvaliableId();
            if (toAdd.Id == 0) toAdd.Id = NewId;
            if (toAdd.Name is null || toAdd.Name == string.Empty)
            {
                toAdd.Name = toAdd.DefaultPrefix() + "-" + toAdd.Id;
            }

            return toAdd;
        }

        /// <summary>
        /// When the name is already stored, the new object takes over the old one's Id and replaces
        /// it under that key, without being duplicated or renamed. Validate runs before SetParent
        /// here, the reverse of the order in Add. Otherwise the object goes through Add.
        /// </summary>
        public virtual T UpdateOrAdd(T toUpdate)
        {
            var key = toUpdate.Name ?? "";
            var p = TryGetValue(key, out T value);
            if (value is not null)
            {
                toUpdate.Id = value.Id;
                this[value.Name] = toUpdate;
                Validate(toUpdate);
                toUpdate.SetParent(_model, _connectionPoint);
                return toUpdate;
            }
            else return Add(toUpdate);
        }

        protected T Get(string key)
        {
            TryGetValue(key, out T value);
            return value;
        }

        /// <summary>
        /// Hook for derived stores, called by Add and UpdateOrAdd to swap referenced objects for
        /// the instances held in other stores.
        /// </summary>
        protected virtual void Validate(T item) { return; }

    }

    /// <summary>
    /// Cross sections resolve their material through the material store, so two sections naming the
    /// same material share one material instance.
    /// </summary>
    internal class CrossSectionStorage : SimpleStorage<RhinoCrossSection>
    {
        private readonly SimpleStorage<RhinoMaterial> _materialStorage;

        public CrossSectionStorage(RhinoModel model, SimpleStorage<RhinoMaterial> materialStorage) : base(model)
        {
            _materialStorage = materialStorage;
        }
        public CrossSectionStorage(RhinoModel model, CrossSectionStorage cssStorage, SimpleStorage<RhinoMaterial> materialStorage) : base(model, cssStorage)
        {
            _materialStorage = materialStorage;
        }

        internal override RhinoCrossSection AddCopy(RhinoCrossSection toAdd)
        {
            var cs = (RhinoCrossSection)toAdd.Duplicate();
            // The copy's material comes from GetMaterial. Validate, run later in Add, resolves the
            // Material property again through the same store.
            cs.Material = _materialStorage.GetOrAdd(cs.GetMaterial());
            return cs;
        }

        protected override void Validate(RhinoCrossSection item)
        {
            item.Material = _materialStorage.GetOrAdd(item.Material);
        }
    }

    internal class PinStorage : SimpleStorage<RhinoPin>
    {
        private readonly SimpleStorage<RhinoMaterial> _materialStorage;

        public PinStorage(RhinoModel model, SimpleStorage<RhinoMaterial> materialStorage) : base(model)
        {
            _materialStorage = materialStorage;
        }
        public PinStorage(RhinoModel model, PinStorage pinStorage, SimpleStorage<RhinoMaterial> materialStorage) : base(model, pinStorage)
        {
            _materialStorage = materialStorage;
        }

        internal override RhinoPin AddCopy(RhinoPin toAdd)
        {
            var pin = (RhinoPin)toAdd.Duplicate();
            pin.Material = _materialStorage.GetOrAdd(pin.Material);
            return pin;
        }

        protected override void Validate(RhinoPin item)
        {
            item.Material = _materialStorage.GetOrAdd(item.Material);
        }
    }

    /// <summary>
    /// Each load case's load group is resolved through the load group store, so load cases naming
    /// the same group share one group instance.
    /// </summary>
    internal class LoadCaseStorage : SimpleStorage<RhinoLoadCase>
    {
        private readonly SimpleStorage<RhinoLoadGroup> _loadGroupStorage;

        public LoadCaseStorage(RhinoModel model, SimpleStorage<RhinoLoadGroup> loadgroupStorage) : base(model)
        {
            _loadGroupStorage = loadgroupStorage;
        }
        public LoadCaseStorage(RhinoModel model, LoadCaseStorage caseStorage, SimpleStorage<RhinoLoadGroup> loadGroupStorage) : base(model, caseStorage)
        {
            _loadGroupStorage = loadGroupStorage;
        }

        internal override RhinoLoadCase AddCopy(RhinoLoadCase toAdd)
        {
            var loadCase = (RhinoLoadCase)toAdd.Duplicate();
            loadCase.LoadGroup = _loadGroupStorage.GetOrAdd(loadCase.LoadGroup);
            return loadCase;
        }

        protected override void Validate(RhinoLoadCase item)
        {
            item.LoadGroup = _loadGroupStorage.GetOrAdd(item.LoadGroup);
        }
    }

    /// <summary>
    /// A combination's items refer either to load cases or to other combinations. Load cases
    /// resolve through the load case store, and nested combinations resolve through this store
    /// itself, which can recurse through Add and these overrides.
    /// </summary>
    internal class LoadCombinationStorage : SimpleStorage<RhinoLoadCombination>
    {
        private readonly LoadCaseStorage _loadCaseStorage;
        public LoadCombinationStorage(RhinoModel model, LoadCaseStorage loadCaseStorage) : base(model)
        {
            _loadCaseStorage = loadCaseStorage;
        }
        public LoadCombinationStorage(RhinoModel model, LoadCombinationStorage caseStorage, LoadCaseStorage loadCaseStorage) : base(model, caseStorage)
        {
            _loadCaseStorage = loadCaseStorage;
        }

        internal override RhinoLoadCombination AddCopy(RhinoLoadCombination toAdd)
        {
            var loadcombination = (RhinoLoadCombination)toAdd.Duplicate();

            foreach (var item in loadcombination.Items)
            {
                switch (item.Loading)
                {
                    case RhinoLoadCase _loadCase:
                        item.Loading = _loadCaseStorage.GetOrAdd(_loadCase);
                        break;
                    default:
                        item.Loading = GetOrAdd(item.Loading as RhinoLoadCombination);
                        break;
                }

            }
            return loadcombination;
        }

        protected override void Validate(RhinoLoadCombination item)
        {
            foreach (var rhloadcase in item.Items)
            {
                switch (rhloadcase.Loading)
                {
                    case RhinoLoadCase rhincase:
                        rhloadcase.Loading = _loadCaseStorage.GetOrAdd(rhincase);
                        break;
                    default:
                        rhloadcase.Loading = GetOrAdd((rhloadcase.Loading as RhinoLoadCombination));
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Members resolve their cross section and each element through the other stores. AddCopy
    /// builds a new member from the resolved parts and keeps the original name and Id, instead of
    /// duplicating the member.
    /// </summary>
    internal class MemberStorage : SimpleStorage<RhinoMember>
    {
        private readonly ElementStorage _elementStorage;
        private readonly CrossSectionStorage _crossSectionStorage;

        public MemberStorage(RhinoModel model, CrossSectionStorage crossSectionStorage, ElementStorage elementStorage) : base(model)
        {
            _crossSectionStorage = crossSectionStorage;
            _elementStorage = elementStorage;
        }
        public MemberStorage(RhinoModel model, MemberStorage memStorage, CrossSectionStorage crossSectionStorage, ElementStorage elementStorage) : base(model, memStorage)
        {
            _crossSectionStorage = crossSectionStorage;
            _elementStorage = elementStorage;
        }

        internal override RhinoMember AddCopy(RhinoMember toAdd)
        {
            var cs = _crossSectionStorage.GetOrAdd(toAdd.CrossSection);
            var eList = new List<RhinoElement>();
            foreach (var e in toAdd._elements)
            {
                eList.Add(_elementStorage.GetOrAdd(e));
            }
            return new RhinoMember(eList, cs, toAdd.Member1DType, toAdd.Name, toAdd.Id);

        }
        /// <summary>
        /// Calling GetOrAdd on each element puts any element not yet stored into the element store.
        /// </summary>
        protected override void Validate(RhinoMember toAdd)
        {
            toAdd.CrossSection = _crossSectionStorage.GetOrAdd(toAdd.CrossSection);
            var eList = new List<RhinoElement>();
            foreach (var e in toAdd._elements)
            {
                eList.Add(_elementStorage.GetOrAdd(e));
            }
        }
    }

    /// <summary>
    /// Elements are rebuilt so that their segment ends are the instances held in the point store. A
    /// point with the same name within 0.001, or any stored point within 0.00001, is reused.
    /// </summary>
    internal class ElementStorage : SimpleStorage<RhinoElement>
    {
        private readonly PointStorage _pointStorage;
        public ElementStorage(RhinoModel model, PointStorage pointStorage) : base(model)
        {
            _pointStorage = pointStorage;

        }
        public ElementStorage(RhinoModel model, ElementStorage elemStorage, PointStorage pointStorage) : base(model, elemStorage)
        {
            _pointStorage = pointStorage;
        }

        internal override RhinoElement AddCopy(RhinoElement toAdd)
        {
            var start = _pointStorage.GetOrAdd(toAdd._segment._startNode);
            var end = _pointStorage.GetOrAdd(toAdd._segment._endNode);
            return new RhinoElement(new RhinoSegment3D(start, end, toAdd._segment.CoordinateSystem, toAdd.Id), toAdd.Name, toAdd.Id);
        }

        protected override void Validate(RhinoElement toAdd)
        {
            // Only registers the end points in the point store; the element's segment keeps its
            // own point objects.
            _pointStorage.GetOrAdd(toAdd._segment._startNode);
            _pointStorage.GetOrAdd(toAdd._segment._endNode);
        }
    }

    internal class PointStorage : SimpleStorage<RhinoPoint>
    {
        /// <summary>
        /// _list holds each stored point's location and _listNames holds its key at the same index,
        /// so a nearest-point search over _list yields the dictionary key. Every add must append to
        /// both lists in step.
        /// </summary>
        Rhino.Collections.Point3dList _list = new Rhino.Collections.Point3dList();
        List<string> _listNames = new List<string>();
        public PointStorage(RhinoModel model) : base(model)
        {
        }
        /// <summary>
        /// Copies both lookup lists so that the nearest-point search matches the copied entries.
        /// </summary>
        public PointStorage(RhinoModel model, PointStorage ptStorage) : base(model, ptStorage)
        {
            _list.AddRange(ptStorage._list);
            _listNames.AddRange(ptStorage._listNames);
        }

        // Add may give the point a new name on a clash, so the name is read from the added point
        // to keep the lookup lists matching the dictionary keys.
        internal override RhinoPoint Add(RhinoPoint toAdd)
        {
            var pt = base.Add(toAdd);
            _list.Add(pt.Location);
            _listNames.Add(pt.Name);
            return pt;
        }

        // A point updated under a stored name takes its new location into the lookup list too.
        public override RhinoPoint UpdateOrAdd(RhinoPoint toUpdate)
        {
            var pt = base.UpdateOrAdd(toUpdate);
            // Both branches have a slot to update: an existing name got one from its earlier Add,
            // and a new point got one from the Add override just before.
            _list[_listNames.IndexOf(pt.Name)] = pt.Location;
            return pt;
        }

        public RhinoPoint GetOrAdd(Rhino.Geometry.Point3d toAdd)
        {
            // A coordinate within 0.00001 of a stored point returns that point. Otherwise an
            // unnamed point with Id 0 is added, so it gets the next Id and a default name.
            if (TryFindCoincidentPoint(toAdd, 0.00001, out var existingPtWithinTolerance))
                return existingPtWithinTolerance;

            return Add(new RhinoPoint(toAdd, "", 0));
        }

        public override RhinoPoint GetOrAdd(RhinoPoint toAdd)
        {
            //if it has same name and is at the same location, return the existing point
            var pt = GetPoint(toAdd);
            //otherwise search for a point with the same location and return it
            if (pt is null)
            {
                if (TryFindCoincidentPoint(toAdd.Location, 0.00001, out var existingPtWithinTolerance))
                    return existingPtWithinTolerance;

                // Add renames the point when its name clashes with a stored point more than 0.001
                // away. For example, "P1" becomes "P1 (Id)".
                return Add(toAdd);
            }
            return pt;
        }

        private RhinoPoint GetPoint(RhinoPoint toAdd)
        {
            // The same name counts as the same point only within 0.001, a looser tolerance than
            // the 0.00001 used for location matching.
            var pt = Get(toAdd.Name);
            if (pt is not null)
                if (pt.Location.DistanceTo(toAdd.Location) > 0.001)
                    return null;
            return pt;
        }

        private bool TryFindCoincidentPoint(Rhino.Geometry.Point3d toAddLocation, double tolerance, out RhinoPoint existingPtWithinTolerance)
        {
            if (_list.Count != 0)
            {
                // Only the single closest stored location is tested, so when several lie within
                // tolerance the nearest one is returned.
                var ind = _list.ClosestIndex(toAddLocation);
                var closestPt = _list.ElementAt(ind);
                if (closestPt.DistanceTo(toAddLocation) < tolerance)
                {
                    existingPtWithinTolerance = this[_listNames[ind]];
                    return true;
                }
            }
            existingPtWithinTolerance = null;
            return false;
        }
    }
}
