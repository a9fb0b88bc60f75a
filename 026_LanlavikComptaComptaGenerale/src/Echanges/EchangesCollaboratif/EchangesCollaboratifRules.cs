using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;
using Lanlavik.GI.External.Synchronisation;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.Echanges.Commun;
using C=Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatV13EchangePrest;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Classe statique des règles métier de l'échange collaboratif
    /// </summary>
    public static class EchangesCollaboratifRules
    {
        /// <summary>
        /// Préfixe de l'url webapi de synchronisation.
        /// </summary>
        private const string UrlSynchroPrefixe = "api/synchronisation/";

        /// <summary>
        /// Préfixe de l'url webapi pour GI.
        /// </summary>
        private const string GIPrefixe = "donnees-gi/";

        /// <summary>
        /// Url d'appel du webapi récupérant les données comptabilité pour processus d'envoi
        /// </summary>
        private const string UrlWebApiDonnnesCompta = @"{0}/donnees-comptables?codeCollaborateur={1}&devise={2}&dateSynchro={3}&traitementId={4}&typeDossier={5}";

        /// <summary>
        /// Url d'appel du webapi récupérant les données comptabilité pour processus d'envoi
        /// </summary>
        private const string UrlWebApiDonnnesComptaFiltrees = @"{0}/donnees-comptables/filtre-collaboratif?codeCollaborateur={1}&devise={2}&dateSynchro={3}&traitementId={4}" +
                                                             @"&typeDossier={5}&echangeDeclTVA={6}&echangeTiers={7}&echangeTableauActivite={8}&modeEchange={9}";
        /// <summary>
        /// Paramètre de l'url de l'API pour envoyer et recevoir un dossier par code dossier
        /// </summary>
        private const string ParametreCodeDossierEnvoyerRecevoir = "&codeDossier={0}";

        /// <summary>
        /// Url d'appel du webapi recuperer un rapport de traitement.
        /// </summary>
        private const string UrlWebApiRecupererRapport = @"api/commun/chargerRapportTraitement?rapportId={0}&typeTraitementId={1}";

        /// <summary>
        /// Url d'appel du webapi recevoir la date de derniere reception pour modification collaboratif.
        /// </summary>
        private const string UrlWebApiTraiterRetourIntegrationModifCollaboratif = @"{0}/donnees-comptables/date-derniere-reception";

        /// <summary>
        /// Url d'appel du webapi déclenchant la suppression préalable des écritures
        /// </summary>
        private const string UrlWebApiDeclencherSuppressionPrealableEcritures = @"{0}/donnees-comptables/suppression-ecriture";

        /// <summary>
        /// Url d'appel du webapi pour vérification licence secondaire valide
        /// </summary>
        private const string UrlWebApiEnvoyerLicenceSecondaire = @"securite/licences?dateSynchro={0}&traitementId={1}&codeCollaborateur={2}";

        /// <summary>
        /// Url d'appel du webapi pour publier un dossier
        /// </summary>
        private const string UrlWebApiPublierDossier = @"dossiers?dossierId={0}&dateSynchro={1}&traitementId={2}&codeDossier={3}&IdDossierEntreprise={4}&estEtalon={5}&rapportId={6}&codeCollaborateur={7}";

        /// <summary>
        /// Url d'appel du webapi récupérer des données hors entreprise
        /// </summary>
        private const string UrlWebApiParamHorsEntreprise = @"donnees-parametrage?traitementId={0}&codeCollaborateur={1}";

        /// <summary>
        /// Url d'appel du webapi activer un logo isacollaboratif
        /// </summary>
        private const string UrlWebApiParamLogoCollaboratif = @"donnees-parametrage/logo?id={0}&traitementId={1}&codeCollaborateur={2}";

        /// <summary>
        /// Url d'appel du webapi activer les interfaces parametrables isacollaboratif
        /// </summary>
        private const string UrlWebApiInterfacesParametrables = @"interfaces-parametrables?traitementId={0}&codeCollaborateur={1}";

        /// <summary>
        /// Url d'appel du webapi activer les tableaux de bord isacollaboratif
        /// </summary>
        private const string UrlWebApiTableauxBord = @"tableaux-bord?traitementId={0}&codeCollaborateur={1}";

        /// <summary>
        /// Url d'appel du webapi pour supprimer un dossier
        /// </summary>
        private const string UrlWebApiSupprimerDossierCollaboratif = @"dossiers/{0}?identifiantEchange={1}&codeDossier={2}&estEtalon={3}&rapportId={4}&codeCollaborateur={5}";

        /// <summary>
        /// Url d'appel du webapi d'intégration d'un relevé bancaire
        /// </summary>
        private const string UrlWebApiIntegrerReleve = @"releves-bancaires?traitementId={0}&codeCollaborateur={1}";

        /// <summary>
        /// Url d'appel du webapi de chargement d'un relevé bancaire
        /// </summary>
        private const string UrlWebApiChargerReleve = @"releves-bancaires/dossiers/{0}?traitementId={1}&codeCollaborateur={2}";

        /// <summary>
        /// Url d'appel du webapi chargeant la liste des comptes non masqués bellatroCollaboratif
        /// </summary>
        private const string UrlWebApiChargerListeCompteExistant = @"releves-bancaires/comptes-bancaires?traitementId={0}&codeCollaborateur={1}";

        /// <summary>
        /// Url du webapi pour l'import des fichiers ECR
        /// </summary>
        private const string UrlWebApiImporterFichierECR = "api/compta-generale/fichiers-ECR?dossierId={0}";

        /// <summary>
        /// Url du webapi pour le chargement des fichiers de rejet
        /// </summary>
        private const string UrlWebApiChargerFichierRejet = "api/compta-generale/fichiers-ECR/{0}/fichier-rejet";

        /// <summary>
        /// Url du webapi pour le chargement des intervalles de dates des exercices ouverts par dossier isacollaboratif
        /// </summary>
        private const string UrlChargerIntervalleDateExoOuvertParDossier = "dossiers/exercices/intervalles";

        /// <summary>
        /// Url du webapi pour vérifier l'existence d'une devise dans un dossier
        /// </summary>
        private const string UrlDeviseDossierExiste = "api/comptagenerale/devises/{0}/existe/{1}";

        /// <summary>
        /// Url d'appel du webapi chargeant les id des opérations d'un relevé bancaire
        /// </summary>
        private const string UrlWebApiChargerListeOperationId = @"releves-bancaires/operations/{0}?traitementId={1}&codeCollaborateur={2}";

        /// <summary>
        /// Taille max d'un groupe de clients/collaborateurs à enregistrer.
        /// </summary>
        private const int TailleLot = 50;

        /// <summary>
        /// Donne la liste de client ou collaborateur à synchroniser
        /// </summary>
        /// <param name="contexteSynchro">Paramètres du contexte de synchronisation.</param>
        /// <returns>Une liste d'identifiant</returns>
        public static List<Guid> DonnerListeIdentifiantsEntrepriseASynchroniser(ContexteSynchronisation contexteSynchro)
        {
            List<Guid> listeEntrepriseId = null;

            // Explicit enterprise ids take priority over the single dossier. If both are empty,
            // the result is null rather than an empty list, so callers must check for null.
            if (!EnumerableHelper.IsNullOrEmpty(contexteSynchro.ListeEntrepriseTiersId))
            {
                listeEntrepriseId = contexteSynchro.ListeEntrepriseTiersId;
            }
            else if (!GuidHelper.IsNullOrEmpty(contexteSynchro.DossierId))
            {
                listeEntrepriseId = new List<Guid>() { contexteSynchro.DossierId.Value };
            }

            return listeEntrepriseId;
        }

        /// <summary>
        /// Donne les paramètres de lecture client
        /// </summary>
        /// <param name="listeClientId">Liste d'identifiants.</param>
        /// <param name="estMAJEntitePeripherique">Vrai si mise à jour des entitées premerical.</param>
        /// <param name="dateDerniereSynchro">La date de modification.</param>
        /// <returns>Les paramètres de lecture client v2.</returns>
        public static ClientLectureParamV1 DonnerParamLectureClientsSynchronisation(List<Guid> listeClientId, bool estMAJEntitePeripherique, DateTime? dateDerniereSynchro)
        {
            // A list-based read. The content level depends on whether only peripheral entities are
            // being updated.
            return new ClientLectureParamV1
            {
                ListeClientId = listeClientId,
                NiveauContenu = DonnerContenuClientSynchronisation(estMAJEntitePeripherique),
                DateModification = dateDerniereSynchro,
            };
        }

        /// <summary>
        /// Donne les paramètres de lecture d'un client
        /// </summary>
        /// <param name="clientId">Identifiant client.</param>
        /// <param name="estMAJEntitePeripherique">Vrai si mise à jour des entitées premerical.</param>
        /// <param name="dateDerniereSynchro">La date de modification.</param>
        /// <returns>Les paramètres de lecture client v2.</returns>
        public static ClientLectureParamV1 DonnerParamLectureUnClientSynchronisation(Guid clientId, bool estMAJEntitePeripherique, DateTime? dateDerniereSynchro)
        {
            return new ClientLectureParamV1
            {
                IdClient = clientId,
                NiveauContenu = DonnerContenuClientSynchronisation(estMAJEntitePeripherique),
                DateModification = dateDerniereSynchro,
            };
        }

        /// <summary>
        /// Retourne les paramètres de lecture pour un client identifié selon un niveau de contenu spécifique.
        /// </summary>
        /// <param name="clientId">L'identifiant du client à lire.</param>
        /// <param name="niveauContenu">Le niveau de contenu à charger pour le client.</param>
        /// <returns>Une instance de <see cref="ClientLectureParamV1"/> contenant les paramètres de lecture.</returns>
        public static ClientLectureParamV1 DonnerParamLectureUnClientSynchronisation(Guid clientId, ContenuClientV1 niveauContenu)
        {
            return new ClientLectureParamV1
            {
                IdClient = clientId,
                NiveauContenu = niveauContenu
            };
        }

        /// <summary>
        /// Donne les paramètres d'enregistrement client
        /// </summary>
        /// <param name="listeClientV2">Liste de clients à sérialiser</param>
        /// <param name="estMAJEntitePeripherique">Vrai si mise à jour des entitées premerical.</param>
        /// <returns>Les paramètres d'enregistrement client v2.</returns>
        public static ClientEnregParamV1 DonnerParamEnregClientsSynchronisation(List<ClientV2> listeClientV2, bool estMAJEntitePeripherique)
        {
            // Each client's fiscal years are reordered in place before the parameters are built,
            // so the caller's list is modified.
            TrierListeExerciceListeClient(listeClientV2);
            return new ClientEnregParamV1
            {
                ListeClient = listeClientV2,
                NiveauContenu = DonnerContenuClientSynchronisation(estMAJEntitePeripherique)
            };
        }

        /// <summary>
        /// Trier la liste d'exercice de chaque client
        /// </summary>
        /// <param name="listeClientV2">Liste de clients v2.</param>
        private static void TrierListeExerciceListeClient(List<ClientV2> listeClientV2)
        {
            if (!EnumerableHelper.IsNullOrEmpty(listeClientV2))
            {
                foreach (ClientV2 client in listeClientV2)
                {
                    // Replaces the list reference. An empty year list becomes null here.
                    client.ListeExercices = TrierListeExerciceClient(client.ListeExercices);
                }
            }
        }

        /// <summary>
        /// Trier la liste des exercices d'un client selon l'indicateur d'exercice par défaut
        /// </summary>
        /// <param name="listeExerciceV2">Liste de ExercicesMinimum.</param>
        /// <returns>Une liste d'ExerciceMinimumV2.</returns>
        private static List<ExerciceV2> TrierListeExerciceClient(List<ExerciceV2> listeExerciceV2)
        {
            List<ExerciceV2> listeExercice = null;
            if (!EnumerableHelper.IsNullOrEmpty(listeExerciceV2))
            {
                // OrderBy on DefautGI is stable, so clients that share the same flag keep their
                // relative order. With a bool, false comes before true, which puts the default
                // year last.
                listeExercice = listeExerciceV2.OrderBy(e => e.DefautGI).ToList();
            }

            return listeExercice;
        }

        /// <summary>
        /// Méthode pour fournir la contenu client pour synchronisation
        /// </summary>
        /// <param name="estMAJEntitePeripherique">Vrai si mise à jour des entitées premerical.</param>
        /// <returns>Contenu client</returns>
        private static ContenuClientV1 DonnerContenuClientSynchronisation(bool estMAJEntitePeripherique)
        {
            // A peripheral update reads only general, specific-reference and accounting
            // information. Every other case reads the full content.
            if (estMAJEntitePeripherique)
            {
                return DonnerContenuClientSynchronisationMinimum();
            }

            return DonnerContenuClientSynchronisationComplet();
        }

        /// <summary>
        /// Méthode pour fournir la contenu client pour synchronisation minimume
        /// </summary>
        /// <returns>Contenu client</returns>
        private static ContenuClientV1 DonnerContenuClientSynchronisationMinimum()
        {
            return ContenuClientV1.DonnerInformationsGenerales |
                    ContenuClientV1.DonnerReferencesSpecifiques |
                    ContenuClientV1.DonnerInformationsComptables;
        }

        /// <summary>
        /// Méthode pour fournir la contenu client pour synchronisation complete
        /// </summary>
        /// <returns>Contenu client</returns>
        private static ContenuClientV1 DonnerContenuClientSynchronisationComplet()
        {
            // The full content adds the D1 joined data, the list of fiscal years, the currencies
            // and the exit information to the minimum flags.
            return ContenuClientV1.DonnerInformationsGenerales |
                    ContenuClientV1.DonnerReferencesSpecifiques |
                    ContenuClientV1.DonnerLOBsJointsD1 |
                    ContenuClientV1.DonnerRIBsJointsD1 |
                    ContenuClientV1.DonnerAdressesJointesD1 |
                    ContenuClientV1.DonnerContactsJointsD1 |
                    ContenuClientV1.DonnerHistoriqueRelationD1 |
                    ContenuClientV1.DonnerProgrammeInteressementD1 |
                    ContenuClientV1.DonnerSurclassificationForfaitD1 |
                    ContenuClientV1.DonnerInformationsComptables |
                    ContenuClientV1.DonnerListeExercices |
                    ContenuClientV1.DonnerDevisesParRelationD1 |
                    ContenuClientV1.DonnerInformationsGeneralesDeSortieD1;
        }

        /// <summary>
        /// Donne les paramètres de lecture collaborateur masqué
        /// </summary>
        /// <param name="dateDerniereSynchro">La date de modification.</param>
        /// <returns>Les paramètres de lecture collaborateur v2.</returns>
        public static CollaborateurLectureParamV1 DonnerParamLectureCollabSynchronisation(DateTime? dateDerniereSynchro)
        {
            // Reads only hidden collaborators changed since the given date. A null date passes no
            // date filter to the read parameters.
            return new CollaborateurLectureParamV1
            {
                EstCollaborateurMasque = true,
                NiveauContenu = DonnerNiveauContenuCollaborateurSynchronisation(),
                DateModification = dateDerniereSynchro,
            };
        }

        /// <summary>
        /// Donne les paramètres d'enregistrement collaborateur
        /// </summary>
        /// <param name="listeCollabV2">Liste des collaborateurs à synchroniser.</param>
        /// <returns>Les paramètres d'enregistrement collaborateur v2.</returns>
        public static CollaborateurEnregParamV1 DonnerParamEnregCollabSynchronisation(List<CollaborateurV2> listeCollabV2)
        {
            return new CollaborateurEnregParamV1
            {
                ListeCollaborateur = listeCollabV2,
                NiveauContenu = DonnerNiveauContenuCollaborateurSynchronisation(),
            };
        }

        /// <summary>
        /// Méthode pour fournir la contenu collaborateur pour synchronisation
        /// </summary>
        /// <returns>Contenu collaborateur</returns>
        private static ContenuCollaborateurV1 DonnerNiveauContenuCollaborateurSynchronisation()
        {
            // The same flag set is used for reading and for saving, so both sides of the transfer
            // carry the same fields.
            return ContenuCollaborateurV1.DonnerInformationsGenerales |
                    ContenuCollaborateurV1.DonnerReferencesSpecifiques |
                    ContenuCollaborateurV1.DonnerLOBsJointsD1 |
                    ContenuCollaborateurV1.DonnerRIBsJointsD1 |
                    ContenuCollaborateurV1.DonnerAdressesJointesD1 |
                    ContenuCollaborateurV1.DonnerContactsJointsD1 |
                    ContenuCollaborateurV1.DonnerHistoriqueRelationD1 |
                    ContenuCollaborateurV1.DonnerProgrammeInteressementD1 |
                    ContenuCollaborateurV1.DonnerSurclassificationForfaitD1 |
                    ContenuCollaborateurV1.DonnerInformationsComptables |
                    ContenuCollaborateurV1.DonnerDevisesParRelationD1 |
                    ContenuCollaborateurV1.DonnerInformationsGeneralesDeSortieD1 |
                    ContenuCollaborateurV1.DonnerTiersRattachesD1;
        }

        /// <summary>
        /// Donne la liste de lots à enregistrer
        /// </summary>
        /// <typeparam name="T">Type des élements de la liste.</typeparam>
        /// <param name="listeElements">Liste des élements à enregistrer.</param>
        /// <returns>La liste de listes à enregistrer.</returns>
        public static List<List<T>> DonnerListeLotsAEnregistrer<T>(List<T> listeElements)
        {
            // Splits the list into consecutive batches of at most TailleLot (50) items, keeping
            // input order. Example: 120 items give batches of 50, 50 and 20; exactly 50 items give
            // one batch; an empty list gives an empty result. A null list throws on Count.
            List<List<T>> listeGroupes = new List<List<T>>();

            int xMin = 0;
            int xMax = xMin + TailleLot - 1;
            List<T> listeSplitted = new List<T>();

            for (int i = 0; i < listeElements.Count; i++)
            {
                // Index just past the current window: start a new batch covering [i, i + TailleLot
                // - 1]. With TailleLot = 50, i = 50 opens the window 50..99.
                if (i == xMax + 1)
                {
                    xMin = i;
                    xMax = i + TailleLot - 1;
                    listeSplitted = new List<T>();
                }

                // Always true once the window has been moved, since i never goes beyond xMax
                // without opening a new window.
                if (i >= xMin && i <= xMax)
                {
                    listeSplitted.Add(listeElements[i]);
                }
                // A batch is added when it fills up or when the last element is reached. Both
                // conditions can hold at once, for example when the count is a multiple of 50, but
                // the else-free single test adds the batch only once.
                if (i == xMax || i == listeElements.Count - 1)
                {
                    listeGroupes.Add(listeSplitted);
                }
            }

            return listeGroupes;
        }

        #region Webapi url

        /// <summary>
        /// Construit l'url d'appel du webapi d'intégration des données dans GI
        /// </summary>
        /// <param name="url">Url du serveur.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiIntegrerDonneesGI(string url)
        {
            // Adds a trailing slash so the relative path is appended rather than replacing the
            // last segment. A null url throws here.
            if (!url.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                url += "/";
            }

            return url + UrlSynchroPrefixe + "donnees-gi/parametresV2";
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de génération du CFE
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="codeCollaborateur">Code collaborateur.</param>
        /// <param name="devise">Devise à exporter.</param>
        /// <param name="dateSynchro">Date de la synchronisation.</param>
        /// <param name="identifiantEchange">L'identifiant de l'échange.</param>
        /// <param name="typeDossier">Le type du dossier.</param>
        /// <param name="codeDossier">Code dossier.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiDonneesCompta(string urlSite, Guid dossierId, string codeCollaborateur, string devise, DateTime dateSynchro, Guid identifiantEchange, string typeDossier, string codeDossier)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            // dateSynchro is formatted with the invariant culture's default DateTime pattern and
            // inserted into the query without URL encoding. The same applies to codeCollaborateur
            // and devise.
            string url = urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiDonnnesCompta,
                dossierId.ToString(),
                codeCollaborateur,
                devise,
                dateSynchro,
                identifiantEchange,
                typeDossier);
           

            // codeDossier is appended only when it is non-empty. The filtered variant below always
            // appends it, even when it is empty.
            if (!string.IsNullOrEmpty(codeDossier))
            {
                url += string.Format(
                    CultureInfo.InvariantCulture,
                    ParametreCodeDossierEnvoyerRecevoir,
                    codeDossier);
            }

            return url;
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de génération du CFE filtrée by <see cref="ModeEchangeSynchro"/> et <see cref="ParamFiltreSynchroDonneesCompta"/>
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="codeCollaborateur">Code collaborateur.</param>
        /// <param name="devise">Devise à exporter.</param>
        /// <param name="dateSynchro">Date de la synchronisation.</param>
        /// <param name="identifiantEchange">L'identifiant de l'échange.</param>
        /// <param name="typeDossier">Le type du dossier.</param>
        /// <param name="filtre">Le filtre.</param>
        /// <param name="codeDossier">Code dossier.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiDonneesComptaFiltrees(string urlSite, Guid dossierId, string codeCollaborateur, string devise, DateTime dateSynchro, Guid identifiantEchange, string typeDossier, ParamFiltreSynchroDonneesCompta filtre, string codeDossier)
        {
            // Booleans are formatted as True/False, and the mode is sent by enum name rather than
            // by numeric value.
            return MettreEnFormeUrl(urlSite) + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiDonnnesComptaFiltrees,
                dossierId.ToString(),
                codeCollaborateur,
                devise,
                dateSynchro,
                identifiantEchange,
                typeDossier, 
                filtre.EstDeclarationTVA, 
                filtre.EstRgltFournisseurTiers, 
                filtre.EstTabActivite, 
                Enum.GetName(typeof(ModeEchangeSynchro), filtre.Mode))+
                string.Format(CultureInfo.InvariantCulture,
                              ParametreCodeDossierEnvoyerRecevoir,
                              codeDossier);
        }

        /// <summary>
        /// Permet de mettre en forme l'url
        /// </summary>
        /// <param name="url">L'url du serveur</param>
        /// <returns>L'url mise en forme</returns>
        public static string MettreEnFormeUrl(string url)
        {
            // Unlike the other builders, this one accepts null: it returns null, and concatenating
            // the prefix onto it then yields a path with no host.
            if (url != null && !url.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                url += "/";
            }

            return url;
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de récupération des rapports de traitements
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="identifiantEchange">L'identifiant de l'échange.</param>
        /// <param name="typeTraitement">Le type du traitement.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiRecupererRapport(string urlSite, Guid identifiantEchange, EnumTreatmentType typeTraitement)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            // This endpoint does not go under api/synchronisation/. The treatment type is sent as
            // its numeric value.
            return urlSite + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiRecupererRapport,
                identifiantEchange,
                EnumHelper.GetNumericValue(typeTraitement));
        }

        /// <summary>
        /// Construit l'url d'appel du webapi d'envoi de licence secondaire
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dateSynchro">Date de la synchronisation.</param>
        /// <param name="identifiantEchange">L'identifiant de l'échange.</param>
        /// <param name="codeCollaborateur">codeCollaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiEnvoyerLicenceCollaboratif(string urlSite, DateTime dateSynchro, Guid identifiantEchange, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiEnvoyerLicenceSecondaire,
                dateSynchro,
                identifiantEchange, codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de publication d'un dossier
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">identifiant du dossier à publier</param>
        /// <param name="dateSynchro">Date de la synchronisation.</param>
        /// <param name="identifiantEchange">L'identifiant de l'échange.</param>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="idDossierEntreprise">l'identifiant de l'entreprise</param>
        /// <param name="estEtalon">Vrai si dossier étalon</param>
        /// <param name="rapportId">L'identifiant du rapport de traitement</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiPublierDossierCollaboratif(string urlSite, Guid dossierId, DateTime dateSynchro, Guid identifiantEchange, string codeDossier, Guid idDossierEntreprise, bool estEtalon, Guid rapportId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiPublierDossier,
                dossierId.ToString(),
                dateSynchro,
                identifiantEchange,
                codeDossier,
                idDossierEntreprise.ToString(),
                estEtalon,
                rapportId,
                codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour controler l'éxistence d'un relevé bancaire
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiControlerExistenceReleve(string urlSite, Guid dossierId, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiChargerReleve,
                dossierId.ToString(),
                traitementId.ToString(),
                codeCollaborateur);
        }

        /// <summary>
        /// Donne l'url du webapi qui charge les id des opérations d'un relevé donné
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiChargerListeOperationIdParReleve(string urlSite, Guid dossierId, Guid traitementId, string codeCollaborateur)
        {
            return MettreEnFormeUrl(urlSite) + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiChargerListeOperationId,
                dossierId.ToString(),
                traitementId.ToString(),
                codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi d'intégration d'un relevé bancaire
        /// </summary>
        /// <param name="urlSite">Url du serveur</param>
        /// <param name="traitementId">Identifiant du traitement</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi</returns>
        public static string ObtenirUrlWebApiIntegrerReleve(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiIntegrerReleve,
                traitementId.ToString(),
                codeCollaborateur);
        }

        /// <summary>
        /// Permet d'obtenir l'URL du webapi chargeant la liste des comptes non masqués bellatroCollaboratif.
        /// </summary>
        /// <param name="urlSite">The URL site.</param>
        /// <param name="traitementId">The traitement identifier.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiChargerListeCompteExistant(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiChargerListeCompteExistant,
                traitementId.ToString(),
                codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de suppression d'un dossier
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Identifiant du dossier à supprimer.</param>
        /// <param name="identifiantEchange">L'identifiant de l'échange.</param>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="estEtalon">Vrai si dossier étalon</param>
        /// <param name="rapportId">L'identifiant du rapport de traitement</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiSupprimerDossierCollaboratif(string urlSite, Guid dossierId, Guid identifiantEchange, string codeDossier, bool estEtalon, Guid rapportId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiSupprimerDossierCollaboratif,
                dossierId.ToString(),
                identifiantEchange,
                codeDossier,
                estEtalon,
                rapportId,
                codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de réception de latraitement de retour d'intégration des modifications du dossier collaboratif côté prestataire.
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiTraiterRetourIntegrationModifCollaboratif(string urlSite, Guid dossierId)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiTraiterRetourIntegrationModifCollaboratif,
                dossierId.ToString());
        }

        /// <summary>
        /// Construit l'url d'appel du webapi de déclenchement du processus de suppression préalable des écritures
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiDeclencherSuppressionPrealableEcritures(string urlSite, Guid dossierId)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiDeclencherSuppressionPrealableEcritures,
                dossierId.ToString());
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer des données hors entreprise
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Id du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiParamHorsEntreprise(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiParamHorsEntreprise,
                traitementId, codeCollaborateur);
        }

        /// <summary>
        /// Obtienes l'URL du webapi d'activation du logo du collaboratif.
        /// </summary>
        /// <param name="urlSite">The URL site.</param>
        /// <param name="logoId">Logo identifier</param>
        /// <param name="traitementId">The traitement identifier.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiLogoCollaboratif(string urlSite, Guid logoId, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiParamLogoCollaboratif, logoId.ToString(), traitementId, codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les préférences du dossier
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiPreferencesGI(string urlSite, Guid traitementId, string utilisateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            // The GI endpoints all share the api/synchronisation/donnees-gi/ prefix.
            return urlSite + UrlSynchroPrefixe + GIPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "preferences?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les droits du dossier
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiDroitsGI(string urlSite, Guid traitementId, string utilisateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + GIPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "droits?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les sites
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiSynchroSiteGI(string urlSite, Guid traitementId, string utilisateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + GIPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "sites?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les collaborateurs
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiSynchroCollaGI(string urlSite, Guid traitementId, string utilisateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + GIPrefixe + string.Format(
                        CultureInfo.InvariantCulture,
                        "collaborateurs?traitementId={0}&codeCollaborateur={1}",
                        traitementId,
                        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les clients GI
        /// </summary>
        /// <param name="url">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiSynchroClientGI(string url, Guid traitementId, string utilisateur)
        {
            if (!url.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                url += "/";
            }

            // Here GIPrefixe is concatenated inside the format string itself. This only works as
            // long as the prefix contains no braces.
            return url + UrlSynchroPrefixe + string.Format(CultureInfo.InvariantCulture, GIPrefixe + "clients?traitementId={0}&codeCollaborateur={1}", traitementId, utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi d'activation des interfaces parametrables
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Id du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiInterfacesParametrables(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
                CultureInfo.InvariantCulture,
                UrlWebApiInterfacesParametrables, traitementId.ToString(), codeCollaborateur);
        }

        /// <summary>
        /// Permet d'obtenir l'URL du webapi d'activation des tableaux de bord.
        /// </summary>
        /// <param name="urlSite">The URL site.</param>
        /// <param name="traitementId">The traitement identifier.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiTableauxBord(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(CultureInfo.InvariantCulture, UrlWebApiTableauxBord, traitementId.ToString(), codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les mots de passe des interlocuteurs
        /// </summary>
        /// <param name="url">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiSynchroMotsDePasseInterlocuteurs(string url, Guid traitementId, string utilisateur)
        {
            if (!url.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                url += "/";
            }

            return url + UrlSynchroPrefixe + GIPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "mot-de-passe?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les mots de passe des interlocuteurs V2
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiSynchroMotsDePasseInterlocuteursV2(string urlSite, Guid traitementId, string utilisateur)
        {
            // The builder starts from urlSite and checks the original string for a trailing slash,
            // which gives the same result as the += form used elsewhere.
            StringBuilder url = new StringBuilder(urlSite);

            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                url.Append("/");
            }

            return url.Append(UrlSynchroPrefixe).Append(GIPrefixe).AppendFormat(
                    CultureInfo.InvariantCulture,
                    "mot-de-passeV2?traitementId={0}&codeCollaborateur={1}",
                    traitementId,
                    utilisateur).ToString();
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les utilisateurs modifiés
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiModifsUtilisateurs(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + GIPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "utilisateurs?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les utilisateurs modifiés V2
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiModifsUtilisateursV2(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            StringBuilder url = new StringBuilder(urlSite);

            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                url.Append("/");
            }

            return url.Append(UrlSynchroPrefixe).Append(GIPrefixe).AppendFormat(
                CultureInfo.InvariantCulture,
                "utilisateursV2?traitementId={0}&codeCollaborateur={1}",
                traitementId,
                codeCollaborateur).ToString();
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour sauvegarder l'accusé de réception des utilisateurs modifiés
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiAccuseModifsUtilisateurs(string urlSite, Guid traitementId, string codeCollaborateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + GIPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "accuse-reception-modif-utilisateurs?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        codeCollaborateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les clés de sécurité du domaine
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWepApiSynchroCleSecuriteDomaine(string urlSite, Guid traitementId, string utilisateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "securite/cles?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour récupérer les clés de sécurité SSO
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <param name="utilisateur">code utilisateur</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWepApiSynchroCleSSO(string urlSite, Guid traitementId, string utilisateur)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            return urlSite + UrlSynchroPrefixe + string.Format(
        CultureInfo.InvariantCulture,
        "securite/sso?traitementId={0}&codeCollaborateur={1}",
        traitementId,
        utilisateur);
        }

        /// <summary>
        /// Construit l'url d'appel du webapi pour importer un fichier ECR
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <returns>Url webapi.</returns>
        public static string ObtenirUrlWebApiImporterFichierECR(string urlSite, Guid dossierId)
        {
            if (!urlSite.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                urlSite += "/";
            }

            // The ECR import endpoint is called on the site root with no synchronisation prefix.
            return urlSite + string.Format(CultureInfo.InvariantCulture, UrlWebApiImporterFichierECR, dossierId.ToString());
        }

        /// <summary>
        /// Méthode pour construire l'url du webapi pour charger un fichier de rejet
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="fichierECRId">id du fichier ECR</param>
        /// <returns>L'url du webapi</returns>
        public static string ObtenirUrlWebApiChargerFichierRejet(string urlSite, Guid fichierECRId)
        {
            // Joining is delegated to the helper rather than using the manual slash check.
            return RequeteWebApiHelper.CombineUriToString(
                urlSite,
                string.Format(CultureInfo.InvariantCulture, UrlWebApiChargerFichierRejet, fichierECRId.ToString()));
        }

        /// <summary>
        /// Méthode pour construire l'url du webapi pour charger les intervalles d'exercices ouverts par dossier
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <returns>L'url du webapi</returns>
        public static string ObtenirUrlChargerIntervalleDateExoOuvertParDossier(string urlSite)
        {
            return RequeteWebApiHelper.CombineUriToString(urlSite, UrlSynchroPrefixe + UrlChargerIntervalleDateExoOuvertParDossier);
        }

        /// <summary>
        /// Méthode pour construire l'url du webapi pour vérifier l'existence d'une devise dans un dossier
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="deviseId">identifiant de la devise à véirifier</param>
        /// <returns>L'url du webapi</returns>
        public static string ObtenirUrlDeviseDossierExiste(string urlSite, Guid dossierId, string deviseId)
        {
            // The template expects the currency first and then the dossier, which is the reverse
            // of the parameter order.
            return RequeteWebApiHelper.CombineUriToString(urlSite, string.Format(CultureInfo.InvariantCulture, UrlDeviseDossierExiste, deviseId, dossierId));
        }

        #endregion Webapi url

        /// <summary>
        /// Mettre à jour un rapport de traitement de type synchro.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <param name="br">Busines result.</param>
        /// <param name="finTraitement">Vrai si c'est la fin du traitement.</param>
        /// <param name="contenuRapportTraitement">Le contenu du rapport de traitement.</param>
        public static void MettreAJourRapportTraitementSynchronisation(TreatmentReport rapportTraitement, BusinessResult br, bool finTraitement, string contenuRapportTraitement)
        {
            // The state comes from the business result; the content and end date are then updated
            // the same way as in the boolean overload.
            RapportTraitementHelper.ModifierEtat(rapportTraitement, br);
            MettreAJourContenuEtDateFinRapportTraitement(rapportTraitement, finTraitement, contenuRapportTraitement);
        }

        /// <summary>
        /// Mettre à jour un rapport de traitement de type synchro.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <param name="traitementOk">Le traitement est ok.</param>
        /// <param name="finTraitement">Vrai si c'est la fin du traitement.</param>
        /// <param name="contenuRapportTraitement">Le contenu du rapport de traitement.</param>
        public static void MettreAJourRapportTraitementSynchronisation(TreatmentReport rapportTraitement, bool traitementOk, bool finTraitement, string contenuRapportTraitement)
        {
            // Any false value marks the report as a failure. Unlike the final-message path, no
            // intermediate state is used here.
            if (!traitementOk)
            {
                rapportTraitement.TreatmentState = TreatmentState.Error;
            }
            else
            {
                rapportTraitement.TreatmentState = TreatmentState.Success;
            }

            MettreAJourContenuEtDateFinRapportTraitement(rapportTraitement, finTraitement, contenuRapportTraitement);
        }

        /// <summary>
        /// Mettre à jour le contenur du rapport de traitement et renseigner la date de fin si necessaire.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <param name="finTraitement">Vrai si c'est la fin du traitement.</param>
        /// <param name="contenuRapportTraitement">Le contenu du rapport de traitement.</param>
        private static void MettreAJourContenuEtDateFinRapportTraitement(TreatmentReport rapportTraitement, bool finTraitement, string contenuRapportTraitement)
        {
            MettreAJourContenuRapportTraitement(rapportTraitement, contenuRapportTraitement);
            if (finTraitement)
            {
                // Local time, not UTC. EndDate is set only when the treatment is flagged as
                // finished.
                rapportTraitement.EndDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Mettre à jour le contenur du rapport de traitement.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <param name="contenuRapportTraitement">Le contenu du rapport de traitement.</param>
        private static void MettreAJourContenuRapportTraitement(TreatmentReport rapportTraitement, string contenuRapportTraitement)
        {
            // Null, empty or whitespace-only content leaves the existing comment as it is.
            if (!string.IsNullOrWhiteSpace(contenuRapportTraitement))
            {
                if (rapportTraitement.Comment != null)
                {
                    // Comment is stored as a char array, so it is rebuilt by converting to a
                    // string and appending the new content on its own line.
                    rapportTraitement.Comment = (new string(rapportTraitement.Comment) + Environment.NewLine + contenuRapportTraitement).ToCharArray();
                }
                else
                {
                    rapportTraitement.Comment = contenuRapportTraitement.ToCharArray();
                }
            }
        }

        /// <summary>
        /// Mettre à jour un rapport de traitement.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <param name="etatTraitement">Etat de traitement.</param>
        /// <param name="finTraitement">Vrai si c'est la fin du traitement.</param>
        /// <param name="contenuRapportTraitement">Le contenu du rapport de traitement.</param>
        /// <param name="typeTraitement">Le type de traitement.</param>
        /// <param name="ajouterMessageFinal">Vrai si c'est qu'il faut l'ajouter.</param>
        public static void MettreAJourRapportTraitement(TreatmentReport rapportTraitement, TreatmentState etatTraitement, bool finTraitement, string contenuRapportTraitement, EnumTreatmentType typeTraitement, bool ajouterMessageFinal)
        {
            Requires.NotNull(rapportTraitement, "rapportTraitement");

            // At the end, the state changes to Success only if it is still InProgress. A failure
            // or success set earlier is kept, and the state is then reevaluated against
            // etatTraitement.
            if (finTraitement)
            {
                // On passe en succès la première fois. Après, on n'y touche plus.
                if (rapportTraitement.TreatmentState == TreatmentState.InProgress)
                {
                    rapportTraitement.TreatmentState = TreatmentState.Success;
                }

                rapportTraitement.EndDate = DateTime.Now;
            }

            // Reevaluation runs after the end-of-treatment step, so the explicit state passed in
            // can still override the Success set just above.
            RapportTraitementHelper.ReevaluerEtat(rapportTraitement, etatTraitement);

            // The final message depends on the state as reevaluated, so it has to be built after
            // ReevaluerEtat.
            if (ajouterMessageFinal)
            {
                AjouterMessageFinalRapportTraitement(rapportTraitement, typeTraitement);
            }

            // Content is appended last, after the final message has been put in front of the
            // earlier comment.
            MettreAJourContenuRapportTraitement(rapportTraitement, contenuRapportTraitement);
        }

        /// <summary>
        /// Méthode pour ajouter le message final de rapport de traitement à la fin
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <param name="typeTraitement">Le type de traitement.</param>
        private static void AjouterMessageFinalRapportTraitement(TreatmentReport rapportTraitement, EnumTreatmentType typeTraitement)
        {
            switch (rapportTraitement.TreatmentState)
            {
                case TreatmentState.Success:
                    string messageFinOk = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.MessageReceptionOk", CultureInfo.CurrentCulture, rapportTraitement.Grouping);

                    // Synchronisation Ecritures
                    if (typeTraitement == EnumTreatmentType.EchangeSynchroEnvoi ||
                        typeTraitement == EnumTreatmentType.EchangeSynchroReception)
                    {
                        messageFinOk = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.SynchronisationOk", CultureInfo.CurrentCulture, rapportTraitement.Grouping);
                    }

                    if (!StringHelper.IsNullOrEmpty(messageFinOk))
                    {
                        messageFinOk += Environment.NewLine;
                        messageFinOk += Environment.NewLine;
                    }

                    // The success message goes before the existing comment, separated by a blank
                    // line. If Comment is null, new string(null) yields an empty string, so only
                    // the message remains.
                    messageFinOk += new string(rapportTraitement.Comment);
                    rapportTraitement.Comment = messageFinOk.ToCharArray();
                    break;

                case TreatmentState.Error:
                    string messageFinKo = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.MessageReceptionKo", CultureInfo.CurrentCulture);

                    if (typeTraitement == EnumTreatmentType.EchangeSynchroEnvoi ||
                        typeTraitement == EnumTreatmentType.EchangeSynchroReception)
                    {
                        messageFinKo = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.SynchronisationKo", CultureInfo.CurrentCulture);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(rapportTraitement.Comment))
                    {
                        // On failure, the message is also placed in front, but it starts with a
                        // newline and is followed by only a single newline.
                        rapportTraitement.Comment = (Environment.NewLine + messageFinKo + Environment.NewLine + new string(rapportTraitement.Comment)).ToCharArray();
                    }
                    else
                    {
                        // The trailing space keeps the resulting comment from ending on the
                        // newline alone.
                        rapportTraitement.Comment = (Environment.NewLine + messageFinKo + " ").ToCharArray();
                    }

                    break;

                // The default case comes before the listed states but still only catches states
                // not named here. Any new TreatmentState value added to the enum will throw until
                // it is handled.
                default:
                    throw new InvalidOperationException(string.Format("{0} not exist", rapportTraitement.TreatmentState));
                // Intermediate or neutral states leave the comment untouched.
                case TreatmentState.InProgress:
                    // Nothing to do
                    break;
            }
        }

        /// <summary>
        /// Retourne le titre du rapport de traitement synchro pour initialiser la connexion au WebSocket
        /// </summary>
        /// <returns>Titre du rapport de traitement synchro</returns>
        public static string DonnerTitreRapportTraitementSynchro()
        {
            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.TitreRapportSynchro");
        }

        /// <summary>
        /// Retourne le titre du rapport de traitement d'intégration d'un relevé bancaire pour initialiser la connexion au WebSocket
        /// </summary>
        /// <returns>Titre du rapport de traitement d'intégration d'un relevé bancaire</returns>
        public static string DonnerTitreRapportIntegrationReleveBancaire()
        {
            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.TitreRapportIntegrationRB");
        }

        /// <summary>
        /// Méthode pour donner la liste des <see cref="InterlocuteurV1"/> ayant un SimpleUser associé (utilisateurs)
        /// </summary>
        /// <param name="listeClients">liste des <see cref="ClientV2"/></param>
        /// <returns>la liste d'interlocuteurs utilisateurs</returns>
        public static List<InterlocuteurV1> DonneListeInterlocuteursUtilisateurs(List<ClientV2> listeClients)
        {
            List<InterlocuteurV1> listeInterlocuteursUtilisateurs = new List<InterlocuteurV1>();
            foreach (ClientV2 client in listeClients)
            {
                if (!EnumerableHelper.IsNullOrEmpty(client.ListeInterlocuteur))
                {
                    // Keeps only contacts linked to a user code. The null-conditional operator
                    // treats a missing collaborative block as having no user.
                    listeInterlocuteursUtilisateurs.AddRange(client.ListeInterlocuteur.Where(inter => !string.IsNullOrEmpty(inter.CollaboratifInterlocuteur?.CodeUtilisateur)));
                }
            }

            return listeInterlocuteursUtilisateurs;
        }

        /// <summary>
        /// Méthode pour donner la liste des <see cref="CollaborateurOutilsCollaboratifV1"/> ayant un SimpleUser associé (utilisateurs)
        /// </summary>
        /// <param name="listeClients">liste des <see cref="ClientV2"/></param>
        /// <returns>la liste des id des collaborateurs des outils collaboratifs des clients</returns>
        private static List<Guid> DonnerListeCollaborateurIdCollaboratif(List<ClientV2> listeClients)
        {
            List<Guid> listeCollaborateursIdCollaboratif = new List<Guid>();
            // Skips clients that have no collaborative tools or an empty collaborator list. A null
            // listeClients throws.
            foreach (ClientV2 client in listeClients.Where(c => c.OutilsCollaboratifs != null && !EnumerableHelper.IsNullOrEmpty(c.OutilsCollaboratifs.CollaborateursOutilsCollaboratifs)))
            {
                listeCollaborateursIdCollaboratif.AddRange(client.OutilsCollaboratifs.CollaborateursOutilsCollaboratifs.Select(c => c.TiersId));
            }

            return listeCollaborateursIdCollaboratif;
        }

        /// <summary>
        /// Méthode pour donner la liste des id des interlocuteurs et collaborateurs (utilisateurs bellatroCollaboratif) des clients
        /// </summary>
        /// <param name="listeClients">liste des <see cref="ClientV2"/></param>
        /// <returns>la liste des ids</returns>
        public static List<Guid> DonneListeInterlocuteursCollaboratifsIdUtilisateurs(List<ClientV2> listeClients)
        {
            List<Guid> listeIdUtilisateursCollaboratifs = new List<Guid>();

            // donner la liste des interlocuteurs des clients
            List<InterlocuteurV1> listeInterlocuteurs = DonneListeInterlocuteursUtilisateurs(listeClients);
            if (!EnumerableHelper.IsNullOrEmpty(listeInterlocuteurs))
            {
                listeIdUtilisateursCollaboratifs.AddRange(listeInterlocuteurs.Select(inter => inter.Id).Distinct());
            }

            // donner les id des collaborateurs utilisateurs dans les comptes des outils collaboratifs rattachés aux clients
            listeIdUtilisateursCollaboratifs.AddRange(DonnerListeCollaborateurIdCollaboratif(listeClients));

            // Contact ids and collaborator ids can overlap, so the merged list is deduplicated
            // again.
            return listeIdUtilisateursCollaboratifs.Distinct().ToList();
        }

        /// <summary>
        /// Méthode pour filtrer (supprimer) les mots de passe des utilisateurs qui ont les données modifiés.
        /// </summary>
        /// <param name="dicoIdUtilisateurMotDePasse">dictionnaire contenant l'id de l'utilisateur en clé et le mot de passe en valeur.</param>
        /// <param name="dicoDonneesModifiees">dictionnaire contenant les id utilisateurs en clé et le type de donnée modifiée en valuer.</param>
        public static void FiltrerDictionnaireMotsDePasseModifies(Dictionary<Guid, string> dicoIdUtilisateurMotDePasse, Dictionary<Guid, TypeDonneeModifieeUtilisateur> dicoDonneesModifiees)
        {
            // Only entries present in both dictionaries are removed. Keys are enumerated from the
            // other dictionary, so removing entries while looping is allowed.
            foreach (Guid idUtilisateur in dicoDonneesModifiees.Keys)
            {
                if (dicoDonneesModifiees[idUtilisateur].HasFlag(TypeDonneeModifieeUtilisateur.MotDePasse) && dicoIdUtilisateurMotDePasse.ContainsKey(idUtilisateur))
                {
                    dicoIdUtilisateurMotDePasse.Remove(idUtilisateur);
                }
            }
        }

        /// <summary>
        /// Méthode pour filtrer (supprimer) les mots de passe des utilisateurs qui ont les données modifiés.
        /// </summary>
        /// <param name="dicoIdentificationUtilisateur">dictionnaire contenant l'id de l'utilisateur en clé et l'identifiant parent dans l'entreprise.</param>
        /// <param name="dicoDonneesModifiees">dictionnaire contenant les id utilisateurs en clé et le type de donnée modifiée en valeur.</param>
        public static void FiltrerDictionnaireMotsDePasseModifies(Dictionary<Guid, IdentificationUtilisateur> dicoIdentificationUtilisateur, Dictionary<Guid, TypeDonneeModifieeUtilisateur> dicoDonneesModifiees)
        {
            foreach (KeyValuePair<Guid, TypeDonneeModifieeUtilisateur> kv in dicoDonneesModifiees)
            {
                if (kv.Value.HasFlag(TypeDonneeModifieeUtilisateur.MotDePasse) && dicoIdentificationUtilisateur.ContainsKey(kv.Key))
                {
                    dicoIdentificationUtilisateur.Remove(kv.Key);
                }
            }
        }

        /// <summary>
        /// Vérifier si le fichier WWZA peut être importé avec les paramètres actuels.
        /// </summary>
        /// <param name="dossierId">L'id du dossier en cours.</param>
        /// <param name="infosEnteteAControler">Les infos d'entête du fichier WWZA à importer.</param>
        /// <param name="infosExercice">Les informations d'exercices qui seros contenu dans l'entete du WWZA.</param>
        /// <param name="fournisseur">Le fournisseur de données pour le contexte d'echange.</param>
        /// <param name="estControlePeriodeObligatoire">Vérifie si les exercices sont dans la période de travail.</param>
        /// <returns>Le resultat de l'action.</returns>
        public static BusinessResult ControlerFichierWWZAvantIntegration(
            Guid dossierId,
            IInfosEnteteWWZAControler infosEnteteAControler,
            IInfosEnteteFichierExercice infosExercice,
            IFournisseurDonneesEchanges fournisseur,
            bool estControlePeriodeObligatoire)
        {
            BusinessResult brTotal = new BusinessResult();

            brTotal.Merge(
                EchangesRules.ControlerNumeroVersion(
                    dossierId,
                    infosEnteteAControler.VersionFichier,
                    infosEnteteAControler.VersionMini,
                    fournisseur));

            // The fiscal-year checks run only if the version check passed. The dossier is loaded
            // in every case.
            if (brTotal.IsSuccess)
            {
                brTotal.Merge(EchangesRules.ControlerExercices(dossierId, true, infosExercice, infosEnteteAControler.ListeExoRecus, infosEnteteAControler.ListeJournauxRecus, estControlePeriodeObligatoire, fournisseur));
            }

            BusinessResult<Dossier> brDossier = fournisseur.DonnerDossier(dossierId);
            brTotal.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value != null && brDossier.Value.DossierParam != null)
            {
                int tailleCompte = brDossier.Value.DossierParam.LongueurCompte;
                // A header account length of 0 means no length was given and skips the check. Only
                // a longer length is rejected: a header length of 8 against a dossier length of 10
                // passes, while 12 against 10 fails.
                if (infosEnteteAControler.TailleCompte != 0 && infosEnteteAControler.TailleCompte > tailleCompte)
                {
                    brTotal.AddError(
                       BusinessErrorKindsCompta.Common.EchangeErrorsBase,
                       "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TailleCompteDifferent",
                       tailleCompte,
                       infosEnteteAControler.TailleCompte);
                }
            }

            return brTotal;
        }

        /// <summary>
        /// Vérifie si le dossier est tenu sur collabo ou auxiliaire.
        /// </summary>
        /// <param name="entreprise">Entreprise</param>
        /// <param name="dossierClientCollaboratif">Le dossier du client.</param>
        /// <returns>retourne vrai si le dossier est accessible</returns>
        public static BusinessResult<bool> EstDossierTenuSurCollaboratif(Entreprise entreprise, DossierClientCollaboratif dossierClientCollaboratif)
        {
            BusinessResult<bool> br = new BusinessResult<bool>() { Value = false };
            if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null)
            {
                // A null tenure flag counts as not kept in the accounting software: the result is
                // a warning and the value stays false.
                if (!entreprise.Description.InformationsComptables.EstTenuSurTortalia.HasValue || (entreprise.Description.InformationsComptables.EstTenuSurTortalia.HasValue && !entreprise.Description.InformationsComptables.EstTenuSurTortalia.Value))
                {
                    br.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, EchangesCollaboratifMessages.ClientNonTenuSurCompta);
                }
                else
                {
                    br.Value = DossierClientCollaboratifRules.EstDossierAccessibleDepuisCollaboratif(dossierClientCollaboratif);
                }
            }

            return br;
        }

        /// <summary>
        /// Vérifie si la synchronisation est possible.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur.</param>
        /// <param name="modeFonctionnement">le mode de fonctionnement de l'application</param>
        /// <param name="estModeFAH">true si modeFilialeHFAeReprise de l'application</param>
        /// <param name="typeClientCompta">télétype client compta de la config.</param>
        /// <param name="estEtalon">Vrai si le dossier est étalon.</param>
        /// <param name="typeSynchro">Le type de la synchro.</param>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="entrepriseId">identifiant de l'entreprise</param>
        /// <returns>Vrai si la synchronisation est possible.</returns>
        public static BusinessResult<bool> EstTraitementSynchroExecutableIntegrale(IFournisseurEchangesCollaboratifUI fournisseur, ModeFonctionnementApplication modeFonctionnement, bool estModeFAH, TypeComptaClient typeClientCompta, bool estEtalon, TypeSynchro typeSynchro, Guid dossierId, Guid entrepriseId)
        {
            // Contrôle de base pour autoriser ou non la synchro
            BusinessResult<bool> brSynchroEstExecutable = DoitEffectuerSynchroAutomatique(fournisseur, typeSynchro);
            // Each stage runs only if the previous one succeeded and returned true. The
            // accessibility value replaces the automatic-synchronisation value.
            if (brSynchroEstExecutable.IsSuccess && brSynchroEstExecutable.Value)
            {
                // controle de l'accessibilité du dossier (dossier tenu en meme temps)
                BusinessResult<bool> brEstAccessible = EstContexteCollaboratifCompatible(fournisseur, modeFonctionnement, estModeFAH, typeClientCompta, estEtalon, dossierId);
                brSynchroEstExecutable.Merge(brEstAccessible);

                brSynchroEstExecutable.Value = brEstAccessible.Value;
                if (brSynchroEstExecutable.IsSuccess && brSynchroEstExecutable.Value)
                {
                    // Controle de base pour entrer dans le rapport de traitement
                    brSynchroEstExecutable.MergeAll(EstTraitementSynchroExecutableBase(fournisseur, typeSynchro, false, true, dossierId, entrepriseId));
                }
            }

            return brSynchroEstExecutable;
        }

        /// <summary>
        /// Vérifie si la synchronisation ou la publication est possible.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur.</param>
        /// <param name="typeSynchro">Le type de la synchro.</param>
        /// <param name="estPublication">Vrai si c'est une publication.</param>
        /// <param name="doitAjouterErreur">Vrai si on ajoute un message d'erreur.</param>
        /// <param name="dossierId">id du dossier pour lequel on vérifie s'il est étalon</param>
        /// <param name="entrepriseId">identifiant de l'entreprise</param>
        /// <returns>Vrai si la synchronisation est possible.</returns>
        public static BusinessResult<bool> EstTraitementSynchroExecutableBase(IFournisseurEchangesCollaboratifUI fournisseur, TypeSynchro typeSynchro, bool estPublication, bool doitAjouterErreur, Guid dossierId, Guid entrepriseId)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = true };

            //// Contrôle URL webapi
            BusinessResult<bool> brVerifUrl = EstParamURLValide(fournisseur);
            br.Merge(brVerifUrl);
            br.Value = brVerifUrl.Value;

            // The checks run in order: URL, dossier, bank accounts, provisional closing. The first
            // false value stops the chain, and it is also the value returned.
            if (br.IsSuccess && br.Value)
            {
                //// Contrôle du dossier
                BusinessResult<bool> brVerifDossier = EstDossierValide(fournisseur, doitAjouterErreur, dossierId);
                br.Merge(brVerifDossier);
                br.Value = brVerifDossier.Value;
            }

            if (br.IsSuccess && br.Value)
            {
                //// Contrôle des comptes bancaires
                BusinessResult<bool> brVerifCompte = ControlerComptesBancaires(fournisseur, entrepriseId, estPublication, typeSynchro);
                br.Merge(brVerifCompte);
                br.Value = brVerifCompte.Value;
            }

            if (br.IsSuccess && br.Value)
            {
                //// Contrôle de l'existence d'un exercice de cloture dans le dossier
                BusinessResult<bool> brVerifClotureProvisoire = ControlerExoClotureProvisoire(fournisseur, dossierId);
                br.Merge(brVerifClotureProvisoire);
                br.Value = brVerifClotureProvisoire.Value;
            }

            return br;
        }

        /// <summary>
        /// Méthode pour controler l'existence d'un exercice clos provisoirement sur le dossier client
        /// </summary>
        /// <param name="fournisseur">le fournisseur pour acceder à la base</param>
        /// <param name="dossierId">l'identifiant du dossier client</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult<bool> ControlerExoClotureProvisoire(IFournisseurEchangesCollaboratifUI fournisseur, Guid dossierId)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = true };

            BusinessResult<bool> brClotureProvisoireExiste = fournisseur.ExisteExerciceClotureProvisoire(dossierId);
            br.Merge(brClotureProvisoireExiste);

            // A provisionally closed fiscal year blocks the synchronisation with an error.
            if (brClotureProvisoireExiste.IsSuccess && brClotureProvisoireExiste.Value)
            {
                br.AddError(COBusinessErrorKinds.Echanges.Synchro.ErreurClotureProvisoireExistante, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ExoClosProvisoire"));
                br.Value = false;
            }

            return br;
        }

        /// <summary>
        /// Méthode pour controler si les comptes bancaires sont utilisés plus d'une fois (doublon)
        /// </summary>
        /// <param name="fournisseur">le fournisseur pour acceder à la base</param>
        /// <param name="entrepriseId">l'identifiant de l'entreprise liée au dossier</param>
        /// <param name="estPublication">true si appel dans le cadre de la publication</param>
        /// <param name="typeSynchro">TypeSynchro</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult<bool> ControlerComptesBancaires(IFournisseurEchangesCollaboratifUI fournisseur, Guid entrepriseId, bool estPublication, TypeSynchro typeSynchro)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = true };

            BusinessResult<bool> brDoublonComptesBancaires = fournisseur.ExisteDoublonCompteBancaire(entrepriseId);
            br.Merge(brDoublonComptesBancaires);

            if (brDoublonComptesBancaires.IsSuccess && brDoublonComptesBancaires.Value)
            {
                br.AddError(COBusinessErrorKinds.Echanges.Synchro.ErreurSupprimable, ObtenirIdMessageControleComptesBancaires(estPublication));
                br.Value = false;

                // The trace names the calling side according to the direction: sending counts as
                // coming from the accounting side, every other direction from the collaborative
                // side.
                AjouterTraceDoublonCompteBancaire(typeSynchro == TypeSynchro.Envoi ? TypeAppelantEchange.ComptaGenerale.ToString() : TypeAppelantEchange.BellatroCollaboratif.ToString());
            }

            return br;
        }

        /// <summary>
        /// Ajoute une trace lorsqu'un doublon de compte bancaire est détecté
        /// </summary>
        /// <param name="moduleAppelant">Nom du module tortalia  appelant</param>
        /// <param name="nomParametreSupplementaire">Nom du parametre supplementaire qui sera ajouté dans la trace</param>
        /// <param name="parametreSupplementaire">Valeur du parametre supplementaire qui sera ajouté dans la trace</param>
        public static void AjouterTraceDoublonCompteBancaire(string moduleAppelant, string nomParametreSupplementaire = "", string parametreSupplementaire = "")
        {
            TraceEventParameters eventParameters = new TraceEventParameters();
            eventParameters.SetProperty(Lanlavik.ApplicationResources.Instance.GetString("Common.Performances.Performance.ModuleAppelantDoublonCompteBancaire"), moduleAppelant);
            if (!string.IsNullOrEmpty(nomParametreSupplementaire))
            {
                eventParameters.SetProperty(nomParametreSupplementaire, parametreSupplementaire);
            }

            Trace.TrackEvent(
                Lanlavik.ApplicationResources.Instance.GetString("Common.Performances.Performance.DoublonCompteBancaire"),
                eventParameters);
        }

        /// <summary>
        /// Méthode pour obtenir l'id du message associé au controle d'éventuel comptes Bancaires Multiples
        /// </summary>
        /// <param name="estPublication">true si le contexte est la publication, false si le contexte est la synchronisation</param>
        /// <returns>l'id du message associé</returns>
        private static string ObtenirIdMessageControleComptesBancaires(bool estPublication)
        {
            if (!estPublication)
            {
                return EchangesCollaboratifMessages.ControleDoublonCompteBancaireSynchroDossier;
            }
            else
            {
                return EchangesCollaboratifMessages.ControleDoublonCompteBancairePublicationDossier;
            }
        }

        /// <summary>
        /// Méthode pour controler si le dossier est accessible depuis l'instance (n'est pas une copie)
        /// </summary>
        /// <param name="fournisseur">fournisseur IFournisseurEchangesCollaboratifUI</param>
        /// <param name="doitAjouterErreur">demande d'ajout d'message d'erreur</param>
        /// <param name="dossierId">id du dossier à controler</param>
        /// <returns>True si le dossier est accessible</returns>
        private static BusinessResult<bool> EstDossierValide(IFournisseurEchangesCollaboratifUI fournisseur, bool doitAjouterErreur, Guid dossierId)
        {
            // The cast is not checked. A provider that does not also implement
            // IFournisseurEchangesCollaboratif throws a NullReferenceException on the next line.
            IFournisseurEchangesCollaboratif fournisseurCollaboratif = fournisseur as IFournisseurEchangesCollaboratif;
            BusinessResult<bool> br = new BusinessResult<bool> { Value = true };

            // Contrôle dossier
            BusinessResult<Dossier> brDossier = fournisseurCollaboratif.ChargerDossierParId(dossierId);
            br.Merge(brDossier);
            if (br.IsSuccess)
            {
                // Only the original dossier can be synchronised; a copy returns false.
                br.Value = new DossierRules().EstDossierOriginal(brDossier.Value);

                // Message d'erreur supprimable (dossier en copie)
                if (!br.Value && doitAjouterErreur)
                {
                    br.AddError(COBusinessErrorKinds.Echanges.Synchro.ErreurSupprimable, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.DossierEnCopie"));
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode pour controler si l'URL renseignée dans les paramètres est valide (pas vide et accessible)
        /// </summary>
        /// <param name="fournisseur">IFournisseurEchangesCollaboratifUI</param>
        /// <returns>True si l'URL est valide</returns>
        public static BusinessResult<bool> EstParamURLValide(IFournisseurEchangesCollaboratif fournisseur)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = false };

            BusinessResult<ParamCollaboratif> brParam = fournisseur.ChargerParamCollaboratif();
            br.Merge(brParam);

            if (br.IsSuccess && brParam.Value != null)
            {
                br.MergeAll(TesterURL(brParam.Value.Url, fournisseur));
            }

            return br;
        }

        /// <summary>
        /// Méthode pour tester si l'URL passée en paramètres est valide (pas vide et accessible)
        /// </summary>
        /// <param name="url">L'URL à tester</param>
        /// <param name="fournisseur">le fournisseur</param>
        /// <returns>True si l'URL est accessible</returns>
        public static BusinessResult<bool> TesterURL(string url, IFournisseurEchangesCollaboratif fournisseur)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = false };

            // An empty URL adds an error without calling the provider. An unreachable URL only
            // returns false, with whatever the provider merged in.
            if (url.IsNotNullOrEmpty())
            {
                BusinessResult<bool> brTestURL = fournisseur.TesterUrl(url);
                br.Merge(brTestURL);

                if (br.IsSuccess && brTestURL.Value)
                {
                    br.Value = true;
                }
            }
            else
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.URLNonRenseignee"));
            }

            return br;
        }

        /// <summary>
        /// Vérifier le contexte est compatible pour poursuivre le traitement.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur.</param>
        /// <param name="modeFonctionnement">le mode de fonctionnement de l'application</param>
        /// <param name="estModeFAH">true si modeFilialeHFAeReprise de l'application</param>
        /// <param name="typeClientCompta">télétype client compta de la config.</param>
        /// <param name="estEtalon">Vrai si le dossier est étalon.</param>
        /// <param name="dossierId">id du dossier pour lequel on vérifie s'il est étalon</param>
        /// <returns>Vrai si le contexte est compatible pour poursuivre le traitement.</returns>
        public static BusinessResult<bool> EstContexteCollaboratifCompatible(IFournisseurEchangesCollaboratif fournisseur, ModeFonctionnementApplication modeFonctionnement, bool estModeFAH, TypeComptaClient typeClientCompta, bool estEtalon, Guid dossierId)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = false };

            // Compatible only on a secondary workstation, outside FAH mode, for a non-reference
            // dossier, with a collaborative or secondary client type, on an accessible dossier,
            // and on a dedicated base.
            if (modeFonctionnement.Equals(ModeFonctionnementApplication.CollaborateurSecondaire) && !estModeFAH && !estEtalon)
            {
                if (typeClientCompta == TypeComptaClient.TortaliaCollaboratif || typeClientCompta == TypeComptaClient.TortaliaAuxiliaire)
                {
                    // Le dossier doit être accessible depuis le  poste client
                    if (DossierClientCollaboratifRules.EstDossierAccessibleDepuisCollaboratif(fournisseur.ChargerDossierCollaboratif(dossierId)))
                    {
                        // Installation client doit être une "base collaborative dédiée"
                        BusinessResult<bool> brClientEstBaseDedie = EstBaseDediee(fournisseur);
                        br.Merge(brClientEstBaseDedie);
                        if (br.IsSuccess && brClientEstBaseDedie.Value)
                        {
                            br.Value = true;
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Vérifie que le contexte est Poste prestataire, ou Poste collab, ou Poste collab WEB
        /// et que le dossier est Collaboratif ou auxiliaire Collaboratif dans TORTALIA
        /// </summary>
        /// <param name="modeFonctionnement">le mode de fonctionnement de l'application</param>
        /// <param name="typeComptaClient">le type dee client issu de la config client</param>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="fournisseurEchangesCollaboratif">Le fournisseur.</param>
        /// <returns>Vrai si c'est valide sinon faux.</returns>
        public static BusinessResult<bool> EstDossierCollaboratifOuAuxiliaireEtBaseDediee(
            ModeFonctionnementApplication modeFonctionnement,
            TypeComptaClient typeComptaClient,
            Guid dossierId,
            IFournisseurEchangesCollaboratif fournisseurEchangesCollaboratif)
        {
            BusinessResult<bool> brVal = new BusinessResult<bool> { Value = false };

            //// on vérifie que l'on est dans le contexte Poste prestataire, ou poste collab ou collab web pour la synchro
            if (modeFonctionnement.Equals(ModeFonctionnementApplication.CollaborateurSecondaire)
                && (typeComptaClient.Equals(TypeComptaClient.TortaliaCollaboratif) || typeComptaClient.Equals(TypeComptaClient.TortaliaAuxiliaire)))
            {
                // brVal is replaced by the dedicated-base result, so its messages are kept and its
                // value is then overwritten by the accessibility check.
                brVal = EstBaseDediee(fournisseurEchangesCollaboratif);

                if (brVal.IsSuccess && brVal.Value)
                {
                    //// Installation client doit être une base collaborative dédiée

                    //// le dossier doit etre collaboratif ou un auxiliaire collaboratif
                    DossierClientCollaboratif brDossier = fournisseurEchangesCollaboratif.ChargerDossierCollaboratif(dossierId);
                    brVal.Value = DossierClientCollaboratifRules.EstDossierAccessibleDepuisCollaboratif(brDossier);
                }
            }

            return brVal;
        }

        /// <summary>
        /// Vérifie que le client est une "base collaborative dédiée"
        /// </summary>
        /// <param name="fournisseur">Fournisseur</param>
        /// <returns>Vrai si c'est une base collaborative dédiée.</returns>
        public static BusinessResult<bool> EstBaseDediee(IFournisseurEchangesCollaboratif fournisseur)
        {
            BusinessResult<bool> brVal = new BusinessResult<bool> { Value = false };

            // Récupère le parame collaboratif
            BusinessResult<ParamCollaboratif> brParam = fournisseur.ChargerParamCollaboratif();
            brVal.Merge(brParam);

            if (brVal.IsSuccess && brParam.Value != null)
            {
                brVal.Value = brParam.Value.EstBaseDediee;
            }

            return brVal;
        }

        /// <summary>
        /// Vérifie si la base est en mode autonome
        /// </summary>
        /// <param name="modeFonctionnement">le mode de fonctionnement de l'application</param>
        /// <param name="typeComptaClient">le type d'installation prestataire</param>
        /// <returns>true si en mode autonome, false sinon</returns>
        public static bool EstContextePrestTortaliaAutonome(ModeFonctionnementApplication modeFonctionnement, TypeComptaClient typeComptaClient)
        {
            bool estTortaLiaAutonome = false;

            if (modeFonctionnement.Equals(ModeFonctionnementApplication.CollaborateurSecondaire)
                && typeComptaClient.Equals(TypeComptaClient.TortaliaAutonome))
            {
                estTortaLiaAutonome = true;
            }

            return estTortaLiaAutonome;
        }

        /// <summary>
        /// Vérifie si le poste prestataire en cours est dans un contexte de publication.
        /// </summary>
        /// <param name="fournisseur">le fournisseur pour acceder à la base</param>
        /// <param name="dossierId">L'identifiant du dossier client</param>
        /// <returns>True si dossier déjà publié, sinon False</returns>
        public static BusinessResult<bool> EstDossierPublie(IFournisseurEchangesCollaboratif fournisseur, Guid dossierId)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = false };

            // Contrôle qu'il n'y a pas de publication existante
            BusinessResult<DateTime?> brDateCreation = fournisseur.ObtenirDateDernierePublication(dossierId);
            br.Merge(brDateCreation);
            // A null date or DateTime.MinValue means the dossier has never been published; both
            // add a warning and return false.
            if (br.IsSuccess && brDateCreation.Value.HasValue && !brDateCreation.Value.Equals(DateTime.MinValue))
            {
                br.Value = true;
            }
            else
            {
                br.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.DossierNonPublie"));
            }

            return br;
        }

        /// <summary>
        /// Vérifie que le contexte est Poste prestataire/poste collab , installation poste prestataire est collaboratif de moins 20 ans (contrôle côté BDD collab) et utilisateur Collaboratif Admin
        /// Il faut aussi contrôler le côté BDD prestatiare -> Prestatiare(Base de production et type de connection Internet)
        /// </summary>
        /// <param name="fournisseur">fournisseur</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>true ou false suivant si le contexte est bon ou non</returns>
        public static BusinessResult<bool> EstContextePublicationCollaboratifCompatible(IFournisseurEchangesCollaboratifUI fournisseur, Guid dossierId)
        {
            BusinessResult<bool> br = new BusinessResult<bool> { Value = false };

            //// Contrôle que l'utilisateur soit collaboratif admin
            if (fournisseur.EstDroitCOLLADMIN())
            {
                //// Contrôle colaboratif
                // Récupère le parame collaboratif
                BusinessResult<ParamCollaboratif> brParam = fournisseur.ChargerParamCollaboratif();
                br.Merge(brParam);
                if (br.IsSuccess && brParam.Value != null)
                {
                    // Contrôle basé sur le paramétrage collaboratif
                    BusinessResult<bool> barBaseDediee = EstBaseDediee(fournisseur);
                    br.Merge(barBaseDediee);
                    if (br.IsSuccess && barBaseDediee.Value)
                    {
                        //// Contrôle prestataire
                        BusinessResult<CO_PrefTransfPS> brPrefTransfPS = fournisseur.ChargerPrefTransfPS();
                        br.Merge(brPrefTransfPS);
                        if (br.IsSuccess && brPrefTransfPS.Value != null)
                        {
                            // Contrôle basé sur le paramétrage collaboratif
                            if (brPrefTransfPS.Value.TypePoste.HasValue)
                            {
                                if (brPrefTransfPS.Value.TypePoste.Value == TypePoste.Prestataire)
                                {
                                    br.Value = true;
                                }
                            }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Determines if the fonctionnality is active on the client parameters.
        /// </summary>
        /// <param name="fournisseur">The Fournisseur.</param>
        /// <param name="typeSynchro">The type synchronisation.</param>
        /// <returns>vrai si l'on doit effectuer la synchro automatique</returns>
        public static BusinessResult<bool> DoitEffectuerSynchroAutomatique(IFournisseurEchangesCollaboratif fournisseur, TypeSynchro typeSynchro)
        {
            BusinessResult<bool> brVal = new BusinessResult<bool>() { Value = false };

            BusinessResult<ParamCollaboratif> brParam = fournisseur.ChargerParamCollaboratif();
            brVal.Merge(brParam);

            if (brVal.IsSuccess && brParam.Value != null)
            {
                switch (typeSynchro)
                {
                    case TypeSynchro.Envoi:
                        // Both directions are compared against the same "no send proposal" value.
                        // Any TypeSynchro other than Envoyer or Recevoir stays false.
                        if (brParam.Value.ModePropositionFermetureDossier != ModePropositionEchange.AucunePropositionSynchroEnvoi)
                        {
                            brVal.Value = true;
                        }
                        break;
                    case TypeSynchro.Reception:
                        if (brParam.Value.ModePropositionOuvertureDossier != ModePropositionEchange.AucunePropositionSynchroEnvoi)
                        {
                            brVal.Value = true;
                        }
                        break;
                }
            }

            return brVal;
        }

        /// <summary>
        /// Vérifie si le fichier ECR peut être publié sur la base collaborative.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur.</param>
        /// <param name="dossier">Le dossier.</param>
        /// <returns>Vrai si c'est possible</returns>
        public static BusinessResult<bool> EstPossiblePublierFichierECRSurBaseCollaborative(IFournisseurEchangesCollaboratif fournisseur, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {
            // The result starts at false. Each step overwrites the value, so the last check that
            // runs decides the outcome.
            BusinessResult<bool> brCanPublier = new BusinessResult<bool>();
            // Contrôle basé sur le paramétrage collaboratif
            BusinessResult<bool> brBaseDediee = EstBaseDediee(fournisseur);
            brCanPublier.Merge(brBaseDediee);
            brCanPublier.Value = brBaseDediee.Value;

            if (brCanPublier.IsSuccess && brCanPublier.Value)
            {
                BusinessResult<bool> brParamurl = EstParamURLValide(fournisseur);
                brCanPublier.Merge(brParamurl);
                brCanPublier.Value = brParamurl.Value;
            }

            //// Contrôle du dossier
            if (brCanPublier.IsSuccess && brCanPublier.Value)
            {
                brCanPublier.Value = new DossierRules().EstDossierOriginal(dossier);
            }

            // On controle que le module de publication d'écritures est actif pour le dossier
            if (brCanPublier.IsSuccess && brCanPublier.Value)
            {
                DossierClientCollaboratif dossierClientCollaboratif = fournisseur.ChargerDossierCollaboratif(dossier.Id);
                brCanPublier.Value = DossierClientCollaboratifRules.EstDossierCollaboratifModuleActif(dossierClientCollaboratif, TypeModuleComptaCollaboratif.PublicationEcritures);
            }

            return brCanPublier;
        }

        /// <summary>
        /// Vérifie si le client a la base de production ou de test.
        /// </summary>
        /// <param name="modules">Les modules.</param>
        /// <returns>Vrai si c'est la base de production.</returns>
        public static bool EstTypeInstallationBaseCollaborative(ModuleCollection modules)
        {
            // Returns true when the production-base module is not active.
            return !DroitsRules.EstModuleLicenceActif(modules, IdentifiantsModuleLicence.CollaboratifBaseProduction);
        }

        /// <summary>
        /// Donne à synchroniser selon ce qui est retourné par le serveur de téléchargement de licence
        /// </summary>
        /// <param name="listeNiveauContenuSynchronisation">Une liste de statut de niveau de contenu de synchronisation obtenu via un EnumStatutSynchroCollab.</param>
        /// <returns>Retourne le niveau à synchroniser</returns>
        public static NiveauContenuSynchronisation DonneNiveauContenuASynchroniserDepuisListe(IEnumerable<NiveauContenuSynchronisation> listeNiveauContenuSynchronisation)
        {
            NiveauContenuSynchronisation niveauContenuASynchroniser = NiveauContenuSynchronisation.NonDefini;
            foreach (NiveauContenuSynchronisation niveauContenu in listeNiveauContenuSynchronisation)
            {
                // Combines all requested levels with a bitwise OR. An empty sequence gives
                // NonDefini.
                niveauContenuASynchroniser = niveauContenuASynchroniser | niveauContenu;
            }

            // si le niveau complet est demandé sans le niveau minimum, on ajoute le niveau minimum
            if (niveauContenuASynchroniser.HasFlag(NiveauContenuSynchronisation.Complete) && !niveauContenuASynchroniser.HasFlag(NiveauContenuSynchronisation.Minimum))
            {
                // Complete always includes Minimum, so a request for Complete alone becomes
                // Complete | Minimum.
                niveauContenuASynchroniser = niveauContenuASynchroniser | NiveauContenuSynchronisation.Minimum;
            }

            return niveauContenuASynchroniser;
        }

        /// <summary>
        /// Méthode pour controler s'il y a une cloture ont besoin d'etre declenchée.
        /// </summary>
        /// <param name="contexte">ContexteSynchroDonneesCompta.</param>
        /// <param name="fournisseurDonneesEnteteEchange">le fournisseur entete pour acceder à la base.</param>
        /// <param name="fournisseurRapportTraitement">le fournisseurRapportTraitement pour acceder à la base.</param>
        /// <param name="fournisseurEchangesCollaboratifExercice">le fournisseur collaboratif pour acceder à la base.</param>
        /// <param name="estDepuisBasePrest">true si base prestatiare.</param>
        /// <returns> resultat de l'operation.</returns>
        public static BusinessResult<bool> ExisteClotureExerciceADeclencher(ContexteSynchroDonneesCompta contexte, IFournisseurDonneesEnteteEchange fournisseurDonneesEnteteEchange, IFournisseurRapportTraitement fournisseurRapportTraitement, IFournisseurEchangesCollaboratif fournisseurEchangesCollaboratifExercice, bool estDepuisBasePrest)
        {
            BusinessResult<bool> brEstClotureADeclencher = new BusinessResult<bool>();

            // On regarde s'il y'a lieu de déclencher une cloture
            BusinessResult<Exercice> brDernierExercice = ObtenirDernierExerciceClosSurBasePrest(contexte, fournisseurDonneesEnteteEchange, estDepuisBasePrest);
            brEstClotureADeclencher.Merge(brDernierExercice);
            if (brDernierExercice.IsSuccess && brDernierExercice.Value != null)
            {
                if (brDernierExercice.Value.DtCloture.HasValue)
                {
                    // Compared to the day: a closing date later than the last synchronisation day
                    // triggers the closing.
                    if (DateHelper.ComparesDates(brDernierExercice.Value.DtCloture.Value, contexte.DateDerniereSynchro.Value, DateComparisonType.DateOnly) > 0)
                    {
                        brEstClotureADeclencher.Value = true;
                    }
                    else if (DateHelper.ComparesDates(brDernierExercice.Value.DtCloture.Value, contexte.DateDerniereSynchro.Value, DateComparisonType.DateOnly) == 0)
                    {
                        // A closing on the same day as the synchronisation triggers only if the
                        // closing report ended at or after the synchronisation time, compared to
                        // full precision.
                        BusinessResult<TreatmentReport> brRapportClot = fournisseurRapportTraitement.ChargerRapportTraitementParIdFonctionnel(brDernierExercice.Value.Id, EnumTreatmentType.SynchroExerciceEnvoyer);
                        brEstClotureADeclencher.Merge(brRapportClot);
                        if (brEstClotureADeclencher.IsSuccess && brRapportClot.Value != null)
                        {
                            if (brRapportClot.Value.EndDate.HasValue)
                            {
                                if (DateHelper.ComparesDates(brRapportClot.Value.EndDate.Value, contexte.DateDerniereSynchro.Value, DateComparisonType.DateAndTime) >= 0)
                                {
                                    brEstClotureADeclencher.Value = true;
                                }
                            }
                        }
                    }

                    // Cancels the trigger when the platform already reports the fiscal year as
                    // closed. A failed check keeps the trigger.
                    GererExerciceDejaClosSurCollaboratif(fournisseurEchangesCollaboratifExercice, brDernierExercice.Value.DossierId, brDernierExercice.Value.Id, brEstClotureADeclencher);
                }
            }

            return brEstClotureADeclencher;
        }

        /// <summary>
        /// Returns an empty result, with no fiscal year, unless the call comes from the provider
        /// base and a previous synchronisation date exists. This protects the .Value accesses made
        /// by the caller.
        /// </summary>
        private static BusinessResult<Exercice> ObtenirDernierExerciceClosSurBasePrest(ContexteSynchroDonneesCompta contexte, IFournisseurDonneesEnteteEchange fournisseurDonneesEnteteEchange, bool estDepuisBasePrest)
        {
            BusinessResult<Exercice> brDernierExercice = new BusinessResult<Exercice>();
            if (estDepuisBasePrest)
            {
                if (contexte.DateDerniereSynchro.HasValue)
                {
                    brDernierExercice = fournisseurDonneesEnteteEchange.DonnerDernierExerciceClos(contexte.DossierId);
                }
            }

            return brDernierExercice;
        }

        private static void GererExerciceDejaClosSurCollaboratif(IFournisseurEchangesCollaboratif fournisseurEchangesCollaboratifExercice, Guid dossierId, Guid exerciceId, BusinessResult<bool> brEstClotureADeclencher)
        {
            if (brEstClotureADeclencher.Value)
            {
                BusinessResult<bool> brEstClose = fournisseurEchangesCollaboratifExercice.EstExcerciceClos(dossierId, exerciceId);
                if (brEstClose.IsSuccess && brEstClose.Value)
                {
                    brEstClotureADeclencher.Value = false;
                }
            }
        }

        /// <summary>
        /// Méthode pour vérifier la synchronisation est autorisé
        /// </summary>
        /// <param name="param">instance de ParamCollaboratif</param>
        /// <param name="estTestUrlDemande">True si on demande un test de validité de l'URL Si TRUE, on donnera pas d'avertissement si l'URL est injoignable (permet de testé l'URL en dehors du week-end du passage v119 -> v130)</param>
        /// <param name="fournisseur">Fournisseur IFournisseurEchangesCollaboratif</param>
        /// <param name="modules">L'instance  modules de licence.</param>
        /// <returns>Résultat de la vérification</returns>
        public static BusinessResult VerifierSynchronisationAutorisee(ParamCollaboratif param, bool estTestUrlDemande, IFournisseurEchangesCollaboratif fournisseur, ModuleCollection modules)
        {
            BusinessResult br = new BusinessResult();

            bool estBaseProduction = EstTypeInstallationBaseCollaborative(modules);
            if (estBaseProduction)
            {
                // On a production installation, the parameters must declare a dedicated base. If
                // they do not, the installation type has changed and the parameter checks that
                // follow are skipped.
                if (param.EstBaseDediee != estBaseProduction)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.MessageChangementTypeInstallation");
                }

                if (br.IsSuccess)
                {
                    br.Merge(VerifierParametrageSynchronisation(param, estTestUrlDemande, fournisseur));
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode pour vérifier que les paramètres de synchronisation sont corrects
        /// </summary>
        /// <param name="param">instance de ParamCollaboratif</param>
        /// <param name="estTestUrlDemande">True si on demande un test de validité de l'URL</param>
        /// <param name="fournisseur">Fournisseur IFournisseurEchangesCollaboratif</param>
        /// <returns>Résultat de la vérification</returns>
        public static BusinessResult VerifierParametrageSynchronisation(ParamCollaboratif param, bool estTestUrlDemande, IFournisseurEchangesCollaboratif fournisseur)
        {
            BusinessResult br = new BusinessResult();

            if (param == null)
            {
                br.AddError(COBusinessErrorKinds.DonneeObligatoire, EchangesCollaboratifMessages.ParametrageManquant);
                return br;
            }

            if (param.EstBaseDediee)
            {
                // Only a dedicated base has its URL checked; any other type is rejected as a
                // production base.
                br.Merge(VerifierUrlMobile(param.Url, estTestUrlDemande, fournisseur));
            }
            else
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, EchangesCollaboratifMessages.BaseProduction);
            }

            return br;
        }

        /// <summary>
        /// Méthode pour vérifier l'URL mobile renseigné dans les paramètres.
        /// </summary>
        /// <param name="urlMobile">Url mobile du mode isacollaboratif.</param>
        /// <param name="estTestUrlDemande">True si on demande un test de validité de l'URL.</param>
        /// <param name="fournisseur">Fournisseur IFournisseurEchangesCollaboratif.</param>
        /// <returns>Résultat de la vérification.</returns>
        private static BusinessResult VerifierUrlMobile(string urlMobile, bool estTestUrlDemande, IFournisseurEchangesCollaboratif fournisseur)
        {
            BusinessResult br = new BusinessResult();

            if (string.IsNullOrEmpty(urlMobile))
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, EchangesCollaboratifMessages.URLManquant);
            }

            // on controle l'injoingnabilité uniquement si c'est demandé
            if (br.IsSuccess && estTestUrlDemande)
            {
                BusinessResult<bool> brUrl = TesterURL(urlMobile, fournisseur);
                br.Merge(brUrl);
                // A URL that cannot be reached adds a second, explicit error on top of the
                // messages from the test.
                if (!brUrl.Value)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, EchangesCollaboratifMessages.URLNonValide);
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode pour savoir si l'on peut enregistrer sur l'exercice visé.
        /// </summary>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="definition">la definition de l'echange.</param>
        /// <param name="listePeriode">la liste des periodes.</param>
        /// <returns>Un flag pour enregistrer.</returns>
        public static bool PeutEnregistrerSurExerciceVise(Guid? periodeId, C definition, List<Periode> listePeriode)
        {
            bool estPeutEnregistrer = true;

            // on ne doit pas enregistrer si l'exercice visé n'a pas le status Ouvert.
            // (dans le cas d'un echange autre que synchro, sinon la question ne se pose pas)
            if (definition.EstSynchro.GetValueOrDefault() && !definition.EstBaseCollaborative && !EnumerableHelper.IsNullOrEmpty(listePeriode))
            {
                // The id may be a period id or a fiscal-year id. An id found in neither blocks
                // saving.
                Periode periodeDefinition = listePeriode.Find(per => per.Id.IsEqual(periodeId) || per.ExerciceId.IsEqual(periodeId));
                if (periodeDefinition != null)
                {
                    estPeutEnregistrer = !PeriodeRules.EstPeriodeVise(periodeDefinition);
                }
                else
                {
                    estPeutEnregistrer = false;
                }
            }

            return estPeutEnregistrer;
        }

        /// <summary>
        /// Méthode pour savoir si l'on peut enregistrer sur l'exercice visé.
        /// </summary>
        /// <param name="dateEnregistrement">la date d'enregistrement.</param>
        /// <param name="definition">la definition de l'echange.</param>
        /// <param name="listePeriode">la liste des periodes.</param>
        /// <returns>Un flag pour enregistrer.</returns>
        public static bool PeutEnregistrerSurExerciceVise(DateTime? dateEnregistrement, C definition, List<Periode> listePeriode)
        {
            bool estPeutEnregistrer = true;

            if (definition.EstSynchro.GetValueOrDefault() && !definition.EstBaseCollaborative && !EnumerableHelper.IsNullOrEmpty(listePeriode))
            {
                Guid? exerciceVise = default;
                // The date is assigned to fiscal year 1 first and then to fiscal year 2, compared
                // to the day. A date outside both, or with no matching id, blocks saving.
                if (dateEnregistrement.IsGreaterThanOrEqualTo(definition.DateDebutExercice1, DateComparisonType.DateOnly) && dateEnregistrement.IsLessThanOrEqualTo(definition.DateFinExercice1, DateComparisonType.DateOnly))
                {
                    exerciceVise = definition.Exercice1Id;
                }
                else if (dateEnregistrement.IsGreaterThanOrEqualTo(definition.DateDebutExercice2, DateComparisonType.DateOnly) && dateEnregistrement.IsLessThanOrEqualTo(definition.DateFinExercice2, DateComparisonType.DateOnly))
                {
                    exerciceVise = definition.Exercice2Id;
                }

                if (!exerciceVise.IsNullOrEmpty())
                {
                    estPeutEnregistrer = PeutEnregistrerSurExerciceVise(exerciceVise, definition, listePeriode);
                }
                else
                {
                    estPeutEnregistrer = false;
                }
            }

            return estPeutEnregistrer;
        }

        /// <summary>
        /// Méthode pour recuperer les periodes des exercices associés à l'échange.
        /// </summary>
        /// <param name="fournisseur">le fournisseur pour accéder à la bse.</param>
        /// <param name="definition">la definition de l'echange.</param>
        /// <returns>La liste des periodes.</returns>
        public static BusinessResult<List<Periode>> DonnerPeriodesEchangePrest(IFournisseurDonneesEchangePrest fournisseur, C definition)
        {
            BusinessResult<List<Periode>> br = new BusinessResult<List<Periode>>();
            br.Value = new List<Periode>();

            // The period of fiscal year 1 is always loaded, and fiscal year 2 only when it exists.
            // If loading fails, the periods read so far are kept in the result.
            BusinessResult<Periode> brPeriode1 = fournisseur.DonnerPeriodeExercice(definition.DossierId, definition.Exercice1Id);
            br.Merge(brPeriode1);
            if (br.IsSuccess)
            {
                br.Value.Add(brPeriode1.Value);
                if (definition.Exercice2Id.HasValue)
                {
                    BusinessResult<Periode> brPeriode2 = fournisseur.DonnerPeriodeExercice(definition.DossierId, definition.Exercice2Id.Value);
                    br.Merge(brPeriode2);
                    if (br.IsSuccess)
                    {
                        br.Value.Add(brPeriode2.Value);
                    }
                }
            }

            return br;
        }
    }
}
