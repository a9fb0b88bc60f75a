using System;
using System.Linq;
using System.Printing;
using System.Text;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Reporting.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using System.ComponentModel;
using Microsoft.Win32;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Module gérant la balance de vérification.
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>, 
        IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        private static void AjouterCommentaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // Adding a comment forces the comments panel to be displayed. The filter is put into
            // edit mode first so the change is recorded as a pending filter modification.
            if (!e.EntityView.Filtres.EstAffichageCommentaires.Value)
            {
                e.EntityView.Filtres.BeginEdit();
                e.EntityView.Filtres.EstAffichageCommentaires = true;
            }
            // A comment line is added only when an account is selected and the user has write
            // access to its comments. Otherwise the command only reveals the panel.
            if (e.EntityView.CurrentItem.Comptes.CurrentItem != null && e.EntityView.CurrentItem.Comptes.CurrentItem.CommentairesCompte.DroitSaisieCptCommentaire == RightType.Update)
            {
                e.EntityView.CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire.Add();
            }
        }

        /// <summary>
        /// Gets the value the <see cref="AfficherModaleCommentairePmoins1Command"/> view command property.
        /// </summary>
        public ViewCommand AfficherModaleCommentairePmoins1Command
        {
            get { return GetValue(AfficherModaleCommentairePmoins1CommandProperty); }
        }

        private static void AfficherModaleCommentairePmoins1CommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // This assumes a current result and a selected account. There is no null check here,
            // unlike the chart-of-accounts command.
            e.EntityView.CurrentItem.Comptes.CurrentItem.CommentairesCompte.AfficherModalePmoins1(e.EntityView.CurrentItem.Comptes.CurrentItem.CommentairesCompte);
        }

        /// <summary>
        /// Gets the value the <see cref="AfficherModaleCommentairePeriodePrecCommand"/> view command property.
        /// </summary>
        public ViewCommand AfficherModaleCommentairePeriodePrecCommand
        {
            get { return GetValue(AfficherModaleCommentairePeriodePrecCommandProperty); }
        }

        private static void AfficherModaleCommentairePeriodePrecCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            e.EntityView.CurrentItem.Comptes.CurrentItem.CommentairesCompte.AfficherModalePeriodeExercice(e.EntityView.CurrentItem.Comptes.CurrentItem.CommentairesCompte);
        }

        /// <summary>
        /// Gets the value the <see cref="OuvrirParametragePlanComptableCommand"/> view command property.
        /// </summary>
        public ViewCommand OuvrirParametragePlanComptableCommand
        {
            get { return GetValue(OuvrirParametragePlanComptableCommandProperty); }
        }

        private static void OuvrirParametragePlanComptableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // Without the chart-of-accounts settings right, the settings form is never opened and
            // only an error message is shown.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable))
            {
                // Any missing link in the chain, or an empty account code, opens the settings form
                // without positioning it on an account.
                if (e.EntityView == null || e.EntityView.CurrentItem == null || e.EntityView.CurrentItem.Comptes == null || e.EntityView.CurrentItem.Comptes.CurrentItem == null || String.IsNullOrEmpty(e.EntityView.CurrentItem.Comptes.CurrentItem.CompteCode))
                {
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show();
                    return;
                }
                UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show(e.EntityView.CurrentItem.Comptes.CurrentItem.CompteCode);
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.MsgErreurDroit", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Retourne le premier exercice ouvert en fonction du dossier courant
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns>Le premier exercice ouvert</returns>
        public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
        {
            return ExerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Représente le code de la fenêtre, en se basant sur le type de balance sélectionné.
        /// </summary>
        public string CodeFenetre
        {
            get
            {
                // Each balance type maps to its own window code, so saved views are kept per
                // balance type. Unknown types fall back to the main balance code.
                switch (TypeFenetreBal)
                {
                    case TypeFenetreBal.BalancePrincipale:
                        return CstVueCodeFenetre.BalancePrincipale;                   

                    case TypeFenetreBal.BalanceClient:
                        return CstVueCodeFenetre.BalanceClient;
                    
                    case TypeFenetreBal.BalanceFournisseur:
                        return CstVueCodeFenetre.BalanceFournisseur;                    
                        
                    case TypeFenetreBal.BalanceRevision:
                        return CstVueCodeFenetre.BalanceRevision;    
                        
                    default:
                        return CstVueCodeFenetre.BalancePrincipale;
                }
            }
        }

        /// <summary>
        /// Détruit le format state de la balance générale du chargement pour créer un format state qui sera applicable sur chacun des onglets.
        /// Et applique visibilité par défaut sur le format state construit pour la gestion de la visibilité des colonnes (si reinitialisation en cours).
        /// </summary>
        /// <param name="donnees">Format state de la balance générale</param>
        /// <param name="reinitialisationEnCourts">Indique si on a une réinitialisation de la vue</param>
        /// <returns>Retourne le format state applicable à l'onglet en cours.</returns>
        public BusinessResult<MainFormatState> ConstruireFormatStateApresChargement(string donnees, bool reinitialisationEnCourts)
        {
            // Each tab gets its own deep copy of the loaded layout. In each copy, the grid section
            // belonging to that tab is renamed to the shared accounts name, and the other three
            // tab sections are removed. Every tab therefore binds to the same name but keeps its
            // own column set.
            MainFormatState mainFormatState = VueHelper.ExtraireFormatState(donnees);

            // Construction du format state de chacun des onglets (séparation des colonnes ou groupes affichées pour chacun d'eux)
            if (mainFormatState == null)
            {
                // With no saved layout, or one that cannot be read, each tab's layout is built
                // from scratch rather than derived.
                CreerFormatStateOngletMontants(); 
                CreerFormatStateOngletVariations();
                CreerFormatStateOngletQuantites();
                CreerFormatStateOngletGestion();
            }
            else
            {
                // The copy must be deep: the four tab layouts are changed independently, and a
                // shallow copy would let a rename or removal in one tab leak into the others.
                _formatStateOngletMontants = CloneableManager.DeepCopy(mainFormatState);
                // The rename has to happen before the removals in this copy. Once renamed, the
                // amounts section no longer carries its tab-specific name.
                VueHelper.RenommerElement(_formatStateOngletMontants, NomFormatStateComptesMontants, NomFormatStateComptes);
                VueHelper.SupprimerToutSauf(_formatStateOngletMontants, NomFormatStateComptesVariations);
                VueHelper.SupprimerToutSauf(_formatStateOngletMontants, NomFormatStateComptesQuantites);
                VueHelper.SupprimerToutSauf(_formatStateOngletMontants, NomFormatStateComptesGestion);

                _formatStateOngletVariations = CloneableManager.DeepCopy(mainFormatState);
                VueHelper.SupprimerToutSauf(_formatStateOngletVariations, NomFormatStateComptesMontants);
                VueHelper.RenommerElement(_formatStateOngletVariations, NomFormatStateComptesVariations, NomFormatStateComptes);
                VueHelper.SupprimerToutSauf(_formatStateOngletVariations, NomFormatStateComptesQuantites);
                VueHelper.SupprimerToutSauf(_formatStateOngletVariations, NomFormatStateComptesGestion);

                _formatStateOngletQuantites = CloneableManager.DeepCopy(mainFormatState);
                VueHelper.SupprimerToutSauf(_formatStateOngletQuantites, NomFormatStateComptesMontants);
                VueHelper.SupprimerToutSauf(_formatStateOngletQuantites, NomFormatStateComptesVariations);
                VueHelper.RenommerElement(_formatStateOngletQuantites, NomFormatStateComptesQuantites, NomFormatStateComptes);
                VueHelper.SupprimerToutSauf(_formatStateOngletQuantites, NomFormatStateComptesGestion);
                
                _formatStateOngletGestion = CloneableManager.DeepCopy(mainFormatState);
                VueHelper.SupprimerToutSauf(_formatStateOngletGestion, NomFormatStateComptesMontants);
                VueHelper.SupprimerToutSauf(_formatStateOngletGestion, NomFormatStateComptesVariations);
                VueHelper.SupprimerToutSauf(_formatStateOngletGestion, NomFormatStateComptesQuantites);
                VueHelper.RenommerElement(_formatStateOngletGestion, NomFormatStateComptesGestion, NomFormatStateComptes);
            }

            // Default column visibility is reapplied only on a reset, so a layout loaded from
            // storage keeps the user's visibility choices.
            if (reinitialisationEnCourts)
            {
                // Appliquer visibilité par défaut sur le format state construit pour la gestion de la visibilité des colonnes.
                AppliquerVisibiliteColonnes();
            }

            // The returned layout is the one for the tab currently shown, not the whole loaded
            // layout.
            return new BusinessResult<MainFormatState> { Value = FormatStateCourant() };
        }

        private State EtatInitialiserContexteFormatState
        {
            get
            {
                return this._etatInitialiserContexteFormatState;
            }
        }

        /// <summary>
        /// Gets or sets the form of the module.
        /// </summary>
        public Lanlavik.Progiciel.Windows.UIForm UIFormMetier
        {
            get { return _uIFormMetier; }
            set { _uIFormMetier = value; }
        }


        public Lanlavik.Compta.ComptaGenerale.Transverses.Vues.VueModule VueModule
        {
            get { return base.InstanceFor<Lanlavik.Compta.ComptaGenerale.Transverses.Vues.VueModule>(Lanlavik.Compta.ComptaGenerale.Transverses.Vues.VueModule.DefaultDescription); }
        }

        /// <summary>
        /// Gère les communications du module avec les autres modules de l'application.
        /// </summary>
        public NotificationManager NotificationManager 
        {
            get 
            {
                // The manager is created lazily on first access. Only fiscal year closing,
                // validation and restart messages and balance calculation messages are listened
                // to; other message types are ignored.
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                    this._notificationManager.TypesMessageAEcouter = TypeMessageNotification.ClotureValiderExercice | TypeMessageNotification.ARedemarrerExercice | TypeMessageNotification.CalculBalanceCDB | TypeMessageNotification.CloturerExerciceEffectue;
                }

                return this._notificationManager;
            }
        }

        /// <summary>
        /// Traite les messages reçus.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            this.NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Indique si on différentie les comptes en devise des autres comptes.
        /// </summary>
        public bool DistinguerCptDevise
        {
            get;
            set;
        }

        /// <summary>
        /// Intialise les préférences de revision.
        /// </summary>
        public void InitialiserPrefRevision()
        {
            // DistinguerCptDevise is left unchanged when the current file cannot be loaded or is
            // null. It falls back to false when the revision preferences fail to load or carry no
            // value.
            BusinessResult<Dossier> dossierCourant = DossierDataProvider.ChargerDossierCourant(EntreeComptaUIContext.GetContext(this).DossierId);
            if (CheckBusinessResult(dossierCourant))
            {
                if (dossierCourant.Value != null)
                {
                    BusinessResult<CO_PrefRevision> prefRevision = ServiceProviderHelper<IPrefRevisionService>.Instance.ChargerSynthesePreferenceValeur(dossierCourant.Value.Id);
                    // Merging the preference result lets the next check report errors from either
                    // load.
                    dossierCourant.Merge(prefRevision);

                    //Affiche la colonne des PMoins1 associés aux comptes en devise
                    if (CheckBusinessResult(dossierCourant) && prefRevision.Value != null)
                    {
                        if (prefRevision.Value.DistinguerCptDevise.HasValue)
                        {
                            DistinguerCptDevise = prefRevision.Value.DistinguerCptDevise.Value;
                            return;
                        }
                    }
                    DistinguerCptDevise = false;
                }
            }
        }

        public ContentControlFormatState CtrlFormatState()
        {
            // This returns null when the form's layout has no content-control section with the
            // comment name.
            return this.UIFormMetier.FormatStateManager.GetFormatState().FormatStates.Where(ccfs => ccfs is ContentControlFormatState && String.Equals(ccfs.Name, NomFormatStateCommmentaire)).FirstOrDefault() as ContentControlFormatState;
        }

        public string DonneNomFormatStateCommmentaire()
        {
            return NomFormatStateCommmentaire;
        }

        public bool ControlerDeplacementCommentaireAutorise()
        {
            // Moving a comment is refused while any comment search criterion is active, and the
            // user is warned.
            var autoriser = this.Filtres.CriteresCommentaire.Count == 0;
            if (!autoriser)
            {
                DialogBox.Warning(ObtenirResource("DeplacementCommentaireNonAutorise"));
            }
            return autoriser;
        }

        /// <summary>
        /// Actualise le résultat en asynchrone.
        /// </summary>
        /// <param name="resultat"></param>
        public void ActualiserVisuelResultatBalanceAsynch(BalanceResultatEntreprise resultat)
        {
            // Nothing happens without a current item. With a null result the four stored values
            // are kept, but the result display is still reinitialised.
            if (CurrentItem != null)
            {
                if (resultat != null)
                {
                    // Values are set without opening an edit, so this asynchronous update does not
                    // mark the result as modified.
                    CurrentItem.Resultats.SetValueWithoutEdit(ResultatConsultationBalanceUIView.ResultatFiscalPProperty, resultat.ResultatFiscalP);
                    CurrentItem.Resultats.SetValueWithoutEdit(ResultatConsultationBalanceUIView.ResultatFiscalPMoins1Property, resultat.ResultatFiscalPMoins1);
                    CurrentItem.Resultats.SetValueWithoutEdit(ResultatConsultationBalanceUIView.ResultatGestionPProperty, resultat.ResultatGestionP);
                    CurrentItem.Resultats.SetValueWithoutEdit(ResultatConsultationBalanceUIView.ResultatGestionPMoins1Property, resultat.ResultatGestionPMoins1);
                }
                InitialiserDonneesResultat();
            }
        }

        /// <summary>
        /// Imprime la grille de données en paysage sur l'imprimante de la comptabilité.
        /// </summary>
        /// <param name="dataDrid"></param>
        public void ImprimerDataGrid(ExtendedDataGrid dataDrid)
        {
            // Nothing is printed when the accounting printer cannot be resolved.
            var printerSetting = ImprimanteHelper.ObtenirImprimanteCompta();
            if (CheckBusinessResult(printerSetting))
            {


                var extendedDataGridReport = new ExtendedDataGridReportManager(dataDrid, null, null);

                extendedDataGridReport.RenderSettings.PrinterSettings = printerSetting.Value;
                // Landscape is forced on the print ticket of the resolved printer settings. Custom
                // selection makes the report use these settings instead of the default printer.
                extendedDataGridReport.RenderSettings.PrinterSettings.PrintTicket.PageOrientation = PageOrientation.Landscape;
                extendedDataGridReport.RenderSettings.PrinterSettingsSelection = Reporting.Rendering.PrinterSettingsSelection.Custom;
                extendedDataGridReport.ShowDialog();
            }
        }

        /// <summary>
        /// Permet de récupérer la valeur de la variable de ressource
        /// </summary>
        /// <param name="nomVariableResx">Nom de la variable dans le fichier de ressource</param>
        /// <returns>Retourne la valeur de la variable de l'archive de ressource</returns>
        private static string ObtenirResource(string nomVariableResx)
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm." + nomVariableResx);
        }

        /// <summary>
        /// Le format à appliquer aux prix unitaires du module de la balance de vérification.
        /// </summary>
        public String FormatPU
        {
            get
            {
                if (!_nbDecimalePU.HasValue)
                {
                    // The decimal count is read once and cached. It defaults to 3 when preferences
                    // or their unit price setting are missing, so a later change in preferences is
                    // not picked up by this module.
                    _nbDecimalePU = PreferencesGenerales != null && PreferencesGenerales.NbDecAffPrixUnitaire.HasValue ? PreferencesGenerales.NbDecAffPrixUnitaire.Value : 3;
                }

                return FormatsHelper.ObtenirFormatTextPrixUnitaire(_nbDecimalePU.Value);
            }
        }

        protected CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                // A failed load leaves the cache null, so the next access tries again and may
                // return null.
                if (_preferencesGenerales == null)
                {
                    var preferencesGenerales = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description)
                        .ChargerSynthese(EntreeComptaUIContext.GetContext(this).DossierId);
                    if (CheckBusinessResult(preferencesGenerales))
                    {
                        _preferencesGenerales = preferencesGenerales.Value;
                    }
                }

                return _preferencesGenerales;
            }
        }        

        /// <summary>
        /// Gets the period that has for type <see cref="TypePeriodeTravail.PMoins1"/>.
        /// </summary>
        /// <returns>La période dont le type est <see cref="TypePeriodeTravail.PMoins1"/>.</returns>
        public PeriodeTravail DonnerPeriodePmoins1()
        {
            // This returns null when no working period of the previous fiscal year type is in the
            // list.
            return base.Filtres.ListePeriodeTravail.Find(x => x.TypePeriodeTravail == TypePeriodeTravail.PMoins1);
        }

        /// <summary>
        /// Appliquer le filtre sur les critères de recherche.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // The filter is applied only if saving pending comment changes succeeds or there was
            // nothing to save.
            if (SauvegardeCommentaireSiModification())
            {
                // The flag is raised only for the duration of the load, so that controls can tell
                // a filter application started here from other refreshes.
                EstAppliquerFiltreAppelant = true;
                try
                {
                    // The filter panel is collapsed and the pending-modification notice cleared
                    // before loading, so the reload is not flagged as a filter edit.
                    Filtres.EstFiltrePrincipalDeplie = false;
                    AnnulerNotificationFiltreEnModification();
                    ChargementConsultationBalance();
                    // Sending file control messages is enabled only once a general balance has
                    // been applied, and it then stays enabled.
                    if (!_estActifEnvoiMessageDossierControle && this.Filtres.TypeBalance == TypeBalance.General)
                    {
                        _estActifEnvoiMessageDossierControle = true;
                    }
                    // The cached document storage path is cleared only when a refresh was
                    // requested. The request flag is then reset whatever the outcome.
                    if (estCheminGedAActualiser)
                    {
                        _cheminGedComptaGene = null;
                    }
                }
                finally
                {
                    //Repasser à la valeur d'origine car pour certain controle
                    //cette valeur permet de savoir si le filtre a été appliqué à la demande de l'appelant
                    EstAppliquerFiltreAppelant = false;
                    estCheminGedAActualiser = false;
                }

            }
        }

        protected override void ReinitialiserFiltre()
        {
            // Working periods are reset before the default filter values are computed.
            Filtres.ReinitialiserPeriodeTravail();

            ValoriserFiltrePardefaut(Filtres.Entity);
            ValoriserFiltreVVPPardefaut(Filtres);

            // Customer and supplier windows have their balance type forced to match the window.
            // Other windows get the defaults a second time.
            if (TypeFenetreBal.Equals(TypeFenetreBal.BalanceFournisseur) || TypeFenetreBal.Equals(TypeFenetreBal.BalanceClient))
            {
                ValoriserFiltreTypeBalance(TypeFenetreBal);
            }
            else
            {
                ValoriserFiltrePardefaut(Filtres.Entity);
                ValoriserFiltreVVPPardefaut(Filtres);
            }

            // Filters and accounts are refreshed before the modification notice is shown, so the
            // notice reflects the reset values.
            Filtres.Refresh();
            CurrentItem.Comptes.Refresh();
            AfficherNotificationFiltreEnModification();

            //Mise à jour pour repositionner une fois le focus sur le contrôle appliquer filtre puisque le changement de type de balance a 
            //changé le focus sur type balance
            OnRepositionnerFocusSurAppliquerFiltre(this, new EventArgs());
        }

        /// <summary>
        /// Evênement levé permettant de positionner le focus en AppliquerFiltre.
        /// </summary>
        public event EventHandler<EventArgs> OnRepositionnerFocusSurAppliquerFiltre;
    }
}
