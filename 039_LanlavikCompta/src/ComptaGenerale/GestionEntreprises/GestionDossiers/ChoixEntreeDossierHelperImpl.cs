/*
 * Moves the accounting client into a company file (dossier), out of any file, or into a restored
 * file backup, and refreshes the menu, rights, window title and log data that depend on it.
 * Requests by id or by code load a minimal Dossier through the dossier service and pass it to the
 * overload that takes a Dossier object. That overload validates the dossier, checks template
 * domains and conversion permission, and runs closing rules on the previous dossier. It then
 * builds a cloned UI context and hands it to ChangerContexteEntree, which switches the context,
 * clears caches, runs the ordered post-selection processing, preloads caches and updates the
 * display. Each entry creates a new ObjectContext in _contexteInstance and sets it back to null in
 * a finally block, so the lazy ContexteInstance property returns the context of the entry in
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    ///  Classe d'aides concernant le choix d'entrée dans les dossiers
    /// </summary>
    public class ChoixEntreeDossierHelperImpl : Lanlavik.Compta.Common.IChoixEntreDossierHelper
    {
        #region Champ privés

        /// <summary>
        /// Object context shared between the entry methods and ChangerContexteEntree through
        /// ContexteInstance. OuvrirDossier and OuvrirContexteHorsDossier replace it with a new
        /// instance at their start and reset it to null in their finally block, so it never
        /// outlives one entry or exit.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext _contexteInstance;

        #endregion Champ privés


        #region Constructeur privé


        /// <summary>
        /// Constructeur privé interdisant l'instanciation de cette classe en dehors de cette classe.
        /// </summary>
        private ChoixEntreeDossierHelperImpl()
        {
        }

        #endregion

        #region Implémentation de IChoixEntreDossierHelper

        #region CreateInstance
        /// <summary>
        /// Créer une instance de type ChoixEntreeDossierHelperImpl
        /// </summary>
        /// <returns>Une instance de type <see cref="ChoixEntreeDossierHelperImpl"/></returns>
        public static ChoixEntreeDossierHelperImpl CreateInstance()
        {
            // The constructor is private, so this is the only way to build the helper. Each call
            // returns a new, independent instance with no context yet.
            return new ChoixEntreeDossierHelperImpl();
        }
        #endregion CreateInstance

        #region Méthodes et propriétés privées
        /// <summary>
        ///  Récupérer l'objet de contexte spécifique pour ce service sur demande.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext ContexteInstance
        {
            // Lazy getter. During an entry the field already holds the context created for that
            // entry. Outside an entry it creates one with a null argument and keeps it until the
            // next entry replaces it.
            get
            {
                // A null field means no entry is in progress and nothing was read since the last
                // reset, so a context is built on first use.
                if (this._contexteInstance == null)
                {
                    this._contexteInstance = new Lanlavik.ComponentModel.ObjectContext(null);
                }

                return this._contexteInstance;
            }
        }

        #endregion


        #region OuvrirDossier

        /// <summary>
        /// Entry by id with the default Automatique type, which shows warnings and may launch the
        /// cockpit and the notes window.
        /// </summary>
        public Lanlavik.Data.BusinessResult OuvrirDossier(System.Guid idDossier)
        {
            return this.OuvrirDossier(idDossier, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique);
        }


        /// <summary>
        /// Loads the dossier at the Minimal content level and, if one is found, delegates to the
        /// Dossier overload. The failure cases are handled below.
        /// </summary>
        public Lanlavik.Data.BusinessResult OuvrirDossier(System.Guid idDossier, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier typeEntreeDossier)
        {
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> resultDossier =
                Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParId(idDossier,
                                                                                                                                                            Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);

            // Both conditions are needed: a successful load can still return no dossier when the
            // id matches nothing.
            if (resultDossier.IsSuccess && resultDossier.Value != null)
            {
                return this.OuvrirDossier(resultDossier.Value, typeEntreeDossier);
            }
            else
            {
                // The "not found" error is added only to a successful but empty load. A failed
                // load is returned with its own errors and nothing more.
                if (resultDossier.IsSuccess)
                {
                    // The id text is passed as the message argument, so the error names the
                    // missing identifier.
                    resultDossier.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DossierNonSelectionnable, "Common.ContexteDossier.DossierInexistant", idDossier.ToString());
                }
                // The typed load result is returned as the plain BusinessResult, carrying the load
                // errors or the added DossierInexistant error.
                return resultDossier;
            }
        }

        /// <summary>
        ///  Entrée dans un dossier (code en paramètre).
        /// </summary>
        /// <param name="codeDossier">Code du dossier dans lequel on souhaite entrer.</param>
        /// <returns>Le résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult OuvrirDossier(string codeDossier)
        {
            // Entry by code with the default Automatique type.
            return this.OuvrirDossier(codeDossier, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique);
        }

        /// <summary>
        ///  Entrée dans un dossier (code en paramètre).
        /// </summary>
        /// <param name="codeDossier">Code du dossier dans lequel on souhaite entrer.</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier.</param>
        /// <returns>Le résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult OuvrirDossier(string codeDossier, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier typeEntreeDossier)
        {
            // A null or empty code means "no dossier": the call leaves the current context with
            // estTraitementUtilisateur false, so no closing rules run on the dossier being left.
            if (!string.IsNullOrEmpty(codeDossier))
            {
                // Loads by code at the Minimal level with false as the third argument, then
                // delegates the Dossier found to the main overload.
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> resultDossier =
                    Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParCode(codeDossier,
                                                                                                                                                                 Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal,
                                                                                                                                                                 false);

                // A successful load with a null value means no dossier has this code.
                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    return this.OuvrirDossier(resultDossier.Value, typeEntreeDossier);
                }
                else
                {
                    // Here the error is added whenever no dossier came back, even after a failed
                    // load. A failed lookup can therefore carry both its own error and
                    // DossierInexistant with the code as argument.
                    if (resultDossier.Value == null)
                    {
                       resultDossier.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DossierNonSelectionnable, "Common.ContexteDossier.DossierInexistant", codeDossier);
                    }
                    // Returned without touching the UI context, so the user stays in the current
                    // dossier.
                    return resultDossier;
                }
            }
            else
                return OuvrirContexteHorsDossier(false);
        }

        /// <summary>
        ///  Entrée dans le contexte hors dossier.
        /// </summary>
        /// <param name="estTraitementUtilisateur">Indique si la sortie du dossier est demandée par l'utilisateur.</param>
        /// <returns>Le résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult OuvrirContexteHorsDossier(bool estTraitementUtilisateur)
        {
            // The finally block resets _contexteInstance even if a closing rule or the context
            // switch throws.
            try
            {
                // Closing rules run only for a user-requested exit. Exits triggered by an empty
                // code skip them.
                if (estTraitementUtilisateur)
                {
                    // Guid.Empty in DossierId means no dossier is open, so there is nothing to
                    // close. The closing call always uses the Automatique type.
                    if (!Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId.Equals(System.Guid.Empty))
                    {
                        // Exécuter les règles de fermeture du dossier en cours.
                        Lanlavik.Compta.Common.ManagerTraitementESDossier.Instance.ExecuterFermetureDossier(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique);
                    }
                }

                // Gives ChangerContexteEntree a new context for this exit, read through
                // ContexteInstance for cache preloading and the exercise menu refresh.
                this._contexteInstance = new Lanlavik.ComponentModel.ObjectContext(null);

                // The changes are made on a clone. They reach the application only through
                // TryChangeContext inside ChangerContexteEntree.
                Lanlavik.Compta.Common.EntreeComptaUIContext entreeComptaUIContext = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.Clone();

                // An empty code and Guid.Empty ids mark the "outside any company" state.
                // MiseAJourInfosOngletVide tests DossierId against empty to hide the exercise,
                // situation and provisional-closing indicators.
                entreeComptaUIContext.CodeDossier = string.Empty;
                entreeComptaUIContext.DossierId = System.Guid.Empty;
                entreeComptaUIContext.IdEntreprise = System.Guid.Empty;

                // Passing a null dossier makes ChangerContexteEntree skip the dossier fields of
                // the ordered processing and the dictionary update. It also makes
                // MiseAJourTitreApplication show the "outside company" label.
                return ChangerContexteEntree(entreeComptaUIContext, null, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique);
            }
            finally
            {
                _contexteInstance = null;
            }
        }

        /// <summary>
        ///  Remontée d'une sauvegarde de dossier (code saisi par l'utilisateur).
        /// </summary>
        /// <returns>Le résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult RemonterDossier()
        {
            // The result starts without errors, so a cancelled input returns success with nothing
            // done.
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            // Asks the user for the code of the dossier backup to restore, using resource keys for
            // the title and label, an empty default text and Cancel as the default button result.
            string codeDossier = new Lanlavik.Windows.InputBox.InputBoxService().ShowInputBox("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.TitreFenetreSelectionRemonteeDossier",
                                                                                            "ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.LibelleFenetreSelectionRemonteeDossier",
                                                                                            string.Empty,
                                                                                            System.Windows.MessageBoxResult.Cancel,
                                                                                            7);

            // A null code is treated as no answer and skips the restore. An empty string is still
            // sent to the restore service.
            if (codeDossier != null)
            {
                // Builds the restore request from the typed code and the client's current domain
                // id and database name.
                Lanlavik.Compta.Common.Interop.RemonterDossierInterop remonterDossierInterop = new Lanlavik.Compta.Common.Interop.RemonterDossierInterop();
                remonterDossierInterop.CodeDossier = codeDossier;
                remonterDossierInterop.DomaineId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId;
                remonterDossierInterop.CheminBaseCommune = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataBaseName;

                // Declared outside the using block so the result stays available after the interop
                // service is disposed.
                Lanlavik.Data.BusinessResult remonteeResult = null;
                // The using block disposes the interop service once the restore call returns,
                // before its result is merged.
                using (var service = new Lanlavik.Compta.Common.Interop.EntreeAppliInteropService())
                {
                    remonteeResult = service.RemonterSauvegarde(remonterDossierInterop);
                }
                // Merges the restore errors or messages into the result returned to the caller.
                result.Merge(remonteeResult);
            }

            return result;
        }

        /// <summary>
        ///  Entrée dans un dossier (objet Dossier en paramètre).
        /// </summary>
        /// <param name="dossier">Objet contenant les informations du dossier dans lequel on souhaite entrer.</param>
        /// <returns>Le résultat de l'opération</returns>

        public Lanlavik.Data.BusinessResult OuvrirDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {
            // Entry with an already loaded Dossier and the default Automatique type.
            return this.OuvrirDossier(dossier, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique);
        }

        /// <summary>
        /// Main entry sequence: validate, possibly switch to silent mode, check template domain and
        /// conversion permission, close the previous dossier, run before-entry rules, switch
        /// context, then run after-entry rules, the cockpit and the notes window. Each stage after
        /// the switch runs only while the merged result is still a success.
        /// </summary>
        public Lanlavik.Data.BusinessResult OuvrirDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier typeEntreeDossier)
        {
            // Throws before the try block, so an invalid dossier leaves _contexteInstance and the
            // UI context untouched.
            ControlerParametreOuvrirDossier(dossier);

            // Every step merges into this one result, so the caller receives all errors gathered
            // before the first stop.
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            try
            {
                // New context for this entry, used for the template reload below and, through
                // ContexteInstance, by ChangerContexteEntree.
                this._contexteInstance = new Lanlavik.ComponentModel.ObjectContext(null);

                // Only the Automatique type can be downgraded. Explicit Silencieux or other types
                // stay as given.
                if (typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.Automatique)
                {
                    // With the NOMAJ command-line flag, Automatique becomes AutomatiqueSilencieux.
                    // The entry then shows no warning message and skips the cockpit, but it still
                    // preloads caches in the same way and may open the notes window.
                    if (Lanlavik.CommandLineHelper.GetBooleanFlag(Lanlavik.Compta.Common.CstLigneCommandeTechnique.NOMAJ))
                    {
                        typeEntreeDossier = Compta.Common.Enumerations.TypeEntreeDossier.AutomatiqueSilencieux;
                    }
                }

                // Silent entries and processing after a data installation skip the template domain
                // check.
                if ((typeEntreeDossier != Compta.Common.Enumerations.TypeEntreeDossier.Silencieux) && (typeEntreeDossier != Compta.Common.Enumerations.TypeEntreeDossier.TraitementSuiteInstallationDonnees))
                {
                    // For a template dossier, the stored copy is reloaded by code through the
                    // entry's context, because the check below reads its DomaineId and EstEtalon
                    // flag.
                    if (dossier.EstEtalon)
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> getDossierResult = this.ContexteInstance.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description).ChargerDossierParCode(dossier.Code);

                        // Merging first lets a failed reload stop the entry with its own errors.
                        result.Merge(getDossierResult);

                        // Stops the entry before the context is changed. The finally block still
                        // clears the context.
                        if (!result.IsSuccess)
                        {
                            return result;
                        }

                        // No stored dossier with this code: entry refused with DossierInexistant
                        // and the code as argument.
                        if (getDossierResult.Value == null)
                        {
                            result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DossierNonSelectionnable, "Common.ContexteDossier.DossierInexistant", dossier.Code);
                            return result;
                        }
                        else if (getDossierResult.Value.DomaineId != Progiciel.ServiceModel.ClientContext.Current.DomainId)
                        {
                            // The reloaded dossier belongs to another domain than the client's.
                            // The error depends on the stored flag: template dossiers get
                            // DossierEtalonNonSelectionnable, others get DossierNonSelectionnable
                            // with the classic-dossier message.
                            if (getDossierResult.Value.EstEtalon)
                            {
                                result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DossierEtalonNonSelectionnable, "ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.DossierEtalonHorsDomaine");
                            }
                            else
                            {
                                result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DossierNonSelectionnable, "ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.DossierClassiqueHorsDomaine");
                            }

                            // Every domain mismatch ends the entry here, without closing the
                            // current dossier.
                            return result;
                        }
                    }
                }

                // Decides whether entering may proceed on conversion grounds. The rules are in
                // EstMoulinetteAutorisee.
                Lanlavik.Data.BusinessResult<bool> moulinetteResult = EstMoulinetteAutorisee(dossier, typeEntreeDossier);

                // Merging the permission check result keeps any errors it carries.
                result.Merge(moulinetteResult);

                // A failed check and a false answer both refuse entry with the
                // MoulinetteNonAutorisee message. When the check failed, this message is added on
                // top of its errors.
                if (!result.IsSuccess || !moulinetteResult.Value)
                {
                    result.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.MoulinetteNonAutorisee", dossier.Code);
                    // Returns before closing rules run, so the current dossier stays open.
                    return result;
                }

                // Closing rules run only when a dossier is open and it differs from the target.
                // For example, re-entering the dossier already open skips them, while going from
                // one open dossier to another runs them with the caller's entry type.
                if (!Lanlavik.GuidHelper.IsNullOrEmpty(Lanlavik.Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId) &&
                    !Lanlavik.GuidHelper.IsEqual(Lanlavik.Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, dossier.Id))
                {
                    // On est en train de changer de dossier. Exécuter les règles de fermeture du dossier en cours.
                    Lanlavik.Compta.Common.ManagerTraitementESDossier.Instance.ExecuterFermetureDossier(Lanlavik.Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, typeEntreeDossier);
                }


                // Template dossiers skip the entry authorization and the before-entry rules,
                // because they have no company-specific entry rules applied here.
                if (result.IsSuccess && !dossier.EstEtalon)
                {
                    // Authorization depends on the company id, the dossier's server-to-workstation
                    // transfer state and the entry type. A refusal makes the result unsuccessful
                    // and stops everything that follows.
                    result.Merge(Lanlavik.Compta.Common.ManagerTraitementESDossier.Instance.EstEntreeDossierAutorisee(dossier.DossierEntreprise.Id,
                                                                                                                    dossier.DossierEntreprise.EtatDossierTransfPS,
                                                                                                                    typeEntreeDossier));

                    // Before-entry rules run only after authorization succeeded.
                    if (result.IsSuccess)
                    {
                        // Règle à exécuter AVANT le changement de contexte (sinon plantage car le contexte est fermé) :

                        result.Merge(Lanlavik.Compta.Common.ManagerTraitementESDossier.Instance.ExecuterAvantEntreeDossier(dossier.Id, typeEntreeDossier));
                    }
                }

                // The context is built only if every check and rule so far succeeded.
                if (result.IsSuccess)
                {
                    // Créer et ouvrir le contexte à partir de l'objet Dossier.
                    Lanlavik.Compta.Common.EntreeComptaUIContext entreeComptaUIContext = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.Clone();

                    // Code and ids of the target dossier replace those of the clone. IdEntreprise
                    // is given the dossier id.
                    entreeComptaUIContext.CodeDossier = dossier.Code;
                    entreeComptaUIContext.DossierId = dossier.Id;
                    entreeComptaUIContext.IdEntreprise = dossier.Id;
                    // Warning messages are enabled only for the Automatique type, so silent and
                    // NOMAJ-downgraded entries show none.
                    entreeComptaUIContext.AfficherMessageAvertissement = typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.Automatique;
                    // Local wall-clock time of this connection, stored in the new context.
                    entreeComptaUIContext.DateHeureConnexion = System.DateTime.Now;

                    // Switches the application context and runs the post-selection processing. It
                    // may also write back the version numbers stored on the dossier.
                    Lanlavik.Data.BusinessResult entreeResult = ChangerContexteEntree(entreeComptaUIContext, dossier, typeEntreeDossier);
                    result.Merge(entreeResult);

                    // The modification date is updated only when the context switch itself
                    // succeeded and the menu manager allows it. The call goes through a one-way
                    // service, and no result from it is merged.
                    if (entreeResult.IsSuccess && Lanlavik.Compta.Menus.CommandMenuManager.AutoriseMajDtModifDossier)
                    {
                        Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierOneWayService>.Instance.ModifierDtModifDossier(dossier.Id, DateTime.Now);
                    }

                }

                // After-entry rules receive the company's EntrepriseId and run only for
                // non-template dossiers after a fully successful switch.
                if (result.IsSuccess && !dossier.EstEtalon)
                {
                    result.Merge(Lanlavik.Compta.Common.ManagerTraitementESDossier.Instance.ExecuterApresEntreeDossier(dossier.Id, typeEntreeDossier, dossier.DossierEntreprise.EntrepriseId));
                }

                // The cockpit page opens only after success and when EstLancementCockpitPossible
                // agrees.
                if (result.IsSuccess && EstLancementCockpitPossible(typeEntreeDossier))
                {
                    Lanlavik.Compta.ComptaGenerale.Consultations.Cockpit.LanceurCockpit.CreerDelegateCommandOuvrirPageWeb(null).Execute(null);
                }

                // The notes window is considered only after a successful entry.
                if (result.IsSuccess)
                {
                    // Only automatic entries, including the NOMAJ silent variant, may open the
                    // notes window.
                    if (typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.Automatique ||
                        typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.AutomatiqueSilencieux)
                    {
                        // Individuel mode never opens it.
                        if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel)
                        {
                            // Opens it unless the mode is Collaboratif with FAH active. For
                            // example, Serveur mode opens it, Collaboratif without FAH opens it,
                            // and Collaboratif with FAH does not.
                            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Collaboratif || !Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
                            {
                                // Ouverture du bloc notes du dossier
                                Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.LanceurBlocNotes.OuvrirPageWebBlocNotesModal(dossier.Id);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including the early returns and exceptions, so the next
                // entry starts without this context.
                _contexteInstance = null;
            }

            return result;
        }

        /// <summary>
        /// True only outside Serveur mode, for the plain Automatique type, and when none of the
        /// four command-line flags that launch batch work or request an automatic exit or return is
        /// set. AutomatiqueSilencieux therefore never launches the cockpit.
        /// </summary>
        private static bool EstLancementCockpitPossible(Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier typeEntreeDossier)
        {
            return
                Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Serveur &&
                typeEntreeDossier == Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique &&
                (
                    !Lanlavik.CommandLineHelper.GetBooleanFlag(Compta.Common.CstLigneCommandeFonctionnalite.OUVRIREXERCICEGC) &&
                    !Lanlavik.CommandLineHelper.GetBooleanFlag(Compta.Common.CstLigneCommandeFonctionnalite.CLOTUREEXERCICESGCGI) &&
                    !Lanlavik.CommandLineHelper.GetBooleanFlag(Compta.Common.CstLigneCommandeTechnique.QUITAUTO) &&
                    !Lanlavik.CommandLineHelper.GetBooleanFlag(Compta.Common.CstLigneCommandeTechnique.RETOURGC)
                );
        }

        /// <summary>
        /// Precondition check for the Dossier overloads: the dossier must exist and have a
        /// non-empty Id and a non-empty Code.
        /// </summary>
        private static void ControlerParametreOuvrirDossier(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {
            if (dossier == null)
            {
                // ArgumentNullException is used for all three cases, with the member path as the
                // parameter name.
                throw new System.ArgumentNullException("dossier");
            }

            // GuidHelper.IsNullOrEmpty is used, so Guid.Empty fails like a missing id.
            if (Lanlavik.GuidHelper.IsNullOrEmpty(dossier.Id))
            {
                throw new System.ArgumentNullException("dossier.Id");
            }

            if (string.IsNullOrEmpty(dossier.Code))
            {
                throw new System.ArgumentNullException("dossier.Code");
            }
        }

        /// <summary>
        /// Afficher les info exos
        /// </summary>
        public void MettreAjourInfosExerciceDefaut()
        {
            // Refreshes the exercise menu info with a new context and seulementExoDefaut true. The
            // default exercise dates, the revision date, the accountant site link and the notes
            // icon are updated, but the provisional-closing and situation period loads are
            // skipped.
            MiseAJourInfosOngletVide(new Lanlavik.ComponentModel.ObjectContext(null), true);
        }


        #endregion OuvrirDossier

        /// <summary>
        /// Changer le contexte en chargeant le service "TraitementsApresChoixDossier".
        /// </summary>
        /// <param name="contextEntree">Contexte utilisateur contenant les paramêtres d'entrée dans le dossier.</param>
        /// <param name="dossier">Dossier contenant toutes les informations nécessaires pour l'entrée dans le dossier.</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier.</param>
        /// <returns>Le résultat de l'opération.</returns>
        private Lanlavik.Data.BusinessResult ChangerContexteEntree(Lanlavik.Compta.Common.EntreeComptaUIContext contextEntree, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Compta.Common.Enumerations.TypeEntreeDossier typeEntreeDossier)
        {
            // Result for the context switch and the post-selection processing. It is merged into
            // the caller's result.
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            // Si le collaborateur actuel est différent du collaborateur du contexte souhaité, on efface les mot de passe pour ne pas les utiliser dans le mauvais contexte !
            // Dans l'implémentation web du changement de contexte, on ne communique pas les paramètres au service : ils seront récupéré via le serveur d'application après authentification du collaborateur, donc pas de pb à cet endroit :
            if (
                   !string.Equals(contextEntree.CodeCollaborateur,
                                  Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                                  System.StringComparison.OrdinalIgnoreCase)
               )
            {
                // When the target context names another collaborator ignoring case, its code and
                // password are overwritten with the current default context's values. After this
                // step the code always matches the current collaborator's code ignoring case.
                contextEntree.CodeCollaborateur = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
                contextEntree.MotDePasseCollaborateur = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.MotDePasseCollaborateur;
            }

            // Nothing else runs if the context change is refused: caches, processing and menus
            // keep their previous state.
            result.Merge(Lanlavik.Compta.Common.EntreeComptaUIContext.TryChangeContext(contextEntree));
            if (result.IsSuccess)
            {
                // The wait status is shown before the work that follows.
                Lanlavik.Wait.ShowWaitStatus();
                // Every cache is cleared after the switch and before the ordered processing, so
                // data cached under the previous context is not reused.
                Lanlavik.Data.CacheHelper.ClearAllCache();

                // Lancer le service ChargerParametreDossier.
                if (result.IsSuccess)
                {
                    // Describes the ordered post-selection processing. It runs silently for
                    // Silencieux, TraitementSuiteInstallationDonnees or when the AUTO command-line
                    // flag is set.
                    var traitement = new Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.DefinitionTraitementOrdonneApresChoixDossier()
                    {
                        CodeUtilisateur = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login,
                        EstTraitementSilencieux = typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.Silencieux ||
                                                  typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.TraitementSuiteInstallationDonnees ||
                                                  Lanlavik.CommandLineHelper.GetBooleanFlag(Lanlavik.Compta.Common.CstLigneCommandeTechnique.AUTO),
                        TypeEntreeDossier = typeEntreeDossier
                    };

                    // On an exit (null dossier), the dossier code, ids and versions keep the
                    // values the definition gives them by default.
                    if (dossier != null)
                    {
                        traitement.CodeDossier = dossier.Code;
                        traitement.DossierId = dossier.Id;
                        traitement.DomaineId = dossier.DomaineId;

                        // Version numbers are passed in so the processing can compare against them
                        // and update them.
                        if (dossier.Versions != null)
                        {
                            traitement.VersionDerniereMoulinette = dossier.Versions.DerniereMoulinette;
                            traitement.VersionDerniereManipulation = dossier.Versions.DerniereManipulation;
                        }
                    }

                    // A WaitService is supplied to the processing. Its errors are merged, and
                    // later steps that check IsSuccess are skipped if it fails.
                    result.Merge(Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.ManagerPrincipalTraitementsOrdonnes.Instance.ExecuterTraitementsApresChoixDossier(traitement, new Lanlavik.Windows.WaitService()));

                    // Copies the possibly updated versions back onto the caller's Dossier object,
                    // so they reflect the processing even if it failed.
                    if (dossier != null && dossier.Versions != null)
                    {
                        dossier.Versions.DerniereMoulinette = traitement.VersionDerniereMoulinette;
                        dossier.Versions.DerniereManipulation = traitement.VersionDerniereManipulation;
                    }
                }

                // Propriétés des caches spécifiquement concernés par l'entrée dans le dossier:
                Lanlavik.Compta.PrechargeurCaches.Instance.Lancer(this.ContexteInstance,
                    typeEntreeDossier == Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.Automatique || typeEntreeDossier == Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.AutomatiqueSilencieux);

                // Un poste qui entre en SVG depuis un Poste Actuel (TraitementSuiteInstallationDonnees) restera en SVG et le changement de version sera assuré lors de la réouverture d'une session
                if (result.IsSuccess && typeEntreeDossier != Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.TraitementSuiteInstallationDonnees)
                {
                    // Changement de SVG en cours?
                    Lanlavik.Data.BusinessResult<bool> svgEnCoursResult = null;
                    // The in-progress backup check is asked of the interop service only when
                    // interop is allowed. Otherwise it is treated as false.
                    if (Lanlavik.Compta.Common.ApplicationHelper.EstInteropAutorise)
                    {
                        // The using block disposes the interop sender once the answer is read.
                        using (var service = new Lanlavik.Compta.ComptaGenerale.Common.Interop.CommonInteropServiceSender())
                        {
                            svgEnCoursResult = service.EstSVGDossModifiesEnCours();
                        }
                    }
                    else
                    {
                        // A successful result with Value false stands in for the interop answer,
                        // so the refresh below goes ahead.
                        svgEnCoursResult = new Lanlavik.Data.BusinessResult<bool>();
                        svgEnCoursResult.Value = false;
                    }
                    // Merging lets an interop failure stop the refresh steps below.
                    result.Merge(svgEnCoursResult);

                    // Refresh steps run only if the preloading and the backup check left the
                    // result successful.
                    if (result.IsSuccess)
                    {
                        // While a modified-backup change is in progress, the exercise info,
                        // rights, title and log complement are not refreshed. The dictionary
                        // update below still runs.
                        if (!svgEnCoursResult.Value)
                        {
                            // Mettre à jour les infos du bloc "Exercices"
                            MiseAJourInfosOngletVide(this.ContexteInstance, false);

                            // Mettre à jour les droits
                            Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.MettreAJourDroits(this.ContexteInstance);

                            // Mettre à jour l'information du dossier dans le titre de l'application
                            MiseAJourTitreApplication(this.ContexteInstance, dossier);

                            // Inscription Dt/Heure ouverture session ds fichier de logs
                            MettreAJourComplementLogInformation(dossier?.Code);
                        }

                        // FAH: Dans tous les cas il n'y a pas de Service Collaboratif et il faut passer le chrono aux intéropérabilités  
                        if (dossier != null && !Lanlavik.GuidHelper.IsNullOrEmpty(dossier.Id) && !Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
                        {
                            // Times the dictionary update as a detail-level metric of the
                            // application-entry chronometer. It runs only for a real dossier with
                            // a non-empty id outside FAH mode, so exits never update dictionaries.
                            using (var measureTrack = Lanlavik.Compta.Common.LibrairiesTechniques.Metrics.COMetricHelper.ScopeTrackMetric
                                (Lanlavik.Compta.Common.LibrairiesTechniques.Metrics.EnumChrono.EntreeAppli, Lanlavik.Compta.Common.LibrairiesTechniques.Metrics.EnumNiveauChrono.Detail, "CO.EntreeAppli.OuvrirDossier.ChangerContexteEntree.MettreAJourDictionnaires", null))
                            {
                                // Dictionary update errors are merged into the switch result and
                                // can make the entry unsuccessful after the context has already
                                // changed.
                                result.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.Common.IEntrepriseService>.Instance.MettreAJourDictionnaires(dossier.Id));
                            }
                        }
                    }
                }
            }


            // May hold errors from the switch, the processing, preloading, the backup check or the
            // dictionary update.
            return result;
        }

        /// <summary>
        /// Alimente une chaîne de caractères avec les modules actifs sur la machine
        /// </summary>
        public void AlimenterModulesActifs(Lanlavik.Compta.Common.InfosContexteEntreeAppliInterop infosContexteEntreeAppliInterop, System.Nullable<Guid> entrepriseId)
        {
            // Reset first, so a failed rights query leaves an empty module string rather than a
            // stale one.
            infosContexteEntreeAppliInterop.CodeModulesActifs = "";

            Lanlavik.Data.BusinessResult result;
            // Loads the features the collaborator has rights to for the given company. The out
            // result tells whether the list can be used.
            var fonctionnalites = Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.DonneListeFonctionnalitesAyantDroit(infosContexteEntreeAppliInterop.CodeCollaborateur,
                                                                                                                                           entrepriseId, out result);

            // On failure nothing is appended and the property keeps the empty string.
            if (result.IsSuccess)
            {
                // Distinct module codes of all rights-bearing features. The query is deferred and
                // evaluated in the loop further down.
                var codeModuleActif = fonctionnalites.Select(fonctionnlite => fonctionnlite.ModuleApplicatifCode).Distinct();

                // Keeps only the codes of the ten features that map to extra tokens in the loop
                // below. Duplicates are not removed here.
                var codeFonctionnalites = fonctionnalites.Where(fonctionnalite =>
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBIC) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsLiassesFiscales) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsDossierGestion) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsAnnexes) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsJuridique) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBA) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Parametres.ParametrageInterfacesParametrables) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord) ||
                                                                string.Equals(fonctionnalite.Code, Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers)
                                                                 ).Select(fonctionnalite => fonctionnalite.Code);

                // Seeded with the property value, which is empty after the reset above.
                StringBuilder modulesActifs = new System.Text.StringBuilder(infosContexteEntreeAppliInterop.CodeModulesActifs);

                // Each kept feature appends its token followed by ";" in list order. For example,
                // features ResultatsAnnexes then ResultatsTableauxBord give
                // "ETATSFI_ONGLETANNEXES;ONGLET_TABBORD;". A code listed twice is appended twice.
                foreach (string codeFonctionnalite in codeFonctionnalites)
                {
                    if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBIC))
                    {
                        modulesActifs.Append("SOFIBIC;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBA))
                    {
                        modulesActifs.Append("SOFIBA;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers))
                    {
                        modulesActifs.Append("ETATSFI_ONGLETBILAN;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsDossierGestion))
                    {
                        modulesActifs.Append("ETATSFI_ONGLETDOSSIER;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsLiassesFiscales))
                    {
                        modulesActifs.Append("ETATSFI_ONGLETLIASSES;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsAnnexes))
                    {
                        modulesActifs.Append("ETATSFI_ONGLETANNEXES;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsJuridique))
                    {
                        modulesActifs.Append("ETATSFI_ONGLETJURIDIQUE;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Parametres.ParametrageInterfacesParametrables))
                    {
                        modulesActifs.Append("INTERFPARAM_PARAM;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord))
                    {
                        modulesActifs.Append("ONGLET_TABBORD;");
                    }
                    else if (codeFonctionnalite.Equals(Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers))
                    {
                        modulesActifs.Append("ONGLET_TABBORDTIERS;");
                    }
                }

                // Module codes follow the feature tokens, each ended by ";". With modules A and B
                // the string ends with "A;B;".
                foreach (var moduleActif in codeModuleActif)
                {
                    modulesActifs.Append(moduleActif + ";");
                }

                // AGRICOLE is added last when the mode, the installed licence modules and the
                // collaborator's agricultural flag grant agricultural rights.
                if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.DroitsRules.EstCollaborateurAyantDroitSpecificiteAgricole(Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement,
                                                                                                                               Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.Modules,
                                                                                                                               Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CollaGereSpecificiteAgricole))
                {
                    modulesActifs.Append("AGRICOLE;");
                }

                // The property is written once, only on the success path.
                infosContexteEntreeAppliInterop.CodeModulesActifs = modulesActifs.ToString();
            }


        }

        /// <summary>
        /// Mise à jour du titre de l'application avec les infos du dossier.
        /// </summary>
        /// <param name="contexte">Contexte à utiliser pour le chargement des données si nécessaire</param>
        /// <param name="dossier">Dossier sélectionné si dossier.</param>
        public void MiseAJourTitreApplication(Lanlavik.ComponentModel.IObjectProvider contexte, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {

            // Builds "<application name> <millesime>[ v<n>] - <code> - <label>[ - <transfer
            // state>][ - [<connection>]]" and sets it as the main window title.
            System.Text.StringBuilder titreApplication = new System.Text.StringBuilder();
            titreApplication.Append(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.NomApplication);
            titreApplication.Append(" ");


            // The invariant culture keeps the millesime free of culture-specific number
            // formatting.
            titreApplication.Append(Convert.ToString(Lanlavik.Progiciel.Windows.Application.Current.Millesime, System.Globalization.CultureInfo.InvariantCulture));

            int nbMillesimeVersion = Lanlavik.Progiciel.Windows.Application.Current.MillesimeVersion;
            // The version suffix is shown only when the millesime version is not 1. For example,
            // version 3 appends " v3" and version 1 appends nothing.
            if (nbMillesimeVersion != 1)
            {
                titreApplication.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, " v{0}", nbMillesimeVersion.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }


            titreApplication.Append(" - ");

            if (dossier != null)
            {
                string libelleDossier = string.Empty;
                Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeDossierTransfert = Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Inconnu;
                // The current dossier details are read through the given context. After a context
                // switch this is the entry's context.
                Lanlavik.Compta.ComptaGenerale.ContextDossierCourant contextDossierCourant = contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description);

                // Templates take their label from the template record. Other dossiers take the
                // company's accounting label and their transfer state.
                if (dossier.EstEtalon)
                {
                    libelleDossier = contextDossierCourant.DossierCourant.DossierEtalon.Libelle;
                }
                else
                {
                    libelleDossier = contextDossierCourant.Entreprise.Description.InformationsComptables.LibelleDossierTortalia;
                    typeDossierTransfert = contextDossierCourant.DossierCourant.DossierEntreprise.EtatDossierTransfPS;
                }

                titreApplication.Append(dossier.Code);
                titreApplication.Append(" - ");
                titreApplication.Append(libelleDossier);

                // The transfer state is shown only in Serveur mode for a DossierServeurPoste
                // dossier. Templates keep Inconnu and never show it.
                if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Serveur && typeDossierTransfert == Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.DossierServeurPoste)
                {
                    titreApplication.Append(" - ");
                    // The transfer state text comes from the enum's resource string.
                    titreApplication.Append(Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>(typeDossierTransfert));
                }
            }
            else
            {
                // With no dossier, the title shows the "outside company" resource text after the
                // dash.
                titreApplication.Append(Lanlavik.ApplicationResources.Instance.GetString("Common.ContexteDossier.HorsEntreprise"));
            }

            // The connection label is never added in FAH mode.
            if (!Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
            {
                // Outside FAH mode, the current connection label in brackets appears only when
                // more than one connection is installed.
                if (Lanlavik.CFGIP.Common.ConfigurationClient.ConfigurationClientTraitement.PlusieursConnexionsInstallees)
                {
                    titreApplication.Append(string.Format(System.Globalization.CultureInfo.CurrentCulture, " - [{0}]", Lanlavik.CFGIP.Common.ConfigurationClient.ConfigurationClientTraitement.LibelleConfigServiceCourant));
                }
            }

            // Replaces the whole title each time. Nothing is appended to the previous title.
            Lanlavik.Progiciel.Windows.Application.Current.MainWindow.Title = titreApplication.ToString();
        }

        /// <summary>
        /// Updates the menu's exercise, situation, provisional-closing, revision-date,
        /// accountant-site and notes-icon information from the current dossier. seulementExoDefaut
        /// true skips the two period loads.
        /// </summary>
        private static void MiseAJourInfosOngletVide(Lanlavik.ComponentModel.ObjectContext contexte, bool seulementExoDefaut)
        {
            // Outside any dossier, every indicator is hidden. The three date indicators are
            // collapsed, while the notes icon is only hidden.
            if (Lanlavik.GuidHelper.IsNullOrEmpty(Lanlavik.Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId))
            {
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteDatesExo = System.Windows.Visibility.Collapsed;
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteDateSituation = System.Windows.Visibility.Collapsed;
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteClotureProv = System.Windows.Visibility.Collapsed;
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteIconeBlocNotes = System.Windows.Visibility.Hidden;
            }
            else
            {
                Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossierCourant = contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description).DossierCourant;
                // A null current dossier leaves the menu exactly as it was.
                if (dossierCourant != null)
                {
                    Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceDefaut = contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description).ExerciceParDefaut;
                    // Without a default exercise, the dates indicator stays visible and shows the
                    // "no default exercise" resource text.
                    if (exerciceDefaut == null)
                    {
                        Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteDatesExo = System.Windows.Visibility.Visible;
                        Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.DatesExo = Lanlavik.ApplicationResources.Instance.GetString("InfosOngletVideForm.AucunExoDefaut");
                    }
                    else
                    {
                        Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteDatesExo = System.Windows.Visibility.Visible;
                        // Start and end dates of the default exercise in the current culture's
                        // short date format, separated by " - ".
                        Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.DatesExo = exerciceDefaut.DtDeb.ToShortDateString() + " - " + exerciceDefaut.DtFin.ToShortDateString();
                    }

                    // The open exercise is loaded only for a full refresh, that is after a dossier
                    // entry.
                    if (!seulementExoDefaut)
                    {
                        // Récupération de la période de travail (ouverte) de l'exercice défaut
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultCP = contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);
                        // If the load fails or finds no open exercise, the provisional-closing
                        // indicator keeps its previous visibility.
                        if (resultCP.IsSuccess && resultCP.Value != null)
                        {
                            if (resultCP.Value.EstClosProvisoire)
                            {
                                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteClotureProv = System.Windows.Visibility.Visible;
                            }
                            else
                            {
                                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteClotureProv = System.Windows.Visibility.Collapsed;
                            }
                        }
                    }

                    // Récupération de la date de révision collaboratifDossier pour modif.
                    if (dossierCourant.DossierEntreprise != null)
                    {
                        // The collaborative revision date is taken from the company part of the
                        // dossier. Without that part it is cleared to an empty string.
                        Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.DateRevisionCollaboratif = dossierCourant.DossierEntreprise.DateRevisionCollaboratif.ToShortDateString();
                    }
                    else
                    {
                        Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.DateRevisionCollaboratif = string.Empty;
                    }

                    // The open situation period is loaded only for a full refresh.
                    if (!seulementExoDefaut)
                    {
                        // Récupération de la période de travail (ouverte) en situation déclarative (s'il y en a une)
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> getPeriodeSituationResult = contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider>(Compta.ComptaGenerale.Periodes.PeriodeDataProvider.Description).ChargerPeriodeSituationCalculOuverte(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);
                        // The date, label and visibility are set only when an open situation
                        // period exists. Otherwise the indicator is collapsed and the previous
                        // date and label text stay as they were.
                        if (getPeriodeSituationResult.IsSuccess && getPeriodeSituationResult.Value != null)
                        {
                            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteDateSituation = System.Windows.Visibility.Visible;
                            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.DateSituation = getPeriodeSituationResult.Value.DtFin.ToShortDateString();
                            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.LibelleSituation = " - " + getPeriodeSituationResult.Value.Libelle;
                        }
                        else
                        {
                            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteDateSituation = System.Windows.Visibility.Collapsed;
                        }
                    }

                    // Lien vers le site du comptable.
                    if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Collaboratif)
                    {
                        // Only Collaboratif mode loads the general preferences summary of the
                        // current dossier, to find the accountant's web site.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> resultPreferencesDossier = contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>(Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceDataProviderBase<
                                                                                                                                                                                                                           Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider,
                                                                                                                                                                                                                           Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale,
                                                                                                                                                                                                                           Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleAttribute,
                                                                                                                                                                                                                           Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale,
                                                                                                                                                                                                                           System.Guid>.Description).ChargerSynthese(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);
                        // The link is set only when the preferences load and the site field is
                        // non-empty. Otherwise the previous link and tooltip stay unchanged.
                        if (resultPreferencesDossier.IsSuccess && resultPreferencesDossier.Value != null &&
                            Lanlavik.Data.EnumerableHelper.IsNotNullOrEmpty(resultPreferencesDossier.Value.SiteWebCabinetCompta))
                        {
                            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.UrlSiteDuComptable = resultPreferencesDossier.Value.SiteWebCabinetCompta;

                            // A missing firm name becomes an empty string, so the tooltip format
                            // still receives two arguments.
                            string nomcabinetCompta = "";
                            if (Lanlavik.Data.EnumerableHelper.IsNotNullOrEmpty(resultPreferencesDossier.Value.NomCabinetCompta))
                            {
                                nomcabinetCompta = resultPreferencesDossier.Value.NomCabinetCompta;
                            }

                            // The tooltip is the resource format filled with the firm name and
                            // then the site.
                            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.TitreSiteDuComptable = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                Lanlavik.ApplicationResources.Instance.GetString("MenuRuban.InfobulleSiteDuComptable"),
                                nomcabinetCompta,
                                resultPreferencesDossier.Value.SiteWebCabinetCompta);
                        }
                    }

                    // The notes icon is refreshed last, for the current dossier's id.
                    ModifierAffichageIconeBlocNotes(dossierCourant.Id);

                }
            }
        }

        /// <summary>
        /// Asks the deployment service for available updates for this application with the Both,
        /// Binaries and Files filters combined, and stores the state in the menu.
        /// </summary>
        private static void ActualiserInfoApplicationAJour()
        {
            // Cleared first, so the menu holds no stale state while the update query runs.
            Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.EtatMiseAJour = null;


            Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Deployment.SetupDescriptionInfo> result = Lanlavik.Progiciel.Deployment.UpdaterServiceProxy.GetUpdates(Lanlavik.Progiciel.Deployment.UpdaterServiceProxy.CurrentDeploymentProvider.GetDeploymentProviderInfos(Lanlavik.Progiciel.Windows.Application.Current.ApplicationInfo),
                                                                                                                                                           Lanlavik.Deployment.UpdateKindFiltersV1.Both | Lanlavik.Deployment.UpdateKindFiltersV1.Binaries | Lanlavik.Deployment.UpdateKindFiltersV1.Files);


            if (result.IsSuccess && result.Value != null)
            {
                // A description on the returned setup info means an update is available. A value
                // without a description means none.
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.EtatMiseAJour = (result.Value.Description != null) ? Lanlavik.Compta.Common.Enumerations.EtatMiseAJour.ContreVersionDisponible :
                                                                                                        Lanlavik.Compta.Common.Enumerations.EtatMiseAJour.Aucune;
            }
            else
            {
                // Par défaut, si le service renvoi Null, on considère que l'app est à jour :
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.EtatMiseAJour = Lanlavik.Compta.Common.Enumerations.EtatMiseAJour.Aucune;
            }

        }

        /// <summary>
        /// Allows entry when any one condition holds: a silent or post-installation entry, a
        /// non-empty automatic conversion batch parameter, the debug permission flag, Collaboratif
        /// mode, a server configuration without Terminal Server, or a last-manipulation version at
        /// or above the fixed version. For example, an Automatique entry in Individuel mode on a
        /// client configuration, with no flags and no Versions, gets false and is refused.
        /// </summary>
        private static Lanlavik.Data.BusinessResult<bool> EstMoulinetteAutorisee(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Compta.Common.Enumerations.TypeEntreeDossier typeEntreeDossier)
        {
            // The result never carries errors here. Only its Value decides.
            Lanlavik.Data.BusinessResult<bool> result = new Lanlavik.Data.BusinessResult<bool>();

            result.Value = typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.Silencieux ||
                           typeEntreeDossier == Compta.Common.Enumerations.TypeEntreeDossier.TraitementSuiteInstallationDonnees ||
                           !string.IsNullOrEmpty(Lanlavik.Compta.LigneCommandeParametres.Default.Batch.MoulinetteAuto) ||
                           // Pour permettre de passer en stressabilité sans attendre :
                           (Lanlavik.Compta.LigneCommandeParametres.Default.Debug.MoulinetteAutorisee == true) ||
                           Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Compta.Common.Enumerations.ModeFonctionnementApplication.Collaboratif ||
                           (Lanlavik.ServiceModel.ServiceProvider.Instance.CurrentConfigurationType == Lanlavik.ServiceModel.Configuration.ConfigurationType.Server &&
                            !Lanlavik.Platform.OSHelper.IsTerminalServerInstalled) ||
                           (dossier.Versions != null &&
                            dossier.Versions.DerniereManipulation != null &&
                            Lanlavik.VersionUtils.Compare(dossier.Versions.DerniereManipulation, new System.Version("12.99.000")) >= 0);

            // A false Value is turned into the MoulinetteNonAutorisee error by the caller.
            return result;
        }

        /// <summary>
        /// Instance wrapper that lets interface callers refresh the notes icon for a given dossier
        /// id.
        /// </summary>
        public void AffichageIconeBlocNotes(Guid dossierId)
        {
            ModifierAffichageIconeBlocNotes(dossierId);
        }

        /// <summary>
        /// The notes icon is hidden in Individuel mode and in Collaboratif mode with FAH, because
        /// &amp;&amp; binds tighter than || in the condition. In every other mode it is visible
        /// only if the dossier already has notes.
        /// </summary>
        public static void ModifierAffichageIconeBlocNotes(Guid dossierId)
        {
            if (Compta.Common.ApplicationHelper.ModeFonctionnement == Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel ||
                Compta.Common.ApplicationHelper.ModeFonctionnement == Compta.Common.Enumerations.ModeFonctionnementApplication.Collaboratif && Compta.Common.ApplicationHelper.EstModeFAH)
            {
                Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteIconeBlocNotes = System.Windows.Visibility.Hidden;
            }
            else
            {
                // Charger les notes déjà existantes
                Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.NoteDeTravail>> noteResult =
                    Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes.IBlocNotesService>.Instance.ChargerNotes(dossierId);


                // A failed note load and an empty note list both hide the icon.
                if (noteResult.IsSuccess && !Lanlavik.Data.EnumerableHelper.IsEmpty(noteResult.Value))
                {
                    Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteIconeBlocNotes = System.Windows.Visibility.Visible;
                }
                else
                {
                    Lanlavik.Compta.Menus.InfosDiversesMenu.Instance.VisibiliteIconeBlocNotes = System.Windows.Visibility.Hidden;
                }
            }
        }

        /// <summary>
        ///    Hook appelé à l'ouverture de session
        /// </summary>
        /// <param name="codeDossier">Code du dossier ouvert</param>
        public void MettreAJourComplementLogInformation(string codeDossier)
        {
            // Sets the session log complement to the formatted code text, or to an empty string
            // when the code is null, empty or whitespace, as on an exit where no dossier is
            // passed.
            Lanlavik.Compta.Common.COApplication.ComplementLogInformation = string.IsNullOrWhiteSpace(codeDossier)
                                                         ? string.Empty
                                                         : Lanlavik.ApplicationResources.Instance.GetString("Common.ContexteDossier.CodeDossier", codeDossier);
        }
        #endregion Implémentation de IChoixEntreDossierHelper
    }
}
