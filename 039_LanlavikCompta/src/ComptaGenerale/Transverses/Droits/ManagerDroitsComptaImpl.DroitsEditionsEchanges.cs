/*
 * Derives composite feature rights for the accounting application and writes each one through
 * FunctionManagerHelper.MiseAJourFonction. The inputs are base rights read with
 * ManagerDroitsCompta.Droit or GetFunctionRightType, the application mode (partner, FAH,
 * individual, provider), command-line flags, the open dossier and its client entreprise, station
 * transfer preferences, and the GI function list passed in by the caller. Each private method
 * handles one identifier or a small group, so a result reflects whatever those inputs hold at call
 * time. EntreeComptaUIContext.DefaultContext is shared state: several methods read its
 * collaborator id, dossier id or dossier code. Some methods only ever switch a right off and
 * otherwise leave it as it was. MettreAJourDroitTransfertPS is the only method here that calls
 * another one, MettreAJourDroitSaisieServeursTransferts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.Common;

using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.CFGIP.Common.ConfigurationClient;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {
        #region Méthodes

        private static void MettreAJourDroitGestionDossiersSupport()
        {
            // The support composite is set to true unconditionally. It does not depend on any
            // right or mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.GestionDossierSupport, true);
        }

        private static void MettreAJourGestionDossier()
        {
            // Dossier management is granted in every mode except individual FAH.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.GestionDossier, !EstIndivFAH());
        }

        private static void MettreAJourDroitStatistiquesEcritures()
        {
            // The base right is read under the same identifier that is written, then ANDed with
            // partner mode. The entry can therefore only stay as it is in partner mode, and is set
            // false in every other mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.StatistiquesEcritures, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.StatistiquesEcritures) && EstPartenaire());
        }

        private static void MettreAJourHarmonisationANouveaux()
        {
            // This uses the same rule as MettreAJourGestionDossier but writes a different
            // composite identifier.
            bool verif = !EstIndivFAH();
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.HarmonisationANouveaux, verif);
        }

        private static void MettreAJourDroitParametresCodesTVAHorsPartenaire()
        {
            // This is the inverse of the statistics rule above: the TVA codes base right survives
            // only outside partner mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ParametresCodesTVAHorsPartenaire, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresCodesTVA)
                    && !EstPartenaire());
        }

        /// <summary>
        /// Two rights are kept mutually exclusive in practice: the old editions system is only for
        /// non-partner, non-FAH runs without the "MesEditions" command-line flag. The new one needs
        /// one of partner mode, FAH mode, "AdministrationBellatro", that flag or a template file.
        /// </summary>
        private static void MettreAJourDroitsMesEditions(bool estDossierEtalon)
        {
            // The flag defaults to false when it is absent. It is read once and reused for both
            // composites below.
            bool syslourd = CommandLineHelper.GetBooleanFlag("MesEditions", false);
            // Example: with ResultatsMesEditions granted, no partner right, no FAH mode and no
            // flag, the old system is enabled. Any one of those three conditions being present
            // turns it off.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesMesEditionsAncienSysteme, 
                                                        ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsMesEditions)
                                                        && !ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModePartenaire)
                                                        && !ApplicationHelper.EstModeFAH
                                                        && !syslourd);
            // Partner mode, FAH mode and the AdministrationBellatro flag are the environment
            // reasons for showing the new editions entry.
            bool affichage = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.ModePartenaire)
                         || ApplicationHelper.EstModeFAH
                         || CommandLineHelper.GetBooleanFlag("AdministrationBellatro", false);

            // Continuing the example above: if estDossierEtalon is true, affichage becomes true
            // here. The new entry is then enabled alongside the old one.
            affichage = affichage || syslourd || estDossierEtalon;

            // On two bools, & evaluates both operands and gives the same result as &&. The new
            // entry still needs the ResultatsMesEditions base right.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesMesEditions, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsMesEditions) & affichage);
        }

        /// <summary>
        /// Turns off the three Cynebex links unless the client is an exchange-autonomous one at a
        /// non-BELLATRO level on a non-template file. With no Cynebex flag or on a template file they are
        /// always cleared. When the entreprise or its accounting information is null, only the flag
        /// and the template test apply. This method only ever switches the links off; it never
        /// switches them on.
        /// </summary>
        private static void DesactiverDroitCynebexCompta(bool cynebexCompta, Administrations.Dossiers.Dossier dossier, CFGIP.General.Tiers.Entreprise entreprise)
        {
            // dossier is dereferenced before entreprise is tested, so it must be non-null. The
            // nested null checks only guard the entreprise client-type test. With entreprise
            // information present, a non-CynebexCompta type or a BELLATRO level clears the links.
            if (!cynebexCompta ||
                dossier.EstEtalon ||
                (entreprise != null &&
                 entreprise.Description != null &&
                 entreprise.Description.InformationsComptables != null &&
                 (entreprise.Description.InformationsComptables.TypeComptaClientId != CFGIP.General.Parametres.Tiers.TypeComptaClient.CynebexCompta
                 || entreprise.Description.InformationsComptables.TypeCynebexNiveau.GetValueOrDefault() ==
                 CFGIP.General.Parametres.Tiers.TypeCynebexNiveau.BELLATRO)))
            {
                // These three calls only pass false. When the condition fails, the links keep
                // whatever value was set elsewhere.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexComptaEnvoyer, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexComptaRecevoir, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexAccesSite, false);
            }
        }

        private static void MettreAjourDroitTableauxActivite()
        {
            // A null right type and RightType.None are both treated as no access in the three
            // tests below.
            Rights.RightType? droit;
            droit = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Resultats.TableauDeBordParametrageDossier);
            var hasDossierPar = droit != null && droit.Value != Rights.RightType.None;
            droit = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.TableauDeBordParametrageTransverse);
            var hasDomainePar = droit != null && droit.Value != Rights.RightType.None;
            // Example: dossier-level setup at None with transverse setup at Update still enables
            // the combined entry, because either one suffices.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.TableauDeBordParametrageDossierEtDomaine, hasDossierPar || hasDomainePar);

            droit = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Resultats.TableauDeBordUtilisation);
            var hasUsage = droit != null && droit.Value != Rights.RightType.None;
            // Without usage access, the validation-date entry is forced off. With usage access, it
            // is left untouched rather than set to true.
            if (!hasUsage)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.TableauDeBordDateValidation, false);
            }
        }

        private static void MettreAjourDroitAccesEchangesPrestataires(Administrations.Dossiers.Dossier dossier, CFGIP.General.Tiers.Entreprise entreprise, bool estPrestataire)
        {
            // All three client-type flags start false. When the entreprise information is missing
            // and the file is not a template, the send and receive accesses below are therefore
            // off.
            bool cynebex = false;
            bool sortieComptableOuStandalone = false;
            bool bellatro0 = false;

            if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null)
            {
                // Both automatic and manual accounting output types count as the same category.
                sortieComptableOuStandalone = entreprise.Description.InformationsComptables.TypeComptaClientId == CFGIP.General.Parametres.Tiers.TypeComptaClient.SortieComptableAuto ||
                   entreprise.Description.InformationsComptables.TypeComptaClientId == CFGIP.General.Parametres.Tiers.TypeComptaClient.SortieComptableManuel;
                bellatro0 = entreprise.Description.InformationsComptables.TypeComptaClientId == CFGIP.General.Parametres.Tiers.TypeComptaClient.Bellatro0;
                // The cynebex flag needs the CynebexCompta client type and a level of BELLATRO or
                // ISANG.
                cynebex = entreprise.Description.InformationsComptables.TypeComptaClientId == CFGIP.General.Parametres.Tiers.TypeComptaClient.CynebexCompta &&
                        (entreprise.Description.InformationsComptables.TypeCynebexNiveau.GetValueOrDefault() == CFGIP.General.Parametres.Tiers.TypeCynebexNiveau.BELLATRO
                            || entreprise.Description.InformationsComptables.TypeCynebexNiveau.GetValueOrDefault() == CFGIP.General.Parametres.Tiers.TypeCynebexNiveau.ISANG);
            }
            else if (dossier.EstEtalon)
            {
                // dossier is read only in this branch, so it must be non-null whenever the
                // entreprise information is missing. On a template file, two of the categories are
                // assumed on and bellatro0 stays false.
                cynebex = true;
                sortieComptableOuStandalone = true;
            }

            // Sending to a provider needs one of the three client categories and the matching base
            // right. Receiving, just below, follows the same pattern.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesEnvoyerEchangePrestataire,
                                                    (sortieComptableOuStandalone || bellatro0 || cynebex) && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.EchangesPrestataires.EnvoyerEchangePrestataire));

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesRecevoirEchangePrestataire,
                                                    (sortieComptableOuStandalone || bellatro0 || cynebex) && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.EchangesPrestataires.RecevoirEchangePrestataire));

            // The four interface composites simply mirror their base rights and do not depend on
            // the client type.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesInterfaceEntreeFormatWindows,
                                                    ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeFormatWindows));

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesInterfaceEntreeConsolidationEntree,
                                                    ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeConsolidationEntree));

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesInterfaceSortieEcritures,
                                                    ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Interfaces.InterfaceSortieEcritures));

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesInterfaceSortieConsolidationSortie,
                                                    ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Interfaces.InterfaceSortieConsolidationSortie));

            // The collaborator test (a non-empty Guid) is made only in provider mode. Outside that
            // mode the auxiliary history is always on, and the Cynebex history is left untouched.
            if (estPrestataire)
            {
                // A null or empty collaborator Guid counts as no collaborator. The Cynebex history
                // then needs the cynebex category, and the auxiliary history needs the output or
                // standalone category.
                bool hasCollab = !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.IdCollaborateur);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesHistoriqueSynchronisations, hasCollab && cynebex);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesHistoriqueSynchronisationsClientsAutonomesAuxiliaires, hasCollab && sortieComptableOuStandalone);
            }
            else
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesHistoriqueSynchronisationsClientsAutonomesAuxiliaires, true);
            }
        }

        private static void MettreAJourDroitDateDeRevision()
        {
            // Example: a collaborator id set while running in provider mode gives false, because
            // both conditions are required.
            bool hasCollab = !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.IdCollaborateur);
            bool modeIndiv = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel;

            bool actif = hasCollab && modeIndiv;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DateDeRevision, actif);
        }

        private static void MettreAjourDroitAdministrationGenerateurEtatIndiv(bool prestataires)
        {
            // The base right is read once and used by both the provider path and the in-dossier
            // path.
            bool actif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.AdministrationGenerateurEtat);

            // In provider mode the composite mirrors the base right, whether or not a dossier code
            // is set.
            if (prestataires)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AdministrationGenerateurEtatIndiv, actif);
                return;
            }

            // Outside provider mode, a null or empty dossier code disables the composite
            // regardless of the base right.
            if (string.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.CodeDossier))
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AdministrationGenerateurEtatIndiv, false);
                return;
            }

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AdministrationGenerateurEtatIndiv, actif);
        }

        private static void MettreAJourDroitPourVolumetrie()
        {
            // The licence must be an InstalledLicenceBase, or the cast throws
            // InvalidCastException. Whether the agricultural volume entry is enabled depends on
            // the mode, the licence modules and the collaborator's agricultural setting.
            bool activationAgricole = DroitsRules.EstCollaborateurAyantDroitSpecificiteAgricole(ApplicationHelper.ModeFonctionnement,
                                                                                                    ((InstalledLicenceBase)ClientContext.Current.InstalledLicence).Modules, 
                                                                                                    EntreeComptaUIContext.DefaultContext.CollaGereSpecificiteAgricole);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SpecificationAgricoleVolumetrie, activationAgricole);
        }

        private static void MettreAJourDroitsHarmonisation(bool estEtalon)
        {
            // The dossier list for harmonisation is offered only on a template file.
            bool estListeDossierHarmonisationEnabled = estEtalon && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Harmonisation.UtilisationParametrageHarmonisation);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.HarmonisationListeDossiers, estListeDossierHarmonisationEnabled);
        }

        private static void MettreAJourDroitAccesExtranetClient(bool produitBlanc, bool export, bool prestataires)
        {
            // Only prestataires false with export false and produitBlanc false gives true. Every
            // other combination of the three flags gives false.
            bool actif;
            if (prestataires)
            {
                actif = false;
            }
            else if (!export && !produitBlanc)
            {
                actif = true;
            }
            else
            {
                actif = false;
            }
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesExtranetClient, actif);
        }

        private static void MettreAJourDroitUpdater(List<FonctionnaliteV1> listeFonctionnaliteCollaPourGI)
        {
            // verifAutorisation stays false when DownloadEnabled is null or false.
            bool verifAutorisation = false;
            if (Lanlavik.Configuration.SetupParameters.Default.Client.DownloadEnabled.HasValue)
            {
                if (Lanlavik.Configuration.SetupParameters.Default.Client.DownloadEnabled == true)
                {
                    // The updater is first ruled out on an individual GC base and when the
                    // application tag identifies a blank product.
                    verifAutorisation = !ApplicationGCHelper.EstIndivBaseGC() && !DroitsRules.EstProduitBlanc(Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Tag);

                    // Pas d'activation de l'updater si aucun droit sur l'application GI.
                    if (verifAutorisation)
                    {
                        if (EstPrestataires())
                        {
                            // Here the code "PADR" is matched case-insensitively, while the other
                            // GI code checks in this class are ordinal. The list is only
                            // dereferenced on this path, so it must be non-null when
                            // EstPrestataires() is true.
                            verifAutorisation = listeFonctionnaliteCollaPourGI.Any(fct => string.Equals(fct.Code, "PADR", StringComparison.OrdinalIgnoreCase));
                        }
                        else if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
                        {
                            // Only an exact Update right type counts here. A read-only right or a
                            // null right type leaves the updater off.
                            var verifDroit = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Administration.GestionDroitsAdministration);
                            verifAutorisation = (verifDroit != null && verifDroit.Value == Rights.RightType.Update);
                        }
                        else
                        {
                            // In any other mode the updater is off, even when downloads are
                            // enabled.
                            verifAutorisation = false;
                        }
                    }
                }
            }
            // This is always written, so a false result actively disables the updater.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ActivationUpdater, verifAutorisation);
           
        }

        private static void MettreAJoutInterfaceEntreeBalance(bool estEtalon)
        {
            // Balance import is refused on template files even when the base right is granted.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.InterfaceEntreeBalance, !estEtalon && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeBalance));
        }

        /// <summary>
        /// Met à jour les droits concernant les entrées dans les tableaux de bord
        /// </summary>
        private static void MettreAJourDroitTableauxDeBord()
        {
            // Either dashboard right, general or tiers, is enough to enable the common entry.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TableauxDeBord,
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord) ||
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers));
        }

        /// <summary>
        /// Met à jour les droits des entrées permettant de sauvegarder un lot de dossier.
        /// </summary>
        private static void MettreAJourDroitSauvegardeLotDossier()
        {
            // String.IsNullOrEmpty on the dossier code restricts batch backup to use outside an
            // open dossier. It also needs both the support right and the batch backup right.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SauvegardeLotDossier,
                    ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Divers.Support) &&
                    string.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.CodeDossier) &&
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Dossier.SauvegardeLotDossier));
        }

        private static void MettreAJourDroitParametrageCynebexSynchroIndiv()
        {
            // This uses the same two-right rule as MettreAJourDroitParametrageIntervalleCompte:
            // application preferences plus dossier entry.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ParametrageCynebexSynchroIndiv,
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.AdministrationPreferencesApplication) &&
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.EstEntreeDossier));
        }

        private static void MettreAJourDroitParametrageIntervalleCompte()
        {
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ParametrageIntervalleCompte,
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.AdministrationPreferencesApplication) &&
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.EstEntreeDossier));
        }

        private static void MettreAJourDroitRecodificationDossier(bool estEtalon, bool estDossierGC)
        {
            // EstTortaliaLive() alone is enough. Otherwise renumbering needs the maintenance rule
            // below. Example: maintenance granted, not GC, individual mode, template file gives
            // true. The same case on a non-template file gives false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RenumerotationDossier,
                    ApplicationHelper.EstTortaliaLive() || EstIndivHorsEtalonHorsGC(estEtalon, estDossierGC));
        }

        private static bool EstIndivHorsEtalonHorsGC(bool estEtalon, bool estDossierGC)
        {
            // The provider-mode condition and the template-file condition are alternatives. Both
            // lie behind the maintenance right and the non-GC check.
            return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Utilitaires.UtilitairesDossier.Maintenance) && 
                !estDossierGC && 
                (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire || estEtalon);
        }

        private static void MettreAJourDroitParametreImportPC(bool estEtalon)
        {
            // Chart-of-accounts import is offered only on template files. This is the opposite of
            // the balance rules.
            bool asActif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable) && estEtalon;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ImportPlanComptable, asActif);
        }

        private static void MettreAJourDroitCptReleveBancaire(bool estEtalon)
        {
            // No base right is consulted here. The composite is just "not a template file".
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ParametrageCptReleveBancaire,
                                                    !estEtalon);
        }
        private static void MettreAJourDroitSuppressionEcritureSituation(bool estEtalon)
        {
            // Deleting entries needs the situation journal right and a non-template file.
            bool asActif = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.JournalSituation) && !estEtalon;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SuppressionEcriture, asActif);
        }

        private static void MettreAJourDroitSupportOutilsRevisionDossier()
        {
            // A non-empty dossier Guid means a dossier is open. The revision support tool also
            // needs its launch right.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SupportOutilsRevisionDossier,
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.LancerSupportIsarevise) &&
                !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId));
        }

        private static void MettreAJourDroitActuScenarioEtalon(bool estEtalon)
        {
            // The scenario properties entry needs the actualisation scenario right and a template
            // file.
            bool hasDroitScenarioActualisation = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresScenarioActualisation) && estEtalon;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ProprietesActuScenarioEtalon, hasDroitScenarioActualisation);
        }

        private static void MettreAJourDroitSauvegarderDossier()
        {
            // The right is computed in the same way as for the revision support tool: the base
            // right plus an open dossier.
            bool hasDroitSvgDossier = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Dossier.SauvegarderDossier) &&
                !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SauvegarderDossier, hasDroitSvgDossier);
        }

        private static void MettreAJourDroitSaisieBalance(bool estEtalon)
        {
            // Balance entry needs the base right, an open dossier and a non-template file.
            bool hasDroitSaisieBalance = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Saisies.SaisieBalance) &&
                !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId) && !estEtalon;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SaisieBalance, hasDroitSaisieBalance);
        }

        private static void MettreAJourDroitCreerBaseIndivDossier(Administrations.Dossiers.Dossier dossier)
        {
            // The database read below is attempted only after the cheap checks pass: dossier
            // non-null, an open dossier id, a GC dossier, not partner mode and not individual FAH.
            bool hasDroit = dossier != null && !GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId) &&
                            Administrations.Dossiers.DossierRules.EstDossierGC(dossier) && !EstPartenaire() && !EstIndivFAH();
            if (hasDroit)
            {
                Data.BusinessResult<List<string>> contientC1 = null;
                // The interop service is disposed at the end of the using block, before its result
                // is examined.
                using (var entreeAppliInteropService = new EntreeAppliInteropService())
                {
                    contientC1 = entreeAppliInteropService.LireListeBasesCommunesPDX();
                }

                // A failed or null result withdraws the right. An empty list keeps it granted.
                if (contientC1.IsSuccess && contientC1.Value != null)
                {
                    foreach (string base1 in contientC1.Value)
                    {
                        // String.Contains is ordinal and case-sensitive, so "c1.cow" in lower case
                        // would not match.
                        if (base1.Contains("C1.COW"))
                        {
                            // Correspond à une bd commune C1.COW
                            hasDroit = false;
                            break;
                        }
                    }
                }
                else
                {
                    hasDroit = false;
                }
            }
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.CreerBaseIndiv, hasDroit);
        }

        private static void MettreAJourDroitIsanaetSynchro(bool export)
        {
            // This only switches the synchronisation settings off in export mode and never turns
            // them on. Note that the identifier is a Parametres one, not a Composites one.
            if (export)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCynebexSynchro, false);
            }
        }

        private void MettreAJourDroitSaisieServeursTransferts()
        {
            // The transfer preference summary is loaded with an empty key. When the load fails,
            // the value is null, or TypePoste is unset, ParamServeurs is left unchanged.
            Data.BusinessResult<CO_PrefTransfPS> monPoste = ContexteInstance.InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese(string.Empty);

            if (monPoste.IsSuccess && monPoste.Value != null)
            {
                if (monPoste.Value.TypePoste.HasValue)
                {
                    // Server settings need the common transfer right and a station typed as
                    // server. A client station sets them false.
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ParamServeurs,
                        ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.ParamCommun) && monPoste.Value.TypePoste == TypePoste.Serveur);

                }
            }
        }
        private static void MettreAJourDroitModifConfigClient(List<FonctionnaliteV1> listeFonctionnaliteCollaPourGI)
        {
            if (listeFonctionnaliteCollaPourGI != null)
            {
                // The match on "CLACLR" is ordinal and case-sensitive. When the list is null,
                // neither toggle below is updated.
                bool hasDroitModifConfigClientInterne = listeFonctionnaliteCollaPourGI.Exists(delegate(FonctionnaliteV1 fonc)
                                        {
                                            return string.Equals(fonc.Code, "CLACLR", StringComparison.Ordinal);
                                        });

                // At most one of the two toggles can be true: switching to local is offered when
                // the current configuration isn't local, and switching to network when it is
                // local. Both need several installed connections.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.BasculeLocal,
                                                    hasDroitModifConfigClientInterne && ConfigurationClientTraitement.PlusieursConnexionsInstallees && ConfigurationClientTraitement.TypeConfigurationCourante != ConfigurationType.Local);

                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.BasculeReseau,
                                                    hasDroitModifConfigClientInterne && ConfigurationClientTraitement.PlusieursConnexionsInstallees && ConfigurationClientTraitement.TypeConfigurationCourante == ConfigurationType.Local);
            }
        }
        private static void MettreAJourDroitLicences(List<FonctionnaliteV1> listeFonctionnaliteCollaPourGI)
        {
            if (listeFonctionnaliteCollaPourGI != null)
            {
                // The code "LICSECGEN" is compared ordinally. With a null list the licence entry
                // is left untouched.
                bool hasDroitLicSecondaire = listeFonctionnaliteCollaPourGI.Exists(delegate(FonctionnaliteV1 fonc)
                                        {
                                            return string.Equals(fonc.Code, "LICSECGEN", StringComparison.Ordinal);
                                        });

                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.GenererLicenceSecondaire, hasDroitLicSecondaire);
            }
        }
        private static Data.BusinessResult MettreAJourDroitsReleveBancaireTampon(bool indiv)
        {
            var result = new Data.BusinessResult();
            if (indiv)
            {
                // In individual mode, pending bank statements are always on and no preference is
                // read.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesBancairesEnAttente, true);
            }
            else
            {
                bool isServeur = false;
                // The preference is looked up by this machine's name. Its status is merged into
                // the returned result so that callers see any load failure.
                var monPoste = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(System.Environment.MachineName);
                result.Merge(monPoste);
                // On failure or a null value isServeur stays false, so the entry is disabled even
                // on a single-station install.
                if (result.IsSuccess && monPoste.Value != null)
                {
                    // && binds tighter than ||. A server-typed station, or any single-station
                    // installation with a loaded preference, enables the entry.
                    isServeur = monPoste.Value.TypePoste.HasValue && monPoste.Value.TypePoste.Value == TypePoste.Serveur ||
                                ApplicationHelper.EstInstallationMonoposte;
                }

                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesBancairesEnAttente, isServeur);
            }
            return result;
        }

        private void MettreAJourDroitTransfertPS(bool prestataires)
        {
            // Outside provider mode, neither the transfer composite nor the server settings are
            // touched.
            if (prestataires)
            {
                // Either web transfer direction counts for the first group. Any of the three
                // station-to-server transfer rights counts for the second.
                bool verifDroitsAccesTransVersGesCab = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertEnvoi) ||
                    ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.WebTransfertReception);
                bool verifDroitsAccesTransVersGesAx = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPS) ||
                        ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.ReceptionTransfertPS) || ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPSAvecSupp);

                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TransfertPS, verifDroitsAccesTransVersGesAx || verifDroitsAccesTransVersGesCab);
                // ParamServeurs is refreshed only after the transfer composite, and only in
                // provider mode.
                MettreAJourDroitSaisieServeursTransferts();
            }
        }

        /// <summary>
        /// Droits sur l'export du fichier FEC
        /// </summary>
        private static void MettreAJourDroitExportFEC(bool export)
        {
            // FEC export needs its base right and is disabled in export mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.InterfaceExportFEC, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Interfaces.InterfaceExportFEC) && !export);
        }
        #endregion
    }
}
