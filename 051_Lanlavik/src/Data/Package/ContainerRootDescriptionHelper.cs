/*
 * Writes a container root description as XML: a ContainerRoot element carries the format version
 * as an attribute and wraps the DataContractSerializer output. Reading checks that version before
 * deserializing and rejects newer ones. It also turns XML and serialization errors into
 * PackageException, so callers catch one exception type.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Écriture et lecture de la description d'un conteneur : un document XML dont la racine porte la
    /// version du format, suivie de la description.
    /// </summary>
    public static class ContainerRootDescriptionHelper
    {
        private const string RootElement = "ContainerRoot";
        private const string VersionAttribute = "Version";

        public static void SerializeDescription(ContainerRootDescription description, Version version, Stream stream)
        {
            if (description == null)
            {
                throw new ArgumentNullException(nameof(description));
            }

            // With CloseOutput set to false, the caller's stream stays open after the writer is
            // disposed, so the caller still owns it and can keep using it.
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false }))
            {
                writer.WriteStartElement(RootElement);
                writer.WriteAttributeString(VersionAttribute, version.ToString());
                new DataContractSerializer(typeof(ContainerRootDescription)).WriteObject(writer, description);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Description lue dans le flux ; une version de format plus récente que celle donnée est refusée.
        /// </summary>
        public static ContainerRootDescription DeserializeDescription(Stream stream, Version version)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }))
                {
                    reader.MoveToContent();
                    // A missing Version attribute reads as 0.0, so a document without one is never
                    // rejected as too new. For example, 1.1 read against 1.0 throws.
                    Version readVersion = new Version(reader.GetAttribute(VersionAttribute) ?? "0.0");
                    if (readVersion > version)
                    {
                        throw new PackageException(string.Format(CultureInfo.InvariantCulture, "The container description version {0} is newer than {1}.", readVersion, version));
                    }
                    // ReadStartElement moves inside the wrapper so the serializer sees the
                    // description element itself. If the root is not ContainerRoot, it throws
                    // XmlException, which becomes a PackageException below.
                    reader.ReadStartElement(RootElement);
                    return (ContainerRootDescription)new DataContractSerializer(typeof(ContainerRootDescription)).ReadObject(reader);
                }
            }
            catch (XmlException exception)
            {
                throw new PackageException(exception.Message, exception);
            }
            catch (SerializationException exception)
            {
                throw new PackageException(exception.Message, exception);
            }
        }
    }
}
