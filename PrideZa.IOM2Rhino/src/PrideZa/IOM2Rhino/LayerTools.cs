/*
 * Returns the index of a layer given its full '::'-separated path, creating any missing levels on
 * the way. The public method looks up the whole path first. If it is absent, the private recursion
 * walks the path one level at a time: it reuses levels that exist, creates the first missing one
 * under its parent and then checks that level again. New layers get the given color.
 */
using Rhino;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PrideZa.IOM2Rhino
{
    public static class LayerTools
    {
        public static int FindOrCreateLayer(RhinoDoc doc, string layerFullPathName, Color color)
        {
            var layerTable = doc.Layers;
            Layer findLayer = FindLayer(layerTable, layerFullPathName);
            if (findLayer != null)
                return findLayer.Index;

            List<string> layerNameTree = layerFullPathName.Split(new[] { "::" }, StringSplitOptions.None).ToList();
            findLayer = FindOrCreateLayer(layerTable, layerNameTree, Guid.Empty, 0, color);

            return findLayer.Index;
        }

        private static Layer FindOrCreateLayer(LayerTable layerTable, List<string> names, Guid parentLayerId, int subLayerIndex, Color color)
        {
            int maxCount = names.Count - 1;

            // This is the path prefix for the current depth: for A::B::C at index 1 it is A::B.
            string name = string.Join(@"::", names.GetRange(0, subLayerIndex + 1));
            Layer findLayer = FindLayer(layerTable, name);

            if (findLayer != null)
            {
                if (maxCount == subLayerIndex)
                    return findLayer;

                return FindOrCreateLayer(layerTable, names, findLayer.Id, subLayerIndex + 1, color);
            }

            findLayer = CreateLayer(layerTable, names[subLayerIndex], parentLayerId, color);
            // Recursing at the same index lets the lookup find the layer just added, and the walk
            // continues from it.
            return FindOrCreateLayer(layerTable, names, findLayer.Id, subLayerIndex, color);
        }


        private static Layer FindLayer(LayerTable layerTable, string LayerFullPathName)
        {
            // FindByFullPath returns -1 when no layer has the path, and callers treat the null
            // that FindIndex then gives as not found.
            int index = layerTable.FindByFullPath(LayerFullPathName, -1);
            return layerTable.FindIndex(index);
        }

        private static Layer CreateLayer(LayerTable layerTable, string layerName, Guid parentLayer, Color color)
        {
            Layer newLayer = new Layer();
            newLayer.Name = layerName;
            newLayer.Color = color;
            newLayer.Id = System.Guid.NewGuid();

            if (parentLayer != Guid.Empty)
                newLayer.ParentLayerId = parentLayer;

            layerTable.Add(newLayer);
            return newLayer;
        }
    }
}
