using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI
{
    /// <summary>
    /// Contrat du service du lien ISAEDI : lecture des dossiers, associés, échanges et déclarations EDI suivis par le
    /// back-office, enregistrement des informations de visa.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILienISAEDIService : IServiceBase
    {
        /// <summary>
        /// Charge une page des dossiers liés au back-office pour l'échange EDI, par référence (code) de dossier croissante.
        /// </summary>
        /// <param name="dateModification">Date de modification à partir de laquelle les dossiers sont retenus (optionnelle)</param>
        /// <param name="nombreDossier">Nombre maximal de dossiers de la page</param>
        /// <param name="referenceDossierFirstKey">Référence du dossier à partir duquel la page commence (nulle pour la première page)</param>
        [OperationContract]
        PaginatedBusinessResult<string, List<Dossier>> ChargerListeDossierEchangeEDIPagine(DateTime? dateModification, int nombreDossier, string referenceDossierFirstKey);

        /// <summary>
        /// Enregistre les modifications des informations de visa des documents EDI.
        /// </summary>
        /// <param name="listeVisaModifie">Informations de visa à enregistrer</param>
        [OperationContract]
        BusinessResult EnregistrerModificationInfoVisaEchangeEDI(List<InfoVisaEDI> listeVisaModifie);

        /// <summary>
        /// Charge les associés du dossier (page des associés) pour l'échange EDI.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        [OperationContract]
        BusinessResult<List<AssocieEDI>> ChargerAssociesEDI(Guid dossierId);

        /// <summary>
        /// Charge une page des déclarations DRPMSA EDI d'un associé du client.
        /// </summary>
        /// <param name="clientId">Identifiant du client</param>
        /// <param name="cleCourante">Clé de l'échange à partir duquel la page commence (nulle pour la première page)</param>
        /// <param name="numeroSecuriteSociale">NIR de l'associé</param>
        [OperationContract]
        PaginatedBusinessResult<CleEchangeEDI, List<DRPMSAEDI>> ChargerListeDRPMSAParPage(Guid clientId, CleEchangeEDI cleCourante, string numeroSecuriteSociale);

        /// <summary>
        /// Charge une page des échanges EDI de l'entreprise, triés par dossier client, millésime décroissant, code document décroissant et destinataire.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="filtreListeDestinataire">Destinataires des échanges concernés (optionnelle)</param>
        /// <param name="filtreDebut">Date de départ (optionnelle)</param>
        /// <param name="cleCourante">Clé de l'échange à partir duquel la page commence (nulle pour la première page)</param>
        [OperationContract]
        PaginatedBusinessResult<CleEchangeEDI, List<EchangeEDI>> ChargerListeEchangesEDIParPage(Guid entrepriseId, List<string> filtreListeDestinataire, DateTime? filtreDebut, CleEchangeEDI cleCourante);

        /// <summary>
        /// Lit les déclarations de TVA EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<DeclarationTVAEDI>> LireListDeclarationTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les demandes de remboursement de TVA EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<RemboursementTVAEDI>> LireRemboursementTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les demandes de remboursement de TVA annuelles EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<RemboursementTVAAnnuelleEDI>> LireRemboursementTVAAnnuellePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations CICE EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<CICEEDI>> LireCICEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les liquidations de taxe sur les salaires EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<SoldeTSEDI>> LireLiquidationTSPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les acomptes d'IS EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<AcompteISEDI>> LireAcompteISPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les requêtes EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<RequeteEDI>> LireRequetePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les acomptes de taxe sur les salaires EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<AcompteTSEDI>> LireAcompteTSPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations RCM EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<RCMEDI>> LireRCMPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les acomptes de TVA EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<AcompteTVAEDI>> LireAcompteTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les liquidations d'IS EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<SoldeISEDI>> LireLiquidationISPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les liasses fiscales EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<LiasseFiscaleEDI>> LireLiasseFiscalePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations de loyers EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<DecLoyerEDI>> LireDecLoyerPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les comptes rendus de mission EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<CRMissionEDI>> LireCRMissionPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations de CVAE EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<CVAEEDI>> LireCVAEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations de créances EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<CreancesEDI>> LireCreancesPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations DAS2 EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<DAS2EDI>> LireDAS2PourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les déclarations IFU EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<IFUEDI>> LireIFUPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Lit les acomptes de CVAE EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        [OperationContract]
        BusinessResult<List<AcompteCVAEEDI>> LireAcompteCVAEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin);
    }
}
