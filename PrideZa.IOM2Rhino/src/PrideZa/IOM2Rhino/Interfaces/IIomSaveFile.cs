/*
 * Single method taking a path and returning a string.
 */
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.OpenModelRS;
using System.Xml.Serialization;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IIomSaveFile
    {

        string SaveFile(string path);
    }
}
