/*
 * Specializes the CFGIP user-entry module for Tortalia. The constructor hooks a per-entity
 * validation that, in Tortalia Live, rejects an email already used by another login in the list,
 * and an after-save handler that invalidates cached feature rights before refreshing rights.
 * Before saving, a chain of checks runs, each gated on the shared result still being successful:
 * email changes for cloud-linked users, deletion of INDIV, licence volumes, administrator-role
 * coverage, and finally removal of Compta links for deleted users. Several overridden properties
 * make the password and email read-only and show information texts when running Tortalia Live for
 * a current user with a cloud object id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Application = Lanlavik.CFGIP.Common.Application;
using SaisieUtilisateurVisuel = Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurCfgipVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits {
    public class SaisieUtilisateursModule : SaisieUtilisateursCfgipModule<SaisieUtilisateurVisuel, SaisieUtilisateurs.SaisieUtilisateurVisuelView> {
        public SaisieUtilisateursModule() {
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            // Validating belongs to a static view instance, so each module constructed adds its
            // own handler to that shared instance.
            SaisieUtilisateurs.SaisieUtilisateurVisuelView.SaisieUtilisateurVisuelViewInstance.Validating +=
                SaisieUtilisateurVisuelViewInstance_Validating;
        }

        /// <summary>
        /// When interop is not allowed, the result is false without consulting ApplicationGCHelper.
        /// Otherwise it is whatever EstIndivBaseGC returns.
        /// </summary>
        protected override bool EstSynchroCollaActive {
            get {
                if (!ApplicationHelper.EstInteropAutorise) {
                    return false;
                }
                return ApplicationGCHelper.EstIndivBaseGC();
            }
        }

        private void SaisieUtilisateurVisuelViewInstance_Validating(object sender,
            EntityInstancePropertyValidatingEventArgs<SaisieUtilisateurVisuel, SaisieUtilisateurs.SaisieUtilisateurVisuelView>
                e) {
            // Outside Tortalia Live, no email uniqueness check is made at all.
            if (!ApplicationHelper.EstTortaliaLive()) {
                return;
            }
            //email doit être unique entre les utilisateurs de la liste
            List<string> emailsDoublons = CurrentItems.Where(
                    ut => !string.Equals(ut.UtilisateurVisuel.Utilisateur.Identification.Login,
                              e.EntityView.UtilisateurVisuel.Utilisateur.Identification.Login, StringComparison.Ordinal)
                          && string.Equals(ut.UtilisateurVisuel.Utilisateur.Identification.Email,
                              e.EntityView.UtilisateurVisuel.Utilisateur.Identification.Email, StringComparison.Ordinal))
                .Select(uti => uti.UtilisateurVisuel.Utilisateur.Identification.Login).ToList();
            // Duplicates are entries with a different login but exactly the same email, using
            // ordinal and case-sensitive comparison. Two null emails also match, because
            // string.Equals(null, null) is true. For example, if entries B and C share the edited
            // user's email, the message receives "B, C".
            if (emailsDoublons.Any()) {
                e.BusinessResult.AddError(() => e.EntityView.UtilisateurVisuel.Utilisateur.Identification.Email,
                    BusinessErrorKindsCompta.Common.UniciteCode, "Common.Droits.SaisieUtilisateursForm.EmailNonUnique",
                    string.Join(", ", emailsDoublons.ToArray()));
            }
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e) {
            InstanceFor<DroitsDataProvider>(DroitsDataProvider.DefaultDescription)
                .InvalidateCacheFonctionnalitesDroitsUtilisateur(Application.Tortalia);
            // The cache invalidation must precede MettreAJourDroits so the rights update runs
            // after Tortalia's cached feature rights are dropped.
            ManagerDroitsCompta.MettreAJourDroits(this);
        }

        public override Application ApplicationId => Application.Tortalia;

        public override string NomApplicationTortaLia => Progiciel.Windows.Application.Current.MasterInformations.ApplicationName;

        #region Surcharges

        protected override UtilisateurVisuelView DonnerUtilisateurVisuelView(SaisieUtilisateurs.SaisieUtilisateurVisuelView entityView) {
            return entityView.UtilisateurVisuel;
        }

        #region Collaborateurs

        /// <summary>
        /// Collaborators are managed in every mode except CollaborateurExpert. In that mode they
        /// are managed only when EstIndivBaseGC is true.
        /// </summary>
        public override bool GererCollaborateurs => !ApplicationHelper.ModeFonctionnement.Equals(Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.CollaborateurExpert)
                                                    || ApplicationGCHelper.EstIndivBaseGC();

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Each step below is gated on br.IsSuccess, so once any check adds an error the later
        /// checks and the link removal are skipped.
        /// </summary>
        protected override void VerifierAvantSauvegarde(BusinessResult br) {
            base.VerifierAvantSauvegarde(br);

            if (br.IsSuccess) {
                br.Merge(VerifierUtilisateursModifies());
            }

            if (br.IsSuccess) {
                br.Merge(VerifierUtilisateursSupprimes());
            }

            if (br.IsSuccess) {
                //Vérification licencing seulement s'il n'y a pas d'emails null (pour laisser priorité à la validation de l'email null dans le CFGIP)
                br.Merge(VerifierVolumetrieUtilisateursLicenceSiNecessaire());

                // The rights check is not gated on the licence result and runs whenever the
                // earlier checks succeeded.
                VérifierDroits(br);

                // Only the first warning is shown, and only when the result holds no errors at
                // all.
                if (br.AllWarnings().IsNullOrEmpty() == false && br.AllErrors().IsNullOrEmpty()) {
                    DialogBox.Warning(br.AllWarnings().First().Message);
                }

                // Removing links is the only step here that changes stored data through a service,
                // so it runs after every check has passed.
                if (br.IsSuccess) {
                    br.Merge(SupprimerPreferencesUtilisateurs());
                }
            }
        }

        /// <summary>
        /// Asks the service whether rights management is active for ApplicationId, which is
        /// Tortalia. If the service reports a failure, it is merged into br and the administrator
        /// checks are skipped.
        /// </summary>
        private void VérifierDroits(BusinessResult br) {
            BusinessResult brFonctionnaliteActivee;
            bool gestionDroitsActivee = ServiceProviderHelper<IParametresDroitsService>.Instance
                .GestionDesDroitsActivee(ApplicationId, out brFonctionnaliteActivee);
            br.Merge(brFonctionnaliteActivee);
            if (br.IsSuccess && gestionDroitsActivee) {
                //S'il y a une fonctionnalité admin, il faut qu'il reste au moins un utilisateur qui en disposera
                BusinessResult brRolesAdmin;
                List<Guid> listeRolesAdmin = ServiceProviderHelper<IParamDroitsService>.Instance
                    .LireRolesPourFonctionnaliteAdministrateurDroits(out brRolesAdmin);
                br.Merge(brRolesAdmin);
                // An empty list means no role grants the administrator feature, which is reported
                // as an error and also blocks the user check below.
                if (listeRolesAdmin.Count == 0) {
                    br.AddError(BusinessErrorKindsCompta.Common.AucunRolePourFonctionnaliteAdministrateur,
                        "Common.Droits.Droits.AucunRolePourFonctionnaliteAdministrateur");
                }

                // Searches the list being edited, not stored data, for a user other than login
                // "INDIV" (ordinal, case-sensitive) who holds any administrator role. A null
                // result from FirstOrDefault means nobody qualifies. The deletion check, by
                // contrast, compares INDIV without regard to case.
                if (br.IsSuccess && listeRolesAdmin.Count > 0 && CurrentItems.FirstOrDefault(uti => !string.Equals(uti.UtilisateurVisuel.Utilisateur.Identification.Login, "INDIV",
                            StringComparison.Ordinal) && uti.UtilisateurVisuel.Utilisateur.Roles.Any(roleId => listeRolesAdmin.Contains(roleId))) == null) {
                    br.AddError(BusinessErrorKindsCompta.Common.AucunUtilisateurAvecFonctionnaliteAdministrateur,
                        "Common.Droits.Droits.AucunUtilisateurAvecFonctionnaliteAdministrateur");
                }
            }
        }

        private BusinessResult VerifierUtilisateursModifies() {
            BusinessResult br = new BusinessResult();
            // Every modified user is re-read from the service, and each result is merged into br.
            // After the first failed read, the loop keeps reading but no longer compares emails.
            foreach (SaisieUtilisateurVisuel utilisateur in ModifiedEntities) {
                var utilCourant = ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateur(utilisateur.UtilisateurVisuel.Utilisateur.Id, ContenuUtilisateur.Identification);
                br.Merge(utilCourant);

                if (br.IsSuccess && ApplicationHelper.EstTortaliaLive()) {
                    // The edited email is compared with the stored one using ordinal
                    // string.Equals. A change is refused only when the stored user already has a
                    // cloud object id, and the error names that user's login.
                    if (!string.Equals(utilCourant.Value.Identification.Email, utilisateur.UtilisateurVisuel.Utilisateur.Identification.Email)) {
                        if (utilCourant.Value.Identification.AzureLanlavikObjectId.HasValue) {
                            br.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                "ComptaGenerale.Transverses.Droits.SaisieUtilisateurs.ImpossibleChangerEmailUtilisateurCIAMSauvegarde", utilisateur.UtilisateurVisuel.Utilisateur.Identification.Login);
                        }
                    }
                }
            }

            return br;
        }

        private BusinessResult VerifierVolumetrieUtilisateursLicenceSiNecessaire() {
            BusinessResult br = new BusinessResult();
            // The check is skipped only when FAH mode and CollaborateurExpert both hold. Otherwise
            // the standard and consultation volumes are read from the installed licence.
            if (!(ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.CollaborateurExpert)) {
                double volumeUtilisateursstandards = DroitsRules.LireVolumeParCode("Utilisateurs", ClientContext.Current.InstalledLicence.Volumes);
                double volumeUtilisateursConsult = DroitsRules.LireVolumeParCode("UtilisateursCONSULT", ClientContext.Current.InstalledLicence.Volumes);

                double nombreUtilisateurs = CurrentItems.Count;
                double nombreUtilisateursConsult = CurrentItems.Count(utilisateur => utilisateur.UtilisateurVisuel.Utilisateur.Identification.EstConsultationSeule.GetValueOrDefault());
                // Consultation-only users are subtracted before comparing with the standard
                // volume. For example, 10 users with 3 consultation-only against a volume of 5
                // gives 7 > 5 and a standard warning. Because of the else, the consultation limit
                // is tested only when standard users are within bounds: with 6 users, 4 of them
                // consultation-only, and volumes of 5 and 2, 2 ≤ 5, then 4 > 2 warns on
                // consultation.
                if (nombreUtilisateurs - nombreUtilisateursConsult > volumeUtilisateursstandards) {
                    // On enlève les utilisateurs en consultation pour ne pas les prendre en compte dans les warnings "Licence Utilisateurs"
                    br.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle, "Common.Droits.Droits.NombreUtilisateursCompletsEnDepassement", volumeUtilisateursstandards);
                }
                else if (nombreUtilisateursConsult > volumeUtilisateursConsult) {
                    br.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle, "Common.Droits.Droits.NombreUtilisateursEnConsultationEnDepassement", volumeUtilisateursConsult);
                }
            }

            return br;
        }

        private BusinessResult VerifierUtilisateursSupprimes() {
            BusinessResult br = new BusinessResult();
            // INDIV is matched here without regard to case, so deleting it under any casing is
            // refused.
            if (DeletedEntities.HasElement()) {
                if (DeletedEntities.Any(utilisateur => utilisateur.UtilisateurVisuel.Utilisateur.Identification.Login.EqualsIgnoreCase("INDIV"))) {
                    br.AddError(COBusinessErrorKinds.SuppressionImpossible, "Common.Droits.Droits.SuppressionUtilisateurINDIVImpossible");
                }
            }

            return br;
        }

        /// <summary>
        /// Suppression des préférences des utilisateurs que l'on a supprimé
        /// </summary>
        private BusinessResult SupprimerPreferencesUtilisateurs() {
            BusinessResult br = new BusinessResult();
            if (DeletedEntities.HasElement()) {
                // Ids are collected from the deleted entities, and the service call is made only
                // when at least one exists.
                List<Guid> utilisateursSupprimes = DeletedEntities.Select(utilisateur => utilisateur.UtilisateurVisuel.Utilisateur.Id).ToList();
                if (utilisateursSupprimes.HasElement()) {
                    BusinessResult br2 = ServiceProviderHelper<IUtilisateurService>.Instance.SupprimerLiensComptaUtilisateurs(utilisateursSupprimes);
                    CheckBusinessResult(br2);
                    br.Merge(br2);
                }
            }

            return br;
        }

        protected override void SauverComplements(BusinessResult br) {
            base.SauverComplements(br);
        }

        protected override void ChargerComplements(IList<SaisieUtilisateurVisuel> listeUtilisateurs, BusinessResult br) {
            base.ChargerComplements(listeUtilisateurs, br);
        }

        #endregion

        #endregion

        /// <summary>
        /// The consultation-only column is always accessible in this module.
        /// </summary>
        protected override bool EstAccessibleColConsultation() {
            return true;
        }

        /// <summary>
        /// The null-conditional chain treats a missing current item, visual, user or identification
        /// as having no cloud id.
        /// </summary>
        private bool EstUtilisateurAvecCIAMActive() => CurrentItems.CurrentItem?.UtilisateurVisuel?.Utilisateur?.Identification?.AzureLanlavikObjectId != null;

        /// <summary>
        /// The password becomes read-only only in Tortalia Live for a current user with a cloud id.
        /// In every other case, the base right applies.
        /// </summary>
        public override RightType MotDePasseRightType {
            get {
                if (!ApplicationHelper.EstTortaliaLive()) {
                    return base.MotDePasseRightType;
                }

                if (!EstUtilisateurAvecCIAMActive()) {
                    return base.MotDePasseRightType;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// In Tortalia Live the reset information is visible for every user, whether or not they
        /// are cloud-linked.
        /// </summary>
        public override Visibility VisibilityInfoReinitialisationMotDePasse {
            get {
                if (ApplicationHelper.EstTortaliaLive()) {
                    return Visibility.Visible;
                }

                return base.VisibilityInfoReinitialisationMotDePasse;
            }
        }

        /// <summary>
        /// The text is fetched from the resources on every read, not cached.
        /// </summary>
        private static string TestInfoReinitMotDePasse => ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.Erreurs.ReinitialisationMotDePasseImpossible");

        public override string TexteInfoReinitialiserMotDePasse => TestInfoReinitMotDePasse;

        /// <summary>
        /// As with the password information, visibility in Tortalia Live does not depend on the
        /// current user.
        /// </summary>
        public override Visibility VisibilityInfoEmail {
            get {
                if (ApplicationHelper.EstTortaliaLive()) {
                    return Visibility.Visible;
                }

                return base.VisibilityInfoEmail;
            }
        }

        public override string TexteInfoEmail => ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Droits.SaisieUtilisateurs.ImpossibleChangerEmailUtilisateurCIAM");

        /// <summary>
        /// The attribute re-evaluates the right when the current item's cloud id changes. The
        /// getter treats a missing current item as having no cloud id.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.UtilisateurVisuel.Utilisateur.Identification.AzureLanlavikObjectId.HasValue")]
        public override RightType EmailRightType {
            // Both conditions are required for read-only. The cloud-id test is evaluated first,
            // and the Live check runs only when it is true.
            get {
                if (EstUtilisateurAvecCIAMActive() && ApplicationHelper.EstTortaliaLive()) {
                    return RightType.ReadOnly;
                }

                return base.EmailRightType;
            }
        }
    }
}
