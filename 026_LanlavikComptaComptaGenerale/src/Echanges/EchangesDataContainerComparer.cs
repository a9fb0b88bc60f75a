/*
 * Fills a ParamComparer with the tables, the columns and the per-table columns to leave out, then
 * runs a DataContainerComparer on it and returns its BusinessResult. There are two public entry
 * points. ComparaisonSauvegarde applies the backup profile, whose table keys carry a prefix such
 * as CO. or CFGIP. ComparaisonFichierEnvoiEchange applies the exchange-file profile, whose keys
 * are bare file names. Both replace the three exclusion properties on the caller's object with
 * freshly built collections before comparing, and the private helper creates a new comparer for
 * each call.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.DataContainer;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Holds no state: every member is static and each configuration call builds its collections
    /// anew, so two calls never share a list.
    /// </summary>
    public static class EchangesDataContainerComparer
    {
        /// <summary>
        /// Paramétrage du DataContainerComparer dans le cadre de la confection du ZIP d'EE
        /// </summary>
        public static void ParametrerComparateurSauvegardeEchangePrest(ParamComparer paramComparer)
        {

            // The standard backup exclusions, all under the CFGIP. prefix. This list object itself
            // becomes ListeTableAExclure and later receives the entries of the other two lists.
            List<string> listeTableAExclureSauvegardeStandard = new List<string>()
            {
                "CFGIP.Domaine_VueAdresse.idc",

                "CFGIP.Associe_VueAssociationEntreprise.idc",
                "CFGIP.Associe_VuePersonnePhysique.idc",
                "CFGIP.Associe_VuePersonnePhysiqueDescription.idc",
                "CFGIP.Associe_VueTiers.idc",
                "CFGIP.Domaine_VueCoordonnees.idc",
                "CFGIP.Associe_VueCoordonnees.idc",
                "CFGIP.Domaine_VueEntreprise.idc",
                "CFGIP.Domaine_VueEntrepriseDescription.idc",
                "CFGIP.Domaine_VueEntrepriseDescriptionInfosComptables.idc",
                "CFGIP.Domaine_VueEntrepriseDescriptionInfosFiscales.idc",
                "CFGIP.Domaine_VueEntrepriseDescriptionInfosSociales.idc",
                "CFGIP.Domaine_VueEntrepriseDescriptionInfosTVA.idc",
                "CFGIP.Domaine_VueRepartitionEtablissement.idc",
                "CFGIP.Domaine_VueEtablissementDescription.idc",
                "CFGIP.Domaine_VueEtablissement.idc",
                "CFGIP.Associe_VueAssocieCommentaire.idc",
                "CFGIP.VuePerimetre.idc",
                "CFGIP.Domaine_VueTiers.idc",
                "CFGIP.VueTitre.idc",
                "CFGIP.Associe_VueAdresse.idc",
                "CFGIP.Partenaire_VueConvention.idc",
                "CFGIP.Partenaire_VuePartenaireTiers.idc",
                "CFGIP.VueDevise.idc",
                "CFGIP.VueEcheancePiece.idc",
                "CFGIP.Domaine_VueCompteBancaire.idc",
                "CFGIP.VueFonctionInterlocuteur.idc",
                "CFGIP.VueModeReglement.idc",
                "CFGIP.Associe_VueEntrepriseDescription.idc",
                "CFGIP.Associe_VueEtablissement.idc",
                "CFGIP.Associe_VueRepartitionEtablissement.idc",
            };
            // Kept apart from the standard list in the source, but its single entry is merged into
            // that same exclusion list below.
            List<string> listeTableAExclureSauvegardeSpecifique = new List<string>()
            {
                "IP.TreatmentReport.idc"
            };
            // CO.ParamEchangePrest.idc appears here as an excluded table and also as a key in the
            // per-table column dictionary below.
            List<string> listeTableAExclureSauvegardeParticuliere = new List<string>()
            {
                "CO.ReleveBancaire.idc",
                "CO.CptDonneeExtraCompta.idc",
                "CO.MesEditionsChapitre.idc",
                "CO_PDX.Socie.idc",
                "CO.ParamEchangePrest.idc"
            };

            // Column names not tied to any table, unlike the dictionary below. It holds 10 names,
            // nearly all of them identifier columns.
            List<string> listeColonneAExclureSauvegarde = new List<string>()
            {
                "DomaineId",
                "DomainId",
                "EcritureId",
                "Id",
                "CodeDomaine",
                "TVAId",
                "CptPerioCommentaireId",
                "EcritureModeleDescriptionId",
                "CompteId",
                "EcritureModeleCategorieId"
            };

            // Maps a prefixed table key to the columns dropped only in that table. For example,
            // CO.Dossier.idc maps to 8 columns and CO.Compte.idc maps to 3.
            Dictionary<string, List<string>> dicoColonneAExclureParTableSauvegarde = new Dictionary<string, List<string>>()
            {
                { "CO.MouvementModele.idc",             new List<string>  { "EcritureModeleId" }},
                { "CO.ParamEchangePrest.idc",           new List<string>  { "LibelleDossierEchange", "NumeroVersionDest" }},
                { "CO.Periode.idc",                     new List<string>  { "IdFonctionnel" }},
                { "CO.Rapprochement.idc",               new List<string>  { "DtModif" }},
                { "CO.RapprochementMvt.idc",            new List<string>  { "RapprochementId" }},
                { "CO.TVAExo.idc",                      new List<string>  { "CompteId" }},

                { "CO.Compte.idc",                      new List<string>  { "CptCentralisateurId", "TypeCptId", "CategorieId" }},
                { "CO.CptParamSaisie.idc",              new List<string>  { "SensSaisieCptId", "ModeReglementId" }},
                { "CO.CptReleveBancaire.idc",           new List<string>  { "CompteBancaireId", "DateDerniereModif" }},
                { "CO.Dossier.idc",                     new List<string>  { "FlSvg", "CleConfiance", "DateDerniereSauvegarde", "DateDerniereSauvegardeAuto", "DtModif", "NoVersDerniereManipulation", "NoVersDerniereMoulinette", "DtPublicationCleConfianceElreNex" }},
                { "CO.Ecriture.idc",                    new List<string>  { "DtCreation", "CptContrepartieId", "DernierNoPiece", "NoTransfert", "DtDerniereModif" }},
                { "CO.Mouvement.idc",                   new List<string>  { "CptExoId", "CptContrepartieId", "EcritureId" }},

                { "CO.JnlExo.idc",                      new List<string>  { "DernierNoPiece" }},

                { "CO.EcriSupprimee.idc",               new List<string>  { "DtSuppression" }},

                { "CO.Categorie.idc",                   new List<string>  { "RubriqueId" }},

                { "CO.Lettrage.idc",                    new List<string>  { "DtModif" }},                

                { "CO.OperationReleveBancaireSupprimee.idc",        new List<string>  { "DateSuppression"}},

                { "CO.DossierEntp.idc",               new List<string>  { "DateDerniereReceptionDepuisCollaboratif" }},
                { "CO_COLLABORATIF.IpaDossierFavori.idc",            new List<string>  { "DateModif" }}

            };


            // Assigns the local list by reference, replacing any column list the caller had set on
            // paramComparer.
            paramComparer.ListeColonneAExclure = listeColonneAExclureSauvegarde;

       

            // The standard list is assigned first and then extended in place, so after the two
            // AddRange calls it holds 31 + 1 + 5 = 37 table names. Calling AddRange before this
            // assignment would instead extend whatever list paramComparer held before.
            paramComparer.ListeTableAExclure = listeTableAExclureSauvegardeStandard;
            paramComparer.ListeTableAExclure.AddRange(listeTableAExclureSauvegardeSpecifique);
            paramComparer.ListeTableAExclure.AddRange(listeTableAExclureSauvegardeParticuliere);
            // Replaces the caller's dictionary as a whole rather than merging entries into it.
            paramComparer.DicoColonneParTableAExclure = dicoColonneAExclureParTableSauvegarde;
        }

        /// <summary>
        /// Paramétrage du DataContainerComparer dans le cadre de la conception de fichier d'échange 
        /// </summary>
        public static void ParametrerComparateurFichierEchangePrest(ParamComparer paramComparer)
        {
            // The exchange-file profile excludes only 3 global columns, all of which also appear
            // among the backup profile's 10.
            paramComparer.ListeColonneAExclure = new List<string>()
            {
                    "CodeDomaine",
                    "Id",
                    "EcritureId"
            };
            // Keys here are bare file names with no CO. prefix. For example, Periode.idc here and
            // CO.Periode.idc in the backup profile both drop IdFonctionnel.
            paramComparer.DicoColonneParTableAExclure = new Dictionary<string, List<string>>(){
                    { "Periode.idc",                    new List<string>()  { "IdFonctionnel"}},

                    { "TVA.idc",                        new List<string>()  { "TypeTauxTVACodeId"}},
                    { "DeclTVA.idc",                    new List<string>()  { "NoVersApplicationCalcul"}},

                    { "ModeleDescription.idc",          new List<string>()  { "IdEcritureModele"}},
                    { "Pointage.idc",                   new List<string>()  { "PointageRang"}},
                    { "EcriSupprimee.idc",              new List<string>()  { "DtSuppression"}},
                    { "Compte.idc",                     new List<string>    { "CategorieIdFonctionnel"}},
                    { "Ecriture.idc",                   new List<string>    { "NoTransfert"}},
            };

            // Assigned as a new list of 24 table names. Unlike the backup profile, nothing is
            // appended to it afterwards.
            paramComparer.ListeTableAExclure = new List<string>()
            {
                "ModeReglementCollaboratif.idc",
                "TransactionCaisse.idc",
                "StockCaisse.idc",
                "ReleveRemiseBanque.idc",
                "ReleveReglementCaisse.idc",
                "ReleveDepenseApportSortie.idc",
                "ReleveCaisseVente.idc",
                "ReleveCaisse.idc",
                "MouvementCreditCaisse.idc",
                "PrefAnalytique.idc",
                "PrefCloture.idc",
                "FavoriRubrique.idc",
                "FavoriCategorie.idc",
                "PrefComptaCollaboratif.idc",
                "ModereglementCollaboratif.idc",
                "CategorieVenteCaisse.idc",
                "PrefEcritureDossier.idc",
                "CompteBancaire.idc",
                "Caisse.idc",
                "CategorieGeneraleCaisse.idc",
                "ModeReglementCollaboratifCaisse.idc",
                "FavoriCompte.idc",
                "PrefGenerale.idc",
                "AnaLigneAffMvt.idc"
            };


        }

        /// <summary>
        /// Comparaison standard Sauvegarde et Fichier EE
        /// </summary>
        public static BusinessResult ComparaisonSauvegarde(ParamComparer paramComparer)
        {
            // Configuration must run before the comparison, since it sets the exclusion properties
            // that ComparaisonFichier passes on through paramComparer.
            ParametrerComparateurSauvegardeEchangePrest(paramComparer);
            return ComparaisonFichier(paramComparer);
        }

        /// <summary>
        /// Comparaison standard Sauvegarde et Fichier EE
        /// </summary>
        public static BusinessResult ComparaisonFichierEnvoiEchange(ParamComparer paramComparer)
        {
            // Same two-step sequence as ComparaisonSauvegarde, but with the exchange-file profile.
            // The caller's earlier exclusion settings are replaced before the comparison starts.
            ParametrerComparateurFichierEchangePrest(paramComparer);

            return ComparaisonFichier(paramComparer);
        }

        private static BusinessResult ComparaisonFichier(ParamComparer paramComparer)
        {           
            // A new comparer is created on every call. Whatever LancerComparaisonConteneur
            // returns, failures included, is passed straight back to the caller.
            DataContainerComparer comparer = new DataContainerComparer();
            return comparer.LancerComparaisonConteneur(paramComparer);
        }
    }
}
