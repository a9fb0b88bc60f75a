/*
 * Reads and writes the XML manifest that describes one deployment layer and its patches, and
 * compares two such descriptions. Every read goes through GetLayerDescriptionFromStream, whether
 * the manifest comes from a file, from inside a patch package or from beside the running
 * assemblies; attribute values come from the GetAttributeValue extension, and problems surface as
 * XmlException through ThrowXmlError. A patch package is a zip whose inner zip entries each have a
 * manifest, stored either beside the entry or inside it, and a package yields at most one Client
 * and one Services description. Writing goes to a temporary file, which is read back and checked,
 * then copied over the target together with an embedded stylesheet. The running layer's
 * description is cached in a static field once it has been found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Globalization;
using Lanlavik.Progiciel.Deployment.Patch.Utils;
using System.IO.Compression;

namespace Lanlavik.Progiciel.Deployment.Patch
{
    public sealed class LayerDescription
    {
        /// <summary>
        /// File name of a layer manifest; inside a package it is also the suffix of the manifest
        /// stored beside each inner archive, and the name looked up at the root of an inner
        /// archive.
        /// </summary>
        public static readonly String PatchManifestName = "LayerDescription.xml";

        public static readonly String PatchManifestSchemaName = "LayerDescription.xsl";

        private const String LayerDescriptionNode = "LayerDescription";

        /// <summary>
        /// Used both on the root LayerDescription element and on each Patch element.
        /// </summary>
        public const String RevisionAttribute = "Revision";

        private const String ModeleIdAttribute = "ModeleId";

        private const String LayerAttribute = "Layer";

        private const String VersionAttribute = "Version";

        private const String ApplicationAttribute = "Application";

        private const String PatchesNode = "Patches";

        private const String PatchNode = "Patch";

        private const String ApplicationDateAttribute = "ApplicationDate";

        /// <summary>
        /// Attribute form used when a patch needs exactly one model id.
        /// </summary>
        private const String RequiredModeleIdAttribute = "RequiredModeleId";

        /// <summary>
        /// Used as an element name: this element wraps one ModelId child per id when a patch needs
        /// more than one model.
        /// </summary>
        private const String RequiredModelIdsAttribute = "RequiredModelIds";

        private const String ModelIdAttribute = "ModelId";

        /// <summary>
        /// Appears on the root element and on each patch; it is written only when greater than
        /// zero.
        /// </summary>
        public const String LastCompatibilityBreakingServicesRevisionAttribute = "LastCompatibilityBreakingServicesRevision";

        private const String MinimumRevisionAttribute = "MinRevision";

        private const String PatchDescriptionNode = "Description";

        private const String TargetedFilesNode = "TargetedFiles";

        private const String FileNode = "File";

        /// <summary>
        /// Inside TargetedFiles, an element with exactly this name goes to SystemFiles, and an
        /// element with any other name goes to TargetedFiles.
        /// </summary>
        private const String SystemFileNode = "SystemFile";

        private const String TargetPathAttribute = "TargetPath";

        private const String SourcePathAttribute = "SourcePath";

        private const String NameAttribute = "Name";

        private const String ErrorReadingManifest = "An error occurred while reading the LayerManifest : {0}";

        private string _layer;

        /// <summary>
        /// Defaults to 0 when the attribute is absent, and is omitted on write while it is not
        /// positive, so a round trip keeps 0.
        /// </summary>
        private int _lastCompatibilityBreakingServicesRevision;

        /// <summary>
        /// 0 when absent on read; written only when greater than zero, and checked after writing
        /// and in Equals.
        /// </summary>
        private int _revision;

        /// <summary>
        /// Guid.Empty when absent on read; the attribute is left out on write while it equals
        /// Guid.Empty.
        /// </summary>
        private Guid _modeleID;

        /// <summary>
        /// Required when reading; writing calls ToString on it, so it has to be set before
        /// WriteLayerDescriptionToManifest is called.
        /// </summary>
        private Version _version;

        private string _application;

        /// <summary>
        /// The reference never changes, so callers fill it in place; the order matters, because
        /// writing keeps it and Equals compares patches pairwise by index.
        /// </summary>
        private readonly Collection<LayerPatchDescription> _patches = new Collection<LayerPatchDescription>();

        public string Layer
        {
            get
            {
                return this._layer;
            }
            set
            {
                this._layer = value;
            }
        }

        public int LastCompatibilityBreakingServicesRevision
        {
            get
            {
                return this._lastCompatibilityBreakingServicesRevision;
            }
            set
            {
                this._lastCompatibilityBreakingServicesRevision = value;
            }
        }

        public int Revision
        {
            get
            {
                return this._revision;
            }
            set
            {
                this._revision = value;
            }
        }

        public Guid ModeleId
        {
            get
            {
                return this._modeleID;
            }
            set
            {
                this._modeleID = value;
            }
        }

        public Version Version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        public Collection<LayerPatchDescription> Patches
        {
            get
            {
                return this._patches;
            }
        }

        public string Application
        {
            get
            {
                return this._application;
            }
            set
            {
                this._application = value;
            }
        }

        /// <summary>
        /// Recomputed from Application on each call; Equals compares this value rather than
        /// Application, so "XYZW" and "XYZ" count as the same application.
        /// </summary>
        public string RadicalApplication
        {
            get
            {
                return GetRadicalApp(this._application);
            }
        }

        /// <summary>
        /// Strips one marker and no more: a trailing "W" (any case) is checked first, otherwise a
        /// leading "IS-" (any case). For example "ABCW" gives "ABC", "is-ABC" gives "ABC", and
        /// "IS-ABCW" gives "IS-ABC" because only the first matching rule applies. Null or empty
        /// input gives null.
        /// </summary>
        public static string GetRadicalApp(string app)
        {
            if (string.IsNullOrEmpty(app))
            {
                return null;
            }
            if (app.EndsWith("W", StringComparison.OrdinalIgnoreCase))
            {
                return app.Remove(app.Length - 1);
            }
            if (app.StartsWith("IS-", StringComparison.OrdinalIgnoreCase))
            {
                return app.Remove(0, 3);
            }
            return app;
        }

        /// <summary>
        /// Description of the layer the running program belongs to, read once from the manifest
        /// beside its assemblies; null when that manifest is absent.
        /// </summary>
        private static LayerDescription CurrentLayer
        {
            get
            {
                // A null result is not remembered, so while the manifest is absent each access
                // looks for the file again; once it is found, the parsed description stays in the
                // static field from then on.
                if (_currentLayer == null)
                {
                    // The manifest is looked for in the folder returned by
                    // PathUtils.GetCurrentAssemblyPath.
                    _currentLayer = GetLayerDescriptionFromManifest(new FileInfo(Path.Combine(Lanlavik.IO.PathUtils.GetCurrentAssemblyPath(), PatchManifestName)));
                }
                return _currentLayer;
            }
        }

        private static LayerDescription _currentLayer;

        /// <summary>
        /// Revision of the running layer, 0 when its manifest is absent.
        /// </summary>
        public static int RevisionNumberForCurrentLayer
        {
            get { return CurrentLayer != null ? CurrentLayer.Revision : 0; }
        }

        /// <summary>
        /// Last services revision that broke compatibility, for the running layer; 0 when its
        /// manifest is absent.
        /// </summary>
        public static int GetLastCompatibilityBreakingServicesRevisionForCurrentLayer()
        {
            return CurrentLayer != null ? CurrentLayer.LastCompatibilityBreakingServicesRevision : 0;
        }

        /// <summary>
        /// Model of the running layer, Guid.Empty when its manifest is absent.
        /// </summary>
        public static Guid GetModeleIdForCurrentLayer()
        {
            return CurrentLayer != null ? CurrentLayer.ModeleId : Guid.Empty;
        }

        /// <summary>
        /// Radical of the running layer's application, null when its manifest is absent.
        /// </summary>
        public static string GetRadicalForCurrentLayer()
        {
            return CurrentLayer != null ? CurrentLayer.RadicalApplication : null;
        }

        /// <summary>
        /// Returns null when the argument is null or the file does not exist. Any error while
        /// parsing an existing file is rethrown as an XmlException carrying the resource message
        /// "ErrorReadingDescription", with the original exception as the inner exception.
        /// </summary>
        public static LayerDescription GetLayerDescriptionFromManifest(FileSystemInfo layerDescriptionFile)
        {
            if (layerDescriptionFile != null)
            {
                // Refresh discards any state cached on the FileSystemInfo, so Exists reflects the
                // disk now, including a file written after the object was created, as happens with
                // the temporary file in WriteLayerDescriptionToManifest.
                layerDescriptionFile.Refresh();
                if (layerDescriptionFile.Exists)
                {
                    using (FileStream manifestFileReader = new FileStream(layerDescriptionFile.FullName, FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            return GetLayerDescriptionFromStream(manifestFileReader);
                        }
                        catch (Exception e)
                        {
                            // ThrowXmlError always throws, so a parse failure never reaches the
                            // null return below.
                            ThrowXmlError(ResourceHelper.GetString("ErrorReadingDescription"), e);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scans every entry whose name ends with "zip" (case-insensitive) and parses that entry's
        /// manifest, routing it by its Layer value into the Client or Services slot. A slot stays
        /// null when no manifest of that layer is found, and layers with other names are ignored.
        /// Errors from opening the zip or from parsing propagate unchanged, and a second manifest
        /// for the same layer throws NotSupportedException.
        /// </summary>
        public static void GetLayerDescriptionsFromPackage(string patchPackageFileName, out LayerDescription clientDescription, out LayerDescription serviceDescription)
        {
            clientDescription = null;
            serviceDescription = null;

            // Used only for its Name in the duplicate-layer error messages.
            var packageFile = new FileInfo(patchPackageFileName);

            using (var zipArchive = ZipFile.OpenRead(patchPackageFileName))
            {
                foreach (var zipEntry in zipArchive
                    .Entries
                    .Where(entry => entry.FullName.EndsWith(ArchiveZipExtension, StringComparison.OrdinalIgnoreCase)))
                {
                    // Example: the inner entry "sub/Client.zip" gives
                    // "Client.LayerDescription.xml". GetEntry matches the full entry name exactly,
                    // so this manifest must sit at the root of the outer package.
                    string LayerDescriptionArchiveName = Path.GetFileName(Path.GetFileNameWithoutExtension(zipEntry.FullName)) + "." + PatchManifestName;
                    var LayerDescriptionArchiveEntry = zipArchive.GetEntry(LayerDescriptionArchiveName);
                    if (LayerDescriptionArchiveEntry != null)
                        ExtractLayerDescription(ref clientDescription, ref serviceDescription, packageFile, LayerDescriptionArchiveEntry);
                    else
                    {
                        // When no manifest sits beside the inner archive, that archive is opened
                        // from its entry stream and its own root is searched for
                        // LayerDescription.xml.
                        using (var layerArchive = new ZipArchive(zipEntry.Open()))
                        {
                            var entry = layerArchive.GetEntry(PatchManifestName);
                            if (entry != null)
                                ExtractLayerDescription(ref clientDescription, ref serviceDescription, packageFile, entry);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compared through EndsWith without a leading dot, so the test is on the final three
        /// letters of the entry name.
        /// </summary>
        const string ArchiveZipExtension = "zip";
        const string ClientLayer = "Client";
        const string ServicesLayer = "Services";

        const string DuplicateClientError = "There is more than one Client package in patch : {0}.";

        const string DuplicateServicesError = "There is more than one Services package in patch : {0}.";

        /// <summary>
        /// Parses one manifest entry and stores the result in the ref slot that matches its Layer
        /// value, compared case-insensitively with "Client" or "Services". Layer is a required
        /// attribute, so it is never null here. Any other layer value is parsed and then dropped. A
        /// slot that is already filled makes the method throw NotSupportedException naming the
        /// package file.
        /// </summary>
        private static void ExtractLayerDescription(ref LayerDescription clientDescription, ref LayerDescription serviceDescription, FileSystemInfo packageFile, ZipArchiveEntry manifest)
        {
            using (var stream = manifest.Open())
            {
                var layerDescription = GetLayerDescriptionFromStream(stream);

                if (layerDescription.Layer.Equals(ClientLayer, StringComparison.OrdinalIgnoreCase))
                {
                    if (clientDescription != null)
                        throw new System.NotSupportedException(string.Format(CultureInfo.InvariantCulture, DuplicateClientError, packageFile.Name));

                    clientDescription = layerDescription;
                }
                else if(layerDescription.Layer.Equals(ServicesLayer, StringComparison.OrdinalIgnoreCase))
                {
                    if (serviceDescription != null)
                        throw new System.NotSupportedException(string.Format(CultureInfo.InvariantCulture, DuplicateServicesError, packageFile.Name));

                    serviceDescription = layerDescription;
                }
            }
        }

        /// <summary>
        /// Any exception becomes false. Because the out parameters are handed straight to
        /// GetLayerDescriptionsFromPackage, on false one of them may still hold a description that
        /// was found before the failure.
        /// </summary>
        public static bool TryGetLayerDescriptionsFromPackage(string packageFileName, out LayerDescription clientDescription, out LayerDescription serviceDescription)
        {
            clientDescription = null;
            serviceDescription = null;
            try
            {
                GetLayerDescriptionsFromPackage(packageFileName, out clientDescription, out serviceDescription);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the whole document and uses the first LayerDescription element found anywhere in
        /// it. When no such element exists, the list indexer yields null, and the first
        /// GetAttributeValue call throws ArgumentNullException. Layer, Version and Application must
        /// be present and non-blank. ModeleId, Revision and
        /// LastCompatibilityBreakingServicesRevision may be absent and then default to Guid.Empty
        /// or 0.
        /// </summary>
        public static LayerDescription GetLayerDescriptionFromStream(Stream reader)
        {
            var doc = new XmlDocument();
            // With no resolver, the loader fetches no external DTDs or entities referenced by the
            // document.
            doc.XmlResolver = null;
            doc.Load(reader);
            XmlElement layerDescriptionElement = (XmlElement)doc.GetElementsByTagName(LayerDescriptionNode)[0];
            var layerDescription = new LayerDescription
            {
                ModeleId = layerDescriptionElement.GetAttributeValue<Guid>(ModeleIdAttribute, AttributeRequirement.AttributeCanBeIgnored),
                Revision = layerDescriptionElement.GetAttributeValue<int>(RevisionAttribute, AttributeRequirement.AttributeCanBeIgnored),
                LastCompatibilityBreakingServicesRevision = layerDescriptionElement.GetAttributeValue<int>(LastCompatibilityBreakingServicesRevisionAttribute, AttributeRequirement.AttributeCanBeIgnored),
                Layer = layerDescriptionElement.GetAttributeValue<string>(LayerAttribute, AttributeRequirement.ValueRequired),
                Version = layerDescriptionElement.GetAttributeValue<Version>(VersionAttribute, AttributeRequirement.ValueRequired),
                Application = layerDescriptionElement.GetAttributeValue<string>(ApplicationAttribute, AttributeRequirement.ValueRequired)
            };
            // The patch list is taken to be the first child element of the root, whatever its
            // name, and each of its child elements is read as a patch, whatever its name.
            var patchesElement = layerDescriptionElement.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (patchesElement != null)
            {
                foreach (var patchElement in patchesElement.ChildNodes.OfType<XmlElement>())
                {
                    Collection<Guid> requiredModelIds = new Collection<Guid>();
                    // The multi-id form is a RequiredModelIds child whose ModelId children each
                    // hold a Guid as text; new Guid throws FormatException on bad text, not the
                    // XmlException that attribute parsing raises. A RequiredModelIds element with
                    // no ModelId children gives an empty list.
                    var requiredModelIdsElement = patchElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(N => string.Equals(N.Name, LayerDescription.RequiredModelIdsAttribute, StringComparison.Ordinal));
                    if (requiredModelIdsElement != null)
                    {
                        foreach (var modelIdElement in requiredModelIdsElement.ChildNodes.OfType<XmlElement>().Where(N => string.Equals(N.Name, LayerDescription.ModelIdAttribute, StringComparison.Ordinal)))
                        {
                            requiredModelIds.Add(new Guid(modelIdElement.InnerText));
                        }
                    }
                    else
                    {
                        // When the attribute is absent, Guid.Empty is added, so a patch without
                        // any model information still reads as a one-element list, and writing it
                        // back produces a RequiredModeleId attribute holding Guid.Empty.
                        requiredModelIds.Add(patchElement.GetAttributeValue<Guid>(RequiredModeleIdAttribute, AttributeRequirement.AttributeCanBeIgnored));
                    }
                    // MinRevision and Revision are required on every patch; ApplicationDate is
                    // kept as raw text and is null when absent.
                    LayerPatchDescription layerPatchDescription = new LayerPatchDescription
                    {
                        ApplicationDate = patchElement.GetAttributeValue<string>(ApplicationDateAttribute, AttributeRequirement.AttributeCanBeIgnored),
                        RequiredModeleId = requiredModelIds,
                        LastCompatibilityBreakingServicesRevision = patchElement.GetAttributeValue<int>(LastCompatibilityBreakingServicesRevisionAttribute, AttributeRequirement.AttributeCanBeIgnored),
                        MinRevision = patchElement.GetAttributeValue<int>(MinimumRevisionAttribute, AttributeRequirement.ValueRequired),
                        Revision = patchElement.GetAttributeValue<int>(RevisionAttribute, AttributeRequirement.ValueRequired)
                    };
                    // The description is the inner text of the child element named Description,
                    // found by exact, case-sensitive name.
                    var descriptionElement = patchElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(N => string.Equals(N.Name, LayerDescription.PatchDescriptionNode, StringComparison.Ordinal));
                    layerPatchDescription.Description = descriptionElement.InnerText;
                    var targetedFilesElement = patchElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(N => string.Equals(N.Name, LayerDescription.TargetedFilesNode, StringComparison.Ordinal));
                    if (targetedFilesElement != null)
                    {
                        foreach (var fileElement in targetedFilesElement.ChildNodes.OfType<XmlElement>())
                        {
                            FileDescription fileDescription = new FileDescription
                            {
                                TargetPath = fileElement.GetAttributeValue<string>(LayerDescription.TargetPathAttribute, AttributeRequirement.ValueRequired).Trim().TrimStart('\\', '/'),
                                SourcePath = fileElement.GetAttributeValue<string>(LayerDescription.SourcePathAttribute, AttributeRequirement.ValueRequired).Trim().TrimStart('\\', '/'),
                                Name = fileElement.GetAttributeValue<string>(LayerDescription.NameAttribute, AttributeRequirement.ValueRequired)
                            };

                            // Exact, case-sensitive match: "SystemFile" goes to SystemFiles, while
                            // "File" or any other element name goes to TargetedFiles.
                            if (fileElement.Name == LayerDescription.SystemFileNode)
                                layerPatchDescription.SystemFiles.Add(fileDescription);
                            else
                                layerPatchDescription.TargetedFiles.Add(fileDescription);
                        }
                    }
                    layerDescription.Patches.Add(layerPatchDescription);
                }
            }
            return layerDescription;
        }
        /// <summary>
        /// Always throws, so code placed after a call is never reached through that call.
        /// </summary>
        public static void ThrowXmlError(string message, Exception e = null)
        {
            throw new XmlException(message, e);
        }

        /// <summary>
        /// Writes the manifest to "&lt;path&gt;.tmp", reads it back and checks that Application,
        /// Layer, ModeleId and Revision survived, and only then copies it over the target. It then
        /// writes the embedded stylesheet next to the target. Any failure, including a failed
        /// check, is wrapped in an XmlException with the resource message
        /// "ErrorWritingDescription". The temporary file is deleted whatever the outcome.
        /// </summary>
        public static void WriteLayerDescriptionToManifest(LayerDescription layerDescription, string patchForManifest)
        {
            if (patchForManifest == null)
            {
                throw new ArgumentNullException("patchForManifest");
            }
            if (layerDescription == null)
            {
                throw new ArgumentNullException("layerDescription");
            }
            var fileInfo = new FileInfo(patchForManifest);
            var newFileInfo = new FileInfo(fileInfo.FullName + ".tmp");
            // Replaces the last three characters of the full path, so "C:\p\LayerDescription.xml"
            // gives "C:\p\LayerDescription.xsl"; the target is assumed to have a three-letter
            // extension.
            var layerDescriptionSchemaFile = new FileInfo(fileInfo.FullName.Remove(fileInfo.FullName.Length - 3) + "xsl");
            try
            {
                using (var manifestFileWriter = new FileStream(newFileInfo.FullName, FileMode.OpenOrCreate))
                {
                    XmlWriterSettings settings = new XmlWriterSettings
                    {
                        Indent = true,
                        IndentChars = "\t",
                        NewLineOnAttributes = true
                    };
                    using (XmlWriter writer = XmlWriter.Create(manifestFileWriter, settings))
                    {
                        writer.WriteStartDocument();
                        // The stylesheet reference is relative, so it resolves to the .xsl file
                        // copied beside the manifest at the end when the target is named
                        // LayerDescription.xml.
                        writer.WriteProcessingInstruction("xml-stylesheet", "href=\"LayerDescription.xsl\" type=\"text/xsl\"");
                        writer.WriteStartElement(LayerDescriptionNode);
                        // Zero values are left out because reading an absent attribute yields the
                        // same 0, which keeps the round trip exact. A negative Revision is also
                        // left out, reads back as 0 and fails the Revision check below.
                        if (layerDescription.Revision > 0)
                        {
                            writer.WriteAttributeString(RevisionAttribute, layerDescription.Revision.ToString(CultureInfo.InvariantCulture));
                        }
                        if (layerDescription.LastCompatibilityBreakingServicesRevision > 0)
                        {
                            writer.WriteAttributeString(LastCompatibilityBreakingServicesRevisionAttribute, layerDescription.LastCompatibilityBreakingServicesRevision.ToString(CultureInfo.InvariantCulture));
                        }
                        if (layerDescription.ModeleId != Guid.Empty)
                        {
                            writer.WriteAttributeString(ModeleIdAttribute, layerDescription.ModeleId.ToString());
                        }
                        // A null Layer or Application is written as an empty string, but the
                        // reader requires a non-blank value, so the read-back throws; in practice
                        // both must be non-blank.
                        writer.WriteAttributeString(LayerAttribute, layerDescription.Layer ?? string.Empty);
                        writer.WriteAttributeString(VersionAttribute, layerDescription.Version.ToString());
                        writer.WriteAttributeString(ApplicationAttribute, layerDescription.Application ?? string.Empty);
                        if (layerDescription.Patches.Count > 0)
                        {
                            writer.WriteStartElement(PatchesNode);
                            foreach (LayerPatchDescription layerPatchDescription in layerDescription.Patches)
                            {
                                writer.WriteStartElement(PatchNode);
                                // Revision and MinRevision are always written, even when 0,
                                // because the reader requires both on every patch.
                                writer.WriteAttributeString(RevisionAttribute, layerPatchDescription.Revision.ToString(CultureInfo.InvariantCulture));
                                if (layerPatchDescription.ApplicationDate != null)
                                {
                                    writer.WriteAttributeString(ApplicationDateAttribute, layerPatchDescription.ApplicationDate);
                                }
                                writer.WriteAttributeString(MinimumRevisionAttribute, layerPatchDescription.MinRevision.ToString(CultureInfo.InvariantCulture));
                                if (layerPatchDescription.LastCompatibilityBreakingServicesRevision > 0)
                                {
                                    writer.WriteAttributeString(LastCompatibilityBreakingServicesRevisionAttribute,
                                        layerPatchDescription.LastCompatibilityBreakingServicesRevision.ToString(CultureInfo.InvariantCulture));
                                }
                                // One id becomes the RequiredModeleId attribute and several become
                                // a RequiredModelIds element with ModelId children. A null or
                                // empty list writes nothing, which reads back as a single
                                // Guid.Empty.
                                if (layerPatchDescription.RequiredModeleId != null && layerPatchDescription.RequiredModeleId.Any())
                                {
                                    if (layerPatchDescription.RequiredModeleId.Count() == 1)
                                    {
                                        writer.WriteAttributeString(RequiredModeleIdAttribute, layerPatchDescription.RequiredModeleId.ElementAt(0).ToString());
                                    }
                                    else
                                    {
                                        writer.WriteStartElement(RequiredModelIdsAttribute);
                                        for (int i = 0; i < layerPatchDescription.RequiredModeleId.Count(); i++)
                                        {
                                            writer.WriteElementString(ModelIdAttribute, layerPatchDescription.RequiredModeleId.ElementAt(i).ToString());
                                        }
                                        writer.WriteEndElement();
                                    }
                                }
                                // Written even when Description is null, as an empty element, so a
                                // manifest produced here always has the Description child that the
                                // reader looks for.
                                writer.WriteElementString(PatchDescriptionNode, layerPatchDescription.Description);
                                // The wrapper is written when either list has entries; every File
                                // element comes before every SystemFile element, and the reader
                                // separates them again by element name.
                                if (layerPatchDescription.TargetedFiles.Count > 0 || layerPatchDescription.SystemFiles.Count > 0)
                                {
                                    writer.WriteStartElement(TargetedFilesNode);
                                    foreach (FileDescription tFile in layerPatchDescription.TargetedFiles)
                                    {
                                        writer.WriteStartElement(FileNode);
                                        writer.WriteAttributeString(NameAttribute, tFile.Name);
                                        writer.WriteAttributeString(SourcePathAttribute, tFile.SourcePath);
                                        writer.WriteAttributeString(TargetPathAttribute, tFile.TargetPath);
                                        writer.WriteEndElement();
                                    }
                                    foreach (FileDescription sFile in layerPatchDescription.SystemFiles)
                                    {
                                        writer.WriteStartElement(SystemFileNode);
                                        writer.WriteAttributeString(NameAttribute, sFile.Name);
                                        writer.WriteAttributeString(SourcePathAttribute, sFile.SourcePath);
                                        writer.WriteAttributeString(TargetPathAttribute, sFile.TargetPath);
                                        writer.WriteEndElement();
                                    }
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                    }
                }
                // Read back through the same parser; only the four root values below are checked,
                // and patch contents are not compared.
                var layerDescriptionReadFromManifest = GetLayerDescriptionFromManifest(newFileInfo);
                if (!string.Equals(layerDescriptionReadFromManifest.Application, layerDescription.Application, StringComparison.Ordinal))
                {
                    ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorWritingAttributeInDescription"), ApplicationAttribute));
                }
                if (!string.Equals(layerDescriptionReadFromManifest.Layer, layerDescription.Layer, StringComparison.Ordinal))
                {
                    ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorWritingAttributeInDescription"), LayerAttribute));
                }
                if (layerDescriptionReadFromManifest.ModeleId != layerDescription.ModeleId)
                {
                    ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorWritingAttributeInDescription"), ModeleIdAttribute));
                }
                if (layerDescriptionReadFromManifest.Revision != layerDescription.Revision)
                {
                    ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorWritingAttributeInDescription"), RevisionAttribute));
                }
                // The target is overwritten only after every check has passed, so a failed write
                // leaves an existing manifest in place.
                File.Copy(newFileInfo.FullName, fileInfo.FullName, true);

                // The stylesheet comes from an embedded resource; when the resource is not found,
                // no .xsl file is written.
                using (Stream descriptionSchema = Assembly.GetExecutingAssembly().GetManifestResourceStream("Lanlavik.Progiciel.Deployment.Patch.LayerDescription.xsl"))
                {
                    if (descriptionSchema != null)
                    {
                        using (FileStream descriptionSchemaFile = layerDescriptionSchemaFile.OpenWrite())
                        {
                            descriptionSchema.Seek(0, SeekOrigin.Begin);
                            descriptionSchema.CopyTo(descriptionSchemaFile);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception above, including the XmlException raised by a failed check,
                // becomes the inner exception of this one.
                ThrowXmlError(ResourceHelper.GetString("ErrorWritingDescription"), e);
            }
            finally
            {
                // FileInfo.Delete does nothing when the file does not exist, so this also holds
                // when the temporary file was never created.
                newFileInfo.Delete();
            }
        }

        /// <summary>
        /// Compares Layer, the radical of Application, ModeleId, Version, Revision and the patch
        /// count, then each patch pairwise in order, then each targeted file pairwise with
        /// case-insensitive Name, SourcePath and TargetPath. Null strings count as empty. The raw
        /// Application, the layer's LastCompatibilityBreakingServicesRevision and the SystemFiles
        /// lists take no part in the comparison. It returns false at the first difference found.
        /// </summary>
        public override bool Equals(object obj)
        {
            LayerDescription x = this;
            LayerDescription y = obj as LayerDescription;
            if (x == null && y == null)
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            bool flag = string.Equals(x.Layer, y.Layer, StringComparison.Ordinal) && string.Equals(x.RadicalApplication, y.RadicalApplication, StringComparison.Ordinal) && x.ModeleId == y.ModeleId && x.Version == y.Version && x.Revision == y.Revision && x.Patches.Count == y.Patches.Count;
            if (!flag)
            {
                return false;
            }
            for (int i = 0; i < x.Patches.Count; i++)
            {
                LayerPatchDescription lpdX = x.Patches[i];
                LayerPatchDescription lpdY = y.Patches[i];
                // RequiredModeleId is compared by its ids in order; a null list counts as empty.
                flag = flag && (lpdX.ApplicationDate ?? string.Empty) == (lpdY.ApplicationDate ?? string.Empty) && (lpdX.Description ?? string.Empty) == (lpdY.Description ?? string.Empty) && lpdX.LastCompatibilityBreakingServicesRevision == lpdY.LastCompatibilityBreakingServicesRevision && lpdX.MinRevision == lpdY.MinRevision && (lpdX.RequiredModeleId ?? Enumerable.Empty<Guid>()).SequenceEqual(lpdY.RequiredModeleId ?? Enumerable.Empty<Guid>()) && lpdX.Revision == lpdY.Revision && lpdX.TargetedFiles.Count == lpdY.TargetedFiles.Count;
                if (!flag)
                {
                    return false;
                }
                for (int j = 0; j < lpdX.TargetedFiles.Count; j++)
                {
                    FileDescription fileX = lpdX.TargetedFiles[j];
                    FileDescription fileY = lpdY.TargetedFiles[j];
                    flag = flag && string.Equals(fileX.Name ?? string.Empty, fileY.Name ?? string.Empty, StringComparison.OrdinalIgnoreCase) && string.Equals(fileX.SourcePath ?? string.Empty, fileY.SourcePath ?? string.Empty, StringComparison.OrdinalIgnoreCase) && string.Equals(fileX.TargetPath ?? string.Empty, fileY.TargetPath ?? string.Empty, StringComparison.OrdinalIgnoreCase);
                    if (!flag)
                    {
                        return false;
                    }
                }
            }
            return flag;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
