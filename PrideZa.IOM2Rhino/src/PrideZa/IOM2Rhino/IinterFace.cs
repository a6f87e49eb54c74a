using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Loading;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino
{
    /// <summary>
    /// Interface used for saving IOM to JSON or XML strings
    /// </summary>
    public interface IIomSerializable
    {
        /// <summary>
        /// Serializes an JSON type string to XML
        /// </summary>
        /// <returns>XML string</returns>
        string DeserializeXML();

        /// <summary>
        /// Serializes an XML type string to JSON 
        /// </summary>
        /// <returns>JSON string</returns>
        string DeserializeJson();

        /// <summary>
        /// Imports an XML string to Rihno
        /// </summary>
        /// <param name="XMLstring">XML string</param>
        void SerializeXML(string XMLstring);

        /// <summary>
        /// Imports an JSON string to Rihno
        /// </summary>
        /// <param name="JSONstring">JSON string</param>
        void SerializeJson(string JSONstring);
    }

    /// <summary>
    /// Defines data that are required for definintion of a list of elements to baking to Rhino.
    /// </summary>
    public interface ICuttingObject
    {
        /// <summary>
        /// Gets IOM type
        /// </summary>
        /// <returns>Element from OpenModel library</returns>
        Type GetIOMType();

        /// <summary>
        /// Gets the memeber id
        /// </summary>
        /// <returns>Id of element</returns>
        int ElementId();

        /// <summary>
        /// Gets the object id from connection model import
        /// </summary>
        /// <returns>Id of element</returns>
        int ObjectId();

        /// <summary>
        /// Original id or name from parent model
        /// </summary>
        string OriginalModelId { get; }

        /// <summary>
        /// Gets the Geometry for Memeber Object (Cut position or shortened memeber)
        /// </summary>
        /// <param name="cutMethod">The method for returning cross section</param>
        /// <returns>The cut geometry</returns>
        GeometryBase GetCutGeometry(CutMethod cutMethod);

        Brep GetCutVolume();

        Plane GetCutPlane(DistanceComparison distanceComparison);
    }

    public interface INegativeVolume
    {
        bool IsNegativeVolumne { get; }
    }

    public interface IConnectedPart
    {
        /// <summary>
        /// Gets IOM type
        /// </summary>
        /// <returns>Element from OpenModel library</returns>
        Type GetIOMType();

        /// <summary>
        /// Gets the memeber id
        /// </summary>
        /// <returns>Id of element</returns>
        int ElementId();

        /// <summary>
        /// Original id or name from parent model
        /// </summary>
        string PartOriginalModelId { get; }
    }

    /// <summary>
    /// Defines geometry of the cross-section 
    /// </summary>
    public interface IGemetricCrossSection
    {
        /// <summary>
        /// Gets the outlines of the object
        /// </summary>
        List<PolyCurve> Outlines { get; }

        /// <summary>
        /// Get a geometry representing the section/profile area.
        /// </summary>
        Brep GetArea();

        /// <summary>
        /// Sets the outlines of the obejct
        /// </summary>
        void SetOutlines();
    }

    /// <summary>
    /// Defines data that are required for definintion of a list of elements to baking to Rhino.
    /// </summary>
    public interface IOpenModelObject
    {
        /// <summary>
        /// Id of object
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Guid of Rhino object
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// Original id or name from parent model
        /// </summary>
        string OriginalModelId { get; }

        bool IsImported { get; }
        /// <summary>
        ///  Gets the default prefix for object
        /// </summary>
        /// <returns>Prefix</returns>
        string DefaultPrefix();

        /// <summary>
        /// Duplicate object
        /// </summary>
        /// <returns>Copy of object</returns>
        object Duplicate();

        /// <summary>
        /// Gets the type of the IOM object
        /// </summary>
        /// <returns>Type of object</returns>
        Type GetIOMType();

        /// <summary>
        /// Sets the parent model
        /// </summary>
        /// <param name="model">Parent Rhino Model</param>
        /// <param name="conpt">Parent Connection</param>
        void SetParent(RhinoModel model, RhinoConnectionPoint conpt);

        void ResetIsImportedStatus();
    }

    /// <summary>
    /// Interface to define the reference element type 
    /// </summary>
    public interface ILoading
    {

        /// <summary>
        /// Gets the reference element type 
        /// </summary>
        ReferenceElement ReferenceElement { get; }

    }

    /// <summary>
    /// The target object type (Model or Connection)
    /// </summary>
    public enum ObjectType
    {
        Model,
        Connection
    };

    /// <summary>
    /// The source of reference in IOM file for import to Rhino
    /// </summary>
    public enum ReferenceType
    {
        Id,
        Name,
        Uid
    }

    /// <summary>
    /// Rhino interface for bake to rhino method
    /// </summary>
    public interface IBakeToRhino
    {
        void BakeToRhino(RhinoDoc doc, IOM2RhinoImportOptions options);

        ObjectAttributes GetObjectAttributes(RhinoDoc doc);

        string GetLayerName();

        System.Drawing.Color GetLayerColor();

    }

    public interface IAddedMember
    {
        bool IsAddedMember { get; }

    }

    public interface IIomSaveFile
    {
        string SaveFile(string path);
    }

}
