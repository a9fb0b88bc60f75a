/*
 * Writes one row with DataContainer into a memory stream and reads it back with
 * DataContainerReader, checking the values and the column attributes. It then builds a stream by
 * hand whose header holds a binary-serialized object of another type and expects the reader to
 * refuse it. The static flag set by TemoinEnTete's OnDeserialized callback tells whether that
 * object was actually rebuilt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Data
{
    public class DataContainerReaderTests
    {
        /// <summary>
        /// Serializable so that BinaryFormatter can write it into the hand-built header.
        /// </summary>
        [Serializable]
        public class TemoinEnTete
        {
            /// <summary>
            /// Static because any instance is created by the reader, not the test; it is reset to
            /// false just before the attempt.
            /// </summary>
            public static bool Relu;

            /// <summary>
            /// The serializer calls this after it rebuilds an instance, so a true flag means the
            /// header object was materialized.
            /// </summary>
            [OnDeserialized]
            private void ApresRelecture(StreamingContext context)
            {
                Relu = true;
            }
        }

        // Un conteneur écrit par DataContainer se relit, descriptions de colonnes et attributs compris ;
        // un en-tête qui porte autre chose qu'une liste de descriptions de colonnes n'est pas reconstruit.
        [Fact]
        public void Constructor_RebuildsOnlyColumnDescriptionsFromTheHeader()
        {
            var colonnes = new List<ColumnDescription>
            {
                new ColumnDescription("Code", ColumnType.String),
                new ValueColumnDescription("Montant", ColumnType.Decimal, true, new ObsoleteAttribute("ancien"))
            };
            using (var flux = new MemoryStream())
            {
                // The container is disposed before the reader is built on the same stream, so
                // writing ends before reading begins.
                using (var conteneur = new DataContainer(flux, colonnes, true))
                {
                    // Append, indexed sets, then Post give one row: the string in column 0 and the
                    // decimal in column 1, in the order of the descriptions.
                    conteneur.Append();
                    conteneur[0] = "A";
                    conteneur[1] = 12.5m;
                    conteneur.Post();
                }

                using (var lecteur = new DataContainerReader(flux, true))
                {
                    // The attribute given to the second column must come back with its message, so
                    // attributes travel through the header.
                    Assert.Equal("ancien", ((ObsoleteAttribute)((ValueColumnDescription)lecteur.ColumnDescriptions[1]).Attributes[0]).Message);
                    Assert.True(lecteur.Read());
                    Assert.Equal("A", lecteur.GetString(0));
                    Assert.Equal(12.5m, lecteur.GetDecimal(1));
                }
            }

            using (var autre = new MemoryStream())
            using (var entete = new MemoryStream())
            {
                new BinaryFormatter().Serialize(entete, new TemoinEnTete());
                var writer = new BinaryWriter(autre);
                // Layout written here: ASCII signature, a ushort of 1, an int byte count, then the
                // serialized header bytes.
                writer.Write(Encoding.ASCII.GetBytes(DataContainer.Signature));
                writer.Write((ushort)1);
                writer.Write((int)entete.Length);
                writer.Write(entete.ToArray());
                writer.Flush();

                TemoinEnTete.Relu = false;
                // The reader must throw SerializationException, and the flag must stay false, so
                // the refusal happens before the object's callback runs.
                Assert.Throws<SerializationException>(() => new DataContainerReader(autre, true));
                Assert.False(TemoinEnTete.Relu);
            }
        }
    }
}
