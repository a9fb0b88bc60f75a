/*
 * Declares the WCF contract for administering parameter versions: listing packagers for a domain,
 * creating, modifying, activating, delivering and deleting a VersionParametrage, and querying
 * which elements, processes and versions belong to a perimeter. Perimeters and versions are
 * addressed by Guid, while domains use int. Some operations take a list of perimeter ids alongside
 * a single perimeter id. Every operation returns a BusinessResult, which also carries a value
 * where data is read.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contrat du service IVersionParametrageService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IVersionParametrageService : IServiceBase
    {
        /// <summary>
        /// The domain is identified by an int here, unlike the Guid perimeter ids used by most
        /// other operations of this contract.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Packager>> ObtenirListePackager(int domaineId);

        /// <summary>
        /// Creates a version together with the ids of the processes it covers, passed as a sequence
        /// of Guids.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult AjouterVersionParametrage(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeProcessusId);

        /// <summary>
        /// Delivers a version to the destination kind given by EnumTypeDestinationPackage. The
        /// creating perimeter id and the estSurReseauLanlavik flag are sent with the call, and the
        /// result carries no value.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult LivrerVersion(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, EnumTypeDestinationPackage typeDestinationPackage, global::System.Guid perimetreCreateurId, bool estSurReseauLanlavik);

        /// <summary>
        /// Sends five separate VersionElement sequences in one call, all tied to the given version:
        /// modifications to add, modifications to remove, version elements to add, version elements
        /// to remove, and conflicting elements to remove.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult ModifierVersionParametrage(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementAjouter, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementSupprimer, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementAjouter, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementSupprimer, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeElementEnConflitASupprimer);

        /// <summary>
        /// Maps one perimeter Guid to the int ids of its destination domains.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtenirListeDomaineDestinatairePourPerimetre(global::System.Guid perimetreId);

        /// <summary>
        /// Takes a sequence of versioned element ids and a version perimeter, and returns a Guid
        /// list.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>> ObtenirListeElementIdDansVersionEnCours(global::System.Collections.Generic.IEnumerable<global::System.Guid> listeElementVersionneId, global::System.Guid perimetreVersionId);

        /// <summary>
        /// Activates one list of versions and deactivates another in a single call for one
        /// perimeter, with forcerActivation and estSurReseauLanlavik passed as flags.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult ActiverDesactiverListeVersion(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionActiver, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionADesactiver, global::System.Guid perimetreId, bool forcerActivation, bool estSurReseauLanlavik);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>> ObtenirListeVersionIdActive(global::System.Guid perimetreVersionId);

        /// <summary>
        /// Resolves one element id within a version perimeter to a single version Guid rather than
        /// a list.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<global::System.Guid> ObtenirVersionIdPourElementId(global::System.Guid elementAVersionnerId, global::System.Guid perimetreVersionId);

        /// <summary>
        /// Returns a bool inside the BusinessResult, whereas SupprimerListeElementVersionne, the
        /// other deletion in this contract, returns no value.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<bool> SupprimerVersionParametrage(global::System.Guid versionId);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProcessusConcerne>> ObtenirListeProcessusConcerne(global::System.Guid versionParametrageId);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<bool> VersionEstActiveMultiDomaine(global::System.Guid versionParametrageId);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<ParametrageVersionDomaine> ObtenirParametrageVersionDomaine(global::System.Guid perimetreId);

        /// <summary>
        /// Takes only the ParametrageVersionDomaine object, with no separate perimeter id, while
        /// the matching read above is keyed by perimetreId.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult EnregistrerParametrageVersionDomaine(ParametrageVersionDomaine parametrageVersionDomaine);

        /// <summary>
        /// Takes a version, the perimeters to consider and the version perimeter, and returns only
        /// the outcome.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult CalculerProcessusDependant(global::System.Guid versionId, global::System.Collections.Generic.IEnumerable<global::System.Guid> listePerimetreId, global::System.Guid perimetreVersionId);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.PackageElement>> ObtenirListePackageElement();

        /// <summary>
        /// Returns element Guids grouped by EnumTypeElement in a dictionary, for the given
        /// display-name ids.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement, System.Collections.Generic.List<global::System.Guid>>> ObtenirListeTypeElementPourNomAffiche(global::System.Collections.Generic.IEnumerable<global::System.Guid> listeNomAfficheId);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Processus>> ObtenirListeProcessusEnCoursDeModification(global::System.Guid perimetreId, global::System.Collections.Generic.IEnumerable<global::System.Guid> listePerimetreId);

        /// <summary>
        /// Deletes versioned elements that are passed as full VersionElement objects rather than as
        /// ids.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult SupprimerListeElementVersionne(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElement);
    }
}
