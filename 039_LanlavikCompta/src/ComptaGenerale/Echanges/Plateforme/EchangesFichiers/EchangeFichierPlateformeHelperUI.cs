namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Security;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Simplifie les échanges de fichiers avec la plateforme depuis le poste client : les échanges sont faits
    /// pour l'utilisateur connecté et leur avancement est affiché dans la fenêtre de progression des échanges.
    /// </summary>
    public class EchangeFichierPlateformeHelperUI : EchangeFichierPlateformeHelperClient, IDisposable
    {
        /// <summary>
        /// Initialisation de la classe EchangeFichierPlateformeHelperUI, les appels à la plateforme étant asynchrones.
        /// </summary>
        /// <param name="context">Provider pour résoudre les contraintes d'injection de dépendance.</param>
        public EchangeFichierPlateformeHelperUI(IObjectProvider context)
            : this(context, ModefonctionnementMoteur.AppelPlateformeAsynchrone)
        {
        }

        /// <summary>
        /// Initialisation de la classe EchangeFichierPlateformeHelperUI.
        /// </summary>
        /// <param name="context">Provider pour résoudre les contraintes d'injection de dépendance.</param>
        /// <param name="modeFonctionnement">Mode d'utilisation de l'envoyeur et du receveur de fichiers.</param>
        public EchangeFichierPlateformeHelperUI(IObjectProvider context, ModefonctionnementMoteur modeFonctionnement)
            : base(context, ClientContext.Current.AuthenticatedUser.Id, modeFonctionnement, new NotifiableAsynchroneEchangePlateforme())
        {
        }

        /// <summary>
        /// Détermine si les échanges du dossier passent par la seule synchronisation avec la plateforme
        /// (sinon, l'entrée du dossier garde la réception automatique des échanges Cynebex).
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Vrai si la synchronisation via la plateforme est possible pour le dossier.</returns>
        public BusinessResult<bool> EstSynchroPlateformeSeuleAccessible(Guid dossierId)
        {
            return this.EstSynchroFichierPlateformeAccessible(dossierId);
        }

        /// <summary>
        /// Traite à l'entrée du dossier sa transition de la synchronisation Cynebex vers la plateforme : quand la brique
        /// Cynebex Synchro est paramétrée sur le dossier, que la synchronisation plateforme n'y est pas encore active et
        /// que le fichier de transition n'a pas encore été envoyé, le dossier est contrôlé puis sa transition initialisée
        /// par le webservice de transition vers la plateforme (la fin de la transition est faite à la publication).
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Résultat du traitement.</returns>
        public BusinessResult TraiterTransitionVersPlateforme(Guid dossierId)
        {
            BusinessResult resultat = new BusinessResult();

            BusinessResult<Dossier> resultDossier = this.FournisseurEnvoyeur.DonnerDossier(dossierId);
            resultat.Merge(resultDossier);
            if (!resultat.IsSuccess || resultDossier.Value == null)
            {
                return resultat;
            }

            string codeDossier = resultDossier.Value.Code;
            BusinessResult<DossierParamPlateformeIntermediation> resultParam = this.DonnerParamDossierPlateforme(this.contexteFichier.DomaineId, dossierId);
            resultat.Merge(resultParam);
            if (!resultat.IsSuccess || resultParam.Value == null)
            {
                return resultat;
            }

            // La brique Cynebex Synchro n'est interrogée qu'avec l'interop autorisée ; sinon elle compte comme non paramétrée.
            bool estSynchroParametree = false;
            if (ApplicationHelper.EstInteropAutorise)
            {
                using (EchangeInteropService serviceInterop = new EchangeInteropService())
                {
                    estSynchroParametree = serviceInterop.EstBriqueSynchroParametree(codeDossier);
                }
            }

            BusinessResult<bool> resultTraiter = FichierPlateformeRules.EstTraiterTransitionVersPlateformeNecessaire(dossierId, this.contexteFichier.EstVersionPrestataire, estSynchroParametree, resultParam.Value, this.FournisseurEnvoyeur);
            resultat.Merge(resultTraiter);
            if (!resultat.IsSuccess || !resultTraiter.Value)
            {
                return resultat;
            }

            BusinessResult<bool> resultInitialisation = FichierPlateformeRules.EstInitialisationTransitionVersPlateformeNecessaire(dossierId, resultParam.Value, this.FournisseurEnvoyeur);
            resultat.Merge(resultInitialisation);
            if (!resultat.IsSuccess || !resultInitialisation.Value)
            {
                return resultat;
            }

            ICParacService cParacService = ServiceProviderHelper<ICParacService>.Instance;
            resultat.Merge(CynebexComptaWebServiceHelper.ChargerLoginPasswordCynebex(cParacService, EchangeManagerBase.EstVersionPrestataire, ClientContext.Current.AuthenticatedUser.Login, SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword), out string login, out string passwordCrypte));
            BusinessResult<TransitionVersPlateformeSoapV1> resultWebService = CynebexComptaWebServiceHelper.CreerTransitionVersPlateformeSoapV1(cParacService);
            resultat.Merge(resultWebService);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            ICommunicationObject canal = resultWebService.Value as ICommunicationObject;
            try
            {
                ControlerDossierPourTransitionVersPlateformeResponse reponseControle = resultWebService.Value.ControlerDossierPourTransitionVersPlateforme(
                    new ControlerDossierPourTransitionVersPlateformeRequest(new ControlerDossierPourTransitionVersPlateformeRequestBody(login, passwordCrypte, codeDossier)));
                AjouterStatutTransition(resultat, reponseControle.Body == null ? null : reponseControle.Body.status);

                if (resultat.IsSuccess)
                {
                    InitialiserTransitionVersPlateformeResponse reponseInitialisation = resultWebService.Value.InitialiserTransitionVersPlateforme(
                        new InitialiserTransitionVersPlateformeRequest(new InitialiserTransitionVersPlateformeRequestBody(login, passwordCrypte, codeDossier)));
                    AjouterStatutTransition(resultat, reponseInitialisation.Body == null ? null : reponseInitialisation.Body.status);
                }

                if (canal != null)
                {
                    canal.Close();
                }
            }
            catch (Exception ex)
            {
                if (canal != null)
                {
                    canal.Abort();
                }

                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TransitionVersPlateforme.ErreurTransitionVersPlateforme", ex.Message);
            }

            return resultat;
        }

        /// <summary>
        /// Reporte dans le résultat le statut rendu par le webservice de transition : un avertissement métier ne bloque pas, les exceptions sont des erreurs.
        /// </summary>
        /// <param name="resultat">Résultat du traitement.</param>
        /// <param name="statut">Statut rendu par le webservice (null si tout s'est bien passé).</param>
        private static void AjouterStatutTransition(BusinessResult resultat, CyneBexServiceStatus statut)
        {
            if (statut == null)
            {
                return;
            }

            if (statut.TypeException == EnumTypeCyneBexServiceStatus.AvertissementMetier)
            {
                resultat.AddWarning(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TransitionVersPlateforme.ErreurTransitionVersPlateforme", statut.Message);
            }
            else
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TransitionVersPlateforme.ErreurTransitionVersPlateforme", statut.Message);
            }
        }

        /// <summary>
        /// Ferme la fenêtre de progression si elle est encore ouverte.
        /// </summary>
        public void Dispose()
        {
            IDisposable notifiable = this.notifiableAsynchrone as IDisposable;
            if (notifiable != null)
            {
                notifiable.Dispose();
            }

            this.notifiableAsynchrone = null;
        }

        /// <summary>
        /// Envoie un fichier vers la plateforme pour le dossier, sans intervention de l'utilisateur.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="cheminFichier">Lien physique vers le fichier à envoyer.</param>
        /// <param name="typeDeFlux">Type de flux du fichier.</param>
        /// <param name="libelleDescription">Libellé du fichier visible de l'utilisateur.</param>
        /// <returns>En cas d'échec, les erreurs de l'envoi ; sinon les messages de l'envoi à présenter à l'utilisateur (vide s'il n'y en a pas).</returns>
        public BusinessResult<string> EnvoyerFichierEnAutomatique(Guid dossierId, string cheminFichier, TypeFluxFichier typeDeFlux, string libelleDescription)
        {
            BusinessResult<string> resultat = new BusinessResult<string> { Value = string.Empty };

            BusinessResult<bool> resultatEnvoi = this.EnvoyerUnFichier(dossierId, cheminFichier, typeDeFlux, libelleDescription);
            if (resultatEnvoi.IsSuccess)
            {
                resultat.Value = resultatEnvoi.GetAllViolationMessages();
            }
            else
            {
                resultat.Merge(resultatEnvoi);
            }

            return resultat;
        }

        /// <summary>
        /// Récupère depuis la plateforme, sans intervention de l'utilisateur, les fichiers du dossier pour les types de flux donnés.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="cheminDepotFichier">Emplacement de dépôt des fichiers (le répertoire des mises à jour s'il est vide).</param>
        /// <param name="executerEnSync">Vrai pour exécuter la réception de manière synchrone.</param>
        /// <param name="typeDeFlux">Types de flux à récupérer.</param>
        /// <returns>Vrai si au moins un fichier a été récupéré.</returns>
        public BusinessResult<bool> ReceptionnerFichiersEnAutomatique(Guid dossierId, string cheminDepotFichier, bool executerEnSync, params TypeFluxFichier[] typeDeFlux)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            ModefonctionnementMoteur modeInitial = this.modeFonctionnementMoteur;
            if (executerEnSync)
            {
                this.modeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone;
            }

            try
            {
                BusinessResult<List<Fichier>> resultatReception = this.RecevoirLesFichiers(dossierId, cheminDepotFichier, typeDeFlux);
                resultat.Merge(resultatReception);
                resultat.Value = resultatReception.Value != null && resultatReception.Value.Count > 0;
            }
            finally
            {
                this.modeFonctionnementMoteur = modeInitial;
            }

            return resultat;
        }
    }
}
