using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Préférences utilisateur
    /// </summary>
    public class UtilisateurPrefDataProvider : PreferenceUtilisateurDataProviderBase<UtilisateurPrefDataProvider, CO_PrefUtilisateur, PrefUtilisateurAttribute, PrefUtilisateur>
    {
        /// <summary>
        /// Cached per user and per file; the two Key properties make up the cache key built in
        /// DonnerSaisieParDefaut.
        /// </summary>
        private class PreferenceUtilisateur
        {
            #region Propriétés

            /// <summary>
            /// Id de l'utilisateur
            /// </summary>
            [Key]
            public Guid UtilisateurId { get; set; }
            
            /// <summary>
            /// Id du dossier
            /// </summary>
            [Key]
            public Guid DossierId { get; set; }

            /// <summary>
            /// Valeur de la préférence saisie par défaut
            /// </summary>
            public MasqueSaisieEcriture? SaisieParDefaut { get; set; }

            /// <summary>
            /// Valeur de la préférence saisie par positionnement période Oui / Non
            /// </summary>
            public bool? PositionnementPeriode { get; set; }

            #endregion
        }

        /// <summary>
        /// The cache has application scope, so it is shared by every session of the process; that
        /// is why saving preferences clears it entirely.
        /// </summary>
        private static CacheDescription<EntityKey, PreferenceUtilisateur> prefCacheDescription = new CacheDescription<EntityKey, PreferenceUtilisateur>(ObjectScope.Application);

        #region Fonctions

        /// <summary>
        /// Donne la saisie par défaut du dossier, pour un utilisateur dans un dossier.
        /// </summary>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="utilisateurId">L'id de l'utilisateur.</param>
        /// <returns>Retourne la saisie par défaut de l'utilisateur.</returns>
        public BusinessResult<MasqueSaisieEcriture> DonnerSaisieParDefaut(Guid dossierId, Guid utilisateurId)
        {
            BusinessResult<MasqueSaisieEcriture> result = new BusinessResult<MasqueSaisieEcriture>();
            // Libre is the result whenever no preference is stored or the load fails.
            result.Value = MasqueSaisieEcriture.Normal;

            // The key names must match the Key properties of PreferenceUtilisateur, otherwise
            // entries are never found again.
            EntityKey cacheKey = new EntityKey(typeof(PreferenceUtilisateur));
            cacheKey.AddValue<Guid>("UtilisateurId", utilisateurId);
            cacheKey.AddValue<Guid>("DossierId", dossierId);

            // An entry that is cached but has no value still gives Libre without calling the
            // server again.
            if (InstanceFor<Cache<EntityKey, PreferenceUtilisateur>>(prefCacheDescription).ContainsByTechnicalKey(cacheKey))
            {
                PreferenceUtilisateur prefUtilisateur = InstanceFor<Cache<EntityKey, PreferenceUtilisateur>>(prefCacheDescription).GetByTechnicalKey(cacheKey);

                if (prefUtilisateur != null && prefUtilisateur.SaisieParDefaut != null)
                {
                    result.Value = prefUtilisateur.SaisieParDefaut.Value;
                }
            }
            else
            {
                BusinessResult<CO_PrefUtilisateur> prefUserResult = InstanceFor<UtilisateurPrefDataProvider>(UtilisateurPrefDataProvider.Description).ChargerSynthese(dossierId, utilisateurId);
                result.Merge(prefUserResult);

                // On a load failure nothing is cached, so the next call tries the server again.
                if (result.IsSuccess)
                {
                    PreferenceUtilisateur prefUtilisateur = new PreferenceUtilisateur();
                    // The period positioning value is cached along with the default entry screen
                    // even though only the default is returned here.
                    prefUtilisateur.SaisieParDefaut = prefUserResult.Value.SaisieParDefaut;
                    prefUtilisateur.DossierId = dossierId;
                    prefUtilisateur.UtilisateurId = utilisateurId;
                    prefUtilisateur.PositionnementPeriode = prefUserResult.Value.PositionnementPeriode;

                    InstanceFor<Cache<EntityKey, PreferenceUtilisateur>>(prefCacheDescription).Add(prefUtilisateur);

                    if (prefUtilisateur.SaisieParDefaut.HasValue)
                    {
                        result.Value = prefUtilisateur.SaisieParDefaut.Value;
                    }
                }
            }

            return result;
        }
        
        #endregion

        /// <summary>
        /// Enregistrer une liste de préférences compta à la fois.
        /// </summary>
        /// <param name="contexte">le contexte (dossier, dossier + exercie ...)</param>
        /// <param name="idConcept">Id du concept en cours</param>
        /// <param name="idMasque">null si pas de masque</param>
        /// <param name="listePreferenceCompta">liste de préférences à sauvegarder</param>
        /// <returns>Le résultat métier de l'enregistrement</returns>
        public override BusinessResult EnregistrerListePreferenceCompta(ContextePreference contexte, Guid idConcept, int? idMasque, IEnumerable<PreferenceCompta<PrefUtilisateur>> listePreferenceCompta)
        {
            BusinessResult result = base.EnregistrerListePreferenceCompta(contexte, idConcept, idMasque, listePreferenceCompta);

            if (result.IsSuccess)
            {
                // The whole cache is cleared, not just this user's entry, because the saved list
                // may touch several users or files; the next read reloads from the server.
                InstanceFor<Cache<EntityKey, PreferenceUtilisateur>>(prefCacheDescription).Clear();
            }

            return result;
        }

        #region Implémentation abstraite

        /// <summary>
        /// Service pour la récupération des valeurs des préférences par l'USA
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefUtilisateur> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IUtilisateurPrefService>.Instance; }
        }

        /// <summary>
        /// Service pour la gestion des préférences compta par l'USA
        /// </summary>
        protected override IPreferenceComptaService<PrefUtilisateur> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IUtilisateurPrefService>.Instance; }
        }

        #endregion

    }
}
