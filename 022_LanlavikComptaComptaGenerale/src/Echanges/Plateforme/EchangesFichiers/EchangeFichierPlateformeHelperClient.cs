namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Notify;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Permet de simplifier l'usage des échanges avec la plateforme.
    /// </summary>
    /// <remarks>
    /// Il n'est pas certain que cette classe cliente permette à terme une écriture suffisamment concise des appels à la plateforme.
    /// </remarks>
    public class EchangeFichierPlateformeHelperClient
    {
        /// <summary>
        /// Provider pour résoudre les contraintes d'injection de dépendance.
        /// </summary>
        protected readonly IObjectProvider provider;

        /// <summary>
        /// Contexte pour l'accès aux données côté serveur.
        /// </summary>
        protected readonly ContexteEchangeFichierPlateforme contexteFichier;

        /// <summary>
        /// Permet de notifier l'avancement du traitement long.
        /// </summary>
        protected INotifiableAsynchrone notifiableAsynchrone;

        /// <summary>
        /// Précise le mode d'utilisation de l'envoyeur de fichier.
        /// </summary>
        protected ModefonctionnementMoteur modeFonctionnementMoteur;

        private PiloteEnvoyeurFichierPlateforme piloteEnvoyeur;

        /// <summary>
        /// Created on first use and then reused for every later send from this helper, so the mode
        /// and notifier are fixed at that point.
        /// </summary>
        private PiloteEnvoyeurFichierPlateforme PiloteEnvoyeur
        {
            get
            {
                if (this.piloteEnvoyeur == null)
                {
                    this.piloteEnvoyeur = new PiloteEnvoyeurFichierPlateforme(this.FournisseurEnvoyeur, this.contexteFichier, this.notifiableAsynchrone);
                    // The mode must be copied before the pilot is returned, because the pilot does
                    // not read it from this helper afterwards.
                    this.piloteEnvoyeur.ModeFonctionnementMoteur = this.modeFonctionnementMoteur;
                }

                return this.piloteEnvoyeur;
            }
        }

        /// <summary>
        /// Permet de recupperer l'envoyeur de fichier.
        /// </summary>
        protected virtual FournisseurDonneesEchangePlateformeClient FournisseurEnvoyeur
        {
            // Resolved from the provider on each access rather than stored, so every call asks the
            // provider again.
            get { return this.provider.InstanceFor(FournisseurDonneesEchangePlateformeClient.Description); }
        }
        /// <summary>
        /// Initialisation de la classe EchangeFichierPlateformeHelperClient
        /// </summary>
        /// <param name="context"></param>
        /// <param name="utilisateurId"></param>
        public EchangeFichierPlateformeHelperClient(IObjectProvider context, Guid utilisateurId)
        {
            this.provider = context;
            // The exchange context is built once here and shared by every sender and receiver this
            // helper creates.
            this.contexteFichier = ConstruireContexteEchange(utilisateurId);
        }

        /// <summary>
        /// Initialisation de la classe EchangeFichierPlateformeHelperClient
        /// </summary>
        /// <param name="context"></param>
        /// <param name="utilisateurId"></param>
        /// <param name="notifiableAsync"></param>
        /// <param name="modefonctionnement"></param>
        public EchangeFichierPlateformeHelperClient(IObjectProvider context, Guid utilisateurId, ModefonctionnementMoteur modefonctionnement, INotifiableAsynchrone notifiableAsync)
        {
            this.provider = context;
            this.contexteFichier = ConstruireContexteEchange(utilisateurId);

            // The shorter constructor leaves the notifier null and the mode at its default, and
            // the pilots receive those values as they are.
            this.notifiableAsynchrone = notifiableAsync;
            this.modeFonctionnementMoteur = modefonctionnement;
        }

        /// <summary>
        /// Déterminer les informations du contexte de l'échange de fichier.
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur.</param>
        /// <returns>Objet d'échange.</returns>
        protected virtual ContexteEchangeFichierPlateforme ConstruireContexteEchange(Guid utilisateurId)
        {
            // Licence-based mode; only the two provider modes tested below mark the context as a
            // provider version.
            ModeFonctionnementApplication modeFonctionnement = ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence);
            ContexteEchangeFichierPlateforme contexte = new ContexteEchangeFichierPlateforme
                {
                    CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                    DomaineId = ClientContext.Current.DomainId,
                    EstVersionPrestataire = modeFonctionnement == ModeFonctionnementApplication.Prestataire,
                    NomPoste = Environment.MachineName,
                    VersionCourante = Assembly.GetExecutingAssembly().GetName().Version,
                    UtilisateurId = utilisateurId
                };

            return contexte;
        }

        /// <summary>
        /// Détermine si la synchronisation via la plateforme est possible pour le domaine / dossier courant
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstSynchroFichierPlateformeAccessible(Guid dossierId)
        {
            return FichierPlateformeRules.EstSynchroPlateformePossible(this.contexteFichier.DomaineId, dossierId, this.FournisseurEnvoyeur, this.contexteFichier.EstVersionPrestataire);
        }

        /// <summary>
        /// Détermine si la synchronisation via la plateforme est possible pour le dossier courant
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstSynchroFichierPlateformeAccessible(string codeDossier)
        {
            BusinessResult<bool> resultFinal = new BusinessResult<bool>();

            // The code is resolved to a dossier first, because the access check is keyed by its
            // Guid.
            BusinessResult<Dossier> resultDossier = this.FournisseurEnvoyeur.DonnerDossier(codeDossier);
            resultFinal.Merge(resultDossier);

            // If the lookup fails or finds no dossier, the result carries only the merged lookup
            // errors, and Value stays false.
            if (resultDossier.IsSuccess && resultDossier.Value != null)
            {
                // This replaces the result built so far, so the lookup messages are kept only when
                // no dossier is found.
                resultFinal = this.EstSynchroFichierPlateformeAccessible(resultDossier.Value.Id);
            }

            return resultFinal;
        }

        /// <summary>
        /// Permet de récuperer le code du dossier par son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Code dossier.</returns>
        protected string DonnerCodeDossier(Guid dossierId)
        {
            // Returns an empty string when the dossier cannot be read or does not exist; lookup
            // errors are not passed to the caller.
            string codeDossier = string.Empty;

            BusinessResult<bool> resultFinal = new BusinessResult<bool>();
            BusinessResult<Dossier> resultDossier = this.FournisseurEnvoyeur.DonnerDossier(dossierId);
            resultFinal.Merge(resultDossier);
            if (resultDossier.IsSuccess && resultDossier.Value != null)
            {
                codeDossier = resultDossier.Value.Code;
            }

            return codeDossier;
        }

        /// <summary>
        /// Envoie un fichier vers la plateforme Lanlavik.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="cheminFichier">Lien physique vers le fichier à envoyer.</param>
        /// <param name="typeDeFlux"></param>
        /// <param name="libelleDescription">Libellé du fichier visible de l'utilisateur.</param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EnvoyerUnFichier(Guid dossierId, string cheminFichier, TypeFluxFichier typeDeFlux, string libelleDescription)
        {
            BusinessResult<bool> resultFinal = new BusinessResult<bool>();
            BusinessResult<Dossier> resultDossier = this.FournisseurEnvoyeur.DonnerDossier(dossierId);
            resultFinal.Merge(resultDossier);

            // The pilot works with dossier codes, so the Guid is turned into a code before the
            // file is sent.
            if (resultDossier.IsSuccess && resultDossier.Value != null)
            {
                resultFinal = EnvoyerUnFichier(resultDossier.Value.Code, cheminFichier, typeDeFlux, libelleDescription);
            }

            return resultFinal;
        }

        /// <summary>
        /// Envoie un fichier vers la plateforme Lanlavik.
        /// </summary>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="cheminFichier">Lien physique vers le fichier à envoyer.</param>
        /// <param name="typeDeFlux"></param>
        /// <param name="libelleDescription">Libellé du fichier visible de l'utilisateur.</param>
        public virtual BusinessResult<bool> EnvoyerUnFichier(string codeDossier, string cheminFichier, TypeFluxFichier typeDeFlux, string libelleDescription)
        {
            BusinessResult<bool> resultFinal = new BusinessResult<bool>();
            // The pilot takes the name and the folder separately; for example, C:\Exp\a.txt gives
            // a.txt and C:\Exp.
            var nomFichier = Path.GetFileName(cheminFichier);
            var cheminRepertoire = Path.GetDirectoryName(cheminFichier);

            this.PiloteEnvoyeur.AjouterFichier(codeDossier, nomFichier, cheminRepertoire, typeDeFlux, libelleDescription);

            // The overall outcome of the run comes from Executer, while detailed errors come from
            // the file entry merged below.
            resultFinal.Value = this.PiloteEnvoyeur.Executer();

            // Only the first file entry of the pilot supplies the messages added to the result.
            resultFinal.Merge(this.PiloteEnvoyeur.Fichiers.First().BusinessResult);

            return resultFinal;
        }
        /// <summary>
        /// Déterminer les informations de configurations de la plateforme pour le dossier.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine dossier.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Les informations de configuration du dossier pour la plateforme.</returns>
        public virtual BusinessResult<DossierParamPlateformeIntermediation> DonnerParamDossierPlateforme(int domaineId, Guid dossierId)
        {
            return this.FournisseurEnvoyeur.DonnerDossierPlateforme(domaineId, dossierId);
        }

        /// <summary>
        /// Permet de recupperer les préférences géénrales.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Préférences génerales.</returns>
        public virtual BusinessResult<CO_PrefGenerale> DonnerPrefGenerale(Guid dossierId)
        {
            return this.FournisseurEnvoyeur.DonnerPrefGenerale(dossierId);
        }
		
        /// <summary>
        /// Récupère les fichiers depuis la plateforme en fonctions du périmètre courant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="cheminDepotFichier">Emplacement de dépôt des fichiers.</param>
        /// <param name="typeDeFlux">Eventuellement le type de flux associé.</param>
        /// <returns></returns>
        public virtual BusinessResult<List<Fichier>> RecevoirLesFichiers(Guid dossierId, string cheminDepotFichier, params TypeFluxFichier[] typeDeFlux)
        {
            // A null or empty target folder falls back to the update folder, which is created when
            // it is missing.
            if (string.IsNullOrEmpty(cheminDepotFichier))
            {
                cheminDepotFichier = RecupererCheminRepertoireMaj();
            }

            PiloteReceveurFichierPlateforme piloteReceveur = new PiloteReceveurFichierPlateforme(this.FournisseurEnvoyeur, this.contexteFichier, cheminDepotFichier, this.notifiableAsynchrone);
            piloteReceveur.ModeFonctionnementMoteur = this.modeFonctionnementMoteur;

            // Value starts as an empty list, so callers receive an empty list rather than null
            // when the search finds nothing or fails.
            BusinessResult<List<Fichier>> resultFinal = new BusinessResult<List<Fichier>> { Value = new List<Fichier>() };

            var resultAjout = piloteReceveur.RechercherFichiersSurPlateforme(dossierId, typeDeFlux);
            resultFinal.Merge(resultAjout);

            // Files are downloaded only when the search succeeds and reports that at least one
            // file was found.
            if (resultAjout.IsSuccess && resultAjout.Value)
            {
                piloteReceveur.Executer();

                // Récupérer la liste des fichiers récupérés par le pilote courant.
                foreach (FichierPlateformeBase item in piloteReceveur.Fichiers)
                {
                    // Files that failed, and entries that are not receivers, are left out, so the
                    // list holds only files retrieved successfully.
                    if (item.BusinessResult.IsSuccess && item is ReceveurFichierPlateformeBase)
                    {
                        resultFinal.Value.Add((item as ReceveurFichierPlateformeBase).FichierPlateforme);
                    }
                }
            }

            return resultFinal;
        }

        private static string RecupererCheminRepertoireMaj()
        {
            // The folder is created before its path is returned, so the receiving pilot always
            // gets a folder that exists.
            if (!System.IO.Directory.Exists(ApplicationHelper.CheminRepertoireMaj))
            {
                System.IO.Directory.CreateDirectory(ApplicationHelper.CheminRepertoireMaj);
            }

            return ApplicationHelper.CheminRepertoireMaj; }

        /// <summary>
        /// Récupère les sauvegardes étalon depuis la plateforme.
        /// </summary>
        /// <param name="codeDossierEtalon">Code du dossier étalon.</param>
        /// <param name="informationsFichiers">Liste des informations de fichiers.</param>
        public virtual BusinessResult<bool> RecevoirSauvegardesEtalon(string codeDossierEtalon, List<Fichier> informationsFichiers)
        {
            BusinessResult<bool> resultFinal = new BusinessResult<bool> { Value = true };

            // Unlike RecevoirLesFichiers, this path is used as it is and is not created here.
            string directoryMaj = ApplicationHelper.CheminRepertoireMaj;

            PiloteReceveurFichierPlateforme piloteReceveur = new PiloteReceveurFichierPlateforme(this.FournisseurEnvoyeur, this.contexteFichier, directoryMaj, this.notifiableAsynchrone);
            piloteReceveur.ModeFonctionnementMoteur = this.modeFonctionnementMoteur;
            foreach (var itemFichierInformation in informationsFichiers)
            {
                // Each file is received on its own, and the errors of every file are merged, so
                // one failure does not stop the others.
                var resultAjout = piloteReceveur.RecevoirSauvegardeEtalon(codeDossierEtalon, directoryMaj, itemFichierInformation);
                resultFinal.Merge(resultAjout);
                resultFinal.Value &= resultAjout.Value;
            }

            return resultFinal;
        }

        /// <summary>
        /// Récupère la liste des sauvegardes étalon d'un domaine prestataire depuis la plateforme.
        /// </summary>
        /// <param name="codeDossierEtalon">Code du dossier étalon.</param>
        /// <param name="domainePrest">Identifiant du domaine prestataire.</param>
        public virtual BusinessResult<List<Fichier>> ListerFichiersEtalon(string codeDossierEtalon, int domainePrest)
        {
            BusinessResult<List<Fichier>> resultFinal = new BusinessResult<List<Fichier>> { Value = new List<Fichier>() };
            string directoryMaj = ApplicationHelper.CheminRepertoireMaj;

            Guid perimetreId;
            // This pilot is used only to build the listing parameters and is not executed.
            var resultParametre = new PiloteReceveurFichierPlateforme(this.FournisseurEnvoyeur, this.contexteFichier, directoryMaj, this.notifiableAsynchrone)
                .CreerParamListerEtalon(codeDossierEtalon, domainePrest, out perimetreId);
            resultFinal.Merge(resultParametre);
            if (resultParametre.IsSuccess)
            {
                // When a perimeter is found, its domain is used both as the target domain and as
                // the reference domain of the request.
                if (!perimetreId.IsNullOrEmpty())
                {
                    var resultPerimetre = ServiceProviderHelper<CFGIP.Common.IPerimetreService>.Instance.LirePerimetre(perimetreId);
                    resultFinal.Merge(resultPerimetre);
                    if (resultPerimetre.IsSuccess)
                    {
                        resultParametre.Value.DomaineId = resultPerimetre.Value.DomaineId;
                        resultParametre.Value.DomaineEtalonId = resultPerimetre.Value.DomaineId;
                    }
                }

                // The calling domain is always the current client domain, and clearing VersionMin
                // means no minimum version filter is applied.
                resultParametre.Value.DomaineAppelantId = ClientContext.Current.DomainId;
                resultParametre.Value.VersionMin = null;
                var resultFichiers = ServiceProviderHelper<IEchangesPlateformeService>.Instance.ListerFichiersEtalon(resultParametre.Value);
                resultFinal.Merge(resultFichiers);

                // Files returned by the service are added even if it also reported errors; a null
                // list is skipped.
                if (resultFichiers.Value != null)
                {
                    resultFinal.Value.AddRange(resultFichiers.Value);
                }
            }

            return resultFinal;
        }
    }
}
