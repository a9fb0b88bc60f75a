/*
 * Declares the WCF operations for administering work sheets by perimeter and domain: loading whole
 * sheets, versions and workbook bytes, paging through sheet lists, adding, duplicating, activating
 * and deleting sheets, and checking codes and functional identifiers for duplicates. Single-sheet
 * calls pair a sheet Guid with an int domain identifier. Paged calls take a nullable Guid start
 * key and return a result paginated on that same key type.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    [ServiceContract(Name = "IParamFeuilTrvService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.Revisions")]
    [StandardFaults]
    public interface IParamFeuilTrvService : IServiceBase
    {
        [OperationContract]
        BusinessResult<List<FeuilTrvEdiInfoCle>> ChargerParamFeuilTrvEdiCritereAbsent();

        [OperationContract]
        BusinessResult<List<FeuilleTravail>> ChargerParamFTAvecCodeEnDoublon();

        [OperationContract]
        BusinessResult<List<FeuilleTravail>> ChargerParamFTAvecIdFoncEnDoublon();

        /// <summary>
        /// Takes two separate int domains, one for the sheet and one for its activation, as well as
        /// the sheet Guid.
        /// </summary>
        [OperationContract]
        BusinessResult<FeuilleTravail> ChargerFeuilleTravailComplete(Guid feuilleTravailId, int domaineId, int domaineActivationId);

        [OperationContract]
        PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreRattachementParPage(Guid? firstKey, Guid perimetreUtilisateurCourant, bool gererContenuClasseur);

        /// <summary>
        /// Returns the workbook of one sheet version as raw bytes, found by the sheet domain, the
        /// sheet Guid and the version Guid.
        /// </summary>
        [OperationContract]
        BusinessResult<byte[]> ChargerClasseur(int feuilleDomaineId, Guid feuilleId, Guid versionId);

        [OperationContract]
        PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilTrvVersionProductionParPage(Guid? firstKey, Guid perimetreUtilisateurCourant);

        /// <summary>
        /// Uses the same paging shape as the perimeter load above, narrowed to the given functional
        /// identifier Guids.
        /// </summary>
        [OperationContract]
        PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(Guid? firstKey, Guid perimetreUtilisateurCourant, List<Guid> listeIdFonctionnelFeuilTrv);

        [OperationContract]
        BusinessResult AjouterFeuilleTravail(FeuilleTravail feuille);

        [OperationContract]
        BusinessResult<FeuilleTravail> DupliquerFeuilleTravail(Guid feuilleSourceId, int domaineFeuilTrvSourceId, FeuilleTravail feuilleDestination);

        [OperationContract]
        BusinessResult EnregistrerEtatActivationFeuille(int feuilleDomaineId, Guid feuilleId, ActivationFeuilTrv etatActivation);

        /// <summary>
        /// Returns no payload, so whether the code is unique within the domain and perimeter is
        /// reported through the result itself.
        /// </summary>
        [OperationContract]
        BusinessResult TesterUniciteCodeFeuille(int domaineId, Guid perimetreId, string code);

        [OperationContract]
        BusinessResult<FeuilleTravail> VerifierPasAutreFeuilPlusRecent(FeuilleTravail feuilTrv);

        [OperationContract]
        BusinessResult<List<FeuilleTravail>> RecupererListeIdFonctionnel();

        [OperationContract]
        BusinessResult<List<InfoSuppressionFeuilTrv>> SuppressionFeuilleTravail(Guid feuilTrvId, int domaineId);

        [OperationContract]
        BusinessResult<List<InfoSuppressionFeuilTrv>> ChargerListeProgTrvLieesFeuille(Guid feuilTrvId, int domaineId);

        /// <summary>
        /// Bulk delete by sheet Guid alone, with no domain identifier, unlike
        /// SuppressionFeuilleTravail.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerListeFeuilleTravail(List<Guid> listeFeuilTrvId);

        [OperationContract]
        BusinessResult<List<VersionFeuilTrv>> ChargementListeVersion(Guid feuilTrvId, int domaineId);

        [OperationContract]
        BusinessResult<List<FeuilleTravail>> DonnerFeuilTrvDoublonsParIdFonctionnel(FeuilleTravail feuilleAVerifier);
    }
}
