/*
 * Describes a parameter package and the service messages used to deploy one or to request one.
 * Packager is a data contract, so it is serialized as a member or a body. ParametreDeployerPackage
 * and ParametreObtenirPackage are message contracts, and each property they declare here travels
 * as a message header rather than in the message body.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region

    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.ServiceModel.Streaming;

    #endregion

    #region Packager

    [DataContract]
    public class Packager
    {
        #region Propriétés
        [Lanlavik.Data.Key]
        [DataMember]
        public System.Guid Id { get; set; }
        [DataMember]
        public string Chemin { get; set; }
        [DataMember]
        public System.DateTime DateCreation { get; set; }
        /// <summary>
        /// Nullable, so a package can have no destination domain.
        /// </summary>
        [DataMember]
        public int? DomaineDestinataireId { get; set; }
        [DataMember]
        public string NomFichier { get; set; }
        [DataMember]
        public string Proprietaire { get; set; }
        #endregion
    }

    #endregion

    #region ParametreDeployerPackage
    /// <summary>
    /// Adds one domain header to the multi-domain deployment parameters it derives from.
    /// </summary>
    [MessageContract]
    public class ParametreDeployerPackage : ParametreDeployerPackageMultiDomaine
    {
        #region Propriétés
        [MessageHeader]
        public int DomaineId { get; set; }
        #endregion
    }
    #endregion

    #region ParametreObtenirPackage

    [MessageContract]
    public class ParametreObtenirPackage : ParametersBase
    {
        #region Propriétés
        /// <summary>
        /// A complete Packager and several collections are sent as headers, so they are serialized
        /// into the header block; large lists here make every request's headers larger.
        /// </summary>
        [MessageHeader]
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.Packager Package { get; set; }
        [MessageHeader]
        public IEnumerable<System.Guid> ListeVersionId { get; set; }
        [MessageHeader]
        public System.Guid PerimetreCreateurId { get; set; }
        [MessageHeader]
        public List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> ListePerimetreAutorise { get; set; }
        [MessageHeader]
        public System.Version VersionApplication { get; set; }
        [MessageHeader]
        public System.Version VersionBdd { get; set; }
        [MessageHeader]
        public bool EstPatch { get; set; }
        [MessageHeader]
        public string CodeUtilisateur { get; set; }
        [MessageHeader]
        public EnumTypeDestinationPackage TypeDestinationPackage { get; set; }

        [MessageHeader]
        public bool EstSurReseauLanlavik { get; set; }

        [MessageHeader]
        public bool ExportListeVersionUniquement { get; set; }
        #endregion
    }
    #endregion

}
