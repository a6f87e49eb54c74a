namespace PrideZa.IOM2Rhino
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using PrideZa.IOM2Rhino.Factories;
    using PrideZa.IOM2Rhino.Interfaces;
    using PrideZa.IOM2Rhino.Libraries;
    using PrideZa.IOM2Rhino.RhinoObjects;
    using PrideZa.IOM2Rhino.RhinoObjects.Enums;
    using SyneLin.OpenModel;
    using SyneLin.OpenModel.Connection;
    using SyneLin.OpenModel.CrossSection;
    using SyneLin.OpenModel.Geometry3D;
    using SyneLin.OpenModel.Loading;
    using SyneLin.OpenModel.Material;
    using SyneLin.OpenModel.Model;
    using Newtonsoft.Json;
    using Rhino;
    using Rhino.DocObjects;
    using static PrideZa.IOM2Rhino.Libraries.LibraryConversion;

    /// <summary>
    /// Rhino model.
    /// </summary>
    public class RhinoModel : IIomSerializable, IIomSaveFile, IBakeToRhino
    {
        /// <summary>
        /// Stores the open model.
        /// </summary>
        private OpenModel _model;

        /// <summary>
        /// Stores the origin settings within the open model.
        /// </summary>
        private OriginSettings _originSettings;

        /// <summary>
        /// storage of steel materials.
        /// </summary>
        private readonly SimpleStorage<RhinoMaterial> _materialSteelStorage;

        /// <summary>
        /// storage of welding materials.
        /// </summary>
        private readonly SimpleStorage<RhinoMaterial> _materialWeldingStorage;

        /// <summary>
        /// storage of concrete materials.
        /// </summary>
        private readonly SimpleStorage<RhinoMaterial> _materialConcreteStorage;

        /// <summary>
        /// storage of bolt grade materials.
        /// </summary>
        private readonly SimpleStorage<RhinoMaterial> _materialBoltGradeStorage;

        /// <summary>
        /// storage of cross-sections.
        /// </summary>
        private readonly CrossSectionStorage _crossSectionStorage;

        /// <summary>
        /// storage of pins.
        /// </summary>
        private readonly PinStorage _pinStorage;

        /// <summary>
        /// storage of rhino elements.
        /// </summary>
        private readonly ElementStorage _elementStorage;

        /// <summary>
        /// storage of rhino members.
        /// </summary>
        private readonly MemberStorage _memberStorage;

        /// <summary>
        /// storage of rhino points.
        /// </summary>
        private readonly PointStorage _pointStorage;

        /// <summary>
        /// storage of rhino connection points.
        /// </summary>
        private readonly SimpleStorage<RhinoConnectionPoint> _connectionPointStorage;

        /// <summary>
        /// storage of rhino load groups.
        /// </summary>
        private readonly SimpleStorage<RhinoLoadGroup> _loadGroupStorage;

        /// <summary>
        /// storage of load cases.
        /// </summary>
        private readonly LoadCaseStorage _loadCaseStorage;

        /// <summary>
        /// storage of combinations.
        /// </summary>
        private readonly LoadCombinationStorage _loadCombinationStorage;

        /// <summary>
        /// storage of bolt assembly.
        /// </summary>
        private readonly SimpleStorage<RhinoBoltAssembly> _boltAssemblyStorage;

        /// <summary>
        /// control flag to allow rebuild of Open Model.
        /// </summary>
        private bool _modelModified = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="RhinoModel"/> class.
        /// </summary>
        /// <param name="originSettings">data about Settings of exporter Application</param>
        public RhinoModel(OriginSettings originSettings)
        {
            _originSettings = originSettings;

            _materialSteelStorage = new SimpleStorage<RhinoMaterial>(this);
            _materialWeldingStorage = new SimpleStorage<RhinoMaterial>(this);
            _materialConcreteStorage = new SimpleStorage<RhinoMaterial>(this);
            _materialBoltGradeStorage = new SimpleStorage<RhinoMaterial>(this);
            // The dependent storages receive the storages they resolve references from, so the
            // material and point storages must be created before them.
            _crossSectionStorage = new CrossSectionStorage(this, _materialSteelStorage);
            _pinStorage = new PinStorage(this, _materialSteelStorage);
            _pointStorage = new PointStorage(this);
            _elementStorage = new ElementStorage(this, _pointStorage);
            _memberStorage = new MemberStorage(this, _crossSectionStorage, _elementStorage);
            _connectionPointStorage = new SimpleStorage<RhinoConnectionPoint>(this);
            _loadGroupStorage = new SimpleStorage<RhinoLoadGroup>(this);
            _loadCaseStorage = new LoadCaseStorage(this, _loadGroupStorage);
            _loadCombinationStorage = new LoadCombinationStorage(this, _loadCaseStorage);
            _boltAssemblyStorage = new SimpleStorage<RhinoBoltAssembly>(this);
        }

        /// <summary>
        /// Open model
        /// </summary>
        public OpenModel Model
        {
            get
            {
                // The model is rebuilt on each read while the modified flag is set. The flag
                // starts true and only BuildModel clears it, so reading Model after any import or
                // copy constructor builds a fresh model from storage.
                if (_model == null || _modelModified)
                {
                    BuildModel();
                }

                return _model;
            }
        }

        public CountryCode CountryCode => _originSettings.CountryCode;

        /// <summary>
        /// Initializes a new instance of the <see cref="RhinoModel"/> class.
        /// </summary>
        /// <param name="model">Open data model intermediary.</param>
        public RhinoModel(OpenModel model)
        {
            // The model passed in is kept as the cached model, but the modified flag is still
            // true, so the first read of Model replaces it with one rebuilt from storage.
            _model = model;
            _originSettings = model.OriginSettings;

            _materialSteelStorage = new SimpleStorage<RhinoMaterial>(this);
            _materialWeldingStorage = new SimpleStorage<RhinoMaterial>(this);
            _materialConcreteStorage = new SimpleStorage<RhinoMaterial>(this);
            _materialBoltGradeStorage = new SimpleStorage<RhinoMaterial>(this);
            _crossSectionStorage = new CrossSectionStorage(this, _materialSteelStorage);
            _pinStorage = new PinStorage(this, _materialSteelStorage);
            _pointStorage = new PointStorage(this);
            _elementStorage = new ElementStorage(this, _pointStorage);
            _memberStorage = new MemberStorage(this, _crossSectionStorage, _elementStorage);
            _connectionPointStorage = new SimpleStorage<RhinoConnectionPoint>(this);
            _loadGroupStorage = new SimpleStorage<RhinoLoadGroup>(this);
            _loadCaseStorage = new LoadCaseStorage(this, _loadGroupStorage);
            _loadCombinationStorage = new LoadCombinationStorage(this, _loadCaseStorage);
            _boltAssemblyStorage = new SimpleStorage<RhinoBoltAssembly>(this);

            ImportOpenModel(_model);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RhinoModel"/> class.
        /// </summary>
        /// <param name="filepath">string filepath to Xml file.</param>
        public RhinoModel(string filepath)
            : this(OpenModel.LoadFromXmlFile(filepath))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RhinoModel"/> class.
        /// </summary>
        /// <param name="model">Open data model intermediary.</param>
        public RhinoModel(RhinoModel model)
        {
            // The storages are built from the source's storages. The source's cached model is not
            // carried over, so the copy builds its own on first read.
            _originSettings = model._originSettings;

            _materialSteelStorage = new SimpleStorage<RhinoMaterial>(this, model._materialSteelStorage);
            _materialWeldingStorage = new SimpleStorage<RhinoMaterial>(this, model._materialWeldingStorage);
            _materialConcreteStorage = new SimpleStorage<RhinoMaterial>(this, model._materialConcreteStorage);
            _materialBoltGradeStorage = new SimpleStorage<RhinoMaterial>(this, model._materialBoltGradeStorage);
            _crossSectionStorage = new CrossSectionStorage(this, model._crossSectionStorage, _materialSteelStorage);
            _pinStorage = new PinStorage(this, model._pinStorage, _materialSteelStorage);
            _pointStorage = new PointStorage(this, model._pointStorage);
            _elementStorage = new ElementStorage(this, model._elementStorage, _pointStorage);
            _memberStorage = new MemberStorage(this, model._memberStorage, _crossSectionStorage, _elementStorage);
            _connectionPointStorage = new SimpleStorage<RhinoConnectionPoint>(this, model._connectionPointStorage);
            _loadGroupStorage = new SimpleStorage<RhinoLoadGroup>(this, model._loadGroupStorage);
            _loadCaseStorage = new LoadCaseStorage(this, model._loadCaseStorage, _loadGroupStorage);
            _loadCombinationStorage = new LoadCombinationStorage(this, model._loadCombinationStorage, _loadCaseStorage);
            _boltAssemblyStorage = new SimpleStorage<RhinoBoltAssembly>(this, model._boltAssemblyStorage);
        }

        /// <summary>
        /// store connection point objects in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportOpenModel(OpenModel openModel)
        {
            _originSettings = openModel.OriginSettings;

            // The order is required because later imports look up objects stored by earlier ones.
            // Bolt assemblies need bolt grade materials, sections and pins need steel, members
            // need points and sections, load cases need load groups, and connection points need
            // members, pins, bolt assemblies and materials.
            ImportMaterials(openModel);
            ImportBoltAssemblies(openModel);
            ImportCrossSections(openModel);
            ImportPins(openModel);
            ImportPoints(openModel);
            ImportMembers(openModel);
            ImportLoading(openModel);
            ImportConnectionPoints(openModel);
        }

        /// <summary>
        /// store bolt assembly information in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportBoltAssemblies(OpenModel openModel)
        {
            foreach (BoltAssembly boltAss in openModel.BoltAssembly)
            {
                _boltAssemblyStorage.Add(new RhinoBoltAssembly(boltAss, _materialBoltGradeStorage));
            }
        }

        /// <summary>
        /// store pins in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportPins(OpenModel openModel)
        {
            foreach (Pin pin in openModel.Pin)
            {
                // The pin's material must already be in the steel storage, which is why materials
                // are imported before pins.
                var pinMaterial = _materialSteelStorage.GetById(pin.Material.Id);
                _pinStorage.Add(new RhinoPin(pin, pinMaterial));
            }
        }

        /// <summary>
        /// store materials in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportMaterials(OpenModel openModel)
        {
            foreach (MatSteel matSteel in openModel.MatSteel)
            {
                _materialSteelStorage.Add(new RhinoMaterial(matSteel, MaterialType.Steel));
            }

            foreach (MatConcrete matCon in openModel.MatConcrete)
            {
                _materialConcreteStorage.Add(new RhinoMaterial(matCon, MaterialType.Concrete));
            }

            // Reinforcement materials are read but not stored, so they are not written back by
            // SetModel.
            foreach (MatReinforcement matReinf in openModel.MatReinforcement)
            {
            }

            foreach (MatWelding matWeld in openModel.MatWelding)
            {
                _materialWeldingStorage.Add(new RhinoMaterial(matWeld, MaterialType.Welding));
            }

            foreach (MaterialBoltGrade matBoltGrd in openModel.MatBoltGrade)
            {
                _materialBoltGradeStorage.Add(new RhinoMaterial(matBoltGrd, MaterialType.BoltGrade));
            }
        }

        /// <summary>
        /// store cross-sections in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportCrossSections(OpenModel openModel)
        {
            foreach (CrossSection cs in openModel.CrossSection)
            {
                _crossSectionStorage.Add(RhinoCrossSectionFactory.Create(cs, _materialSteelStorage));
            }
        }

        /// <summary>
        /// store points in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportPoints(OpenModel openModel)
        {
            foreach (Point3D point in openModel.Point3D)
            {
                _pointStorage.Add(new RhinoPoint(point));
            }
        }

        /// <summary>
        /// store l1d members in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportMembers(OpenModel openModel)
        {
            foreach (Element1D element in openModel.Element1D)
            {
                // The segment is looked up by reference in the open model; a segment of another
                // type gives null here.
                var segment = openModel.GetObject(element.Segment) as LineSegment3D;

                _elementStorage.Add(new RhinoElement(element, segment, openModel, _pointStorage));
            }

            foreach (Member1D member in openModel.Member1D)
            {
                // Each referenced element must already be stored, so all elements are imported
                // before any member.
                List<RhinoElement> beamElements = member.Elements1D
                    .Select((ReferenceElement x) => _elementStorage.GetById(x.Id))
                    .ToList();

                RhinoCrossSection cs;

                if (member.CrossSection != null)
                {
                    cs = _crossSectionStorage.GetById(member.CrossSection.Id);
                }
                else
                {
                    // Falls back to the first element's begin section when the member carries no
                    // section of its own; an empty Elements1D list throws at index 0.
                    cs = _crossSectionStorage.GetById((member.Elements1D[0].Element as Element1D).CrossSectionBegin.Id);
                }

                _memberStorage.Add(new RhinoMember(
                    member,
                    beamElements,
                    cs));
            }
        }

        private void ImportConnectionPoints(OpenModel openModel)
        {
            foreach (ConnectionPoint connPt in openModel.ConnectionPoint)
            {
                // The node of the connection point must be a point already imported.
                var point = _pointStorage.GetById(connPt.Node.Id);

                _connectionPointStorage.Add(new RhinoConnectionPoint(
                    connPt,
                    point,
                    _memberStorage,
                    _materialSteelStorage,
                    _materialWeldingStorage,
                    _boltAssemblyStorage,
                    _pinStorage,
                    openModel,
                    connPt.Name));
            }
        }

        /// <summary>
        /// store load-cases and combinations in the Open Model.
        /// </summary>
        /// <param name="openModel">Open Model data structure.</param>
        private void ImportLoading(OpenModel openModel)
        {
            foreach (LoadGroup loadGroup in openModel.LoadGroup)
            {
                _loadGroupStorage.Add(new RhinoLoadGroup(loadGroup));
            }

            foreach (LoadCase loadCase in openModel.LoadCase)
            {
                // The load group must already be stored, so groups are imported before cases.
                var id = loadCase.LoadGroup.Id;
                var loadGroup = _loadGroupStorage.GetById(id);
                _loadCaseStorage.Add(new RhinoLoadCase(loadCase, loadGroup));
            }

            foreach (CombiInput combInput in openModel.CombiInput)
            {
                var items = new List<RhinoLoadCombinationItem>();

                foreach (var item in combInput.Items)
                {
                    ILoading val;
                    RhinoLoadCombinationItem rhinoLoadComb;

                    if (item.LoadCase != null)
                    {
                        val = _loadCaseStorage.GetById(item.LoadCase.Id);
                    }
                    else if (item.Combination != null)
                    {
                        // A combination can contain another combination. The nested one is added
                        // first, built from its own input with null items, and the outer loop
                        // later replaces it through UpdateOrAdd once its items are read. First
                        // throws if no combination has the referenced id.
                        var combSet = openModel.CombiInput.Where(x => x.Id == item.Combination.Id).First();

                        // GetOrAdd returns the stored object when the nested combination was
                        // already read, so every reference points at one shared instance.
                        val = _loadCombinationStorage.GetOrAdd(new RhinoLoadCombination(combSet, null));
                    }
                    else
                    {
                        // An item that refers to neither a load case nor a combination stops the
                        // whole import.
                        throw new Exception("Could not find load case or combination");
                    }

                    rhinoLoadComb = new RhinoLoadCombinationItem(val, item.Coeff)
                    {
                        Id = item.Id,
                    };
                    items.Add(rhinoLoadComb);
                }

                // UpdateOrAdd rather than Add, because an earlier combination may already have
                // stored this one as a nested placeholder with null items.
                _loadCombinationStorage.UpdateOrAdd(new RhinoLoadCombination(combInput, items));
            }
        }

        /// <summary>
        /// Bakes the selected parts of the model into the Rhino document.
        /// </summary>
        /// <param name="rhinoDoc">Rhino document</param>
        /// <param name="options">import options</param>
        public void BakeToRhino(RhinoDoc rhinoDoc, RhinoImportOptions options)
        {
            if (options.ImportSections)
            {
                foreach (KeyValuePair<string, RhinoCrossSection> kvp in _crossSectionStorage)
                {
                    kvp.Value.BakeToRhino(rhinoDoc, options);
                }
            }

            if (options.ImportPoints)
            {
                foreach (KeyValuePair<string, RhinoPoint> kvp in _pointStorage)
                {
                    kvp.Value.BakeToRhino(rhinoDoc, options);
                }
            }

            if (options.ImportMembers)
            {
                foreach (var kvp in _memberStorage)
                {
                    kvp.Value.BakeToRhino(rhinoDoc, options);
                }
            }

            // Export connection points if any
            if (_connectionPointStorage.Count > 0)
            {
                foreach (var kvp in _connectionPointStorage)
                {
                    kvp.Value.BakeToRhino(rhinoDoc, options);
                }
            }
        }

        public RhinoMaterial GetMaterial(MaterialType materialType, string id)
        {
            switch (materialType)
            {
                case MaterialType.Steel:
                    return _materialSteelStorage[id];
                case MaterialType.Concrete:
                    return _materialConcreteStorage[id];
                case MaterialType.Welding:
                    return _materialWeldingStorage[id];
                case MaterialType.BoltGrade:
                    return _materialBoltGradeStorage[id];
                default:
                    // Any material type other than these four has no storage and throws.
                    throw new NotImplementedException($"Storage of material type: {materialType} not implemented");
            }
        }

        /// <summary>
        /// Obtains the requested load-case from the model
        /// </summary>
        /// <param name="Id">string Id</param>
        /// <returns>RhinoLoadCase</returns>
        public RhinoLoadCase GetLoadCase(string Id)
        {
            return _loadCaseStorage[Id];
        }

        /// <summary>
        /// Create a RhinoLoadCase from an Identified LoadCase in a RhinoModel
        /// requires a load case to exist for the specified (Rhino) guid
        /// </summary>
        /// <param name="guid"></param>
        /// <returns>RhinoLoadCase</returns>
        public RhinoLoadCase GetLoadCase(Guid guid)
        {
            return _loadCaseStorage.GetByGuid(guid);
        }

        /// <summary>
        /// Create a RhinoLoadCase from an Identified LoadCase in a RhinoModel
        /// requires a load case to exist for the specified (Rhino) Id integer
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>RhinoLoadCase</returns>
        public RhinoLoadCase GetLoadCase(int Id)
        {
            return _loadCaseStorage.GetById(Id);
        }

        /// <summary>
        /// GetCrossSection with the specified id.
        /// </summary>
        /// <param name="Id">string Id</param>
        /// <returns>RhinoCrossSection</returns>
        public RhinoCrossSection GetCrossSection(string Id)
        {
            return _crossSectionStorage[Id];
        }

        /// <summary>
        ///  GetCrossSection with the cross-section object properties else adds. Returns reference object.
        /// </summary>
        /// <param name="css">cross section object</param>
        /// <returns>RhinoCrossSection</returns>
        public RhinoCrossSection GetCrossSection(RhinoCrossSection css)
        {
            _modelModified = true;
            return _crossSectionStorage.GetOrAdd(css);
        }

        /// <summary>
        /// GetPoint with the specified id.
        /// </summary>
        /// <param name="Id">string Id</param>
        /// <returns>RhinoPoint</returns>
        public RhinoPoint GetPoint(string Id)
        {
            return _pointStorage[Id];
        }

        /// <summary>
        /// GetPoint with the Point3d object properties else adds. Returns reference object index.
        /// </summary>
        /// <param name="point">Rhino point object</param>
        /// <returns>RhinoPoint</returns>
        public RhinoPoint GetPoint(RhinoPoint point)
        {
            // The cast picks the SimpleStorage GetOrAdd, so a matching stored point is returned
            // instead of a new one.
            _modelModified = true;
            return ((SimpleStorage<RhinoPoint>)_pointStorage).GetOrAdd(point);
        }

        /// <summary>
        /// GetMember with the specified id, or null when there is none.
        /// </summary>
        /// <param name="Id">string Id</param>
        /// <returns>RhinoMember</returns>
        public RhinoMember GetMember(string Id)
        {
            _memberStorage.TryGetValue(Id, out RhinoMember member);
            return member;
        }

        /// <summary>
        /// Get the one Rhino member determined from the Rhino Integer Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>RhinoMember</returns>
        public RhinoMember GetMember(int Id)
        {
            return _memberStorage.GetById(Id);
        }

        /// <summary>
        /// GetMember by identifying the input Guid into the Model's internal member guid storage.
        /// </summary>
        /// <param name="guid"></param>
        /// <returns>RhinoMember</returns>
        public RhinoMember GetMember(Guid guid)
        {
            return _memberStorage.GetByGuid(guid);
        }

        /// <summary>
        /// GetMember with the Curve object properties else adds. Returns reference object RhinoMember.
        /// </summary>
        /// <param name="member">Rhino member object</param>
        /// <returns>RhinoMember</returns>
        public RhinoMember GetMember(RhinoMember member)
        {
            _modelModified = true;
            return _memberStorage.GetOrAdd(member);
        }

        /// <summary>
        /// Get the connection point with the identifier, or the first one if no identifier is given.
        /// </summary>
        /// <param name="Id">The connection point identifier.</param>
        public RhinoConnectionPoint GetConnectionPoint(string Id = "")
        {
            // An empty id returns the first stored connection point; with none stored, First
            // throws.
            if (Id != "")
            {
                return _connectionPointStorage[Id];
            }
            else
            {
                return _connectionPointStorage.First().Value;
            }
        }

        /// <summary>
        /// Able to add connection points to the working object of RhinoModel solution
        /// </summary>
        public RhinoConnectionPoint GetConnectionPoint(RhinoConnectionPoint connectionPoint)
        {
            // The origin point is stored first so the connection point refers to a point held by
            // this model.
            GetPoint(connectionPoint.OriginPoint);

            var connPt = _connectionPointStorage.GetOrAdd(connectionPoint);

            // Validation runs on the stored instance that GetOrAdd returned, which may not be the
            // object passed in.
            validateConnectionPoint(connPt);
            _modelModified = true;

            return connPt;
        }

        /// <summary>
        /// Mark model as modified
        /// </summary>
        public void UpdateConnectionPoint(RhinoConnectionPoint updatePt)
        {
            var connPt = _connectionPointStorage.UpdateOrAdd(updatePt);

            validateConnectionPoint(connPt);

            // Each addition and update sets the flag, so the next read of Model rebuilds it.
            _modelModified = true;
        }


        /// <summary>
        /// Updates the existing point with the same ID or adds a new one.
        /// </summary>
        /// <param name="rhinoPoint"></param>
        public void UpdatePoint(RhinoPoint rhinoPoint)
        {
            _pointStorage.UpdateOrAdd(rhinoPoint);
            _modelModified = true;
        }

        /// <summary>
        /// Updates the existing member with the same ID or adds a new one.
        /// </summary>
        /// <param name="rhinoMember"></param>
        public void UpdateMember(RhinoMember rhinoMember)
        {
            _memberStorage.UpdateOrAdd(rhinoMember);
            _modelModified = true;
        }

        public void UpdateLoadCase(RhinoLoadCase loadCase)
        {
            _loadCaseStorage.UpdateOrAdd(loadCase);
            _modelModified = true;
        }

        public void UpdateLoadCombination(RhinoLoadCombination loadCombination)
        {
            _loadCombinationStorage.UpdateOrAdd(loadCombination);
            _modelModified = true;
        }

        /// <summary>
        /// Ensures the connected objects are included within the provided Connection Point
        /// </summary>
        /// <param name="connectionPoint">Connection Point from Rhino interface</param>
        private void validateConnectionPoint(RhinoConnectionPoint connectionPoint)
        {
            // Each object the connection point refers to is swapped for the matching instance in
            // this model's storage, adding it when missing, so the rebuilt open model holds each
            // shared object once.
            connectionPoint.OriginPoint = ((SimpleStorage<RhinoPoint>)_pointStorage).GetOrAdd(connectionPoint.OriginPoint);

            // Connected members
            foreach (RhinoConnectedMember connectedMember in connectionPoint._connectedMembers.Values)
            {
                var rhinoMember = _memberStorage.GetOrAdd(connectedMember.Member);
                connectedMember.Member = rhinoMember;
                // The connected member takes the id of the stored member, which may differ from
                // the id it arrived with.
                connectedMember.Id = rhinoMember.Id;
            }

            // Pin grids
            foreach (RhinoPinGrid pinGrid in connectionPoint._pinGridStorage.Values)
            {
                pinGrid.Pin = _pinStorage.GetOrAdd(pinGrid.Pin);
            }

            // Bolt grids
            foreach (RhinoBoltGrid boltGrid in connectionPoint._boltGridStorage.Values)
            {
                boltGrid.BoltAssembly = _boltAssemblyStorage.GetOrAdd(boltGrid.BoltAssembly);
                if (boltGrid.BoltAssembly.BoltGrade != null)
                    boltGrid.BoltAssembly.BoltGrade = _materialBoltGradeStorage.GetOrAdd(boltGrid.BoltAssembly.BoltGrade);
            }

            // Anchor grids
            foreach (RhinoAnchorGrid boltGrid in connectionPoint._anchorGridStorage.Values)
            {
                boltGrid.BoltAssembly = _boltAssemblyStorage.GetOrAdd(boltGrid.BoltAssembly);
                if (boltGrid.BoltAssembly.BoltGrade != null)
                    boltGrid.BoltAssembly.BoltGrade = _materialBoltGradeStorage.GetOrAdd(boltGrid.BoltAssembly.BoltGrade);
            }

            // Plates
            foreach (RhinoPlate plate in connectionPoint._plateStorage.Values)
            {
                plate.Material = _materialSteelStorage.GetOrAdd(plate.Material);
            }

            // Weld Tool
            foreach (RhinoWeld weldTool in connectionPoint._weldStorage.Values)
            {
                weldTool.WeldProperty.Material = _materialWeldingStorage.GetOrAdd(weldTool.WeldProperty.Material);
            }

            // Runs last, after all referenced objects have been swapped for stored ones.
            connectionPoint.RemapCutandConnectedPartElementReferences();
        }

        /// <summary>
        /// Get all the materials in a RhinoMaterials list (concatenated)
        /// </summary>
        /// <returns>List of RhinoMaterial</returns>
        public List<RhinoMaterial> GetMaterials()
        {
            // The list holds steel first, then concrete, bolt grade and welding materials.
            List<RhinoMaterial> components = new List<RhinoMaterial>();

            components.AddRange(_materialSteelStorage.Values.ToList());

            components.AddRange(_materialConcreteStorage.Values.ToList());

            components.AddRange(_materialBoltGradeStorage.Values.ToList());

            components.AddRange(_materialWeldingStorage.Values.ToList());

            return components;
        }

        /// <summary>
        /// Get the complete list of all points in the model
        /// </summary>
        /// <returns>List of RhinoPoint</returns>
        public List<RhinoPoint> GetPoints()
        {
            return _pointStorage.Values.ToList();
        }

        /// <summary>
        /// Get the cross sections in the model
        /// </summary>
        /// <returns>List of RhinoCrossSection</returns>
        public List<RhinoCrossSection> GetCrossSections()
        {
            return _crossSectionStorage.Values.ToList();
        }

        /// <summary>
        /// Get all members in the model
        /// </summary>
        /// <returns>List of RhinoMember</returns>
        public List<RhinoMember> GetMembers()
        {
            return _memberStorage.Values.ToList();
        }

        /// <summary>
        /// Get the full list of Connection Points registered in the model
        /// </summary>
        /// <returns>List of RhinoConnectionPoint</returns>
        public List<RhinoConnectionPoint> GetConnectionPoints()
        {
            return _connectionPointStorage.Values.ToList();
        }

        /// <summary>
        /// Check the existence of a connection with the identified String
        /// </summary>
        /// <param name="ConnectionPointId">Connection Point Id String</param>
        /// <returns>True if identified, false otherwise</returns>
        public bool DoesConnectionPointExist(string ConnectionPointId)
        {
            return _connectionPointStorage.ContainsKey(ConnectionPointId);
        }

        public string DeserializeXML()
        {
            return Model.ToXmlString();
        }

        public void SerializeXML(string XMLstring)
        {
            throw new NotImplementedException();
        }

        public void SerializeJson(string JSONstring)
        {
            throw new NotImplementedException();
        }

        public string DeserializeJson()
        {
            return JsonConvert.SerializeObject(Model, Formatting.Indented);
        }

        /// <summary>
        /// Saves open model as an XML file.
        /// </summary>
        /// <param name="path">varaible class path.</param>
        /// <returns>path</returns>
        public string SaveFile(string path)
        {
            // On failure a message string is returned in place of the path, so callers must
            // compare the result to the path they gave.
            if (Model.SaveToXmlFile(path))
            {
                return path;
            }
            else
            {
                return "Error saving to" + path;
            }
        }

        /// <summary>
        /// stores the current state of conversion from Rhino to Open Model as a variable.
        /// </summary>
        /// <param name="specificConnectionPtId">variable stores connection point ID.</param>
        /// <returns>current model</returns>
        private OpenModel SetModel(int specificConnectionPtId = 0)
        {
            OpenModel m = new OpenModel();

            m.OriginSettings = _originSettings;
            // Materials, pins and bolt assemblies are written before sections, points, elements
            // and members, and load groups before load cases and combinations, so each object is
            // written after the objects it refers to.
            foreach (var matSteel in _materialSteelStorage.Values)
            {
                matSteel.AddToOpenModel(m);
            }

            foreach (var matCon in _materialConcreteStorage.Values)
            {
                matCon.AddToOpenModel(m);
            }

            foreach (var matBlt in _materialBoltGradeStorage.Values)
            {
                matBlt.AddToOpenModel(m);
            }

            foreach (var matWld in _materialWeldingStorage.Values)
            {
                matWld.AddToOpenModel(m);
            }

            foreach (var pin in _pinStorage.Values)
            {
                pin.AddToOpenModel(m);
            }

            foreach (var boltAsm in _boltAssemblyStorage.Values)
            {
                boltAsm.AddToOpenModel(m);
            }

            foreach (var crossSection in _crossSectionStorage.Values)
            {
                crossSection.AddToOpenModel(m);
            }

            foreach (var point in _pointStorage.Values)
            {
                point.AddToOpenModel(m);
            }

            foreach (var element in _elementStorage.Values)
            {
                element.AddToOpenModel(m);
            }

            foreach (var member in _memberStorage.Values)
            {
                member.AddToOpenModel(m);
            }

            foreach (var loadGroup in _loadGroupStorage.Values)
            {
                loadGroup.AddToOpenModel(m);
            }

            foreach (var loadCase in _loadCaseStorage.Values)
            {
                loadCase.AddToOpenModel(m);
            }

            foreach (var combination in _loadCombinationStorage.Values)
            {
                combination.AddToOpenModel(m);
            }

            // A positive id writes only that connection point; zero or less writes all of them.
            // GetById fails when no connection point has the positive id.
            if (specificConnectionPtId > 0)
            {
                _connectionPointStorage.GetById(specificConnectionPtId).AddToOpenModel(m);
            }
            else
            {
                foreach (var connPt in _connectionPointStorage.Values)
                {
                    connPt.AddToOpenModel(m);
                }
            }

            return m;
        }

        /// <summary>
        ///  BuildModel is for storage inside RhinoModel for later use. Model needs to be called later to obtain built variable.
        ///  without devoted storage this module recalculated the model at every call
        /// </summary>
        public void BuildModel()
        {
            // Zero makes SetModel write every connection point.
            OpenModel openModel = SetModel(0);
            _model = openModel;
            _modelModified = false;
        }

        /// <summary>
        ///  extracts the model solution with the specified connection point number.
        /// </summary>
        /// <param name="specificConnectionPtId">number for connection id.</param>
        /// <returns>current model</returns>
        public OpenModel ExtractConnectionPointModel(int specificConnectionPtId = 0)
        {
            // Builds a new model every time and does not touch the cached model or the modified
            // flag.
            var openModel = SetModel(specificConnectionPtId);
            return openModel;
        }

        /// <summary>
        ///  maps the named cross sections to library setting the shape from database.
        /// </summary>
        /// <param name="useFuzzySearch">check fuzzy search?</param>
        public LibraryConversion MapNamedCrossSectionsToLibrary(LibraryConversion conversion, bool useFuzzySearch = false)
        {
            // Always true, so every parametric section is checked, not only catalogue sections.
            bool forceCheckAll = true;

            foreach (var item in _crossSectionStorage.Values)
            {
                var csShape = item as RhinoCrossSectionParameteric;
                if (csShape != null
                    && (csShape.CrossSectionType == CrossSectionType.N1001_Catalogue || forceCheckAll))
                {
                    var dbItems = CrossSectionDatabase.Instance;
                    // ShapeName is preferred and Name is used when ShapeName is null or empty.
                    var name = string.IsNullOrEmpty(csShape.ShapeName) ? csShape.Name : csShape.ShapeName;

                    if (conversion != null)
                    {
                        string convertedName = "";
                        // A user mapping replaces the name before the database lookup. An entry
                        // mapped to an empty string gives an empty name, which will not match a
                        // database item.
                        if (conversion.CrossSections.TryGetValue(name, out convertedName))
                        {
                            name = convertedName;
                        }
                    }

                    if (dbItems.TryGetItemByName(name, out DatabaseShape dbItem))
                    {
                        csShape.SetShapeByNameFromDB(dbItem);
                    }
                    else if (conversion != null && !conversion.CrossSections.ContainsKey(name)) // sections that could not be found are added to the conversion so that the user can map them
                    {
                        conversion.CrossSections.Add(name, "");
                    }
                }
            }
            // The conversion is returned even when null was passed in, and is then still null.
            return conversion;
        }

        /// <summary>
        ///  get the RhinoModel attributes.
        /// </summary>
        /// <param name="doc">Object defined by RhinoDoc.</param>
        /// <returns>object attribute</returns>
        /// <exception cref="NotImplementedException">Not accurate method to obtain Rhino attributes</exception>
        public ObjectAttributes GetObjectAttributes(RhinoDoc doc)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///  store the details about the layer's name.
        /// </summary>
        /// <returns>Model</returns>
        public string GetLayerName()
        {
            return "Model";
        }

        /// <summary>
        ///  store the details about the layer's colour.
        /// </summary>
        /// <exception cref="NotImplementedException">Not accurate method to obtain layer properties</exception>
        public Color GetLayerColor()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///  return the information about the model type in string.
        /// </summary>
        /// <returns>name of type of open model</returns>
        public override string ToString()
        {
            return typeof(OpenModel).Name;
        }
    }
}
