/*
 * Scans the model XML once, forward only, and returns the text of a Version element that belongs
 * to the single recognised model, or null. TryRead wraps the string in an XmlReader and turns
 * malformed XML into null. Read walks every node and gives up on anything other than unprefixed
 * elements, text and namespace-backed attributes. Two ModelElement instances track the candidate
 * model elements, and per-depth Content flags shared by Holds and Open reject mixed content. An
 * OpenModel element wins; otherwise exactly one ModelBIM holding one Model is required.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PrideZa.IntermediateModel;

namespace PrideZa.IOM.VersioningService.Tools
{
    /// <summary>
    /// Reads the version number from PrideZa model XML content without
    /// fully deserializing the model.
    /// </summary>
    public static class ModelVersionReader
    {
        private const string OpenModelName = "OpenModel";
        private const string ModelBimName = "ModelBIM";
        private const string ModelName = "Model";
        private const string ModelListName = "ArrayOfModelBIM";
        private const string VersionName = "Version";
        private const string NamespaceDeclarationPrefix = "xmlns";

        /// <summary>
        /// Tries to read the version number from the provided XML content.
        /// </summary>
        /// <param name="xmlContent">XML content containing an PrideZa model.</param>
        /// <returns>The version number, or null if the content is not a supported model.</returns>
        public static string TryRead(string xmlContent)
        {
            if (string.IsNullOrEmpty(xmlContent))
            {
                return null;
            }

            // Without IgnoreWhitespace, indentation between elements would arrive as Whitespace
            // nodes and hit the default case in Read, rejecting any formatted file.
            XmlReaderSettings settings = new XmlReaderSettings
            {
                IgnoreWhitespace = true
            };

            try
            {
                using (StringReader input = new StringReader(xmlContent))
                {
                    // When this check passes, one character is consumed before parsing, so the
                    // reader starts after it.
                    if (XmlParsingService.StartsWithByteOrderMark(xmlContent))
                    {
                        input.Read();
                    }

                    using (XmlReader reader = XmlReader.Create(input, settings))
                    {
                        return Read(reader);
                    }
                }
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static string Read(XmlReader reader)
        {
            int openModelCount = 0;
            // modelBimCount counts every ModelBIM element, while modelsBimCount counts only
            // non-empty ones still open, so Model is recognised only inside one.
            int modelBimCount = 0;
            int modelCount = 0;
            int modelsBimCount = 0;

            ModelElement openModel = new ModelElement();
            ModelElement model = new ModelElement();
            // Prefixes declared by xmlns attributes on the root element; later attributes may use
            // only these.
            HashSet<string> rootPrefixes = new HashSet<string>(StringComparer.Ordinal);
            // Index d holds what has been seen directly inside the currently open element at depth
            // d.
            List<Content> contentByDepth = new List<Content>();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Text:
                        // Text belongs to the element one level up; text in an element that
                        // already has child elements fails.
                        if (Holds(contentByDepth, reader.Depth - 1, Content.Text))
                        {
                            continue;
                        }

                        return null;
                    case XmlNodeType.EndElement:
                        // Only non-empty ModelBIM elements were counted, and empty ones produce no
                        // EndElement, so the counter stays balanced.
                        if (IsNamed(reader, ModelBimName))
                        {
                            modelsBimCount--;
                        }

                        openModel.CloseAt(reader.Depth);
                        model.CloseAt(reader.Depth);
                        continue;
                    case XmlNodeType.Element:
                        break;
                    // Comments, CDATA, processing instructions and any other node kind make the
                    // whole content unsupported.
                    default:
                        return null;
                    case XmlNodeType.XmlDeclaration:
                        continue;
                }

                // Prefixed elements, stray attributes, or an element after text in the same parent
                // reject the content.
                if (reader.Prefix.Length != 0
                    || !HasOnlySerializerAttributes(reader, rootPrefixes)
                    || !Holds(contentByDepth, reader.Depth - 1, Content.Elements))
                {
                    return null;
                }

                // Runs after the parent check so the new element starts with no recorded content
                // at its own depth.
                Open(contentByDepth, reader.Depth);

                if (IsNamed(reader, OpenModelName))
                {
                    if (++openModelCount > 1)
                    {
                        return null;
                    }

                    openModel.Open(reader);
                    continue;
                }

                if (IsNamed(reader, ModelListName))
                {
                    return null;
                }

                if (IsNamed(reader, ModelBimName))
                {
                    modelBimCount++;
                    if (!reader.IsEmptyElement)
                    {
                        modelsBimCount++;
                    }

                    continue;
                }

                if (modelsBimCount > 0 && IsNamed(reader, ModelName))
                {
                    // Only the first Model is tracked; further ones still raise modelCount and
                    // fail the final check.
                    if (modelCount++ == 0)
                    {
                        model.Open(reader);
                    }

                    continue;
                }

                // Unlike the model names, Version is matched case-sensitively.
                if (string.Equals(reader.Name, VersionName, StringComparison.Ordinal))
                {
                    // A Version counts only as a direct child of an open tracked element;
                    // elsewhere it is ignored.
                    ModelElement target = openModel.IsParentOf(reader.Depth) ? openModel
                        : model.IsParentOf(reader.Depth) ? model
                        : null;

                    if (target != null)
                    {
                        // Consumes the whole Version element, so the main loop resumes after its
                        // end tag.
                        string version = ReadSingleText(reader);
                        if (version == null)
                        {
                            return null;
                        }

                        target.AddVersion(version);
                    }
                }
            }

            // For example, one OpenModel with a single Version "2.1" returns "2.1" even if
            // ModelBIM elements also appear.
            if (openModelCount == 1)
            {
                return openModel.Version;
            }

            if (modelBimCount == 1 && modelCount == 1)
            {
                return model.Version;
            }

            return null;
        }

        private static bool IsNamed(XmlReader reader, string name)
        {
            return string.Equals(reader.Name, name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stops at the first failing attribute. An attribute with no prefix, including a plain
        /// xmlns, fails because an empty prefix is never recorded.
        /// </summary>
        private static bool HasOnlySerializerAttributes(XmlReader reader, HashSet<string> rootPrefixes)
        {
            bool isRoot = reader.Depth == 0;
            bool hasOnlySerializerAttributes = true;

            if (reader.MoveToFirstAttribute())
            {
                do
                {
                    if (reader.Prefix == NamespaceDeclarationPrefix)
                    {
                        hasOnlySerializerAttributes &= isRoot;
                        rootPrefixes.Add(reader.LocalName);
                    }
                    else
                    {
                        hasOnlySerializerAttributes &= rootPrefixes.Contains(reader.Prefix);
                    }
                }
                while (hasOnlySerializerAttributes && reader.MoveToNextAttribute());

                // Puts the reader back on the element so the caller's Name, Depth and
                // IsEmptyElement refer to it again.
                reader.MoveToElement();
            }

            return hasOnlySerializerAttributes;
        }

        private static bool Holds(List<Content> contentByDepth, int depth, Content content)
        {
            if (depth < 0)
            {
                return true;
            }

            contentByDepth[depth] |= content;
            // For example, a parent that got an element and then text reaches Text | Elements and
            // returns false. Depth -1 is outside the root and always passes.
            return contentByDepth[depth] != (Content.Text | Content.Elements);
        }

        /// <summary>
        /// Each element's parent was opened first, so depth is never beyond Count; at Count the
        /// list grows by one, otherwise the slot is reused.
        /// </summary>
        private static void Open(List<Content> contentByDepth, int depth)
        {
            if (depth == contentByDepth.Count)
            {
                contentByDepth.Add(Content.None);
                return;
            }

            contentByDepth[depth] = Content.None;
        }

        private static string ReadSingleText(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                return null;
            }

            bool hasAttributes = reader.HasAttributes;
            int depth = reader.Depth;
            int textNodeCount = 0;
            string textValue = null;

            // Counts every node until this element's own end tag, keeping the value only if the
            // last node is text.
            while (reader.Read() && (reader.NodeType != XmlNodeType.EndElement || reader.Depth != depth))
            {
                textNodeCount++;
                textValue = reader.NodeType == XmlNodeType.Text ? reader.Value : null;
            }

            // Accepts only one text node and no attributes. For example,
            // "<Version>1<!--c-->2</Version>" counts three nodes and gives null.
            return hasAttributes || textNodeCount != 1 ? null : textValue;
        }

        private sealed class ModelElement
        {
            private int _depth = -1;
            private bool _isOpen;
            private int _versions;
            private string _version;

            /// <summary>
            /// Null unless exactly one Version was added, so a duplicate makes the model
            /// unsupported.
            /// </summary>
            public string Version => _versions == 1 ? _version : null;

            public void Open(XmlReader reader)
            {
                _depth = reader.Depth;
                // An empty element has no children and no end tag, so it never becomes open.
                _isOpen = !reader.IsEmptyElement;
            }

            public void CloseAt(int depth)
            {
                if (_isOpen && depth == _depth)
                {
                    _isOpen = false;
                }
            }

            public bool IsParentOf(int depth)
            {
                return _isOpen && depth == _depth + 1;
            }

            public void AddVersion(string version)
            {
                _versions++;
                _version = version;
            }
        }

        [Flags]
        private enum Content
        {
            None = 0,
            Text = 1,
            Elements = 2
        }
    }
}
