using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS.Enums;
using PrideZa.IOM2Rhino.RhinoObjects;
using Newtonsoft.Json;
using Rhino;
using Rhino.DocObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace PrideZa.IOM2Rhino.OpenModelRS
{
	/// <summary>
	/// Abstract class for any object that will be converted to IOM
	/// </summary>
	/// <typeparam name="T">The specific type of IOM object associated with this rhino generated object</typeparam>
    public abstract class OpenModelObject<T> : IOpenModelObject where T : OpenElementId
    {
        /// <summary>
        /// The object ID
        /// </summary>
        protected int _id;
        /// <summary>
        /// If the object was imported from Rhino
        /// </summary>
        protected bool _isImported = false;

        /// <summary>
        /// Object name
        /// </summary>
        protected string _name = "";
        /// <summary>
        /// Object guid
        /// </summary>
        protected Guid _guid = Guid.Empty;
        /// <summary>
        /// Original ID from the model
        /// </summary>
        protected string _originalModelId;
        /// <summary>
        /// IOM object
        /// </summary>
        protected T _iomObject;
        /// <summary>
        /// Type of Rhino object
        /// </summary>
        protected ObjectType _objectType;
        /// <summary>
        /// The Rhino model that the object is a part of
        /// </summary>
        protected RhinoModel _model;
        /// <summary>
        /// If the IomObject has been set to a value
        /// </summary>
        protected bool _IOMObjectSet = false;
        /// <summary>
        /// Default Rhino layer name
        /// </summary>
		protected const string RhinoLayerName = "Model";
        /// <summary>
        /// The connection point this object is assigned to
        /// </summary>
        protected RhinoConnectionPoint _connectionPoint;

        /// <summary>
        /// Gets the iom object for this rhino object
        /// </summary>
        public T IomObject
        {
            // SetIomObject runs on the first read only (objects built in Rhino may create their
            // IOM object there), so later reads return the same instance without regenerating it.
            // Throws if neither a constructor nor SetIomObject supplied an IOM object.
            get
            {
                // Imported objects start with this flag already true, so SetIomObject never
                // overwrites data that came from the model.
                if (!_IOMObjectSet)
                {
                    SetIomObject();
                    _IOMObjectSet = true;
                }

                if (_iomObject == null)
                {
                    throw new Exception("The object needs to be created in one of its Constructors");
                }

                return _iomObject;
            }
        }

        /// <summary>
        /// Basic constructor for OpenModelObject
        /// </summary>
        public OpenModelObject() : base()
        {

        }

        /// <summary>
        /// Basic constructor of OpenModelObject made to set the object name
        /// </summary>
        /// <param name="name">Name of the object in the 3D view</param>
        /// <param name="id">ID of the object to be added to IOM object</param>
        public OpenModelObject(string name, int id = 0)
        {
            _name = name;
            _id = id;
        }

        /// <summary>
        /// Constructor of the OpenModelObject from an already given IOM object
        /// If the IOM name parameter in not set, the name will be the object type name concatenated with iomObject id
        /// </summary>
		/// <param name="iomObject">The IOM object for this - required field</param>
        /// <param name="name">Additional parameter to set name of OpenModelObject if specific value is required. If no value is provided, name will be set from IOMObject</param>
        public OpenModelObject(T iomObject, string name) : this(String.IsNullOrEmpty(name) ? String.Format("{0}-{1}", iomObject.GetType().Name, iomObject.Id) : name)
        {
            // Both flags are set together. The object counts as imported and already populated, so
            // neither the IomObject getter nor AddToOpenModel calls SetIomObject for it.
            _isImported = true;
            _IOMObjectSet = true;
            _iomObject = iomObject;

            if (iomObject != null)
            {
                _id = iomObject.Id;
            }
        }

		/// <summary>
		/// Bakes the object into the Rhino document
		/// </summary>
		/// <param name="doc">The Rhino document the object will be created in</param>
		/// <param name="options">Rhino import options</param>
		public abstract void BakeToRhino(RhinoDoc doc, RhinoImportOptions options);

		/// <summary>
		/// Adds the IOM object to a given IOM model
		/// </summary>
		/// <param name="model">The model to add the object to</param>
		public virtual void AddToOpenModel(OpenModel model)
        {
            //if not added as imported object, skip setting IomObject
            if (!IsImported)
            {
                // Imported objects skip this so their loaded data reaches the model unchanged.
                // Objects built in Rhino regenerate their IOM data on every add.
                SetIomObject();
            }

            // Validation runs before AddObject, so an override can adjust or reject the object
            // before it enters the model.
            ValidateToIomModel(model);
            model.AddObject(_iomObject);
        }

        /// <summary>
        /// Ensures that the IOM object generates correctly
        /// </summary>
        internal virtual void SetIomObject() { }

        /// <summary>
        /// Sets the parent RhinoModel
        /// </summary>
        /// <param name="model">The parent Rhino model</param>
        /// <param name="connectionPoint">The connection point this object is assigned to</param>
        public void SetParent(RhinoModel model, RhinoConnectionPoint connectionPoint)
        {
            _model = model;
            _connectionPoint = connectionPoint;
        }

        /// <summary>
        /// Virtual Model Validation method. Override where needed
        /// </summary>
        /// <param name="model">The model the IOM object should be added to</param>
        internal virtual void ValidateToIomModel(OpenModel model) { }

        /// <summary>
        /// Sets the OriginalModelId field
        /// </summary>
        internal void SetOriginalModelId()
        {
            // Runs only when no ID is set yet. After that the ID is fixed even if _guid changes.
            // It falls back to the guid string, creating a guid if none exists.
            if (String.IsNullOrEmpty(_originalModelId))
            {
                if (_guid == Guid.Empty)
                {
                    SetGuid();
                }

                _originalModelId = _guid.ToString();
            }
        }

        /// <summary>
        /// Sets the _guid field to a value if one not provided
        /// </summary>
        internal void SetGuid()
        {
            // An existing guid is never replaced, so repeated calls keep the same identity.
            if (_guid == Guid.Empty)
                _guid = Guid.NewGuid();
        }

        /// <summary>
        /// Sets the right prefix to the Rhino object created by the method
        /// </summary>
        /// <returns>Rhino object name prefix</returns>
        public abstract string DefaultPrefix();

		/// <summary>
		/// Generates an XML string from the object
		/// </summary>
		/// <returns>A string containing the generated XML</returns>
		public virtual string DeserializeXML()
        {
            return XmlTools.ToXmlString<T>(IomObject);
        }
        /// <summary>
        /// Generates the name of Rhino layer containing this object
        /// </summary>
        /// <returns>string with text name of the layer</returns>
        public virtual string GetLayerName()
        {
            // "::" separates Rhino sublayers. For a model layer "Bridge" this gives
            // "Bridge::Model". _model must be set through SetParent first.
            return _model.GetLayerName() + "::" + RhinoLayerName;
        }
        /// <summary>
        /// Generates the color of Rhino layer containing this object
        /// </summary>
        /// <returns>Color of the layer</returns>
        public virtual Color GetLayerColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Generates the Rhino object attributes shared between all child parts of this object
        /// </summary>
        /// <param name="doc">The Rhino document the object will be baked to</param>
        /// <returns>An instance of Rhino.DocObjects.ObjectAttributes</returns>
        public virtual ObjectAttributes GetObjectAttributes(RhinoDoc doc)
        {
            ObjectAttributes attributes = new ObjectAttributes();
            // The layer is looked up by its full path and created with GetLayerColor if it is
            // missing.
            attributes.LayerIndex = LayerTools.FindOrCreateLayer(doc, GetLayerName(), GetLayerColor());
            var userStrings = ObjectUserStrings();
            foreach(var userString in userStrings)
            {
                attributes.SetUserString(userString.Key, userString.Value);
            }
            return attributes;
        }

        /// <summary>
        /// Assigns user strings to the rhino object of all fields and values of the IOM object
        /// </summary>
        /// <returns>A dictionary<string, string> of all fields and values</returns>
        private Dictionary<string, string> ObjectUserStrings()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            // Reads _iomObject directly, so SetIomObject is not triggered here. GetRuntimeFields
            // includes private and inherited fields, and auto-properties show up under compiler
            // backing-field names.
            Type myType = this._iomObject.GetType();
            IList<FieldInfo> props = new List<FieldInfo>(myType.GetRuntimeFields());

            for(int i = 0; i < props.Count; i++)
            {
                object val = props[i].GetValue(this._iomObject);
                // Null field values are stored as empty strings, so every field gets a key.
                if(val == null)
                {
                    result.Add(props[i].Name, string.Empty);
                } else
                {
                    result.Add(props[i].Name, val.ToString());
                }
            }

            return result;
        }

		/// <summary>
		/// Generates a JSON string from the object
		/// </summary>
		/// <returns>A string containing the generated JSON</returns>
        public virtual string DeserializeJson()
        {
            // Uses _iomObject rather than IomObject, so the object is serialised as it is, without
            // the lazy SetIomObject step.
            return JsonConvert.SerializeObject(_iomObject, Formatting.Indented);
        }

        /// <summary>
		/// Gets the Type of the IOM object for this Rhino object
		/// </summary>
		/// <returns>The Type of IOM object</returns>
        public virtual Type GetIOMType()
        {
            return _iomObject.GetType();
        }

		/// <summary>
		/// Returns a string containing object details
		/// </summary>
		/// <returns>A string containing the object details</returns>
        public override string ToString()
        {
            // The type name comes from the generic T, not from the runtime type of the IOM object.
            return String.Format("{0} (Id={1}, Name={2})", typeof(T).Name, Id, Name);
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets the Rhino object name, by default equals to IOm object name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Resets the "IsImported" variable to <code>false</code>
        /// </summary>
        public void ResetIsImportedStatus()
        {
            _isImported = false;
        }

        /// <summary>
        /// Gets if the object was imported from the model or not
        /// </summary>
        public bool IsImported
        {
            get
            {
                return _isImported;
            }
        }

        /// <summary>
        /// Returns the guid of the object
        /// </summary>
        public Guid Guid
        {
            get
            {
                return _guid;
            }
        }

        /// <summary>
        /// Gets the original model ID
        /// </summary>
        public string OriginalModelId
        {
            get
            {
                //set OriginalModelId if string event empty
                if (String.IsNullOrEmpty(_originalModelId))
                {
                    //Set OriginalModelId
                    SetOriginalModelId();
                }
                // Reading this property can create and store a guid as a side effect.
                return _originalModelId;
            }
        }

        /// <summary>
        /// Gets the Rhino model
        /// </summary>
        public RhinoModel Model
        {
            get
            {
                return _model;
            }
        }

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
		public abstract object Duplicate();
    }
}
