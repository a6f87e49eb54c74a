/*
 * Identity (editable Id and Name, fixed Guid and original model id), an import flag with its
 * reset, an untyped Duplicate, and parenting to a RhinoModel and RhinoConnectionPoint.
 */
using PrideZa.IOM2Rhino.RhinoObjects;
using System;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IOpenModelObject
    {
        int Id {  get; set; }

        string Name {  get; set; }

        Guid Guid { get; }

        string OriginalModelId { get; }

        bool IsImported {  get; }

        string DefaultPrefix();

        object Duplicate();

        Type GetIOMType();

        void SetParent(RhinoModel model, RhinoConnectionPoint conpt);

        void ResetIsImportedStatus();
    }
}
