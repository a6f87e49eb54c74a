/*
 * Base of the Rhino-side objects that wrap an Open Model element of type T: it holds the element,
 * an id, a name, a guid-based original id made on demand, and the parent model and connection
 * point given by SetParent. Subclasses fill or rebuild the element in the SetIomObject hook, which
 * the IomObject getter and AddToOpenModel call. AddToOpenModel then runs ValidateToIomModel before
 * adding the element to the model. For baking, GetObjectAttributes puts the object on a layer
 * under the parent model's layer and copies the element's fields into Rhino user strings, so
 * SetParent must run first.
 */
using SyneLin.OpenModel;
using PrideZa.Plugin;
using Rhino;
using Rhino.DocObjects;
using Rhino.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace PrideZa.IOM2Rhino
{
    public abstract class OpenModelObject<T> : IOpenModelObject where T : OpenElementId
    {
        protected int _id = 0;

        /// <summary>
        /// Set only by the constructor that takes an element; ResetIsImportedStatus clears it.
        /// </summary>
        protected bool _isImported = false;

        protected string _originalModelId;

        protected T _iomObject;


        protected string _name = "";
        public string Name { get { return _name; } set { _name = value; } }

        public bool IsImported { get { return _isImported; } }

        protected Guid _guid = Guid.Empty;
        public Guid Guid { get { return _guid; } }

        /// <summary>
        /// Reading this can create and store a guid as a side effect; once set, the id stays fixed.
        /// </summary>
        public string OriginalModelId { get {
                if (string.IsNullOrEmpty(_originalModelId))
                    SetOriginalModelId();
                return _originalModelId;
            } }

        public T IomObject { 
            get
            {
                // The null check runs before SetIomObject, so a constructor must already have
                // stored an element. The hook can only adjust it, and runs once, on the first
                // read, for imported objects too, since no constructor sets _IOMObjectSet.
                if (_iomObject == null)
                    throw new Exception("The object needs to be created in one of its Constructors");

                if (!_IOMObjectSet)
                {
                    SetIomObject();
                    _IOMObjectSet = true;
                }
                return _iomObject;
            }
        }

        public virtual int Id { get { return _id; } set { _id = value; } }

        protected ObjectType _objectType;
        public RhinoModel Model { get { return _model; } }

        protected RhinoModel _model;
        protected RhinoConnectionPoint _connectionPoint;
        

        protected bool _IOMObjectSet = false;

        protected const string RhinoLayerName = "Model";

        public OpenModelObject() { }

        public OpenModelObject(string name, int id = 0)
        {
            _name = name;
            _id = id;
        }

        /// <summary>
        /// The name is used as given, and the id is copied from the element only when one is
        /// passed; otherwise it stays 0.
        /// </summary>
        public OpenModelObject(T iomObject, string name):this(name)
        {
            _isImported = true;

            _iomObject = iomObject;
            if (iomObject != null)
                _id = iomObject.Id;
        }

       
        public virtual void AddToOpenModel(OpenModel model)
        {
            // Imported elements are added as loaded, while other objects rebuild theirs on every
            // add. Validation comes before AddObject so that an override can adjust or reject the
            // element first.
            if (!IsImported)
                SetIomObject();

            ValidateToIomModel(model);

            model.AddObject(_iomObject);
        }

        internal virtual void SetIomObject() { }

        public void SetParent(RhinoModel model, RhinoConnectionPoint connectionPoint)
        {
            _model = model;
            _connectionPoint = connectionPoint;
        }

        internal virtual void ValidateToIomModel(OpenModel model)
        {

        }

        
        public abstract object Duplicate();

        internal void SetOriginalModelId()
        {
            if (string.IsNullOrEmpty(_originalModelId))
            {
                // Falls back to the guid string and creates a guid if none exists yet.
                if (_guid == System.Guid.Empty)
                {
                    SetGuid();
                }
                _originalModelId = _guid.ToString();
            }
        }

        internal void SetGuid()
        {
            // An existing guid is never replaced, so repeated calls keep the same identity.
            if (_guid == Guid.Empty)
                _guid = Guid.NewGuid();
        }

        public abstract void BakeToRhino(RhinoDoc doc, IOM2RhinoImportOptions options);
        public virtual string DeserializeXML()
        {
            // Goes through IomObject, so it may trigger SetIomObject; DeserializeJson and
            // GetIOMType read _iomObject directly.
            return XmlTools.ToXmlString<T>(IomObject);
        }

        public virtual void SerializeXML(string XMLstring)
        {
            throw new NotImplementedException();
        }

        public virtual void SerializeJson(string JSONstring)
        {
            throw new NotImplementedException();
        }

        public abstract string DefaultPrefix();

        public virtual string GetLayerName()
        {
            // "::" separates Rhino sublayers, so a parent layer "Bridge" gives "Bridge::Model".
            return _model.GetLayerName() + "::Model";
        }

        public virtual Color GetLayerColor()
        {
            return Color.Black;
        }

        public virtual ObjectAttributes GetObjectAttributes(RhinoDoc doc)
        {
            var ObjAttributes = new ObjectAttributes();

            // The layer is looked up by its full path and created with GetLayerColor if missing.
            ObjAttributes.LayerIndex = LayerTools.FindOrCreateLayer(doc, GetLayerName(), GetLayerColor());

            var UserStrings = ObjectUserStrings();
            foreach (var kvp in UserStrings)
            {
                ObjAttributes.SetUserString(kvp.Key, kvp.Value);
            }

            return ObjAttributes;
        }

        private Dictionary<string, string> ObjectUserStrings()
        {
            Dictionary<string, string> r = new Dictionary<string, string>();

            // GetRuntimeFields includes private and inherited fields, and auto-properties appear
            // under their backing-field names; a null value is stored as an empty string, so every
            // field still gets a key.
            var t = _iomObject.GetType();

            var fields = t.GetRuntimeFields().ToList();

            var fields2 = t.GetFields();

            for (int i = 0; i < fields.Count; i++)
            {
                var value = fields[i].GetValue(_iomObject);
                if (value == null)
                    r.Add(fields[i].Name, string.Empty);
                else
                    r.Add(fields[i].Name, value.ToString());
            }

            return r;
        }

        public virtual string DeserializeJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(_iomObject, Newtonsoft.Json.Formatting.Indented);
        }

        public virtual Type GetIOMType()
        {
            return _iomObject.GetType();
        }

        public override string ToString()
        {
            // The type name comes from T, not from the element's runtime type.
            return string.Format("{0} (Id={1}, Name={2})", typeof(T).Name, Id, Name);
        }

        public void ResetIsImportedStatus()
        {
            // After this, AddToOpenModel calls SetIomObject again before adding.
            _isImported = false;   
        }
    }

}
