/*
 * Specializes the shared rights-entry module for the Tortalia application by fixing its target id
 * and title, adding one check before saving, and refreshing rights after each save. Before saving,
 * the base checks run first, and then, if rights management is switched on for the current item,
 * the module requires at least one role with an active rights-administration right and asks the
 * rights service whether another user holds one of those roles. Failures are added to the same
 * business result the base checks use. After a save, the cached feature rights for Tortalia are
 * invalidated before ManagerDroitsCompta.MettreAJourDroits runs.
 */
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Module permettant de saisir des droits.
    /// </summary>
    public class SaisieDroitsModule : Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroitsModule<SaisieDroitsVisuel, SaisieDroitsVisuelView<SaisieDroitsVisuel>>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieDroitsModule()
        {
            // The subscription lasts as long as the manager, so every save this module executes
            // triggers the cache invalidation and rights update.
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
        }

        /// <summary>
        /// Après une sauvegarde.
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Invalidation must come before MettreAJourDroits so the update runs once the cached
            // feature rights for Tortalia have been discarded.
            InstanceFor<DroitsDataProvider>(DroitsDataProvider.DefaultDescription).InvalidateCacheFonctionnalitesDroitsUtilisateur(CFGIP.Common.Application.Tortalia);
            ManagerDroitsCompta.MettreAJourDroits(this);
        }

        /// <summary>
        /// Identifiant de l'application cible.
        /// </summary>
        protected override CFGIP.Common.Application ApplicationIDInternal
        {
            get
            {
                return CFGIP.Common.Application.Tortalia;
            }
        }

        /// <summary>
        /// Titre de l'application cible.
        /// </summary>
        protected override string ApplicationTitreInternal
        {
            get
            {
                // The title is read from the running application's master information each time
                // rather than being fixed.
                return Progiciel.Windows.Application.Current.MasterInformations.ApplicationName;
            }
        }

        /// <summary>
        /// Vérifie les droits avant sauvegarder.
        /// </summary>
        /// <param name="businessResult">Résultat métier.</param>
        protected override void VerifierAvantSauvegarde(BusinessResult businessResult)
        {
            // The base checks write into the same businessResult, and the administrator check
            // below is added whatever they produced.
            base.VerifierAvantSauvegarde(businessResult);

            // Vérifier que l'on ne perds pas la gestion des droits.
            if (CurrentItem.GestionDroits.GetValueOrDefault())
            {
                // A null GestionDroits counts as false, so the administrator check applies only
                // when rights management is explicitly switched on.
                businessResult.Merge(VerifierAuMoinsUnUtilisateurAvecFonctionnaliteAdministrateur());
            }
        }

        /// <summary>
        /// Vérifie au moins un utilisateur possède la fonctionnalité administrateur.
        /// </summary>
        /// <returns>Résultat métier</returns>
        private BusinessResult VerifierAuMoinsUnUtilisateurAvecFonctionnaliteAdministrateur()
        {
            var resultat = new BusinessResult();
            var entiteRacine = CurrentItem.Entity;

            // Keeps rights whose feature code matches the rights-administration identifier exactly
            // (ordinal) and whose EstActif is true, where null counts as inactive. A role appears
            // once per matching right, so duplicates are possible.
            List<Guid> rolesAyantFonctionnaliteAdministrateur = CurrentItem.Droits
                .Where(droitVisuel => string.Equals(droitVisuel.Droit.FonctionnaliteCode, IdentifiantsFonctionnalites.Administration.GestionDroitsAdministration)
                    && droitVisuel.EstActif.GetValueOrDefault())
                .Select(droitVisuel => droitVisuel.Droit.RoleId)
                .ToList();

            if (rolesAyantFonctionnaliteAdministrateur.Count == 0)
            {
                // With no qualifying role, the error is attached to the GestionDroits property and
                // the service is never called.
                resultat.AddError(() => entiteRacine.GestionDroits, BusinessErrorKindsCompta.Common.AucunRolePourFonctionnaliteAdministrateur,
                    "Common.Droits.Droits.AucunRolePourFonctionnaliteAdministrateur");
            }
            else 
            {
                BusinessResult res = null;
                // The service's own result res is merged only when the answer is false, so its
                // messages are dropped whenever such a user exists.
                if (!ServiceProviderHelper<IParametresDroitsService>.Instance.ExisteUtilisateurAutreIndivAyantRoles(rolesAyantFonctionnaliteAdministrateur, out res))
                {
                    resultat.AddError(() => entiteRacine.GestionDroits, BusinessErrorKindsCompta.Common.AucunUtilisateurAvecFonctionnaliteAdministrateur,
                        "Common.Droits.Droits.AucunUtilisateurAvecFonctionnaliteAdministrateur");
                    resultat.Merge(res);
                }
            }

            return resultat;
        }
    }
}
