/*
 * Recomputes the current dossier's feature rights and writes each one through
 * FunctionManagerHelper.MiseAJourFonction. MettreAJourDroits runs four stages in a fixed order:
 * composite rights driven by the archive and etalon status, entry-mask rights, bank-statement
 * management, and the fixed-asset modules. Every stage reads the dossier and user ids from the
 * shared default EntreeComptaUIContext, and several stages reload the current dossier through
 * DossierDataProvider on their own. In the fixed-asset stage, the ModuleImmobilisationsWeb flag is
 * cleared first and may then be set again, before the migration and transfer rights query it
 * through ManagerDroitsCompta.Droit. Load results from the first three stages are merged into the
 * returned BusinessResult, while the fixed-asset stage reports nothing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop;
    using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe de mise à jour des droits en fonction du contexte et des spécificités propres
    /// </summary>
    public class ManagerDroitsComptaSpecifique : IManagerDroitsComptaSpecifique
    {
        /// <summary>
        /// Mise à jour des droits contextuel et propres
        /// </summary>
        /// <param name="provider">L'object provider</param>
        /// <param name="specificitesInterop">Les spécificités sur les fonctionnalités pour un système Interop</param>
        /// <returns> Le resultat</returns>
        public BusinessResult MettreAJourDroits(IObjectProvider provider, SpecificitesDossierDroitsInterop specificitesInterop)
        {
            BusinessResult result = new BusinessResult();
            // With no dossier selected, an empty successful result is returned and no right is
            // written.
            if (GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
            {
                return result;
            }

            // Each stage runs even if an earlier one failed; Merge only gathers their outcomes.
            result.Merge(MettreAJourFonctionnalitesComposites(specificitesInterop, provider));
            result.Merge(MettreAJourDroitsSaisiesEcriture(provider));
            result.Merge(MettreAJourDroitsReleveBancaire(provider));
            // Returns nothing, so any failure inside the fixed-asset stage never reaches the
            // caller's result.
            MettreAJourDroitModuleImmobilisations(provider);

            return result;
        }

        private static BusinessResult MettreAJourFonctionnalitesComposites(SpecificitesDossierDroitsInterop specificitesDossier, IObjectProvider contexte)
        {
            // The archive status comes from the dossier code, and the etalon status comes from the
            // loaded dossier below.
            bool dossierArchive = DroitsRules.EstDossierArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier);

            BusinessResult<Dossier> resultDossier = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // If the dossier cannot be loaded or is null, no composite right is touched, and the
            // failed result goes back to the caller for merging.
            if (resultDossier.IsSuccess && resultDossier.Value != null)
            {
                bool etalon = resultDossier.Value.EstEtalon;

                // Example: an archived dossier that is not etalon loses every listed loan and
                // contract right, including label, chart and support. An etalon dossier that is
                // not archived loses only the consultation, import, commitment and edition rights.
                DesactiverDroitEmprunts(dossierArchive, etalon);
                DesactiverDroitContrats(dossierArchive, etalon);
                DesactiverDroitEcranAccueil(dossierArchive, etalon);
                // These two write the etalon flag itself, true or false, unlike the Desactiver
                // methods, which can only turn rights off.
                MettreAJourDroitProprietesEtalon(etalon);
                MettreAJourDroitDossierEtalon(etalon);
                DesactiverDroitFicheEntreprise(etalon);
            }

            // The dossier load result is returned as is, so a failed load shows up as a failure in
            // MettreAJourDroits.
            return resultDossier;
        }

        /// <summary>
        /// Only turns the right off for an etalon dossier; for other dossiers, whatever state was
        /// set before is kept.
        /// </summary>
        private static void DesactiverDroitFicheEntreprise(bool etalon)
        {
            if (etalon)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.FicheEntrepriseClientAssocies, false);
            }
        }

        private static void DesactiverDroitEmprunts(bool dossierArchive, bool etalon)
        {
            // Archive or etalon both remove the core loan features; the block below adds the
            // archive-only ones.
            if (dossierArchive || etalon)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsConsultation, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsImport, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.Engagements, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntEditions, false);

                // Label, chart of accounts and support stay available for an etalon dossier and
                // are removed only when it is archived.
                if (dossierArchive)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsEtiquette, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsPlanComptable, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntSupport, false);
                }
            }
        }

        private static void DesactiverDroitContrats(bool dossierArchive, bool etalon)
        {
            // Same pattern as the loan rights: a core set for archive or etalon, and an extra set
            // for archive only.
            if (dossierArchive || etalon)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsConsultation, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsImport, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEditions, false);

                if (dossierArchive)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEtiquette, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Contrats.ContratsPlanComptable, false);
                }
            }
        }

        private static void DesactiverDroitEcranAccueil(bool dossierArchive, bool etalon)
        {
            // The home screen is hidden for archived and for etalon dossiers alike.
            if (dossierArchive || etalon)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.AccesEcranAccueil, false);
            }
        }

        private static void MettreAJourDroitProprietesEtalon(bool etalon)
        {
            // Written unconditionally, so a non-etalon dossier explicitly gets this composite set
            // to false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ProprietesEtalon, etalon);
        }

        private static void MettreAJourDroitDossierEtalon(bool etalon)
        {
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DossierEtalon, etalon);
        }

        private static BusinessResult MettreAJourDroitsSaisiesEcriture(IObjectProvider provider)
        {
            BusinessResult result = new BusinessResult();

            // All six entry masks are reset to false first, so any mask the user is not given
            // below stays disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieSurPiece, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieBordereaux, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieAchat, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieVente, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieTresorerie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieOD, false);

            // With no user id, the masks stay off and a successful empty result is returned.
            if (GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId))
            {
                return result;
            }

            BusinessResult<Dossier> resultDossier = provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            result.Merge(resultDossier);
            // On a failed or empty dossier load, the masks stay off and the merged failure is
            // returned.
            if (!result.IsSuccess || resultDossier.Value == null)
            {
                return result;
            }

            // An etalon dossier keeps every entry mask disabled.
            if (resultDossier.Value.EstEtalon)
            {
                return result;
            }

            // Loads the masks this user may access in this dossier; only these are candidates for
            // re-enabling.
            BusinessResult<System.Collections.Generic.List<MasqueSaisieEcriture>> resultMasque = provider.InstanceFor<SaisieEcrituresPrefUtilisateurDataProvider>(SaisieEcrituresPrefUtilisateurDataProvider.Description).ChargerListeMasquesAccessibles(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId);
            // If the mask list cannot be loaded, every mask stays at the false set above.
            if (resultMasque.IsSuccess)
            {
                foreach (MasqueSaisieEcriture item in resultMasque.Value)
                {
                    // A listed mask is enabled only if the matching general entry feature is also
                    // granted. Example: with the list Normal and Achat, and Droit(SaisieAchat)
                    // false, SaisieSurPiece follows Droit(SaisiePiece) and SaisieAchat stays
                    // false. Enum values without a case are ignored.
                    switch (item)
                    {
                        case MasqueSaisieEcriture.Normal:
                            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieSurPiece, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisiePiece));
                            break;
                        case MasqueSaisieEcriture.Bordereau:
                            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieBordereaux, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau));
                            break;
                        case MasqueSaisieEcriture.Achat:
                            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieAchat, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieAchat));
                            break;
                        case MasqueSaisieEcriture.Vente:
                            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieVente, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieVente));
                            break;
                        case MasqueSaisieEcriture.Tresorerie:
                            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieTresorerie, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieTresorerie));
                            break;
                        case MasqueSaisieEcriture.OD:
                            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefUtilisateur.SaisieOD, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieOD));
                            break;
                    }
                }
            }

            // At this point, result only holds the successful dossier load, so the mask load's
            // outcome is what gets returned.
            return resultMasque;
        }

        private static BusinessResult MettreAJourDroitsReleveBancaire(IObjectProvider provider)
        {
            BusinessResult result = new BusinessResult();

            // The global bank-statement right is the starting point; if it is false, no dossier or
            // preference is loaded.
            bool moduleReleveBancaireActive = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.RelevesBancaires);

            // Every failure path below turns the module off rather than leaving it on.
            if (moduleReleveBancaireActive)
            {
                if (GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
                {
                    moduleReleveBancaireActive = false;
                }
                else
                {
                    BusinessResult<Dossier> resultDossier = provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    result.Merge(resultDossier);
                    if (!result.IsSuccess || resultDossier.Value == null)
                    {
                        moduleReleveBancaireActive = false;
                    }
                    else
                    {
                        BusinessResult<CO_PrefGenerale> resultPrefs = provider.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                        result.Merge(resultPrefs);

                        // The dossier preference decides the final value; a failed load, a null
                        // synthesis or an unset RelevesBancaire all give false. Example: global
                        // right true and RelevesBancaire null give false.
                        moduleReleveBancaireActive = resultPrefs.IsSuccess && resultPrefs.Value != null && resultPrefs.Value.RelevesBancaire.HasValue ? resultPrefs.Value.RelevesBancaire.Value : false;
                    }
                }
            }

            // Always written, so a dossier without bank-statement management explicitly gets
            // false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsPrefDossier.GestionReleveBancaire, moduleReleveBancaireActive);

            return result;
        }

        private static void MettreAJourDroitModuleImmobilisations(IObjectProvider provider)
        {
            // Cleared before the steps below; only ActiverModuleImmobilisationsVersWeb can set it
            // back, and only for a loaded non-etalon dossier. The migration and transfer steps
            // that follow query this flag.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsWeb, false);

            ActiverModuleImmobilisationsVersWeb(provider);
            MettreAJourDroitMigrationImmobilisationsVersWeb();
            MettreAJourDroitTransfertEcrituresImmobilisationsWeb();
            ActiverModuleImmobilisationDelphi();
        }

        private static void MettreAJourDroitMigrationImmobilisationsVersWeb()
        {
            // Migration needs consultation, support and the web module all granted; any single
            // false gives false.
            bool accessMigration = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsConsultation) &&
                                   ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationSupport) &&
                                   ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsWeb);
            // Written before the interop check, so the base migration right does not depend on the
            // dossier holding any fixed assets.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.MigrationImmobilisationsVersWeb, accessMigration);

            // When allowed, the interop service is asked whether the dossier has fixed assets. If
            // that call fails, accessMigration stays true.
            if (accessMigration)
            {
                ImmosInteropServiceSender testHabilitation = new ImmosInteropServiceSender();
                BusinessResult<bool> resultExisteImmoDossier = testHabilitation.ExisteImmoDossier();
                if (resultExisteImmoDossier.IsSuccess == true)
                {
                    accessMigration = resultExisteImmoDossier.Value;
                }
            }

            // The support variant also requires, when the check succeeded, that fixed assets exist
            // in the dossier.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.MigrationImmobilisationsVersWebSupport, accessMigration);
        }

        private static void MettreAJourDroitTransfertEcrituresImmobilisationsWeb()
        {
            // Transfer of entries needs the posting right, support and the web module together.
            bool accesTransfert = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPassageEcritures) &&
                                  ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationSupport) &&
                                  ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsWeb);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TransfertEcrituresImmobilisationsWeb, accesTransfert);
        }

        private static void ActiverModuleImmobilisationsVersWeb(IObjectProvider provider)
        {
            BusinessResult<CO_PrefGenerale> resultPrefs = provider.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // The web module counts as activable only when the preference synthesis loaded, is not
            // null and passes EstActivable.
            bool moduleImmobilisationsVersWebActive = resultPrefs.IsSuccessAndNotNull && ModuleAccesImmobilisationsVersWebRules.EstActivable(resultPrefs.Value);
            // The Delphi module flag is the exact inverse of web activability; it is computed
            // before the etalon and transfer-state checks below.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsDelphi, !moduleImmobilisationsVersWebActive);

            // When the web module is activable, DeclotureImmo is turned off if it was granted; it
            // is never turned on here.
            if (moduleImmobilisationsVersWebActive && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.DeclotureImmo))
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DeclotureImmo, false);
            }

            BusinessResult<Dossier> resultDossier = provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // For an etalon dossier or a failed load, ModuleImmobilisationsWeb keeps the false
            // written by the caller.
            if (resultDossier.IsSuccess && resultDossier.Value != null && resultDossier.Value.EstEtalon == false)
            {
                TypeDossierTransfert etatPosteServeur = provider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise.EtatDossierTransfPS;
                // Example: activable preferences with a transfer state other than Interne give
                // false, so the web module stays disabled while the Delphi flag set above is also
                // false.
                moduleImmobilisationsVersWebActive = moduleImmobilisationsVersWebActive && etatPosteServeur.Equals(TypeDossierTransfert.Interne);

                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsWeb, moduleImmobilisationsVersWebActive);
            }
        }

        private static void ActiverModuleImmobilisationDelphi()
        {
            // Only in individual mode do Delphi entry and chart rights follow the
            // ModuleImmobilisationsDelphi right; in other modes they are left untouched.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSaisie, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsDelphi));
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPlanComptable, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModuleImmobilisationsDelphi));
            }
        }
    }
}
