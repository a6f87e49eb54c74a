/*
 * Reads IOM XML, brings it up to the newest schema or down to a requested version through the
 * versioning services, and turns the result into an OpenModel, an OpenModelResult or both. Every
 * path parses the XML into an SModel, runs it through the upgrade or downgrade service, and
 * exports it back to XML. Import then inspects the root element to pick the deserializer. The
 * parser, exporter and version services are single static instances shared by all calls.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using PrideZa.IntermediateModel;
using PrideZa.IntermediateModel.IRModel;
using PrideZa.IOM.VersioningService.Configuration;
using PrideZa.IOM.VersioningService.Downgrade;
using PrideZa.IOM.VersioningService.Upgrade;
using PrideZa.Plugin;
using System;
using System.IO;
using System.Xml;

namespace PrideZa.IOM2Rhino.IomTools
{

    public static class IomXmlImportFactory
    {
        //for backup - downgrade
        public static string SaveDowngrade(string filePath, string targetVersion)
        {
            using (FileStream fs = File.OpenRead(filePath))
            {
                // A null targetVersion takes the upgrade branch, and the backup name then carries
                // "VersionUnknown".
                string xmlStringDowngraded = UpgradeOrDowngradeToTarget(fs, targetVersion);
                var fileInfo = System.IO.Path.GetDirectoryName(filePath);
                var fileName = Path.GetFileNameWithoutExtension(filePath);
                var ext = Path.GetExtension(filePath);
                // For example, dir/model.xml with target "1.2" is written as UTF-16 to
                // dir/model_1.2.xml next to the source, replacing any existing file of that name.
                string fileBackupName = fileName + "_" + (targetVersion ?? "VersionUnknown") + ext;
                string fileBackupPath = Path.Combine(fileInfo, fileBackupName);

                File.WriteAllText(fileBackupPath, xmlStringDowngraded, System.Text.Encoding.Unicode);
                return fileBackupPath;
            }
        }

        //for model import - upgrade
        //for result import - downgrade
        public static string UpgradeOrDowngradeToTarget(FileStream fs, string targetVersion = null)
        {
            SModel IOMmodel = _xmlParsingIRService.ParseXml(fs);
            return ProcessUpgradeOrDowngrade(IOMmodel, targetVersion);
        }

        public static string UpgradeOrDowngradeToTarget(string xmlContent, string targetVersion = null)
        {
            SModel IOMmodel = _xmlParsingIRService.ParseXml(xmlContent);
            return ProcessUpgradeOrDowngrade(IOMmodel, targetVersion);
        }

        private static string ProcessUpgradeOrDowngrade(SModel IOMmodel, string targetVersion)
        {
            // Null means upgrade. Any other value must parse as a Version, so text such as "abc"
            // or a lone number like "2" throws in Version.Parse.
            if (targetVersion == null)
            {
                // LoadModel is called before each Upgrade or Downgrade, and the exported text
                // comes from the same IOMmodel instance that was loaded.
                _upgradeService.LoadModel(IOMmodel);
                _upgradeService.Upgrade();
            }
            else
            {
                _downgradeService.LoadModel(IOMmodel);
                var version = Version.Parse(targetVersion);
                _downgradeService.Downgrade(version);
            }

            return _iRExportToXMLService.ExportToXml(IOMmodel);
        }
        /// <summary>
        /// Import IOM from a given XML file path
        /// </summary>
        /// <param name="filePath">The path of the file to import from</param>
        /// <returns>An IOM model generate from the XML file</returns>
        public static (string, OpenModel, OpenModelResult) Import(string filePath)
        {
            using (FileStream fileStream = File.OpenRead(filePath))
            {
                // No target version is passed, so the file is always upgraded before it is read.
                string xmlWorkingString = UpgradeOrDowngradeToTarget(fileStream);

                OpenModel openModel = null;
                OpenModelResult openModelResult = null;

                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the document.
                doc.XmlResolver = null;
                doc.LoadXml(xmlWorkingString);

                // The root element name decides which object graph the XML holds. It is also
                // returned so callers know which of the two outputs to expect.
                string modelRootName = doc.DocumentElement.Name;

                switch (modelRootName)
                {
                    case "OpenModel":
                        openModel = OpenModel.LoadFromString(xmlWorkingString);
                        break;
                    case "OpenModelResult":
                        {
                            // The loader needs a stream, so the string is re-encoded as UTF-16
                            // bytes in memory.
                            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlWorkingString)))
                            {
                                openModelResult = OpenModelResult.LoadFromStream(stream);
                            }
                        }
                        break;
                    case "OpenModelContainer":
                        {
                            var container = SyneLin.OpenModel.Tools.DeserializeModel<OpenModelContainer>(xmlWorkingString);
                            openModel = container.OpenModel;
                            // Container and BIM wrappers may carry no model, so element references
                            // are rebuilt only when one is present; either output can come back
                            // null.
                            if (openModel != null)
                            {
                                openModel.ReferenceElementsReconstruction();
                            }
                            openModelResult = container.OpenModelResult;
                            break;
                        }
                    case "ModelBIM":
                        {
                            var Bim = SyneLin.OpenModel.Tools.DeserializeModel<ModelBIM>(xmlWorkingString);
                            openModel = Bim.Model;
                            if (openModel != null)
                            {
                                openModel.ReferenceElementsReconstruction();
                            }
                            openModelResult = Bim.Results;
                            break;
                        }
                        default:
                            // Any other root element, such as an unrelated XML file, stops the
                            // import with its root name in the message.
                            throw new InvalidOperationException($"Cannot import object type: {modelRootName}");
                }
                return (modelRootName, openModel, openModelResult);
            }
        }

        /// <summary>
        /// Skips the XML declaration at the start of the XML reader
        /// </summary>
        /// <param name="xmlReader"></param>
        private static void SkipXmlDeclaration(XmlReader xmlReader)
        {
            // Reads the first node; if it is the declaration, one more read leaves the reader on
            // the node after it.
            xmlReader.Read();
            if (xmlReader.NodeType == XmlNodeType.XmlDeclaration)
            {
                xmlReader.Read();
            }
        }
        #region Private Objects

        /// <summary>
        /// Each service is built once per process with a NullLogger.
        /// </summary>
        private static readonly IXmlParsingIRService _xmlParsingIRService = new XmlParsingService(new NullLogger());
        
        public static readonly IIRExportToXMLService _iRExportToXMLService = new IRExportToXMLService(new NullLogger());
        
        private static readonly IUpgradeService _upgradeService = new UpgradeService(new NullLogger(), new ConfigurationStepService(new NullLogger()));
        
        private static readonly IDowngradeService _downgradeService = new DowngradeService(new NullLogger(), new ConfigurationStepService(new NullLogger()));

        #endregion
    }
}
