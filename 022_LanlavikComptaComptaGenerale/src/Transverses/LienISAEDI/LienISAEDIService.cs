using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI
{
    /// <summary>
    /// Accès des services externes au lien ISAEDI : chaque opération est passée au service
    /// <see cref="ILienISAEDIService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public static class LienISAEDIService
    {
        /// <summary>
        /// Service du lien ISAEDI du contexte courant.
        /// </summary>
        private static ILienISAEDIService Service
        {
            get { return ServiceProviderHelper<ILienISAEDIService>.Instance; }
        }

        /// <summary>
        /// Charge une page des dossiers liés au back-office pour l'échange EDI, par référence (code) de dossier croissante.
        /// </summary>
        /// <param name="dateModification">Date de modification à partir de laquelle les dossiers sont retenus (optionnelle)</param>
        /// <param name="nombreDossier">Nombre maximal de dossiers de la page</param>
        /// <param name="referenceDossierFirstKey">Référence du dossier à partir duquel la page commence (nulle pour la première page)</param>
        public static PaginatedBusinessResult<string, List<Dossier>> ChargerListeDossierEchangeEDIPagine(DateTime? dateModification, int nombreDossier, string referenceDossierFirstKey)
        {
            return Service.ChargerListeDossierEchangeEDIPagine(dateModification, nombreDossier, referenceDossierFirstKey);
        }

        /// <summary>
        /// Enregistre les modifications des informations de visa des documents EDI.
        /// </summary>
        /// <param name="listeVisaModifie">Informations de visa à enregistrer</param>
        public static BusinessResult EnregistrerModificationInfoVisaEchangeEDI(List<InfoVisaEDI> listeVisaModifie)
        {
            return Service.EnregistrerModificationInfoVisaEchangeEDI(listeVisaModifie);
        }

        /// <summary>
        /// Charge les associés du dossier (page des associés) pour l'échange EDI.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        public static BusinessResult<List<AssocieEDI>> ChargerAssociesEDI(Guid dossierId)
        {
            return Service.ChargerAssociesEDI(dossierId);
        }

        /// <summary>
        /// Charge une page des déclarations DRPMSA EDI d'un associé du client.
        /// </summary>
        /// <param name="clientId">Identifiant du client</param>
        /// <param name="cleCourante">Clé de l'échange à partir duquel la page commence (nulle pour la première page)</param>
        /// <param name="numeroSecuriteSociale">NIR de l'associé</param>
        public static PaginatedBusinessResult<CleEchangeEDI, List<DRPMSAEDI>> ChargerListeDRPMSAParPage(Guid clientId, CleEchangeEDI cleCourante, string numeroSecuriteSociale)
        {
            return Service.ChargerListeDRPMSAParPage(clientId, cleCourante, numeroSecuriteSociale);
        }

        /// <summary>
        /// Charge une page des échanges EDI de l'entreprise, triés par dossier client, millésime décroissant, code document décroissant et destinataire.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="filtreListeDestinataire">Destinataires des échanges concernés (optionnelle)</param>
        /// <param name="filtreDebut">Date de départ (optionnelle)</param>
        /// <param name="cleCourante">Clé de l'échange à partir duquel la page commence (nulle pour la première page)</param>
        public static PaginatedBusinessResult<CleEchangeEDI, List<EchangeEDI>> ChargerListeEchangesEDIParPage(Guid entrepriseId, List<string> filtreListeDestinataire, DateTime? filtreDebut, CleEchangeEDI cleCourante)
        {
            return Service.ChargerListeEchangesEDIParPage(entrepriseId, filtreListeDestinataire, filtreDebut, cleCourante);
        }

        /// <summary>
        /// Lit les déclarations de TVA EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<DeclarationTVAEDI>> LireListDeclarationTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireListDeclarationTVAPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les demandes de remboursement de TVA EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<RemboursementTVAEDI>> LireRemboursementTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireRemboursementTVAPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les demandes de remboursement de TVA annuelles EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<RemboursementTVAAnnuelleEDI>> LireRemboursementTVAAnnuellePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireRemboursementTVAAnnuellePourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations CICE EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<CICEEDI>> LireCICEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireCICEPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les liquidations de taxe sur les salaires EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<SoldeTSEDI>> LireLiquidationTSPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireLiquidationTSPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les acomptes d'IS EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<AcompteISEDI>> LireAcompteISPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireAcompteISPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les requêtes EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<RequeteEDI>> LireRequetePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireRequetePourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les acomptes de taxe sur les salaires EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<AcompteTSEDI>> LireAcompteTSPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireAcompteTSPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations RCM EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<RCMEDI>> LireRCMPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireRCMPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les acomptes de TVA EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<AcompteTVAEDI>> LireAcompteTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireAcompteTVAPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les liquidations d'IS EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<SoldeISEDI>> LireLiquidationISPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireLiquidationISPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les liasses fiscales EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<LiasseFiscaleEDI>> LireLiasseFiscalePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireLiasseFiscalePourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations de loyers EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<DecLoyerEDI>> LireDecLoyerPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireDecLoyerPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les comptes rendus de mission EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<CRMissionEDI>> LireCRMissionPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireCRMissionPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations de CVAE EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<CVAEEDI>> LireCVAEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireCVAEPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations de créances EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<CreancesEDI>> LireCreancesPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireCreancesPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations DAS2 EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<DAS2EDI>> LireDAS2PourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireDAS2PourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les déclarations IFU EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<IFUEDI>> LireIFUPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireIFUPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }

        /// <summary>
        /// Lit les acomptes de CVAE EDI de la société pour la période de l'exercice.
        /// </summary>
        /// <param name="societe">Code de la société (référence du dossier)</param>
        /// <param name="dateDebut">Date de début de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        public static BusinessResult<List<AcompteCVAEEDI>> LireAcompteCVAEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
        {
            return Service.LireAcompteCVAEPourExerciceEchangeEDI(societe, dateDebut, dateFin);
        }
    }
}
