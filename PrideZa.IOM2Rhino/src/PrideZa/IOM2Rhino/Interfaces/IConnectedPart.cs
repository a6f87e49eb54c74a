/*
 * Identifies a part by its IOM type, element id and original model id.
 */
using System;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IConnectedPart
    {
        Type GetIOMType();
        int ElementId();
        string PartOriginalModelId { get; }
    }
}
