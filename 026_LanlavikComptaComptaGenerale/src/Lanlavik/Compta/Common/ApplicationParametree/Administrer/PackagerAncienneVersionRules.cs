using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Ancienne version de Packager

    public static class PackagerAncienneVersionRules
    {
        /// <summary>
        /// Application versions at or above this one use the split binary layout; lower versions
        /// use the XML header layout.
        /// </summary>
        static readonly Version VersionFormatConteneurSepareParNbEnreg = new Version(13, 49, 34, 0);

        /// <summary>
        /// These are the labels searched among the header business infos, and ConteneurVersion is
        /// also the prefix of the archive entry name.
        /// </summary>
        private const string ConstVersionParametrage = "VersionParametrage";
        private const string ConstConteneurVersion = "ConteneurVersion";
        private const string ConstListeElementContenuVersion = "ListeElementContenuVersion";

        /// <summary>
        /// The XML layout reads the header named ConteneurVersion plus the version label, then
        /// takes two XML values by exact label match. A missing label adds an error naming the
        /// header and leaves Value null. The version label is checked first, so if both are
        /// missing, only its error is reported.
        /// </summary>
        private static BusinessResult<ConteneurVersion> ObtenirInformationsEnteteConteneurVersionListeElementContenuVersionComplet(ZipFile archive, VersionParametrage version)
        {
            BusinessResult<ConteneurVersion> result = new BusinessResult<ConteneurVersion>();

            string libelleVersion = PackagerRules.ObtenirLibelleVersion(version, null);
            string versionEntete = ConstConteneurVersion + libelleVersion;

            ElementBaseDescription informationDescription = PackagerRules.ExtraireDonneesEntete(archive, versionEntete);

            BusinessInfo versionParametrageBusinessInfo = informationDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConstVersionParametrage));
            if (versionParametrageBusinessInfo is null)
            {
                result.AddError(Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.InformationVersionParametrageNonPresente, ApplicationResources.Instance.GetString(Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorResApplicationParametree.VersionParametrage.InformationVersionParametrageNonPresente, versionEntete));
            }
            else
            {
                BusinessInfo listeVersionElementBusinessInfo = informationDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConstListeElementContenuVersion));
                if (listeVersionElementBusinessInfo is null)
                {
                    result.AddError(Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.InformationListeElementContenuVersionNonPresente, ApplicationResources.Instance.GetString(Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorResApplicationParametree.VersionParametrage.InformationListeElementContenuVersionNonPresente, versionEntete));
                }
                else
                {
                    result.Value = new ConteneurVersion
                    {
                        Version = SerialisationHelperBrameRio.DeserialiserEnXml<VersionParametrage>(versionParametrageBusinessInfo.Value, new VersionParametrage()),
                        ListeElementContenuVersion = SerialisationHelperBrameRio.DeserialiserEnXml(listeVersionElementBusinessInfo.Value, new List<ElementContenuVersion>()),
                    };
                }
            }

            return result;
        }

        /// <summary>
        /// In the split layout, the entry name is ConteneurVersion plus a package version string
        /// built from the header when one is given, otherwise the formatted version. The whole
        /// entry is extracted into memory before it is parsed.
        /// </summary>
        private static ConteneurVersion ObtenirInformationsEnteteConteneurVersionListeElementContenuVersionDecoupee(ZipFile archive, VersionParametrage version, EnteteVersionParametrage entete)
        {
            string nomConteneur;
            if (entete is not null)
            {
                string versionForPack = PackagerRules.ObtenirVersionPourPackage(version, entete);
                nomConteneur = ConstConteneurVersion + versionForPack;
            }
            else
            {
                nomConteneur = ConstConteneurVersion + VersionParametrageRules.ObtenirVersionFormatee(version);
            }

            MemoryStream stream = new MemoryStream();
            archive[nomConteneur].Extract(stream);
            return ObtenirInformationsEnteteConteneurVersion(stream);
        }

        /// <summary>
        /// Reads the container in its stored order. First comes the serialized version, then an
        /// Int32 count of header records, then an Int32 count of element chunks, where each chunk
        /// is a serialized list.
        /// </summary>
        private static ConteneurVersion ObtenirInformationsEnteteConteneurVersion(Stream stream)
        {
            // Writing the extracted entry moves the position past the data, so reading must
            // restart at the beginning.
            stream.Seek(0, SeekOrigin.Begin);

            BinaryReader reader = new BinaryReader(stream);
            ConteneurVersion conteneurVersion = new ConteneurVersion();

            conteneurVersion.Version = SerialisationHelperBrameRio.DeserializeTo<VersionParametrage>(reader);

            int sauvegardeNombreEnteteVersionParametrage = reader.ReadInt32();
            for (int i = 0; i < sauvegardeNombreEnteteVersionParametrage; i++)
            {
                // Each header record is read only as an Int64 length and then skipped relative to
                // the current position, so headers are never deserialized here. For example, a
                // value of 120 moves the reader 120 bytes past that length field.
                long positionEntete = reader.ReadInt64();
                reader.BaseStream.Position += positionEntete;
            }

            int packageListeElementContenuVersion = reader.ReadInt32();
            conteneurVersion.ListeElementContenuVersion = new List<ElementContenuVersion>();
            // Each name pattern is paired with a private type. Names containing List`1 followed by
            // ElementContenuVersion map to the list type, and names ending in
            // ElementContenuVersion map to the element type.
            RegexBinder binder = new RegexBinder(new List<Tuple<string, Type>>
                {
                    new Tuple<string, Type>(@".*List`1.*" + nameof(ElementContenuVersion), typeof(List<ElementContenuVersion>)),
                    new Tuple<string, Type>(nameof(ElementContenuVersion) + "$", typeof(ElementContenuVersion)),
                });
            for (int i = 0; i < packageListeElementContenuVersion; i++)
            {
                // Chunks are appended in order, so the final list keeps the order in which they
                // were written.
                conteneurVersion.ListeElementContenuVersion.AddRange(SerialisationHelperBrameRio.DeserializeTo<List<ElementContenuVersion>>(reader, binder));
            }

            return conteneurVersion;
        }

        /// <summary>
        /// Picks the layout from versionApplication and merges any error from the XML path. On
        /// success, it maps each element to a VersionElement keyed by version.Id.
        /// </summary>
        public static BusinessResult<List<VersionElement>> ObtenirListeContenuVersion(ZipFile archive, Version versionApplication, VersionParametrage version, EnteteVersionParametrage enteteVersion)
        {
            BusinessResult<List<VersionElement>> result = new BusinessResult<List<VersionElement>>();

            BusinessResult<ConteneurVersion> conteneurVersionResult = new BusinessResult<ConteneurVersion>();
            if (versionApplication >= VersionFormatConteneurSepareParNbEnreg)
            {
                // This path adds no business errors, so the result stays successful.
                conteneurVersionResult.Value = ObtenirInformationsEnteteConteneurVersionListeElementContenuVersionDecoupee(archive, version, enteteVersion);
            }
            else
            {
                conteneurVersionResult.MergeAll(ObtenirInformationsEnteteConteneurVersionListeElementContenuVersionComplet(archive, version));
            }

            result.Merge(conteneurVersionResult);
            // Value is read only on success, because an error on the XML path leaves it null.
            if (result.IsSuccess)
            {
                result.Value = new List<VersionElement>(conteneurVersionResult.Value.ListeElementContenuVersion.Select(e => new VersionElement(version.Id, e.TypeElement, e.Id, e.NumeroModification, e.EstSuppression, e.LoginUtilisateur, e.DateModification, e.LibelleContenuVersion)));
            }
            return result;
        }

        #region Classes Privées

        /// <summary>
        /// Shape of a stored container; the readers above fill only Version and
        /// ListeElementContenuVersion.
        /// </summary>
        [DataContract]
        private class ConteneurVersion
        {
            [DataMember]
            public VersionParametrage Version { get; set; }

            [DataMember]
            public EnteteVersionParametrage EnteteVersion { get; set; }

            [DataMember]
            public List<ElementContenuVersion> ListeElementContenuVersion { get; set; }
        }

        /// <summary>
        /// One changed element as stored in either layout. The public mapping copies its element
        /// type, id, modification number, deletion flag, login, date and label.
        /// </summary>
        [Serializable]
        [DataContract]
        private class ElementContenuVersion
        {
            [Key]
            [DataMember]
            public Guid Id { get; set; }

            [DataMember]
            public string LibelleContenuVersion { get; set; }

            [DataMember]
            public EnumPackageElement TypeContenuVersion { get; set; }

            [DataMember]
            public bool EstSuppression { get; set; }

            [DataMember]
            public long NumeroModification { get; set; }

            [DataMember]
            public EnumTypeElement TypeElement { get; set; }

            [DataMember]
            public string LoginUtilisateur { get; set; }

            [DataMember]
            public DateTime DateModification { get; set; }

            [DataMember]
            public EnumEtatValidation? EtatValidation { get; set; }
        }

        #endregion
    }

    #endregion Ancienne version de Packager
}
