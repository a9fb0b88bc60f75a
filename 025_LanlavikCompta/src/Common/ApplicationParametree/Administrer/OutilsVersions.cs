/*
 * Types for moving parameter versions between a SQL store and files, in either direction.
 * ConteneurPackage groups ConteneurVersion entries with the package, the authorized scopes and
 * version data. Each of the two transfer contexts pairs a source provider with a destination
 * provider and a definition type: DefinitionVersionSQLVersFichier for SQL to file, and
 * DefinitionVersionFichierVersSQL for file to SQL. The providers carry a Version, and the file
 * provider also carries a working directory. MaterielVersion is the transfer treatment that
 * reports through NotificationVersion, and NotifieurCompositeExecutableVersion supplies the
 * notification used on cancellation.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region

    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    #endregion

    #region ConteneurPackage

    [DataContract]
    public class ConteneurPackage
    {
        #region Propriétés
        [DataMember]
        public List<ConteneurVersion> ListeConteneurVersion { get; set; }

        [DataMember]
        public Packager Package { get; set; }

        [DataMember]
        public List<VuePerimetre> ListePerimetreAutorise { get; set; }

        [DataMember]
        public Guid PerimetreCreateurId { get; set; }

        [DataMember]
        public Version VersionShemaAttendue { get; set; }

        [DataMember]
        public Version VersionApplication { get; set; }

        [DataMember]
        public bool EstPatch { get; set; }
        #endregion
    }

    #endregion

    #region ConteneurVersion

    [DataContract]
    public class ConteneurVersion
    {
        #region Propriétés
        /// <summary>
        /// Each entry pairs the version content with its header.
        /// </summary>
        [DataMember]
        public VersionParametrage Version { get; set; }

        [DataMember]
        public EnteteVersionParametrage EnteteVersion { get; set; }
        #endregion
    }

    #endregion

    #region Nouveau
    #region Contexte
    /// <summary>
    /// Export context from SQL to file. The constructor passes its two providers directly to the
    /// base.
    /// </summary>
    [DataContract]
    public class ContexteSQLVersFichierVersion : Lanlavik.Data.Transfer.DataTransferContextBase<FournisseurSQLDonneesVersion,
        FournisseurFichierDonneesVersion, DefinitionVersionSQLVersFichier>
    {
        public ContexteSQLVersFichierVersion(FournisseurSQLDonneesVersion source, FournisseurFichierDonneesVersion destination) : base(source, destination) { }
        /// <summary>
        /// Returns true unconditionally, so every pair of providers passes this check.
        /// </summary>
        protected override bool CheckContext()
        {
            return true;
        }
    }
    #endregion

    #region DefinitionVersion
    /// <summary>
    /// Empty common base for the two definition types. It adds no members.
    /// </summary>
    public class DefinitionVersionBase
    {
        public DefinitionVersionBase()
        {
        }
    }
    /// <summary>
    /// Settings for importing versions from files into SQL.
    /// </summary>
    public class DefinitionVersionFichierVersSQL : DefinitionVersionBase
    {
        public bool EstPourAppropriation { get; set; }
        public bool EstPatch { get; set; }
        /// <summary>
        /// Keys and values are VuePerimetre objects, so lookups rely on whatever equality
        /// VuePerimetre defines.
        /// </summary>
        public Dictionary<VuePerimetre, VuePerimetre> DictionnaireCorrespondancePerimetre { get; set; }
        public RapportLivraison Rapport { get; set; }
        public List<VersionElement> ListeVersionElement { get; set; }
        public List<PackageElement> ListePackageElement { get; set; }
        public List<Guid> PerimetresCibleId { get; set; }
        public Version VersionBaseOrigine { get; set; }
        public Version VersionApplicationOrigine { get; set; }
        public Guid PerimetreCreateurId { get; set; }
    }
    /// <summary>
    /// Settings for exporting: the version content plus the elements to embed with it.
    /// </summary>
    public class DefinitionVersionSQLVersFichier : DefinitionVersionBase
    {
        public ConteneurVersion ContenuVersion { get; set; }
        /// <summary>
        /// Declared as IEnumerable, so a lazily evaluated sequence may be re-evaluated each time it
        /// is enumerated.
        /// </summary>
        public IEnumerable<ElementAEmbarquer> ListeElementVersion { get; set; }
    }
    #endregion

    #region Provider
    [DataContract]
    public class FournisseurSQLDonneesVersion : Lanlavik.Data.Transfer.IVersionProvider
    {
        /// <summary>
        /// The private setter fixes the version through the constructor. Data contract
        /// deserialization can still assign it.
        /// </summary>
        [DataMember]
        public Version Version { get; private set; }
        public FournisseurSQLDonneesVersion(Version version)
        {
            this.Version = version;
        }
    }
    [DataContract]
    public class FournisseurFichierDonneesVersion : Lanlavik.Data.Transfer.IVersionProvider, Lanlavik.Data.Transfer.IDirectoryProvider
    {
        [DataMember]
        public System.IO.DirectoryInfo WorkDirectory { get; set; }
        [DataMember]
        public Version Version { get; private set; }
        /// <summary>
        /// Stores both arguments as given. The directory is not checked here for null or for
        /// existence.
        /// </summary>
        public FournisseurFichierDonneesVersion(Version version, System.IO.DirectoryInfo repertoire)
        {
            Version = version;
            WorkDirectory = repertoire;
        }
    }
    #endregion

    #region Migration
    /// <summary>
    /// Import context from file to SQL, the mirror of ContexteSQLVersFichierVersion.
    /// </summary>
    [DataContract]
    public class ContexteFichierVersSQLVersion : Lanlavik.Data.Transfer.DataTransferContextBase<FournisseurFichierDonneesVersion,
        FournisseurSQLDonneesVersion, DefinitionVersionFichierVersSQL>
    {
        public ContexteFichierVersSQLVersion(FournisseurFichierDonneesVersion source, FournisseurSQLDonneesVersion destination) : base(source, destination) { }
        /// <summary>
        /// Returns true unconditionally, so every pair of providers passes this check.
        /// </summary>
        protected override bool CheckContext()
        {
            return true;
        }
    }

    /// <summary>
    /// Transfer treatment whose notifications are NotificationVersion objects.
    /// </summary>
    public class MaterielVersion : Lanlavik.Data.Transfer.DataTransferTreatment<NotificationVersion>
    {
        /// <summary>
        /// The four constructors match the base overloads. They differ only in whether an updater,
        /// a controller or both are supplied; a container, an extractor and an integrator are
        /// always required.
        /// </summary>
        public MaterielVersion(Lanlavik.Data.Transfer.IDataTransferContainer container, Lanlavik.Data.Transfer.IDataTransferPaginatedExtractor extractor, Lanlavik.Data.Transfer.IDataTransferIntegrator integrator)
            : base(container, extractor, integrator) { }
        public MaterielVersion(Lanlavik.Data.Transfer.IDataTransferContainer container, Lanlavik.Data.Transfer.IDataTransferPaginatedExtractor extractor, Lanlavik.Data.Transfer.IDataTransferController controller, Lanlavik.Data.Transfer.IDataTransferIntegrator integrator)
            : base(container, extractor, controller, integrator) { }
        public MaterielVersion(Lanlavik.Data.Transfer.IDataTransferContainer container, Lanlavik.Data.Transfer.IDataTransferPaginatedExtractor extractor, Lanlavik.Data.Transfer.IDataTransferUpdater updater, Lanlavik.Data.Transfer.IDataTransferIntegrator integrator)
            : base(container, extractor, updater, integrator) { }
        public MaterielVersion(Lanlavik.Data.Transfer.IDataTransferContainer container, Lanlavik.Data.Transfer.IDataTransferPaginatedExtractor extractor, Lanlavik.Data.Transfer.IDataTransferUpdater updater, Lanlavik.Data.Transfer.IDataTransferController controller, Lanlavik.Data.Transfer.IDataTransferIntegrator integrator)
            : base(container, extractor, updater, controller, integrator) { }
    }

    /// <summary>
    /// Adds a treatment name and a business result to the base notification.
    /// </summary>
    public class NotificationVersion : Lanlavik.Data.Transfer.DataTransferNotificationBase
    {
        public string Traitement { get; set; }
        public Lanlavik.Data.BusinessResult Br { get; set; }

    }

    #endregion

    #region Executable
    public class NotifieurCompositeExecutableVersion : Lanlavik.Executable.NotifierCompositeExecutableBase<NotificationVersion>
    {
        /// <summary>
        /// Only Message is set, so Traitement and Br on the cancellation notification stay null.
        /// </summary>
        protected override NotificationVersion GetCancellationNotification()
        {
            return new NotificationVersion()
            {
                Message = "Annulation demandée."
            };
        }
    }
    #endregion

    #endregion
}
