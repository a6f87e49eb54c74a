using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.Plugin;
using System;
using System.Collections.Generic;
using System.IO;

namespace PrideZa.IOM2Rhino
{
#if NETFRAMEWORK
    public class RhinoModelBim : IIomSaveFile
    {
        private RhinoModelResult _result;

        private RhinoModel _model;

        public string Name;

        private List<BIMItemId> _connectionItems = new List<BIMItemId>();

        public RhinoModelBim(RhinoModel rhModel,RhinoModelResult rhResult, List<RhinoConnectionPoint> conPoints)
        {
            _result = rhResult;
            _model = rhModel;
            if (conPoints.Count == 0)
            {
                foreach (var cp in _model.Model.ConnectionPoint)
                {

                    _connectionItems.Add(new BIMItemId()
                    {
                        Type = BIMItemType.Connection,
                        Id = cp.Id
                    });
                }

            }
            else
            {
                foreach (var cp in conPoints)
                {

                    _connectionItems.Add(new BIMItemId()
                    {
                        Type = BIMItemType.Connection,
                        Id = cp.Id
                    });
                }

            }

        }

        public RhinoModelBim(ModelBIM modelBIM)
        {
            _model = new RhinoModel(modelBIM.Model);
            _result = new RhinoModelResult(modelBIM.Results);
            _connectionItems = modelBIM.Items;
        }

        public string SaveFile(string path)
        {
            ModelBIM modelBIM = new ModelBIM();
            modelBIM.Project = "";
            modelBIM.RequestedItems = RequestedItemsType.Connections;
            modelBIM.Model = _model.Model;

            if(_result != null)
            {
                modelBIM.Results = _result.Result;
            }

            modelBIM.Items = _connectionItems;


            bool hasPlunigns = true;

            string modelString = Tools.SerializeObject(modelBIM);

            if (!string.IsNullOrEmpty(modelString))
            {
                File.WriteAllText(path, modelString);

            }

            if (hasPlunigns)
            {
                return path;
            }
            else
            {
                return "Error saving to" + path;
            }
        }
    }

    internal static class Tools
    {
        public static string SerializeObject<T>(this T toSerialize)
        {
            var xmlSerializer = new System.Xml.Serialization.XmlSerializer(toSerialize.GetType());

            using (var memoryStream = new MemoryStream())
            {
                var xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, System.Text.Encoding.UTF8)
                { Formatting = System.Xml.Formatting.Indented };
                xmlSerializer.Serialize(xmlTextWriter, toSerialize);
                xmlTextWriter.Flush();
                memoryStream.Position = 0;
                return System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
        }
    }
#endif
}
