/*
 * Lets the user pick a saved report-generator archive, shows the states (états) and forms (formes)
 * it contains, and restores the selected ones into the current database through a basic exchange
 * integrator. The constructor opens the file picker at once; a valid archive is loaded into
 * CurrentItem, both lists are fully selected, and perimeter labels are filled from the exchange
 * parameters read lazily from the archive. On the restore command, each selected item is mapped to
 * a target perimeter and domain, the server reports which targets are newer in the database, the
 * user decides for each of those, and the remaining list is sent to the integrator. A successful
 * run empties the state, form and possibly perimeter caches so that other screens reload.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.Common.Serialization;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;    
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Input;
    using System.Windows.Forms;
    using System.IO;
    using Lanlavik.Rights;
    using DialogResult = Lanlavik.Windows.DialogResult;
    #endregion

    public partial class RemonteeSauvegardeGEModule : UIItemModule<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView>
    {
        #region SelectionnerFichierCommand
        /// <summary>
        /// Registers the command that reopens the file picker; the static handler forwards to the
        /// module instance carried by the event arguments.
        /// </summary>
        public static readonly ViewCommandProperty<RemonteeSauvegardeGEModule> SelectionnerFichierCommandProperty
            = new ViewCommandProperty<RemonteeSauvegardeGEModule>("SelectionnerFichierCommand", SelectionnerFichierCommandProperty_Execute);

        private static void SelectionnerFichierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RemonteeSauvegardeGEModule> e)
        {
            // The boolean result is ignored here, since a failed choice reports its own error and
            // leaves the current display in place.
            e.EntityView.SelectionnerFichier();
        }
        #endregion //SelectionnerFichierCommand

        #region RestaurerFichierCommand
        /// <summary>
        /// Registers the restore command, whose handler checks the selection, asks for
        /// confirmation, filters by modification date and then starts the restore.
        /// </summary>
        public static readonly ViewCommandProperty<RemonteeSauvegardeGEModule> RestaurerFichierCommandProperty
            = new ViewCommandProperty<RemonteeSauvegardeGEModule>("RestaurerFichierCommand", RestaurerFichierCommandProperty_Execute);

        private static void RestaurerFichierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RemonteeSauvegardeGEModule> e)
        {
            // Proceeds only when there is a current item and at least one state or one form is
            // selected; otherwise falls through to the "empty selection" business error at the end
            // of the handler.
            if (e.EntityView.CurrentItem != null && ((e.EntityView.CurrentItem.ListeEtat != null && !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeEtat.SelectedItems)) || (e.EntityView.CurrentItem.ListeForme != null && !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeForme.SelectedItems))))
            {
                // The dialog offers Yes, No and Cancel, but only Yes starts anything; No and
                // Cancel both reach the return below without restoring.
                if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.MsgConfirmationRemontee"), System.Windows.MessageBoxButton.YesNoCancel) == System.Windows.MessageBoxResult.Yes)
                {
                    // Each list is null rather than empty when nothing of that kind is selected,
                    // which ControlerDateEtatsFormesARemonter treats the same as an empty list.
                    List<ParamEtat> etatsAControler = !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeEtat) && !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeEtat.SelectedItems) ? e.EntityView.CurrentItem.ListeEtat.SelectedItems.Select(etatView => etatView.Entity).ToList() : null;
                    List<ParamForme> formesAControler = !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeForme) && !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeForme.SelectedItems) ? e.EntityView.CurrentItem.ListeForme.SelectedItems.Select(formView => formView.Entity).ToList() : null;
                    // Yields null when nothing could be checked, when the date check fails or when
                    // the user cancels during the newer-item prompts; LanceRemonteeSauvegarde does
                    // nothing with null.
                    ListeEtatFormeDiffusion listeEtatFormeARemonter = e.EntityView.ControlerDateEtatsFormesARemonter(etatsAControler, formesAControler);
                    LanceRemonteeSauvegarde(listeEtatFormeARemonter, e.EntityView);
                }
                // Returns even when the user declined the confirmation, so the empty-selection
                // error below is raised only when nothing was selected.
                return;
            }
            e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.ErreurSelectionVide"));
        }

        /// <summary>
        /// Lance la remontée des états et formes de la sauvegarde
        /// </summary>
        /// <param name="listeEtatFormeARemonter"></param>
        /// <param name="module"></param>
        private static void LanceRemonteeSauvegarde(ListeEtatFormeDiffusion listeEtatFormeARemonter, RemonteeSauvegardeGEModule module)
        {
            // A null list means the restore was refused or could not be prepared, so no exchange
            // is started.
            if (listeEtatFormeARemonter != null)
            {
                // Runs only when at least one state or form survived the date check and the user's
                // answers.
                if (!EnumerableHelper.IsNullOrEmpty(listeEtatFormeARemonter.ListeEtat) || !EnumerableHelper.IsNullOrEmpty(listeEtatFormeARemonter.ListeForme))
                {
                    // Identifies each item by perimeter, type and code only; an empty list is
                    // passed as null rather than as an empty list, and the two XML files named in
                    // FichiersPackage are read from the archive chosen in SelectionnerFichier.
                    DefinitionEchangeParametrageGE parametres = new DefinitionEchangeParametrageGE
                    {
                        CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                        IdentifiantEchange = EchangesRules.IdentifiantEchangeSauvegardeGE,
                        ListeIdentifiantEtat = EnumerableHelper.IsNullOrEmpty(listeEtatFormeARemonter.ListeEtat) ? null : listeEtatFormeARemonter.ListeEtat.Select(etat => new IdentifiantEtat
                        {
                            PerimetreId = etat.PerimetreId,
                            TypeEtat = etat.TypeEtat,
                            Code = etat.Code
                        }).ToList(),
                        ListeIdentifiantForme = EnumerableHelper.IsNullOrEmpty(listeEtatFormeARemonter.ListeForme) ? null : listeEtatFormeARemonter.ListeForme.Select(forme => new IdentifiantForme
                        {
                            PerimetreId = forme.PerimetreId,
                            TypeForme = forme.TypeForme,
                            Code = forme.Code
                        }).ToList(),
                        FichiersPackage = new List<string> { EchangesRules.NomFichierXMLEtats, EchangesRules.NomFichierXMLFormes },
                        CheminFichierEchange = module.CheminFichierArchive,
                        TitreRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.TitreRapportTraitement"),
                        TypeRapport = EnumTreatmentType.RemonteeEtatForme,
                        EstRemonteeAuto = false
                    };

                    // The same new identifier is given to both the UI report and the integrator so
                    // that notifications of this run are matched to its report.
                    Guid classeExecutableId = Guid.NewGuid();
                    RapportNotificationUIEchangeBasique<NotificationEchangeBasique> rapportNotificationUI = new RapportNotificationUIEchangeBasique<NotificationEchangeBasique>(classeExecutableId, parametres);
                    PiloteClientEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE, NotificationEchangeBasique, ParametreRetourEchangeBasique, RapportNotificationClientEchangeBasique<NotificationEchangeBasique>> integrateur = EchangeBasiqueHelper.CreerIntegrateur<DefinitionEchangeParametrageGE, NotificationEchangeBasique, ParametreRetourEchangeBasique>(classeExecutableId, rapportNotificationUI, parametres);
                    // The integrator obtains the server-side restore operation through this
                    // handler, which must be attached before LancerTraitement starts the
                    // processing.
                    integrateur.AddServiceDistant += Integrateur_AddServiceDistant;
                    integrateur.LancerTraitement();

                    // Caches are reset only after a successful run; on failure the business result
                    // is reported and the cached data stays as it was.
                    if (module.CheckBusinessResult(integrateur.Notifiable.BusinessResult))
                    {
                        // Clears the state cache and marks the form cache empty so that the
                        // restored states and forms are reloaded the next time they are read.
                        module.InstanceFor<EtatApplicationQueryDataProvider>().ClearCache();
                        module.InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription).FormeCache.State = CacheState.Empty;

                        // The perimeter cache is emptied only when the server signals that
                        // perimeters changed during the restore.
                        if (integrateur.ParametreRetour.NeedRaffraichissementCachePerimetre)
                        {
                            module.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).PerimetreCache.State = CacheState.Empty;
                        }
                    }
                }
            }
        }
        #endregion //RestaurerFichierCommand

        #region BtnRestaurerRightType
        /// <summary>
        /// Right level bound to the restore button: AfficherContenuSauvegarde sets Update when the
        /// archive has states or forms to show and ReadOnly otherwise.
        /// </summary>
        public static readonly ViewValueProperty<RemonteeSauvegardeGEModule, RightType> BtnRestaurerRightTypeProperty
            = new ViewValueProperty<RemonteeSauvegardeGEModule, RightType>("BtnRestaurerRightType");

        public RightType BtnRestaurerRightType
        {
            get
            {
                return GetValue(BtnRestaurerRightTypeProperty);
            }
            set
            {
                SetValue(BtnRestaurerRightTypeProperty, value);
            }
        }
        #endregion

        #region Variables internes
        /// <summary>
        /// Cache from a source perimeter id to its domain id, filled by
        /// RecupererDomaineAPartirPerimetre; it belongs to the module instance and is kept across
        /// successive archive selections.
        /// </summary>
        private Dictionary<Guid, int> _correspondancePerimetreDomaine = new Dictionary<Guid, int>();

        /// <summary>
        /// Visibilities computed in AfficherContenuSauvegarde from the loaded content and exposed
        /// through the read-only properties below.
        /// </summary>
        private Visibility _visibiliteEtat;
        private Visibility _visibiliteForme;
        /// <summary>
        /// Visible when either the state list or the form list is visible; also drives the right
        /// level of the restore button.
        /// </summary>
        private Visibility _visibiliteUCEtatForme;

        /// <summary>
        /// Paramètres de la définition d'échange de la sauvegarde en cours.
        /// </summary>
        private ParametresEchangeBasique _parametresEchange;
        #endregion //Variables internes

        #region Constructeurs
        /// <summary>
        /// The picker opens as soon as the module is built; if no usable archive is chosen, an
        /// empty content is displayed so every list is collapsed and the restore button is
        /// read-only.
        /// </summary>
        public RemonteeSauvegardeGEModule()
        {
            //Appel du contrôle de sélection dès le chargement du module
            bool res = SelectionnerFichier();
            if(!res)
            {
                AfficherContenuSauvegarde(new ListeEtatFormeDiffusion());
            }
        }
        #endregion Constructeurs

        #region Properties
        public Visibility VisibiliteEtat
        {
            get { return _visibiliteEtat; }
        }
        public Visibility VisibiliteForme
        {
            get { return _visibiliteForme; }
        }
        public Visibility VisibiliteUCEtatForme
        {
            get { return _visibiliteUCEtatForme; }
        }
        #endregion //Properties

        #region ParametresEchange
        /// <summary>
        /// Read lazily from the transfer parameters file inside the current archive and
        /// deserialized once; SelectionnerFichier sets the field back to null so a new archive is
        /// read again.
        /// </summary>
        public ParametresEchangeBasique ParametresEchange
        {
            get
            {
                // When the archive holds no parameters text the field stays null, so the file is
                // read again on every access and callers must handle a null value.
                if (_parametresEchange == null)
                {
                    string parametresEchangeXML = RulesEchangeBasique.LireFichierArchiveBasique(CheminFichierArchive, CstEchangeBasique.FichierParametresTransfert);
                    if (!EnumerableHelper.IsNullOrEmpty(parametresEchangeXML))
                    {
                        _parametresEchange = SerializeHelper.Deserialize<ParametresEchangeBasique>(parametresEchangeXML);
                    }
                }
                return _parametresEchange;
            }
        }
        #endregion //ParametresEchange

        #region CheminFichierArchive

        /// <summary>
        /// Set only after the chosen file passed the existence and exchange-type checks; until then
        /// it is null and ParametresEchange reads from that null path.
        /// </summary>
        public string CheminFichierArchive
        {
            get;
            set;
        }
        #endregion //CheminFichierArchive

        #region SelectionnerFichierCommand
        public ViewCommand SelectionnerFichierCommand
        {
            get
            {
                return GetValue(SelectionnerFichierCommandProperty);
            }
        }
        #endregion

        #region RestaurerFichierCommand
        public ViewCommand RestaurerFichierCommand
        {
            get
            {
                return GetValue(RestaurerFichierCommandProperty);
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Procédure de contrôlé du choix du fichier du traitement
        /// </summary>
        public bool SelectionnerFichier()
        {
            // Becomes true only when the file exists, is a save exchange of the expected type and
            // contains at least one state or form; cancelling the picker returns false with no
            // error shown.
            bool estTrouveSauvegarde = false;
            // La procédure est effectuée en wait
            // Ouvre une fenêtre de sélection d'un répertoire
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                // Starts in the last directory used; the directory of any chosen file is
                // remembered before any check, even when the file later proves invalid.
                openFileDlg.InitialDirectory = DiffusionUIRules.ObtenirCheminRepertoireDeSauvegardeParDefaut();
                openFileDlg.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.FiltreSelectionFichierARemonter", SauvegardeHelper.ExtensionWEZ);
                if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The wait status is switched on only after the dialog closes, and the finally
                    // block switches it off whatever path the checks take.
                    Wait.EnableWaitStatus();
                    try
                    {
                        DiffusionUIRules.DefinirCheminRepertoireDeSauvegardeParDefaut(Path.GetDirectoryName(openFileDlg.FileName));
                        // Vérifie que le fichier existe
                        if (File.Exists(openFileDlg.FileName))
                        {
                            //Controle si c'est bien une sauvegarde
                            if (RulesEchangeBasique.EstFichierEchangeValide(openFileDlg.FileName, EchangesRules.IdentifiantEchangeSauvegardeGE))
                            {
                                //set propriétés
                                CheminFichierArchive = openFileDlg.FileName;
                                // Dropping the cached parameters forces ParametresEchange to read
                                // the newly chosen archive instead of the previous one.
                                _parametresEchange = null;

                                // Chargement du résultat
                                ListeEtatFormeDiffusion resultat = DiffusionGERules.ChargerContenuArchive(CheminFichierArchive);
                                // An archive with neither states nor forms is reported as empty
                                // instead of being displayed.
                                if (resultat != null && (!EnumerableHelper.IsNullOrEmpty(resultat.ListeEtat) || !EnumerableHelper.IsNullOrEmpty(resultat.ListeForme)))
                                {
                                    // Shows the content first, because the selection below works
                                    // on CurrentItem as made current by AfficherContenuSauvegarde.
                                    AfficherContenuSauvegarde(resultat);
                                    estTrouveSauvegarde = true;

                                    // Both lists are fully selected after loading, so a restore
                                    // without further clicks takes every item of the archive.
                                    if (CurrentItem.ListeEtat != null)
                                    {
                                        CurrentItem.ListeEtat.SelectAll();
                                    }
                                    if (CurrentItem.ListeForme != null)
                                    {
                                        CurrentItem.ListeForme.SelectAll();
                                    }
                                }
                                else
                                {
                                    // Each failed check reports a "data not found" business error
                                    // and leaves the result false.
                                    CheckBusinessError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.ErreurFichierVide"), openFileDlg.FileName);
                                }
                            }
                            else
                            {
                                CheckBusinessError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.ErreurFichierInvalide"));
                            }
                        }
                        else
                        {
                            CheckBusinessError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.ErreurFichierInexistant"), openFileDlg.FileName);
                        }
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
            }
            return estTrouveSauvegarde;
        }

        /// <summary>
        /// Affiche le contenu de la sauvegarde et met à jour la visibilité des listes d'états et de formes
        /// </summary>
        /// <param name="paramSauvegarde">Contenu de la sauvegarde</param>
        private void AfficherContenuSauvegarde(ListeEtatFormeDiffusion paramSauvegarde)
        {
            // A list is visible only when the content has at least one entry of that kind; a null
            // content collapses both.
            _visibiliteEtat = paramSauvegarde != null && !EnumerableHelper.IsNullOrEmpty(paramSauvegarde.ListeEtat) ? Visibility.Visible : Visibility.Collapsed;
            _visibiliteForme = paramSauvegarde != null && !EnumerableHelper.IsNullOrEmpty(paramSauvegarde.ListeForme) ? Visibility.Visible : Visibility.Collapsed;
            _visibiliteUCEtatForme = _visibiliteEtat == Visibility.Visible || _visibiliteForme == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
            // For example an archive with two states and no forms gives state Visible, form
            // Collapsed, the container Visible and an Update right on the restore button.
            BtnRestaurerRightType = _visibiliteUCEtatForme == Visibility.Visible ? RightType.Update : RightType.ReadOnly;
            // Makes the content the current item; CompleterAffichageContenuSauvegarde then reads
            // that item to fill the perimeter labels, so this order matters.
            Manager.MoveCurrentTo(paramSauvegarde);
            CompleterAffichageContenuSauvegarde();
        }

        /// <summary>
        /// Procédure à appeler avant de lancer la remontée permet de vérifier si les états ne sont pas plus récents que les états en cours sur le site
        /// Gère les états et formes spécifiées, en erreur ou non.
        /// </summary>
        /// <param name="etatsAControler">Liste des états à contrôler</param>
        /// <param name="formesAControler">Liste des formes à contrôler</param>
        /// <returns>Null si refus de remontée, sinon renvoie la liste des états et formes à remonter</returns>
        public ListeEtatFormeDiffusion ControlerDateEtatsFormesARemonter(List<ParamEtat> etatsAControler, List<ParamForme> formesAControler)
        {
            // Stays null when both lists are null or empty, when the date check fails, when the
            // service gives no value, or when the user cancels.
            ListeEtatFormeDiffusion resultat = null;

            if (!EnumerableHelper.IsNullOrEmpty(etatsAControler) || !EnumerableHelper.IsNullOrEmpty(formesAControler))
            {
                // clé = etat en cours du contrôle (source), Value = etat remonté (cible)
                Dictionary<ParamEtat, ParamEtat> listeEtatsAvecIdCible;
                Dictionary<ParamForme, ParamForme> listeFormesAvecIdCible;
                // Both dictionaries are keyed by every source item that could be processed; an
                // item whose target could not be computed has a null value.
                InitialiserIdsCible(etatsAControler, formesAControler, out listeEtatsAvecIdCible, out listeFormesAvecIdCible);

                // Only items that received a target are sent to the date check, since their target
                // perimeter and domain are what exist in the database.
                ListeEtatFormeDiffusion listeEtatFormeARemonter = new ListeEtatFormeDiffusion
                {
                    ListeEtat = listeEtatsAvecIdCible.Select(kpv => kpv.Value).Where(etat => etat != null).ToList(),
                    ListeForme = listeFormesAvecIdCible.Select(kpv => kpv.Value).Where(forme => forme != null).ToList()
                };
                // The service returns the subset of those targets that are newer in the database
                // than in the archive.
                BusinessResult<ListeEtatFormeDiffusion> result = ServiceProviderHelper<IDiffusionGEService>.Instance.VerifierDateModificationEtatForme(listeEtatFormeARemonter);
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    // The list handed back to the caller is built from the source items, not from
                    // the target copies.
                    resultat = TraiterEtatsEtFormesPlusRecents(result.Value, listeEtatsAvecIdCible, listeFormesAvecIdCible);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Traite les états et les formes dont la date de modification est plus récente en bdd
        /// </summary>
        /// <param name="etatsFormesPlusRecents">Listes des états et formes plus récentes en BDD</param>
        /// <param name="listeEtatsAvecIdCible">dictionnaire avec clé = état à remonter, value = état cible</param>
        /// <param name="listeFormesAvecIdCible">dictionnaire avec clé = forme à remonter, value = forme cible</param>
        /// <returns>null si refus (annuller), une liste des états et formes à remonter, manipulée partiellement avec les états et formes plus récents</returns>
        private static ListeEtatFormeDiffusion TraiterEtatsEtFormesPlusRecents(ListeEtatFormeDiffusion etatsFormesPlusRecents, Dictionary<ParamEtat, ParamEtat> listeEtatsAvecIdCible, Dictionary<ParamForme, ParamForme> listeFormesAvecIdCible)
        {
            // Starts from all source items, keys whose target is null included, and then removes
            // items according to the answers given for the newer ones.
            ListeEtatFormeDiffusion resultat = new ListeEtatFormeDiffusion
            {
                ListeEtat = listeEtatsAvecIdCible.Select(kpv => kpv.Key).ToList(),
                ListeForme = listeFormesAvecIdCible.Select(kpv => kpv.Key).ToList()
            };

            if (etatsFormesPlusRecents != null)
            {
                // The same four buttons are offered for every newer state and form; they are built
                // once and reused in each dialog.
                DialogButtonDescription buttonOui = new DialogButtonDescription { Button = DialogHostFlags.OK, IsDefault = true };
                DialogButtonDescription buttonOuiPourTous = new DialogButtonDescription { Button = DialogHostFlags.Custom1, Content = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.LibelleBtnOuiPourTous"), Icon = null, WindowDialogResult = true };
                DialogButtonDescription buttonNonPourTous = new DialogButtonDescription { Button = DialogHostFlags.Custom2 };
                DialogButtonDescription buttonNon = new DialogButtonDescription { Button = DialogHostFlags.Cancel, IsCancel = true };
                // Once set it skips the dialog for every later state and form, each being treated
                // as an OK answer.
                bool nonPourTous = false;

                foreach (ParamEtat etat in etatsFormesPlusRecents.ListeEtat)
                {
                    // The message shows the code of the state newer in the database; the answer
                    // decides whether that state stays in the restore list.
                    DialogResult dialogResult = nonPourTous ? DialogResult.OK : DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.QuestionEcraserEtatPlusRecent", etat.Code), new List<DialogButtonDescription> { buttonOui, buttonOuiPourTous, buttonNonPourTous, buttonNon });

                    // A cancel answer abandons the whole restore: null is returned and the caller
                    // starts nothing.
                    if (dialogResult == DialogResult.CommandCancel)
                    {
                        resultat = null;
                        return resultat;
                    }

                    // 'Non pour tous' leaves this item and every remaining newer one out of the restore.
                    if (dialogResult == DialogResult.Custom2)
                    {
                        nonPourTous = true;
                        dialogResult = DialogResult.OK;
                    }

                    // An OK answer finds the source item whose target matches the newer state and
                    // removes it, along with any equal entries, from the restore list.
                    if (dialogResult == DialogResult.OK)
                    {
                        ParamEtat etatRecent = (from kpv in listeEtatsAvecIdCible
                                                where EtatRules.EstEtatsIdentiques(etat, kpv.Value)
                                                select kpv.Key).FirstOrDefault();

                        // No matching source key means nothing is removed for this state.
                        if (etatRecent != null)
                            SupprimerEtatDuResultat(resultat, etatRecent);
                    }
                    else if (dialogResult == DialogResult.CustomizationButton1)
                    {
                        return resultat;
                    }
                }

                // Forms are handled after all states, with the same answers; a "for all" choice
                // made on a state also applies to every form.
                foreach (ParamForme forme in etatsFormesPlusRecents.ListeForme)
                {
                    DialogResult dialogResult = nonPourTous ? DialogResult.OK : DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.QuestionEcraserFormePlusRecente", forme.Code), new List<DialogButtonDescription> { buttonOui, buttonOuiPourTous, buttonNonPourTous, buttonNon });

                    // A cancel answer on a form also drops the whole restore, including decisions
                    // already made for states.
                    if (dialogResult == DialogResult.CommandCancel)
                    {
                        resultat = null;
                        return resultat;
                    }

                    if (dialogResult == DialogResult.Custom2)
                    {
                        nonPourTous = true;
                        dialogResult = DialogResult.OK;
                    }

                    if (dialogResult == DialogResult.OK)
                    {
                        // Matches the newer form against the target copies, then removes the
                        // corresponding source form from the list.
                        ParamForme formeRecente = (from kpv in listeFormesAvecIdCible
                                                   where FormeRules.EstFormesIdentiques(forme, kpv.Value)
                                                   select kpv.Key).FirstOrDefault();

                        if (formeRecente != null)
                            SupprimerFormeDuResultat(resultat, formeRecente);
                    }
                    else if (dialogResult == DialogResult.CustomizationButton1)
                    {
                        // Keeps this form and every later newer form in the restore list and stops
                        // asking.
                        return resultat;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Supprime un état donné de la liste
        /// </summary>
        /// <param name="resultat"></param>
        /// <param name="etatASupprimer"></param>
        private static void SupprimerEtatDuResultat(ListeEtatFormeDiffusion resultat, ParamEtat etatASupprimer)
        {
            // Removes every entry judged identical by EtatRules, so duplicates of the same state
            // all leave the list.
            resultat.ListeEtat.RemoveWhere(etat => EtatRules.EstEtatsIdentiques(etat, etatASupprimer));
        }


        /// <summary>
        /// Supprime une forme donné de la liste
        /// </summary>
        /// <param name="resultat"></param>
        /// <param name="formeASupprimer"></param>
        private static void SupprimerFormeDuResultat(ListeEtatFormeDiffusion resultat, ParamForme formeASupprimer)
        {
            // Same removal for forms, by the identity test of FormeRules.
            resultat.ListeForme.RemoveWhere(forme => FormeRules.EstFormesIdentiques(forme, formeASupprimer));
        }

        /// <summary>
        /// Complète l'affichage du contenu de sauvegarde en ajoutant certaines propriétés calculées à partir de la définition d'échange
        /// </summary>
        private void CompleterAffichageContenuSauvegarde()
        {

            // Labels are filled only when the archive carries exchange parameters with at least
            // one source perimeter.
            if (CurrentItem != null && ParametresEchange != null && !EnumerableHelper.IsNullOrEmpty(ParametresEchange.GestionDroits.PerimetresSource))
            {
                if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.ListeEtat))
                {
                    Perimetre perimetreSourceEtat = null;
                    foreach (ParamEtatView etat in CurrentItem.ListeEtat)
                    {
                        // Looks the state's perimeter up among the source perimeters recorded in
                        // the archive; an unknown perimeter gets an empty label.
                        perimetreSourceEtat = ParametresEchange.GestionDroits.PerimetresSource.Find(p => Object.Equals(p.Id, etat.PerimetreId));
                        etat.LibellePerimetre = perimetreSourceEtat != null ? perimetreSourceEtat.Libelle : string.Empty;
                    }
                }
                if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.ListeForme))
                {
                    Perimetre perimetreSourceForme = null;
                    foreach (ParamFormeView forme in CurrentItem.ListeForme)
                    {
                        // Same lookup for each form, by its own perimeter id.
                        perimetreSourceForme = ParametresEchange.GestionDroits.PerimetresSource.Find(p => Object.Equals(p.Id, forme.PerimetreId));
                        forme.LibellePerimetre = perimetreSourceForme != null ? perimetreSourceForme.Libelle : string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Permet de mettre à jour les identifiants cible des parametres
        /// </summary>
        /// <param name="etatsARemonter">Liste des états source</param>
        /// <param name="formesARemonter">Liste des formes source</param>
        /// <param name="listeEtatsAvecIdCible">Dictionnaire où la clé est la source d'un état et la value correspond à l'etat cible</param>
        /// <param name="listeFormesAvecIdCible">Dictionnaire oû la clé est la source d'une forme et la value correspond à la forme cible</param>
        public void InitialiserIdsCible(List<ParamEtat> etatsARemonter, List<ParamForme> formesARemonter, out Dictionary<ParamEtat, ParamEtat> listeEtatsAvecIdCible, out Dictionary<ParamForme, ParamForme> listeFormesAvecIdCible)
        {
            // Both out dictionaries start empty and stay empty whenever one of the conditions
            // below fails, in which case nothing is sent to the date check.
            listeEtatsAvecIdCible = new Dictionary<ParamEtat, ParamEtat>();
            listeFormesAvecIdCible = new Dictionary<ParamForme, ParamForme>();

            // Without exchange parameters or source perimeters, no state or form can be mapped to
            // a target.
            if (ParametresEchange != null && !EnumerableHelper.IsNullOrEmpty(ParametresEchange.GestionDroits.PerimetresSource))
            {
                // The boolean returned by this check is not used; the per-item checks below decide
                // what may be restored.
                RulesEchangeBasique.EstRemonteeEchangePossible(ParametresEchange.GestionDroits, ClientContext.Current.DomainId, ApplicationHelper.TryIsEmployeeMachine());

                // Récupère la liste de tous les périmètres existants
                BusinessResult<List<Perimetre>> brPerimetreListeExistants = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
                if (CheckBusinessResult(brPerimetreListeExistants) && brPerimetreListeExistants.Value != null)
                {
                    Perimetre perimetreExistantCourant = null;
                    // Récupère le périmètre existant pour la machine en cours
                    perimetreExistantCourant = brPerimetreListeExistants.Value.Find(p => p.DomaineId == ClientContext.Current.DomainId);

                    if (perimetreExistantCourant != null)
                    {
                        // The rights of the current perimeter are read once and passed to the
                        // check of each item.
                        BusinessResult<List<DroitPerimetre>> brDroitsPerimetreExistantCourant = ServiceProviderHelper<IPerimetreService>.Instance.LireListeDroitPerimetre(perimetreExistantCourant.Id);
                        if (CheckBusinessResult(brDroitsPerimetreExistantCourant))
                        {
                            List<DroitPerimetre> droitsPerimetreCourant = brDroitsPerimetreExistantCourant.Value;
                            // clé = source; value = cible
                            Dictionary<Guid, Guid> correspondancesIdPerimetre = new Dictionary<Guid, Guid>();

                            //Etats
                            InitialiserIdEtatsCible(this, etatsARemonter, out listeEtatsAvecIdCible, ParametresEchange.GestionDroits, _correspondancePerimetreDomaine, perimetreExistantCourant.Id, droitsPerimetreCourant, brPerimetreListeExistants.Value, correspondancesIdPerimetre);
                            // Formes                            
                            InitialiserIdFormesCible(this, formesARemonter, out listeFormesAvecIdCible, ParametresEchange.GestionDroits, _correspondancePerimetreDomaine, perimetreExistantCourant.Id, droitsPerimetreCourant, brPerimetreListeExistants.Value, correspondancesIdPerimetre);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Permet de récupérer le DomaineId à partir d'un périmètre Id provenant de la définition d'échange, il s'intéresse donc uniquement aux périmètres sources
        /// </summary>
        /// <param name="perimetreIdDansSauvegarde"></param>
        /// <param name="parametrageEchange"></param>
        /// <returns></returns>
        private static BusinessResult<int> DonnerDomaineIdDansSauvegarde(Guid perimetreIdDansSauvegarde, ParametrageDroitsEchangeBasique parametrageEchange)
        {
            // Returns the domain of a perimeter only when it is among the archive's source
            // perimeters; otherwise carries an error that the perimeter was not shared.
            BusinessResult<int> brDomaineId = new BusinessResult<int>();
            Perimetre perimetreSourceTrouve = parametrageEchange.PerimetresSource.FirstOrDefault(p => Object.Equals(p.Id, perimetreIdDansSauvegarde));

            if (perimetreSourceTrouve != null)
            {
                brDomaineId.Value = perimetreSourceTrouve.DomaineId;
            }
            else
            {
                brDomaineId.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Common.Echange.ExtractionIntegration.Basique.Message.ErreurImportPerimetreNonPartage", perimetreIdDansSauvegarde);
            }

            return brDomaineId;
        }

        /// <summary>
        /// Permet de mettre en correspondance le périmètre se trouvant dans la sauvegarde et celui trouvé à l'aide de la correspondance
        /// Si l'import des programmations ne se passe pas sur le même poste, alors le périmètre de substitution sera utilisé, il sera donc renseigné au sein du dictionnaire de correspondance
        /// Dès lors qu'un périmètre se trouvant dans la sauvegarde est remplacé par un périmètre se trouvant dans la cible, alors il pourra être retrouvé via ce même dictionnaire
        /// </summary>
        /// <param name="perimetreIdSourceParametre"></param>
        /// <param name="correspondancesIdPerimetre"></param>
        /// <returns></returns>
        private static BusinessResult<Guid> DonnerCorrespondanceIdPerimetre(Guid perimetreIdSourceParametre, ParametrageDroitsEchangeBasique parametrageEchange, List<Perimetre> perimetresExistants, Dictionary<Guid, Guid> correspondancesIdPerimetre)
        {
            // Defaults to the source id itself, which is kept when no existing perimeter has the
            // same domain.
            BusinessResult<Guid> brIdPerimetreMiseEnCorrespondance = new BusinessResult<Guid> { Value = perimetreIdSourceParametre };

            // A perimeter already resolved during this mapping is returned from the dictionary
            // without any further lookup.
            if (correspondancesIdPerimetre.ContainsKey(perimetreIdSourceParametre))
            {
                brIdPerimetreMiseEnCorrespondance.Value = correspondancesIdPerimetre[perimetreIdSourceParametre];
            }
            else
            {
                // Récupération du DomaineId de la définition d'échange avec le périmètre de la sauvegarde
                BusinessResult<int> brDomaineIdDansSauvegarde = DonnerDomaineIdDansSauvegarde(perimetreIdSourceParametre, parametrageEchange);
                // Merging copies any "perimeter not shared" error into this result, which then
                // skips the lookup and the caching below.
                brIdPerimetreMiseEnCorrespondance.Merge(brDomaineIdDansSauvegarde);

                if (brIdPerimetreMiseEnCorrespondance.IsSuccess)
                {
                    // For example source perimeter A with domain 7 in the archive and an existing
                    // perimeter B of domain 7 maps A to B; with no existing perimeter of domain 7,
                    // A maps to itself.
                    Perimetre perimetreCorrespondantDomaine = perimetresExistants.FirstOrDefault(p => p.DomaineId == brDomaineIdDansSauvegarde.Value);
                    if (perimetreCorrespondantDomaine != null)
                    {
                        brIdPerimetreMiseEnCorrespondance.Value = perimetreCorrespondantDomaine.Id;
                    }
                    // Only successful mappings are cached, so an unknown perimeter is looked up
                    // and reported again for every item that uses it.
                    correspondancesIdPerimetre.Add(perimetreIdSourceParametre, brIdPerimetreMiseEnCorrespondance.Value);
                }
            }

            return brIdPerimetreMiseEnCorrespondance;
        }

        /// <summary>
        /// Builds the source-to-target dictionary for states; a key's value stays null when its
        /// perimeter cannot be mapped or the restore of that state is not allowed.
        /// </summary>
        private static void InitialiserIdEtatsCible(RemonteeSauvegardeGEModule module, List<ParamEtat> etatsARemonter, out Dictionary<ParamEtat, ParamEtat> listeEtatsAvecIdCible, ParametrageDroitsEchangeBasique paramDroits, Dictionary<Guid, int> dictionnaireCorrespondances, Guid perimetreCourantId, List<DroitPerimetre> droitsPerimetreCourant, List<Perimetre> perimetresExistants, Dictionary<Guid, Guid> correspondancesIdPerimetre)
        {
            listeEtatsAvecIdCible = new Dictionary<ParamEtat, ParamEtat>();

            if (!EnumerableHelper.IsNullOrEmpty(etatsARemonter))
            {
                foreach (ParamEtat etat in etatsARemonter)
                {
                    // Every source state becomes a key before any check, so
                    // TraiterEtatsEtFormesPlusRecents still sees it; Add throws if a state equal
                    // to an earlier key appears in the list.
                    listeEtatsAvecIdCible.Add(etat, null);

                    BusinessResult<Guid> brIdPerimetreCorrespondant = DonnerCorrespondanceIdPerimetre(etat.PerimetreId, paramDroits, perimetresExistants, correspondancesIdPerimetre);
                    // The permission check runs only when the perimeter mapping succeeded.
                    if (module.CheckBusinessResult(brIdPerimetreCorrespondant))
                    {
                        // Vérification de la possibilité de remontée en base
                        RetourEstRemonteeParametrePossible retour = RulesEchangeBasique.EstRemonteeParametrePossible(paramDroits, ClientContext.Current.DomainId, RecupererDomaineAPartirPerimetre(dictionnaireCorrespondances, etat.PerimetreId, paramDroits.PerimetresSource), perimetreCourantId, brIdPerimetreCorrespondant.Value, etat.PerimetreId, droitsPerimetreCourant);
                        // A null answer means the state may not be restored here, so its target
                        // stays null and it is not sent to the date check.
                        if (retour != null)
                        {
                            // The target copy keeps code, type and modification date but takes the
                            // perimeter and domain returned by the permission check, which is what
                            // the database date check compares.
                            listeEtatsAvecIdCible[etat] = new ParamEtat
                            {
                                Code = etat.Code,
                                TypeEtat = etat.TypeEtat,
                                PerimetreId = retour.PerimetreIdCible,
                                DomaineId = retour.DomaineIdCible,
                                DateModification = etat.DateModification
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as for states, applied to forms with their own type and modification date
        /// fields.
        /// </summary>
        private static void InitialiserIdFormesCible(RemonteeSauvegardeGEModule module, List<ParamForme> formesARemonter, out Dictionary<ParamForme, ParamForme> listeFormesAvecIdCible, ParametrageDroitsEchangeBasique paramDroits, Dictionary<Guid, int> dictionnaireCorrespondances, Guid perimetreCourantId, List<DroitPerimetre> droitsPerimetreCourant, List<Perimetre> perimetresExistants, Dictionary<Guid, Guid> correspondancesIdPerimetre)
        {
            listeFormesAvecIdCible = new Dictionary<ParamForme, ParamForme>();
            if (!EnumerableHelper.IsNullOrEmpty(formesARemonter))
            {
                foreach (ParamForme forme in formesARemonter)
                {
                    listeFormesAvecIdCible.Add(forme, null);

                    BusinessResult<Guid> brIdPerimetreCorrespondant = DonnerCorrespondanceIdPerimetre(forme.PerimetreId, paramDroits, perimetresExistants, correspondancesIdPerimetre);
                    if (module.CheckBusinessResult(brIdPerimetreCorrespondant))
                    {
                        RetourEstRemonteeParametrePossible retour = RulesEchangeBasique.EstRemonteeParametrePossible(paramDroits, ClientContext.Current.DomainId, RecupererDomaineAPartirPerimetre(dictionnaireCorrespondances, forme.PerimetreId, paramDroits.PerimetresSource), perimetreCourantId, brIdPerimetreCorrespondant.Value, forme.PerimetreId, droitsPerimetreCourant);
                        if (retour != null)
                        {
                            // The form target copy carries the returned perimeter and domain while
                            // keeping the form's code, type and modification date.
                            listeFormesAvecIdCible[forme] = new ParamForme
                            {
                                Code = forme.Code,
                                TypeForme = forme.TypeForme,
                                PerimetreId = retour.PerimetreIdCible,
                                DomaineId = retour.DomaineIdCible,
                                DateModif = forme.DateModif
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached domain of a perimeter or, failing that, the domain of the matching
        /// source perimeter, which is then cached; the value is -1 when neither has it.
        /// </summary>
        private static int RecupererDomaineAPartirPerimetre(Dictionary<Guid, int> dictionnaireCorrespondance, Guid perimetreIdRecherche, List<Perimetre> perimetresSources)
        {
            int domaineId = -1;
            // TryGetValue resets the out value on a miss, so the result is -1 only if the loop
            // below also finds nothing.
            if (!dictionnaireCorrespondance.TryGetValue(perimetreIdRecherche, out domaineId))
            {
                foreach (Perimetre perimetre in perimetresSources)
                {
                    if (Object.Equals(perimetreIdRecherche, perimetre.Id))
                    {
                        domaineId = perimetre.DomaineId;
                        dictionnaireCorrespondance.Add(perimetreIdRecherche, domaineId);
                        break;
                    }
                }
            }

            return domaineId;
        }

        /// <summary>
        /// Donne le service distant de remontée des sauvegardes du paramétrage du générateur d'états.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Integrateur_AddServiceDistant()
        {
            // Returns the method group as a delegate; the integrator calls it to run the restore
            // on the server with the exchange context and the run identifier.
            return ServiceProviderHelper<IEchangesParametrageGEService>.Instance.RemonterSauvegardeEchangesParametrageGE;
        }

        #endregion //Méthodes
    }
}
