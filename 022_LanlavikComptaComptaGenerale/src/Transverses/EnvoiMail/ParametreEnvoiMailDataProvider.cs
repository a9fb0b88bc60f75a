/*
 * Reads and saves the mail-sending MessagingParameter, choosing a strategy from
 * ApplicationHelper.ModeFonctionnement: per user when an individual install uses a GC base, per
 * domain for other individual installs and for providers, and per dossier for partners unless the
 * user is an internal collaborator. Each read first tries one application-scoped cache keyed by
 * Guid (a user id, a domain id turned into a Guid by IntEnGuid, or a dossier id), then queries the
 * services on a miss and caches what it finds. The private read methods always return a non-null
 * Value, empty when nothing is found. Writes persist through the services and then store the
 * parameter in the cache under the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Progiciel.Messaging;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
    /// <summary>
    /// Data provider de récupétation des parametres d'envoi de mail
    /// </summary>
    public class ParametreEnvoiMailDataProvider : MessagingParametersDataProvider
    {
        #region Membres Statiques
        /// <summary>
        /// Shared by all instances; user ids, converted domain ids and dossier ids all live in this
        /// one cache.
        /// </summary>
        private static readonly CacheDescription<Guid, MessagingParameter> _parametreEnvoiMailDescription =
            new CacheDescription<Guid, MessagingParameter>(ObjectScope.Application);

        /// <summary>Description accrochée au provider.</summary>
        public static readonly BusinessDataProviderDescription<ParametreEnvoiMailDataProvider> DefaultDescription =
            new BusinessDataProviderDescription<ParametreEnvoiMailDataProvider>(ObjectScope.Application);

        #endregion

        #region Propriétés
        /// <summary>Cache des paramétrages des paramètres de messagerie</summary>
        protected Cache<Guid, MessagingParameter> ParametreEnvoiMail
        {
            get
            {
                // Resolved from the static description on every access, so all members read and
                // write the same cache.
                return InstanceFor<Cache<Guid, MessagingParameter>>(_parametreEnvoiMailDescription);
            }
        }

        #endregion

        #region Accesseurs
        /// <summary>
        /// Récupere le parametrage d'envoi de mail le plus approprié
        /// </summary>
        /// <returns>Paramétrage d'envoi de mail</returns>
        public BusinessResult<MessagingParameter> LireParametreEnvoiMail(Guid dossierId)
        {
            var resultat = new BusinessResult<MessagingParameter>();

            // The Prestataire case exists only for reading; AjouterModifierParamEnvoiMail has no
            // such case, so a write in that mode ends with the ModeNonReconnu error.
            switch (ApplicationHelper.ModeFonctionnement)
            {
                case ModeFonctionnementApplication.Individuel:          
                    if (ApplicationGCHelper.EstIndivBaseGC())
                        resultat = LireParametreEnvoiMailGC();
                    else
                        resultat =LireParametreEnvoiMailIndiv();
                    break;
                case ModeFonctionnementApplication.Prestataire:
                    resultat = LireParametreEnvoiMailPrest();
                    break;
                case ModeFonctionnementApplication.Partenaire:
                    // Partner mode: internal collaborators get the provider settings, other users
                    // get those of the selected dossier.
                    BusinessResult<bool> resUtilisateurCollab = EstCollaborateur();
                    resultat.Merge(resUtilisateurCollab);
                    // If the collaborator check fails, only its errors are returned and Value
                    // stays null.
                    if (resUtilisateurCollab.IsSuccess)
                    {
                        if (resUtilisateurCollab.Value)
                            resultat = LireParametreEnvoiMailPrest();
                        else
                            resultat = LireParametreEnvoiMailPartenaire(dossierId);
                    } 
                    break;
                default:
                    // Unknown modes return a null Value with an ErreurInattendue error.
                    resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.ModeNonReconnu");
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Ajoute ou modifie un paramètrage d'envoi de mail
        /// </summary>
        /// <param name="parametre">paramétrage à modifier</param>
        /// <param name="dossierId">id du dossier sélectionné le cas échéant</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult AjouterModifierParamEnvoiMail(MessagingParameter parametre, Guid dossierId)
        {
            var result = new BusinessResult();
            
            switch (ApplicationHelper.ModeFonctionnement)
            {
                case ModeFonctionnementApplication.Individuel:
                    if (ApplicationGCHelper.EstIndivBaseGC())
                        result.Merge(AjouterModifierGC(parametre));
                    else
                        result.Merge(AjouterModifierIndiv(parametre));
                    break;
                case ModeFonctionnementApplication.Partenaire:
                    result.Merge(AjouterModifierPartenaire(parametre, dossierId));
                    break;
                default:
                    result.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.ModeNonReconnu");
                    break;
            }
                                   
            return result;
        }

        private BusinessResult<MessagingParameter> LireParametreEnvoiMailIndiv()
        {
            var resultat = new BusinessResult<MessagingParameter>();
            
            MessagingParameter parametreMail = null;
            // The integer domain id is turned into a Guid so it can key the cache.
            var dossierId = IntEnGuid(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);
                          
            // Récupéreation du paramétrage depuis le cache
            if (ParametreEnvoiMail.TryGetByTechnicalKey(dossierId, out parametreMail))
                resultat.Value = parametreMail;
            else
            {
                var result = GetMessagingParameters();
                resultat.Merge(result);
                // With one or more parameters, the first one is taken and cached.
                if (result.IsSuccess && result.Value.HasElement())
                {
                    resultat.Value = result.Value.First();
                    ParametreEnvoiMail.Add(dossierId, resultat.Value);
                }
            }

            // Callers get an empty parameter rather than null when nothing was found.
            if (resultat.Value == null)
                resultat.Value = new MessagingParameter();

            return resultat;
        }

        private BusinessResult<MessagingParameter> LireParametreEnvoiMailGC()
        {
            var resultat = new BusinessResult<MessagingParameter>();

            MessagingParameter parametreMail = null;
            Guid userId = StringGuidHelper.StringEnGuid(ClientContext.Current.UserId);

            // An empty Guid stops the read with a DonneeIncorrecte error before any cache or
            // service access, and Value stays null.
            if (userId == Guid.Empty)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.UserIdNonGuid"));

                return resultat;
            }

            if (ParametreEnvoiMail.TryGetByTechnicalKey(userId, out parametreMail))
                resultat.Value = parametreMail;
            else
            {                
                // Asks for the id of the parameter linked to the current user; an empty id means
                // no link, which leaves the empty default.
                var id = ServiceProviderHelper<IParametresInternetService>.Instance.LireParametrageMailPourUtilisateur();

                resultat.Merge(id);

                if (id.IsSuccess && !(id.Value == Guid.Empty))
                {
                    var result = GetMessagingParameter(id.Value);
                    resultat.Merge(result);
                    if (result.IsSuccess && result.Value != null)
                    {
                        resultat.Value = result.Value;
                        ParametreEnvoiMail.Add(userId, result.Value);
                    }
                }
            }

            if (resultat.Value == null)
                resultat.Value = new MessagingParameter();

            return resultat;
        }
        private BusinessResult<MessagingParameter> LireParametreEnvoiMailPartenaire(Guid dossierId)
        {
            var resultat = new BusinessResult<MessagingParameter>();

            MessagingParameter parametreMail = null;

            if (ParametreEnvoiMail.TryGetByTechnicalKey(dossierId, out parametreMail))
                resultat.Value = parametreMail;
            else
            {
                // Asks for the id of the parameter attached to the dossier; an empty id leaves the
                // empty default and caches nothing.
                var id = ServiceProviderHelper<IDossierService>.Instance.DonnerIdParametreMailDossier(dossierId);

                resultat.Merge(id);

                if (id.IsSuccess && !id.Value.IsNullOrEmpty())
                {
                var result = GetMessagingParameter(id.Value);
                resultat.Merge(result);
                if (result.IsSuccess && result.Value != null)
                {
                    resultat.Value = result.Value;
                    ParametreEnvoiMail.Add(dossierId, result.Value);
                }
            }
            }

            if (resultat.Value == null)
                resultat.Value = new MessagingParameter();

            return resultat;
        }
        private BusinessResult<MessagingParameter> LireParametreEnvoiMailPrest()
        {
            var resultat = new BusinessResult<MessagingParameter>();
                        
            MessagingParameter parametreMail = null;
            var dossierId = IntEnGuid(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);
                                         
            // Récupéreation du paramétrage depuis le cache
            if (ParametreEnvoiMail.TryGetByTechnicalKey(dossierId, out parametreMail))
                resultat.Value = parametreMail;
            else
            {
                var result = GetMessagingParameters();
                resultat.Merge(result);
                if (result.IsSuccess)
                {
                    // Exactly one parameter is taken as is; several are settled by
                    // TrieParametreDomaine; none leaves the empty default and caches nothing.
                    if (result.Value.HasOnlyOneElement())
                    {
                        // Il n'y a qu'un paramètrage, on le prend
                        resultat.Value = result.Value.First();
                        ParametreEnvoiMail.Add(dossierId, resultat.Value);
                    }
                    else if (result.Value.HasMoreOneElement())
                    {
                        // Il y a plusieurs paramétrage, on départage pour le domaine
                        var resultTrie =  TrieParametreDomaine(result.Value);
                        resultat.Merge(resultTrie);
                        // When the choice fails, its error is kept, nothing is cached and the
                        // empty default is returned.
                        if (resultTrie.IsSuccess && resultTrie.Value != null)
                        {
                            resultat.Value = resultTrie.Value;
                            ParametreEnvoiMail.Add(dossierId, resultat.Value);
                        }
                    }
                }
            }

            if (resultat.Value == null)
                resultat.Value = new MessagingParameter();

            return resultat;
        }

        /// <summary>
        /// Keeps the parameter whose Id equals the Id of ParametrageOutils in the general setting.
        /// For example, with ids A, B and C and a reference of B, it returns B. No match or several
        /// matches give DonneeIncorrecte, and a failed or null general read gives
        /// DonneeIntrouvable.
        /// </summary>
        private BusinessResult<MessagingParameter> TrieParametreDomaine(List<MessagingParameter> listeparametre)
        {
            var resultat = new BusinessResult<MessagingParameter>();

            // trie des paramètres par domaines
            // obtient le parametrage du domaine courant pour voir s'il est rempli correctement
            var res = InstanceFor<ParametrageEnvoiMailDataProvider>(ParametrageEnvoiMailDataProvider.Description).LireParametrageGeneral();
            resultat.Merge(res);

            if (res.IsSuccess && res.Value != null)
            {
                var idReference = res.Value.ParametrageOutils.Id;
                // Equals also matches null ids, so several parameters sharing the reference id end
                // in the ParametragePrestMultiple error.
                var resListe = listeparametre.Where(p => Equals(p.Id, idReference)).ToList();
                
                if (!resListe.HasElement())
                {
                    resultat.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.AbsenceParametragePrest"));
                }
                else if (resListe.HasOnlyOneElement())
                {
                    resultat.Value = resListe.First();
                }
                else
                {
                    resultat.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.ParametragePrestMultiple"));
                }
            }
            else
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIntrouvable,
                    ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.ErreurAccesBase"));
            }

            return resultat;
        }
        #region Ecriture

        private BusinessResult AjouterModifierIndiv(MessagingParameter parametre)
        {
            var resultat = new BusinessResult();
            var dossierId = IntEnGuid(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);
            // The parameter is wrapped as the ParametrageOutils of a notification setting and
            // saved through ParametrageEnvoiMailDataProvider.
            resultat.Merge(InstanceFor<ParametrageEnvoiMailDataProvider>(ParametrageEnvoiMailDataProvider.Description).EnregistrerParametrageNotification(new ParametrageNotificationEnvoiMail {ParametrageOutils = parametre}));
            // The domain cache entry changes only when the save succeeded.
            if (resultat.IsSuccess)
                ParametreEnvoiMail.Add(dossierId, parametre);
       
            return resultat;              
        }

        private BusinessResult AjouterModifierGC(MessagingParameter parametre)
        {
            var resultat = new BusinessResult();
            var userId = StringGuidHelper.StringEnGuid(ClientContext.Current.UserId);

            // Same guard as the GC read: without a usable user id nothing is written or cached.
            if (userId == Guid.Empty)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.ParametreEnvoiMail.UserIdNonGuid"));

                return resultat;
            }

            var id = ServiceProviderHelper<IParametresInternetService>.Instance.LireParametrageMailPourUtilisateur();

            resultat.Merge(id);

            // An existing link to the user means an update. Otherwise a new parameter is added and
            // its id is linked to the user.
            if (id.IsSuccess && !(id.Value == Guid.Empty))
                resultat.Merge(UpdateMessagingParameter(parametre));
            else
            {
                var idParam = AddMessagingParameter(parametre);
                resultat.Merge(idParam);                                                
                // This link call runs only when creation succeeded, passing the new id.
                if (idParam.IsSuccess)
                    resultat.Merge(ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailAjouterPourUtilisateur(idParam.Value, userId));
            }
            // The user's cache entry is written whatever the outcome of the service calls above.
            ParametreEnvoiMail.Add(userId, parametre);
            return resultat;
        }

        private BusinessResult AjouterModifierPartenaire(MessagingParameter parametre, Guid dossierId)
        {
            var resultat = new BusinessResult();
            // If this lookup fails, nothing is written and the cache is left unchanged.
            BusinessResult<Guid> id = ServiceProviderHelper<IDossierService>.Instance.DonnerIdParametreMailDossier(dossierId);
            resultat.Merge(id);

            if (id.IsSuccess)
            {
                // An empty id means the dossier has no parameter yet, so one is created and its
                // new id is recorded on the dossier.
                if (!id.Value.Equals(Guid.Empty))
                {
                    resultat.Merge(UpdateMessagingParameter(parametre));
                }
                else
                {
                    BusinessResult<Guid> idNouveau = AddMessagingParameter(parametre);

                    resultat.Merge(idNouveau);
                    if (idNouveau.IsSuccess)
                        resultat.Merge(ServiceProviderHelper<IDossierService>.Instance.EnregistrerParamMailDossier(dossierId, idNouveau.Value));
                }

                // Once the lookup has succeeded, the dossier's cache entry is replaced even if the
                // update or add failed.
                ParametreEnvoiMail.Add(dossierId, parametre);
            }
            return resultat;
        }
        #endregion

        /// <summary>
        /// Transforme un entier en Guid à partir des octets de l'entier
        /// </summary>
        /// <param name="valeur">Entier à convertir</param>
        /// <returns>Equivalent Guid</returns>
        private static Guid IntEnGuid(int valeur)
        {
            // The four bytes of the int fill the start of a 16-byte array and the rest stay zero.
            // For example, 5 on a little-endian machine gives
            // 00000005-0000-0000-0000-000000000000, so distinct ints give distinct Guids.
            var bytesGuid = new Byte[16];
            BitConverter.GetBytes(valeur).CopyTo(bytesGuid, 0);
            return new Guid(bytesGuid);
        }

        private static BusinessResult<bool> EstCollaborateur()
        {
            // Unlike the GC path, new Guid throws a FormatException when UserId is not in Guid
            // form.
            var userId = new Guid(ClientContext.Current.UserId);
            return ServiceProvider.Instance.GetService<IUtilisateurCollaboratifService>().EstUtilisateurCollaborateurInterne(userId);
        }
        #endregion
    }
}
