/*
 * Acts as the lazily created, process-wide entry point for the accounting application's start-up
 * and shutdown flows. It runs batch transfer, integration and preparation of folders, automatic
 * batch backups, and entry into a folder either from command-line parameters or through the
 * folder-choice window. It also handles exit-time backups, the choice of deployment provider,
 * domain activation, the MideVo link refresh and first-entry data initialisation. Most methods
 * collect each step's violations into one BusinessResult through Merge and check IsSuccess before
 * starting the next step, so a failing step stops the chain. State is shared through
 * LigneCommandeParametres.Default, the default EntreeComptaUIContext and the static
 * SauvegardeHelper.CommandeSauvegarde, which the backup paths set before creating a backup.
 */
using System;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Menus;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Windows;
using System.Windows;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.SortieApplication;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Domain;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Classe de travail ComptaGenerāle / UI.
    /// </summary>
    public class FournisseurMetierComptaGeneApplication : IFournisseurMetierComptaGeneApplication
    {
        #region Propriétés

        /// <summary>
        /// Cached singleton returned by Instance; it is created on first access and nothing shown
        /// here resets it.
        /// </summary>
        private static IFournisseurMetierComptaGeneApplication _instance;
        /// <summary>
        /// Lock object that serialises the first creation of the singleton, so threads racing on
        /// the first access of Instance all receive the same object.
        /// </summary>
        private static object _instanceLock = new object();
        /// <summary>
        /// Tâche 87545 UI Récupération de l'instance du manager
        /// </summary>
        public static IFournisseurMetierComptaGeneApplication Instance
        {
            get
            {
                // The lock covers both the null test and the return, and it is taken on every
                // read, not only the first, so a second instance can never be built between the
                // check and the assignment.
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new FournisseurMetierComptaGeneApplication();
                    }

                    return _instance;
                }
            }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Transfert WebTransfert
        /// </summary>
        /// <returns> BusinessResult résultat de opération</returns>
        public BusinessResult<AfterDomainIsSelectedResult> TransfertDossiers()
        {
            // Accumulator for the warning step and the transfer, so the caller receives the
            // violations of both in one result.
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();

            // The transfer only runs if merging the warning-message step leaves the accumulated
            // result successful.
            result.Merge(TransfPSLigneCommandeHelper.GestionMessagesAvertissements(false, false, null));

            if (result.IsSuccess)
            {
                BusinessResult<AfterDomainIsSelectedResult> brTransfertDossiers = TransfPSLigneCommandeHelper.TransfertDossiers();
                // The transfer result is merged before the success test, so its violations reach
                // the caller even when it fails.
                result.Merge(brTransfertDossiers);

                if (result.IsSuccess)
                {
                    // Value is copied only on success; on failure it keeps its default and only
                    // the merged violations describe the outcome.
                    result.Value = brTransfertDossiers.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Intégration des dossiers 
        /// </summary>
        /// <returns> BusinessResult résultat de opération</returns>
        public BusinessResult<AfterDomainIsSelectedResult> IntegrationDossier()
        {
            // Same two-step pattern as TransfertDossiers, except that the warning step is called
            // with a single argument.
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();

            result.Merge(TransfPSLigneCommandeHelper.GestionMessagesAvertissements(false));

            if (result.IsSuccess)
            {
                // Integration only starts when the warning step produced no failure; its
                // violations are merged before its Value is taken.
                BusinessResult<AfterDomainIsSelectedResult> brIntegrationDossier = TransfPSLigneCommandeHelper.IntegrationDossier();
                result.Merge(brIntegrationDossier);

                if (result.IsSuccess)
                {
                    result.Value = brIntegrationDossier.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Intégration automatique des dossiers 
        /// </summary>
        /// <returns> BusinessResult résultat de opération</returns>
        public BusinessResult<AfterDomainIsSelectedResult> IntegrationAuto()
        {
            // Same guard-then-delegate pattern: warning messages first, then automatic
            // integration, with Value copied only if both succeed.
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();

            result.Merge(TransfPSLigneCommandeHelper.GestionMessagesAvertissements(false));

            if (result.IsSuccess)
            {
                // Result of the automatic integration, merged so that its violations are kept
                // whether or not it succeeds.
                BusinessResult<AfterDomainIsSelectedResult> brIntegrationAuto = TransfPSLigneCommandeHelper.IntegrationAuto();
                result.Merge(brIntegrationAuto);

                if (result.IsSuccess)
                {
                    result.Value = brIntegrationAuto.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Réception des dossiers d'un Web Transfert 
        /// </summary>
        /// <returns> BusinessResult résultat de opération</returns>
        public BusinessResult<AfterDomainIsSelectedResult> ReceptionDossiersWebTransfert()
        {
            // Same guard-then-delegate pattern, applied to receiving folders from a web transfer.
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();

            result.Merge(TransfPSLigneCommandeHelper.GestionMessagesAvertissements(false));

            if (result.IsSuccess)
            {
                // Reception result, merged before its Value is taken so that a failed reception
                // leaves Value at its default.
                BusinessResult<AfterDomainIsSelectedResult> brReceptionDossiersWebTransfert = TransfPSLigneCommandeHelper.ReceptionDossiersWebTransfert();
                result.Merge(brReceptionDossiersWebTransfert);

                if (result.IsSuccess)
                {
                    result.Value = brReceptionDossiersWebTransfert.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Transfert WebTransfert
        /// </summary>
        /// <returns> BusinessResult résultat de opération</returns>
        public BusinessResult<AfterDomainIsSelectedResult> TransfertMaJs()
        {
            // Delegates directly, without the warning-message step the sibling methods run first,
            // so the helper's result is returned as is.
            return TransfPSLigneCommandeHelper.TransfertMaJs();
        }

        /// <summary>
        /// Préparation dossier
        /// </summary>
        /// <returns> BusinessResult résultat de opération</returns>
        public BusinessResult<AfterDomainIsSelectedResult> PreparationDossier()
        {
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();

            // Preparation is a three-step chain: warning messages, opening the command-line
            // folder, then preparation, each step gated on the previous one succeeding.
            result.Merge(TransfPSLigneCommandeHelper.GestionMessagesAvertissements(false, false, null));

            if (result.IsSuccess)
            {
                // Opens the folder named by the command-line Entree.Dossier parameter with
                // TypeEntreeDossier.Tout; preparation needs this folder to be open.
                result.Merge(ChoixEntreeDossierHelper.OuvrirDossier(LigneCommandeParametres.Default.Entree.Dossier, TypeEntreeDossier.Tout));

                if (result.IsSuccess)
                {
                    // The result is replaced rather than merged, so violations collected by the
                    // first two steps are not kept once preparation runs; only the preparation
                    // outcome is returned.
                    result = TransfPSLigneCommandeHelper.PreparationDossier();
                }
            }

            return result;
        }

        /// <summary>
        /// Déclenche la sauvegarde automatique
        /// </summary>
        /// <returns>un objet de type BusinessResult<AfterDomainIsSelectedResult></returns>
        public BusinessResult<AfterDomainIsSelectedResult> DeclencherSauvegardeAutoListeDossiers()
        {
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();

            // The backup directory comes from the command-line flag; when the flag is absent the
            // default "" makes the method return the fresh result without doing anything.
            string repertoireDeSauvegardeDossiers = CommandLineHelper.GetValueFlag(CstLigneCommandeTraitementLot.SAUVEGARDEAUTOMATIQUE, "");

            if (!string.IsNullOrEmpty(repertoireDeSauvegardeDossiers))
            {
                // Builds the batch-backup settings from the directory; they supply the destination
                // directory and the folder-list file used below.
                SauvegarderLotDossiers sauvegardeLotDossiersEnCoursParDefaut = SauvegardeHelper.InitialiserSauvegardeLotDossiers(repertoireDeSauvegardeDossiers);

                // The batch backup runs inside a context that is not tied to any folder; if that
                // context cannot be opened, the backup is skipped and the failure is returned.
                result.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));

                if (result.IsSuccess)
                {
                    // Runs the batch backup with the destination and folder-list paths taken from
                    // the initialised settings.
                    SauvegardeLotDossierManager.SauvegardeDossierParLot(sauvegardeLotDossiersEnCoursParDefaut.RepertoireDestination, sauvegardeLotDossiersEnCoursParDefaut.RepertoireFichierListeDossier, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Tache 74721 : Lancer l'entrée du choix dossier
        /// Lancance le fenêtre choix dossier après l'échec de l'entrée
        /// par les attributs de la ligne de commande
        /// </summary>
        /// <param name="doitTenteEntreeAutoDossier">True si l'entrée automatique dans le dossier de la ligne de commande doit être tentée</param>
        /// <returns>Message d'erreur</returns>
        public BusinessResult<AfterDomainIsSelectedResult> LancerChoixDossier(bool doitTenteEntreeAutoDossier)
        {
            // The ObjectContext supplies the data providers used below to load the folder and the
            // company-choice entities.
            BusinessResult<AfterDomainIsSelectedResult> result = new BusinessResult<AfterDomainIsSelectedResult>();
            ObjectContext context = new ObjectContext();

            // Companies handed to the choice window; this list is filled only when several
            // companies are found.
            List<EntiteChoixEntreprise> listeEntreprises = new List<EntiteChoixEntreprise>();
            // The window opens by default, and only a confirmed folder or company clears this
            // flag.
            bool doitOuvrirFenetreChoixDossier = true;

            // si on veut entrée automatiquement dans le dossier et qu'on ne peut pas on ouvre la fenetre de choix dossier
            string codeDossier = LigneCommandeParametres.Default.Entree.Dossier;
            // Becomes true only when a single folder or company is identified and either its
            // password check succeeds or the password dialog returns a non-null value.
            bool estDossierEntrepriseMotDePasse = false;
            // With auto-entry requested and a folder code present, that code is checked;
            // otherwise, including auto-entry with a blank code, every company matching the filter
            // is listed instead.
            if (doitTenteEntreeAutoDossier && !string.IsNullOrWhiteSpace(codeDossier))
            {
                // If the code matches no folder, the flag stays false and the choice window opens
                // prefilled with that code.
                BusinessResult<Dossier> brDossier = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);
                if (brDossier.IsSuccess && brDossier.Value != null)
                {
                    Guid idDossier = brDossier.Value.Id;

                    // Reads the company-choice entity for the current date and collaborator from
                    // the default context; a failure or null value skips the password check, so
                    // the window opens.
                    BusinessResult<EntiteChoixEntreprise> brEntiteChoixEntreprise = context.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(idDossier, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur);
                    if (brEntiteChoixEntreprise.IsSuccess && brEntiteChoixEntreprise.Value != null)
                    {
                        BusinessResult brVerifierMotDePasseService;
                        // In remoting mode no password service is called, and a newly created
                        // result is used for the check instead.
                        if (ApplicationBase.IsRemoting)
                        {
                            brVerifierMotDePasseService = new BusinessResult<EntiteChoixEntreprise>();
                        }
                        else
                        {
                            string motDePasse = LigneCommandeParametres.Default.Entree.Mdp; // ATTENTION si le mot de passe est chiffré !!!
                            // The command-line password is encrypted with CryptPassword before
                            // being checked against the folder id.
                            brVerifierMotDePasseService = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtientEntiteChoixEntrepriseMotDePasse(brDossier.Value.Id, PasswordHelper.CryptPassword(motDePasse));
                        }

                        // On a failed check the password dialog for the folder is shown; a
                        // non-null return counts as authenticated, while null keeps the flag false
                        // and leads to the choice window.
                        if (brVerifierMotDePasseService.IsSuccess)
                        {
                            estDossierEntrepriseMotDePasse = true;

                        }
                        else if (UIFormProxy<MotPasseDossierEtsFormProxy>.Instance.ShowModal(brDossier.Value.Id) != null)
                        {
                            estDossierEntrepriseMotDePasse = true;
                        }
                    }
                }
            }
            else
            {
                // Filter for the company list: company-type folders with every visibility and
                // including folders not present; password prompts are left to the later steps.
                ChoixEntrepriseFiltre filtre = new ChoixEntrepriseFiltre();
                filtre.TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise;
                filtre.VisibiliteEntreprises = ChoixEntrepriseVisible.TousDossier; // On affiche les mot de passes, la demande d'authentification sera dans la fenêtre suivante si nécessaire
                filtre.UniquementDossiersPresents = false;
                filtre.UniquementEntreprisesTenuesSurTortalia = true;

                IChoixEntrepriseDataProvider ost = context.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription);
                BusinessResult<List<EntiteChoixEntreprise>> brListeEntiteChoixEntreprise = ost.LireListeEntiteChoixEntreprise(filtre, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur);
                // A failed read or an empty list leaves both the list and the flag untouched, so
                // the window opens with no preselection.
                if (brListeEntiteChoixEntreprise.IsSuccess && !brListeEntiteChoixEntreprise.Value.IsNullOrEmpty())
                {
                    // With exactly one company the method tries to enter it directly instead of
                    // showing the list.
                    if (brListeEntiteChoixEntreprise.Value.Count == 1)
                    {
                        BusinessResult brVerifierMotDePasseService;
                        if (ApplicationBase.IsRemoting)
                        {
                            brVerifierMotDePasseService = new BusinessResult<EntiteChoixEntreprise>();
                        }
                        else
                        {
                            // Checks the single company with the encrypted form of string.Empty,
                            // which is not the command-line password used in the other branch.
                            brVerifierMotDePasseService = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtientEntiteChoixEntrepriseMotDePasse(brListeEntiteChoixEntreprise.Value[0].Id, PasswordHelper.CryptPassword(string.Empty));
                        }

                        if (brVerifierMotDePasseService.IsSuccess)
                        {
                            // The code of the single company replaces the command-line code, so
                            // the later opening step targets that company.
                            codeDossier = brListeEntiteChoixEntreprise.Value[0].Code;
                            estDossierEntrepriseMotDePasse = true;

                        }
                        else if (UIFormProxy<MotPasseDossierEtsFormProxy>.Instance.ShowModal(brListeEntiteChoixEntreprise.Value[0].Id) != null)
                        {
                            codeDossier = brListeEntiteChoixEntreprise.Value[0].Code;
                            estDossierEntrepriseMotDePasse = true;
                        }

                    }
                    else
                    {
                        // With several companies nothing is confirmed, so the flag stays false and
                        // the list is passed to the choice window.
                        listeEntreprises.AddRange(brListeEntiteChoixEntreprise.Value);
                    }
                }
            }

            // A confirmed folder skips the window; Release is provisional and may be replaced by
            // Stop or by the window's result further down.
            if (estDossierEntrepriseMotDePasse)
            {
                doitOuvrirFenetreChoixDossier = false;
                result.Value = AfterDomainIsSelectedResult.Release;
            }

            // The folder is opened only when the window is not needed and a code is known, whether
            // it came from the command line or from the single listed company.
            if (!doitOuvrirFenetreChoixDossier && !string.IsNullOrWhiteSpace(codeDossier))
            {
                // Ouvrir contexte général et dossier pour pouvoir envoyer les infos correspondantes aux Suivi de Connexions
                EntreeComptaUIContext newUIContext;

                // Success : Lancement appli avec DossierLanceur
                // Si Alerte envoyée à Interop Info sur les instances de l'application
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The interop sender is disposed by the using block; this message step runs
                    // only when interop is allowed.
                    using (COApplicationInteropServiceSender applicationInteropServiceSender = new COApplicationInteropServiceSender())
                    {
                        applicationInteropServiceSender.GererAffichageMessageSVGSortieAppli(true);
                    }
                }

                // A cloned context with AfficherMessageAvertissement set is installed first; the
                // folder is opened only if that context change succeeds.
                newUIContext = UIContextBase<EntreeComptaUIContext>.DefaultContext.Clone();
                newUIContext.AfficherMessageAvertissement = true;
                result.Merge(EntreeComptaUIContext.TryChangeContext(newUIContext));

                if (result.IsSuccess)
                {
                    // On ouvre le dossier
                    BusinessResult brOpeningDossier = ChoixEntreeDossierHelper.OuvrirDossier(codeDossier);

                    // A failed opening whose violations are DossierNonSelectionnable,
                    // TraitementEntreeDossier or DossierNonMoulinee shows those violations and
                    // falls back to the choice window; any other failure is merged and sets Stop.
                    if (!brOpeningDossier.IsSuccess)
                    {
                        if (brOpeningDossier.HasViolations(BusinessErrorKindsCompta.Common.DossierNonSelectionnable) ||
                            brOpeningDossier.HasViolations(COBusinessErrorKinds.TraitementEntreeDossier) ||
                            brOpeningDossier.HasViolations(BusinessErrorKindsCompta.Common.DossierNonMoulinee))
                        {
                            // On ouvre la fenêtre du choix de l'entité si le dossier n'est pas accessible à l'utilisateur
                            doitOuvrirFenetreChoixDossier = true;
                            // The violations are shown but not merged, so the result stays free of
                            // them and the choice window below decides the outcome.
                            UIBusinessResultHelper.ShowViolations(brOpeningDossier, false);
                        }
                        else
                        {
                            result.Merge(brOpeningDossier);
                            // Stop is set after the merge, replacing the provisional Release.
                            result.Value = AfterDomainIsSelectedResult.Stop;
                        }
                    }
                    else if (brOpeningDossier.HasViolations(COBusinessErrorKinds.DonneeObligatoire))
                    {
                        // WTRE 21095 : Lancement automatique SAV
                        // Financial Element is missing for the situation date. Please contact the support service.
                        if (DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.TousEtalonNonPresent", MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.Yes && SavCodeForm.AskSavCode())
                        {
                            // Reached only when the user answers Yes to a question that defaults
                            // to No and AskSavCode returns true; clearing the violations before
                            // merging keeps the DonneeObligatoire problem out of the result.
                            brOpeningDossier.Violations.Clear();
                            result.Merge(brOpeningDossier);
                        }
                        else
                        {
                            // Declining the message or the SAV code sends the user back to the
                            // choice window.
                            doitOuvrirFenetreChoixDossier = true;
                        }
                    }
                    else if (brOpeningDossier.HasViolations(COBusinessErrorKinds.LienEtalonNonValide))
                    {
                        // A broken link with no Error-level violation only warns the user, while
                        // any Error-level violation is merged so the failure reaches the caller.
                        if (!brOpeningDossier.HasViolations(BusinessViolationLevel.Error))
                        {
                            // Le choix dossiers ndoit pas etre ouvert
                            // On previent l'utilisateur que le dossier n'a plus de lien avec le référentiel
                            MessageBoxResult mbrResult;
                            // On diffère le message d'avertissement en l'envoyant à l'utilisateur uniquement s'il s'agit d'un utilisateur IndividuelCabinet
                            if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.Individuel) && !GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur))
                            {
                                // Individuel mode with a non-empty collaborator gets a Yes/No
                                // question; every other case only gets an OK notice.
                                mbrResult = DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.LienEtalonNonValide", MessageBoxButton.YesNo);
                            }
                            else
                            {
                                mbrResult = DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.LienNonValideIndiv", MessageBoxButton.OK);
                            }

                            // Si Yes, on permet à l'utilisateur d'accéder à l'application
                            if (mbrResult.Equals(MessageBoxResult.Yes) || mbrResult.Equals(MessageBoxResult.OK))
                            {
                                // Yes or OK clears the LienEtalonNonValide violation and entry
                                // continues; this branch merges nothing from the opening result
                                // into the returned result.
                                brOpeningDossier.Clear(COBusinessErrorKinds.LienEtalonNonValide);
                            }
                            else
                            {
                                // Answering No leads to the choice window instead of entering the
                                // folder.
                                doitOuvrirFenetreChoixDossier = true;
                            }
                        }
                        else
                        {
                            // With Error-level violations present the opening result is merged and
                            // the window is not reopened.
                            result.Merge(brOpeningDossier);
                        }
                    }
                    else
                    {
                        // A plain successful opening is merged so any remaining warnings reach the
                        // caller.
                        result.Merge(brOpeningDossier);
                    }
                }
            }

            // Runs when no folder was confirmed or when the opening step fell back; the window
            // gets the last known code and the collected company list, which may be empty.
            if (doitOuvrirFenetreChoixDossier)
            {
                ChoixEntreeDossierParam delParam = new ChoixEntreeDossierParam();
                delParam.CodeDossier = codeDossier;
                delParam.listeEntreprises = listeEntreprises;

                // The LoginDuration metric is stopped before the modal window and restarted after
                // it, so time spent choosing is not counted.
                Diagnostics.MetricsHelper.Stop(@"Tools", "LoginDuration", 0);
                BusinessResult<AfterDomainIsSelectedResult> brDocumentTools = UIFormProxy<ChoixEntreeDossierFormProxy>.Instance.LancerChoixDossier(delParam);
                Diagnostics.MetricsHelper.Start(@"Tools", "LoginDuration", 0);

                result.Merge(brDocumentTools);

                // The window's result overwrites any earlier Value, including a provisional
                // Release.
                result.Value = brDocumentTools.Value;
            }

            return result;
        }

        /// <summary>
        /// Cette méthode gère les différents modes de sauvegardes ainsi que la fenêtre de sortie de l'application
        /// </summary>
        /// <returns> true si on peux fermer l'application, false si la sortie doit être bloquée (annulation, exécution erronée de la sauvegarde, etc...)</returns>
        public BusinessResult<bool> PiloterSortieApplication()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Exit is allowed by default: with no folder open, or with a GI folder, the method
            // returns true without any backup handling.
            result.Value = true;

            // Exit-time backup handling applies only when the default UI context holds a folder
            // id.
            if (!GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
            {
                // chargement du dossier 
                BusinessResult<Dossier> brDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, NiveauContenuDossier.Detail, true, true);
                // A loading failure leaves Value true but marks the result unsuccessful, and the
                // backup preferences are then not read; a GI folder also skips them.
                result.Merge(brDossier);

                // Entreprise PGI
                if (result.IsSuccess && !DossierRules.EstDossierGI(brDossier.Value))
                {
                    // chargement des preferences utilistateur
                    BusinessResult<CO_PrefSvg> brPrefSvg = new ObjectContext().InstanceFor<SauvegardePrefDataProvider>(SauvegardePrefDataProvider.Description).ChargerSynthese();
                    // The summary of backup preferences is loaded through a new ObjectContext, and
                    // its failure likewise skips the exit treatment.
                    result.Merge(brPrefSvg);

                    if (result.IsSuccess)
                    {
                        // Value becomes the exit decision: false when the user cancels in the
                        // backup window.
                        result.Value = LancerTraitementSortieApplication(brDossier.Value, brPrefSvg.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Tache 74724 : Lancer le traitement de la sortie d'application
        /// Lance les sauvegardes automatiques en fonction des préférences FAH de sauvegarde
        /// Puis gère la fermeture de l'application
        /// </summary>
        /// <param name="dossier">Le dossier à sauvegarder</param>
        /// <param name="prefSvg">Préférences de l'utilisateur sur la sauvegarde</param>
        /// <returns>true si on peut sortir de l'tortalia, false sinon</returns>
        private bool LancerTraitementSortieApplication(Dossier dossier, CO_PrefSvg prefSvg)
        {
            // Preferences are tested in priority order: proposing a backup (mandatory or chosen)
            // opens the window; otherwise a mandatory or chosen automatic backup runs silently;
            // otherwise, only if neither preference was ever set, the user ini file decides.
            bool isContinuerFermerApp = true;

            // Tache 97390 et 101090 : Gérer la proposition de sauvegarde de sortie d'appli
            if (prefSvg.EstProposerSvgSortieAppliObligatoire || (prefSvg.ProposerSvgSortieAppli.HasValue && prefSvg.ProposerSvgSortieAppli.Value))
            {
                // tache 98016 : Relancer le SVG si il est annulé
                isContinuerFermerApp = LancerFeneteSauvegarde(dossier, prefSvg);
            }
            else if (prefSvg.EstSvgSortieAppliObligatoire || (prefSvg.SvgSortieAppli.HasValue && prefSvg.SvgSortieAppli.Value))
            {
                // Sets the shared backup command before creating the backup, as the window path
                // does; this silent backup never blocks exit, and a failure only shows its
                // messages.
                SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;
                BusinessResult resultSauvegarde = SauvegardeHelper.CreerSauvegardeDossier(dossier.Code, prefSvg.RepertoireSvgSortieAppli, false, false);
                if (!resultSauvegarde.IsSuccess)
                {
                    DialogBox.Error(resultSauvegarde.GetAllViolationMessages());
                }
            }
            else if (!prefSvg.SvgSortieAppli.HasValue)
            {
                // Si jamais les preferences n'ont jamais été enregistré #86276 on recupere FAHINFO via l'interop 
                if (!prefSvg.ProposerSvgSortieAppli.HasValue)
                {
                    // The sender is disposed after the read; only an entry equal to "1" in section
                    // Isasvg, key DoEndAppliSave, opens the backup window.
                    using (CommonInteropServiceSender _InteropServiceSender = new CommonInteropServiceSender())
                    {
                        if (_InteropServiceSender.LireEntreeFichierIniUtilisateur("Isasvg", "DoEndAppliSave").Equals("1"))
                        {
                            // tache 98016 : Relancer le SVG si il est annulé
                            isContinuerFermerApp = LancerFeneteSauvegarde(dossier, prefSvg);
                        }
                    }
                }
            }

            // Only the backup window can turn this false, and it does so only on Cancel.
            return isContinuerFermerApp;
        }

        /// <summary>
        /// Tache 97400 et 101090 : Lancer la fenêtre de sauvegarde si les conditions sont remplis
        /// </summary>
        /// <param name="dossier">Le dossier à sauvegarder</param>
        /// <param name="pref">Preférences d forcé la sauvegarde</param>
        /// <returns>true si on peut sortir de l'tortalia, false sinon</returns>
        private static bool LancerFeneteSauvegarde(Dossier dossier, CO_PrefSvg pref)
        {
            bool isContinuerFermerApp = true;
            // The window is modal with a Cancel button; the switch maps its result onto the exit
            // decision.
            DialogResult dialogResult = new SortieApplicationForm(dossier).ShowDialog(DialogHostButton.Cancel);
            switch (dialogResult)
            {
                case DialogResult.Cancel:
                    // Cancel blocks the application exit.
                    isContinuerFermerApp = false;
                    break;
                case DialogResult.Yes: // OUI SAUVEGARDE
                    // For Yes, a mandatory or chosen automatic backup writes silently to the
                    // configured exit-backup directory; otherwise the interactive save command
                    // runs with a null parameter.
                    if (pref.EstSvgSortieAppliObligatoire || (pref.SvgSortieAppli.HasValue && pref.SvgSortieAppli.Value))
                    {
                        // Mettre la variable de synchro du SVG pour sortie appli
                        SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;
                        BusinessResult resultSauvegarde = SauvegardeHelper.CreerSauvegardeDossier(dossier.Code, pref.RepertoireSvgSortieAppli, false, false);
                        if (!resultSauvegarde.IsSuccess)
                        {
                            // A failed backup only shows its violation messages; the exit is still
                            // allowed.
                            DialogBox.Error(resultSauvegarde.GetAllViolationMessages());
                        }
                    }
                    else
                    {
                        CommandMenuManager.SauvegarderDossierCommand.Execute(null);
                    }

                    break;
                // Abort means no backup; like any other unhandled result it keeps the exit
                // allowed.
                case DialogResult.Abort: // NON SAUVEGARDE
                    break;
            }

            return isContinuerFermerApp;
        }

        #endregion

        #region Méthodes privées
        /// <summary>
        /// Initialise le d'attente du processus de déploiement
        /// (On affiche la vue si l'tortalia n'est pas en un mode automatique
        /// </summary>
        /// <param name="estModeVisuel">booléen de la vue de l'attente déploiement de l'Tortalia</param>
        public void InitialiserCommandDeploymentProvider(bool estModeVisuel)
        {
            // Chooses which deployment provider description the setup provider description is
            // translated to: the visual one when a view is wanted, the command one otherwise.
            if (estModeVisuel)
            {
                IProvidersHelper.SetupProviderDescription.TranslateFor(COVisuelDeploymentProvider.Description);
            }
            else
            {
                IProvidersHelper.SetupProviderDescription.TranslateFor(COCommandeDeploymentProvider.Description);
            }
        }

        /// <summary>
        /// Activates the version on the current domain through a single service call and returns
        /// its result unchanged.
        /// </summary>
        public BusinessResult InitialiserDomaineCompta()
        {
            BusinessResult brInitDataArbreCompta = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ActiverVersionSurDomaineCourantPourFAHIndiv();
            return brInitDataArbreCompta;
        }

        /// <summary>
        /// Refreshes the MideVo link: one authentication with a refresh token, built from the
        /// current client's domain and login, feeds both refresh services.
        /// </summary>
        public BusinessResult ActualiserLiaisonMideVo()
        {
            BusinessResult brActualiserLiaison = new BusinessResult();
            AuthenticationInfo authenticationInfo = new AuthenticationInfo()
            {
                DomainId = ClientContext.Current.DomainId,
                UserLogin = ClientContext.Current.AuthenticatedUser.Login,
                UseRefreshToken = true
            };
            // The refresh services run only if authentication succeeds; on failure a trace line
            // and a warning are recorded instead.
            BusinessResult<AuthenticationResult> brAuthenticationResult = ServiceProviderHelper<IAuthenticationService>.Instance.Authenticate(authenticationInfo, true);

            if (brAuthenticationResult.IsSuccess)
            {
                // An unset DownloadEnabled counts as false for both refresh calls.
                bool? downloadEnabled = SetupParameters.Default.Client.DownloadEnabled;

                // Both services get the same flag and authentication result; their return values
                // are not merged into the returned result.
                ServiceProviderHelper<IElreNexManagerService>.Instance.Actualiser(downloadEnabled.HasValue && downloadEnabled.Value, brAuthenticationResult.Value);
                ServiceProviderHelper<IActualiseurService>.Instance.Actualiser(downloadEnabled.HasValue && downloadEnabled.Value, brAuthenticationResult.Value);
            }
            else
            {
                Trace.WriteLine("Erreur de génération du token d'authentification lors de l'actualisation de la liaison ElreNex : " + brAuthenticationResult.GetAllViolationMessages());
                // The failure is recorded as a warning with a message key, not as an error
                // violation.
                brActualiserLiaison.AddWarning(BusinessErrorKindsCompta.Common.ErreurInattendue, "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.MsgWarningGenerationTokenAuthentification");
            }
            // On success this is the fresh result with nothing added; on failure it carries only
            // the warning.
            return brActualiserLiaison;
        }

        public BusinessResult<ResultatInitialisationDonneesPremiereEntreeApplication> InitialiserDonneesPremiereEntreeApplication()
        {
            // The factory chooses and builds the initializer, and its Initialiser result is
            // returned unchanged.
            return FabriqueInitialisateurDonneesPremiereEntreeApplication.FabriquerInitialisateur().Initialiser();
        }
        #endregion
    }
}
