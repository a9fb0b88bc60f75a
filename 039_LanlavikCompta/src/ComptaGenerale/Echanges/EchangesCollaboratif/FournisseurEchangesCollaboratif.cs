using System;
using System.Net;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Fournisseur des données des échanges avec le collaboratif, côté poste client : services du dossier,
    /// du paramétrage collaboratif et des échanges, droits de l'utilisateur.
    /// </summary>
    public class FournisseurEchangesCollaboratif : IFournisseurEchangesCollaboratifUI
    {
        /// <summary>
        /// Délai d'attente du test d'accès à l'URL du collaboratif, en millisecondes
        /// </summary>
        private const int DelaiTestUrl = 15000;

        /// <summary>
        /// Charge le dossier à partir de son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le dossier</returns>
        public BusinessResult<Dossier> ChargerDossierParId(Guid dossierId)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Entete);
        }

        /// <summary>
        /// Charge le paramétrage du collaboratif.
        /// </summary>
        /// <returns>Le paramétrage du collaboratif</returns>
        public BusinessResult<ParamCollaboratif> ChargerParamCollaboratif()
        {
            return ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
        }

        /// <summary>
        /// Teste l'accès à l'URL du collaboratif : vrai si le serveur répond à la requête.
        /// </summary>
        /// <param name="url">URL à tester</param>
        /// <returns>Vrai si l'URL répond</returns>
        public BusinessResult<bool> TesterUrl(string url)
        {
            var result = new BusinessResult<bool> { Value = false };
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return result;
            }

            try
            {
                var requete = (HttpWebRequest)WebRequest.Create(uri);
                requete.Method = "GET";
                requete.Timeout = DelaiTestUrl;
                using (var reponse = (HttpWebResponse)requete.GetResponse())
                {
                    result.Value = (int)reponse.StatusCode < 400;
                }
            }
            catch (WebException ex)
            {
                // Un serveur qui répond par une erreur HTTP est joignable ; seule l'absence de réponse rend l'URL inaccessible.
                var reponse = ex.Response as HttpWebResponse;
                result.Value = reponse != null;
                if (reponse != null)
                {
                    reponse.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Charge le dossier client du collaboratif correspondant au dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le dossier client du collaboratif, null s'il n'a pu être chargé</returns>
        public DossierClientCollaboratif ChargerDossierCollaboratif(Guid dossierId)
        {
            BusinessResult<DossierClientCollaboratif> result = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierClientCollaboratif(dossierId, null);
            return result.IsSuccess ? result.Value : null;
        }

        /// <summary>
        /// Donne la date du dernier envoi du dossier vers le collaboratif.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>La date de dernière publication, null si le dossier n'a jamais été publié</returns>
        public BusinessResult<DateTime?> ObtenirDateDernierePublication(Guid dossierId)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDateDernierEnvoiVersCollaboratif(dossierId);
        }

        /// <summary>
        /// Indique si l'exercice est clos sur le collaboratif.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Vrai si l'exercice est clos</returns>
        public BusinessResult<bool> EstExcerciceClos(Guid dossierId, Guid exerciceId)
        {
            return ServiceProviderHelper<IEchangesCollaboratifService>.Instance.EstExcerciceClos(dossierId, exerciceId);
        }

        /// <summary>
        /// Indique si l'utilisateur a le droit de paramétrage du collaboratif (COLLADMIN).
        /// </summary>
        /// <returns>Vrai si l'utilisateur a le droit COLLADMIN</returns>
        public bool EstDroitCOLLADMIN()
        {
            return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratif);
        }

        /// <summary>
        /// Charge les préférences de transfert poste serveur du poste courant.
        /// </summary>
        /// <returns>Les préférences du poste</returns>
        public BusinessResult<CO_PrefTransfPS> ChargerPrefTransfPS()
        {
            return new ObjectContext().InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();
        }

        /// <summary>
        /// Indique si l'entreprise a des comptes bancaires en double.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <returns>Vrai s'il existe des doublons</returns>
        public BusinessResult<bool> ExisteDoublonCompteBancaire(Guid entrepriseId)
        {
            return ServiceProviderHelper<IEchangePrestService>.Instance.ExisteDoublonCompteBancaire(entrepriseId);
        }

        /// <summary>
        /// Indique si le dossier a un exercice en clôture provisoire.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Vrai s'il existe un exercice en clôture provisoire</returns>
        public BusinessResult<bool> ExisteExerciceClotureProvisoire(Guid dossierId)
        {
            return ServiceProviderHelper<IEchangesCollaboratifService>.Instance.ExisteExerciceClotureProvisoire(dossierId);
        }

        /// <summary>
        /// Demande à l'utilisateur le paramétrage de la synchronisation des données de la comptabilité.
        /// </summary>
        /// <param name="typeSynchro">Sens de la synchronisation</param>
        /// <param name="typeMessageConseilSynchro">Message de conseil affiché dans la saisie</param>
        /// <returns>Le filtre saisi, null si l'utilisateur abandonne</returns>
        public ParamFiltreSynchroDonneesCompta ParametrerSynchroDonneesCompta(TypeSynchro typeSynchro, TypeMessageConseilSynchro typeMessageConseilSynchro = TypeMessageConseilSynchro.Aucun)
        {
            return new SaisieFiltreSynchroDonneesComptaFormProxy().ShowModal(typeSynchro, typeMessageConseilSynchro);
        }
    }
}
