using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Commands;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA;
using System.Globalization;
using TVAView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA.TVAView;
using TypeTauxTVAView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA.TypeTauxTVAView;
using TypeOperationTVAView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA.TypeOperationTVAView;
using TVAExoView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA.TVAExoView;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Représente un module de saisie de taux de TVA.
    /// </summary>
    public class ParametrageTVAModule : CFGIPItemAvecFiltreModule<ParametrageTVAUI, ParametrageTVAUIView, FiltreCodeTVAUI, FiltreCodeTVAUIView>

    {
        private CO_PrefTVA _preferencesTVA;

        #region [Constructeurs]


        ///<summary>
        ///Crée une nouvelle instance de la classe <see cref="ParametrageTVAModule"/>.
        ///</summary>
        public ParametrageTVAModule()

        {
            #region [Initialisation des propriétés]

            BackupType = Lanlavik.Data.BackupType.Light;

            #endregion [Initialisation des propriétés]

            #region [Abonnements aux événements]

            Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            FiltreCodeTVAUIView.DateCodeTVAActifProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, DateTime?>>(DateCodeTVAActifProperty_Changed);
            FiltreCodeTVAUIView.DateTauxActifProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, DateTime?>>(DateTauxActifProperty_Changed);
            FiltreCodeTVAUIView.EstCodeTVAActifCocheProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, Boolean?>>(EstCodeTVAActifCocheProperty_Changed);
            FiltreCodeTVAUIView.EstTauxActifCocheProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, Boolean?>>(EstTauxActifCocheProperty_Changed);
            FiltreCodeTVAUIView.ClasseTVAProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, ClasseTVA>>(ClasseTVAProperty_Changed);
            EntityViewBase<FiltreCodeTVAUI>.IsSelectedProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, EntityViewBase<FiltreCodeTVAUI>, Boolean>>(IsSelectedProperty_Changed);
            CodeTVAUIView.ListeCodeTVAProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<TVAView>>(ListeCodeTVAProperty_PreviewFilter);
            TypeOperationTVALookupModule.LookupEvents[TypeOperationTVAView.CodeProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypeOperationTVALookupParams>>(ParametrageTVAModule_TypeOperationLookupModule_Initialize);
            TypeTauxTVALookupModule.LookupEvents[TypeTauxTVAView.CodeProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypeTauxTVALookupParams>>(ParametrageTVAModule_TypeTauxLookupModule_Initialize);
            CompteLookupModule.LookupEvents[TVAExoView.CompteIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(ParametrageTVAModule_CompteLookupModule_Initialize);

            CodeTVAIntervalleLookupModule.LookupEvents[TVAView.CodeProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(ParametrageTVAModule_Initialize);
            TVAView.CodeProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<TVA, TVAView, String>>(TVACodeProperty_Changing);
            TVAView.CodeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<TVA, TVAView, string>>(TVACodeProperty_Changed);
            TypeTauxTVAView.CodeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<TypeTauxTVA, TypeTauxTVAView, string>>(CodeProperty_Changed);
            //Abonnement à l'événement d'ajout d'un élément dans la liste.
            CodeTVAUIView.ListeCodeTVAProperty.PreviewAddItem += new EventHandler<PreviewAddItemEventArgs<TVAView>>(ListeCodeTVAProperty_PreviewAddItem);
            //Abonnement à l'événement d'initialisation des propriétés de l'entité.
            TVAView.TVAViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<TVA, TVAView>>(TVAViewInstance_Initialized);
            CodeTVAUIView.ListeCodeTVAProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<TVAView>>(ListeCodeTVAProperty_PreviewDeleteItems);

            #endregion [Abonnements aux événements]
        }
        #endregion [Constructeurs]


        #region [OnInitialized]

        /// <summary>
        /// Intialise le module
        /// </summary>
        public override void OnInitialized()
        {
            // The company data is read after the base initialisation and before moving to the
            // first item, so handlers that fire on that move see it.
            base.OnInitialized();

            // Initialiser les données à partir de l'IE, hérités du Dossier
            InitialiserDonneesEntreprise();

            this.Manager.MoveCurrentToFirst();
        }

        /// <summary>
        /// The due-date and liability settings are taken from the company only when the whole chain
        /// down to its VAT information exists. Otherwise the previous values are kept.
        /// </summary>
        private void InitialiserDonneesEntreprise()
        {
            if (this.ContextDossierCourant.Entreprise != null && this.ContextDossierCourant.Entreprise.Description != null && this.ContextDossierCourant.Entreprise.Description.InformationsTva != null)
            {
                Exigibilite = this.ContextDossierCourant.Entreprise.Description.InformationsTva.ExigibiliteTVAId;
                Assujetissement = this.ContextDossierCourant.Entreprise.Description.InformationsTva.InformationAssujetissementId;
            }
        }
        /// <summary>
        /// Every filter field change only shows the banner. The list is refiltered only when the
        /// filter command runs.
        /// </summary>
        private void DateCodeTVAActifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        private void DateTauxActifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        private void EstCodeTVAActifCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, Boolean?> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        private void EstTauxActifCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, Boolean?> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        private void ClasseTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, FiltreCodeTVAUIView, Enumerations.ClasseTVA> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void IsSelectedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreCodeTVAUI, EntityViewBase<FiltreCodeTVAUI>, bool> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        #endregion

        /// <summary>
        /// Méthode equivalent à cancelEdit, mais pour l'entité du module filtre
        /// </summary>
        /// <remarks>Supprime les TVA ajoutées qui correspondent à une TVA étalon.</remarks>
        protected override void CancelEditInternal()
        {
            var listeTVAAAnnuler = CodeTVAUIView.ListeCodeTVAProperty.GetAddedItems(CurrentItem.CodeTVA.ListeCodeTVA).ToList();

            var listeCodeTVAAAnnuler = new List<TVA>();
            // The per-code errors from the standard-code lookup are gathered and shown together
            // instead of one dialog per code.
            this.BeginAggregateBusinessResult();
            try
            {
                // on ajoute à la liste des code TVA à annuler les TVA ajoutées qui ont une TVA étalon
                foreach (var tva in listeTVAAAnnuler)
                {
                    var valeurRetourEtalon = TVADataProvider.ObtenirTVAEtalon(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, tva.Code);
                    //Récupère la TVA étalon si le code est valide
                    if (this.CheckBusinessResult(valeurRetourEtalon))
                    {
                        // Only added codes with a matching standard code are deleted. A code typed
                        // freely with no standard match is only dropped from the grid by the base
                        // cancel.
                        if (valeurRetourEtalon.Value != null)
                            listeCodeTVAAAnnuler.Add(tva);
                    }
                }
            }
            finally
            {
                this.EndAggregateBusinessResult();
            }
            // Annulation des TVA ajoutées
            if (listeCodeTVAAAnnuler.Count > 0)
            {
                // The two empty lists mean nothing is created or updated. The third list holds the
                // codes to delete.
                var resultat = ServiceProviderHelper<ITVAService>.Instance.EnregistrerListeTVA(new List<TVA>(), new List<TVA>(), listeCodeTVAAAnnuler);
                if (this.CheckBusinessResult(resultat))
                {
                    TVADataProvider.Clear();
                }
            }

            // The base cancel runs even when the service deletion failed, so the grid always
            // reverts.
            base.CancelEditInternal();
        }

        #region [Méthodes/évenement Lookup]
        /// <summary>
        /// Initialisation des propriétés d'une TVA.
        /// </summary>
        void TVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<TVA, TVAView> e)
        {
            // Rows created from scratch have no rate type yet, so only loaded rows get an active
            // rate.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            else
            {
                if (Filtres.Entity.EstTauxActifCoche && e.EntityView.Entity.TypeTauxTVA != null)
                {
                    //Si dans la BDD il est précisé qu'un taux est obligatoire mais que dans la GCGI il n'est pas possible d'avoir de donnés ce type de TVA
                    if (TypeTauxTVAProvider.DonneTypeTauxTVAParCode(e.EntityView.TypeTauxTVA.Code).Value == null)
                        new TypeTauxTVA() { ListeValeurTauxTVA = new List<ValeurTauxTVA>() };
                    // The active rate is the one in force on the filter's rate date within the
                    // code's start and end dates. It is rounded to the folder's number of amount
                    // decimals.
                    e.EntityView.TauxActif = TVARules.DonneValeurTauxActifTVA(Filtres.Entity.DateTauxActif, e.EntityView.DateDebut, e.EntityView.DateFin, e.EntityView.Entity.TypeTauxTVA.ListeValeurTauxTVA).ArrondirMontant(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
            }
        }
        #endregion [Méthodes/évenement Lookup]


        /// <summary>
        /// Méthode appelée AVANT l'appel du service d'application.
        /// Permet d'initialiser des paramètres du service.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // This does nothing because filtering is done on the client side, in the grid's
            // preview filter handler.
            return;
        }

        /// <summary>
        /// Permet de réinitialiser les données du filtre.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            // Resetting writes the defaults into the applied filter entity, then refreshes it.
            ValoriserFiltrePardefaut(Filtres.Entity);
            Filtres.Refresh();
        }

        /// <summary>
        /// Permet de créer l'entité du filtre.
        /// </summary>
        /// <returns></returns>
        protected override FiltreCodeTVAUI CreerFiltreEntity()
        {
            FiltreCodeTVAUI filtreCodeTVAUI = new FiltreCodeTVAUI();
            ValoriserFiltrePardefaut(filtreCodeTVAUI);
            return filtreCodeTVAUI;
        }

        /// <summary>
        /// Permet de valoriser le filtre avec les valeurs par défaut.
        /// </summary>
        private void ValoriserFiltrePardefaut(FiltreCodeTVAUI filtreCodeTVAUI)
        {
            // By default, codes are not limited to those active on a date. The active rate is
            // shown for today's date, code activity defaults to the start of the current fiscal
            // year, and no rate class is selected.
            filtreCodeTVAUI.EstCodeTVAActifCoche = false;
            filtreCodeTVAUI.EstTauxActifCoche = true;
            filtreCodeTVAUI.DateCodeTVAActif = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut;
            filtreCodeTVAUI.DateTauxActif = Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour;
            filtreCodeTVAUI.ClasseTVA = ClasseTVA.Aucune;
        }


        #region [BandeauInformation]

        #region [BandeauInformationDisplayMode]
        /// <summary>
        /// Mode d'affichage du bandeau d'information
        /// </summary>
        public static readonly ViewValueProperty<ParametrageTVAModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewValueProperty<ParametrageTVAModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");

        /// <summary>
        /// Permet d'accéder au mode d'affichage du bandeau d'information
        /// </summary>
        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get { return GetValue(BandeauInformationDisplayModeProperty); }
            set { this.SetValue(BandeauInformationDisplayModeProperty, value); }
        }

        #endregion [BandeauInformationDisplayMode]

        #region [Procédures Evènementielles]
        /// <summary>
        /// Gestion de l'affichage du bandeau d'information
        /// </summary>
        public void AfficherNotificationFiltreEnModification()
        {
            // The check avoids setting the value again when the banner is already shown.
            if (BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
            {
                //affichage de la bandeau pour mettre  à jour les filtres
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// Gestion de la disparition du bandeau d'information
        /// </summary>
        public void AnnulerNotificationFiltreEnModification()
        {
            // Only the "filters changed" banner is hidden. Any other banner mode is left as it is.
            if (BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
            {
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
            }
        }

        #endregion [Procédures Evènementielles]

        #endregion [BandeauInformation]


        /// <summary>
        /// Cette information provient de l'informatisation d'entreprise, elle va déterminer si l'on peut afficher la case à cocher Est Soumis à la TVA
        /// </summary>
        public InformationAssujetissement? Assujetissement { get; set; }

        /// <summary>
        /// Cette information provient de l'informatisation d'entreprise, elle va déterminer si l'on peut afficher la case à cocher dans Prorata.
        /// </summary>
        public TypeExigibiliteTVA? Exigibilite { get; set; }

        /// <summary>
        /// Informe l'IHM que les données sont accessibles sans restriction
        /// </summary>
        public RightType EstProrataAccessible
        {
            get
            {
                return RightType.Update;
            }

        }

        /// <summary>
        /// Description de la propriété d'affichage du taux actif.
        /// </summary>
        public static readonly ViewValueProperty<ParametrageTVAModule, bool> AffichageTauxActifVVPProperty = new ViewValueProperty<ParametrageTVAModule, bool>("AffichageTauxActifVVP");

        /// <summary>
        /// Permet d'accéder ou non a la case a cocher pour le taux actif
        /// </summary>
        public Boolean AffichageTauxActifVVP
        {
            get { return GetValue(AffichageTauxActifVVPProperty); }
            set { SetValue(AffichageTauxActifVVPProperty, value); }
        }

        /// <summary>
        /// Permet l'acces au taux actif dans la grille centrale
        /// </summary>
        [DependOn("AffichageTauxActifVVP")]
        public RightType DroitAccessibiliteTauxActif
        {
            get
            {
                //Si le filtre à une valeur
                if (Filtres.EstTauxActifCoche.HasValue)
                {
                    if (Filtres.EstTauxActifCoche.Value)
                        return RightType.Update;
                    else
                        return RightType.Update;
                }
                else
                    return RightType.Update;
            }
        }

        /// <summary>
        /// Titre du formulaire et l'exercice en paramètre
        /// </summary>
        public string TitreFormulaireParametrageTVA
        {
            get
            {
                // The title ends with the alphabetic code of the current default fiscal year in
                // brackets.
                return GetResource("FormTitle") + " (" + this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut + ")";
            }
        }

        /// <summary>
        /// Description de la propriété d'ouverture du filtre.
        /// </summary>
        public static readonly ViewValueProperty<ParametrageTVAModule, bool> FiltreCodeTVAOuvertProperty = new ViewValueProperty<ParametrageTVAModule, bool>("FiltreCodeTVAOuvert", false);

        /// <summary>
        /// L'affichage du filtre est ouvert ou non
        /// </summary>
        public Boolean FiltreCodeTVAOuvert
        {
            get
            {
                return GetValue(FiltreCodeTVAOuvertProperty);
            }
            set
            {
                SetValue(FiltreCodeTVAOuvertProperty, value);
            }
        }

        /// <summary>
        /// Titre du bouton qui permet de displier le volet.
        /// </summary>
        [DependOn("FiltreCodeTVAOuvert")]
        public string TitreFiltreCodeTVA
        {
            get
            {
                //Retourne le libellé différent a chaque fois en fonction de l'état d'affichage du filtre.
                if (!FiltreCodeTVAOuvert)
                {
                    return FiltreListeCodesTVAUIRules.ConstruireTitreFiltreCodesTVAFerme(Filtres.UpdatingEntity);
                }
                else
                {
                    return GetResource("TitreZoneFiltre");
                }
            }
        }
        /// <summary>
        /// Propriété permettant d'indiquer l'affichage du bouton de supression et d'ajout.
        /// </summary>
        public NavigatorButtons BoutonAjoutSuppression
        {
            get
            {
                //Hors mode administration le bouton de supression et d'ajout n'est pas visible -> en mode administration il est visible
                if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Administration)
                {
                    return NavigatorButtons.Post | NavigatorButtons.Cancel;
                }
                else
                {
                    return NavigatorButtons.AllButtons;
                }
            }
        }
        /// <summary>
        /// Données contenant les informations sur le dossier comptable.
        /// </summary>
        public DossierDataProvider DossierDataProvider
        {
            get
            {
                return InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
            }
        }

        /// <summary>
        /// Répertoire contenant les Types de taux de TVA.
        /// </summary>
        protected TypeTauxTVADataProvider TypeTauxTVAProvider
        {
            get
            {
                return InstanceFor<TypeTauxTVADataProvider>(TypeTauxTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Permet de récupérer le IProvider de la base de données des TVAs
        /// </summary>
        public TVADataProvider TVADataProvider
        {
            get
            {
                return this.InstanceFor<TVADataProvider>(TVADataProvider.Description);
            }
        }

        /// <summary>
        /// Répertoire contenant les Types d'opérations de TVA.
        /// </summary>
        public TypeOperationTVADataProvider TypeOperationTVADataProvider
        {
            get
            {
                return InstanceFor<TypeOperationTVADataProvider>(TypeOperationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Répertoire contenant les types de taux de TVA.
        /// </summary>
        public TypeTauxTVADataProvider TypeTauxTVADataProvider
        {
            get
            {
                return InstanceFor<TypeTauxTVADataProvider>(TypeTauxTVADataProvider.Description);
            }
        }
        /// <summary>
        /// Répertoire contenant les exercices de TVAs.
        /// </summary>
        public ExerciceDataProvider ExerciceProvider
        {
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Répertoire contenant les Natures d'opérations de TVA.
        /// </summary>
        public NatureOperationTVADataProvider NatureOperationTVAProvider
        {
            get
            {
                return InstanceFor<NatureOperationTVADataProvider>(NatureOperationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Provider permettant d'accéder aux comptes externes
        /// </summary>
        public CompteDataProvider CompteDataProvider
        {
            get
            {
                return InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Provider permettant d'accéder aux informations du dossier courant
        /// </summary>
        public ContextDossierCourant ContextDossierCourant
        {
            get
            {
                return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        /// <summary>
        /// Provider contenant les préférences de TVA.
        /// </summary>
        public TVAPrefDataProvider PrefTVADataProvider
        {
            get
            {
                return InstanceFor<TVAPrefDataProvider>(TVAPrefDataProvider.Description);
            }
        }

        /// <summary>
        /// Récupère les préférences Tva pour les stocker dans le module local
        /// </summary>
        public CO_PrefTVA PreferencesTVA
        {
            // Each read calls the provider again. If the call fails, the last value loaded is
            // returned, which is null until a load succeeds.
            get
            {
                // Charger les préférences Tva
                var dr = PrefTVADataProvider.ChargerSynthese(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                if (CheckBusinessResult(dr))
                {
                    _preferencesTVA = dr.Value;
                }
                return _preferencesTVA;
            }
        }


        #region [Evenements Windows]
        /// <summary>
        /// Appelé lorsque l'utilisateur initialise la page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            ChargementParametrageTVA();
        }

        /// <summary>
        ///  Appelé lorsque l'utilisateur clic sur la coche de validation de la grille
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            Wait.ShowWaitStatus();
            var resultat = SauvegarderListeCodeTVA();
            this.CheckBusinessResult(resultat);
            // Marking the save as failed tells the framework not to treat it as done. The list is
            // reloaded from storage only when the save succeeds, so unsaved grid state is kept.
            if (resultat.HasViolations())
            {
                e.Success = false;
            }
            else
            {
                ChargementParametrageTVA();
            }
        }
        #endregion [Evenements Windows]


        #region [Méthodes/évenement Lookup]

        /// <summary>
        /// Méthode permettant de récupérer les paramètres de la lookup des CodesTVARechReg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ParametrageTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // The lookup may create missing codes and accept codes not in the list, and it uses
            // standard codes. A typed code can therefore be a new one or a standard one.
            e.Params.DossierId = Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
            e.Params.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseSaisieInexistant = true;
        }

        /// <summary>
        /// Méthode permettant de récupérer les paramètres de la lookup du compte TVA
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ParametrageTVAModule_CompteLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            // The account is required and may be created automatically or by hand, in the current
            // default fiscal year.
            e.Params.ActiverGestionEtalon = true;
            e.Params.EstCompteObligatoire = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
        }

        /// <summary>
        /// Méthode permettant de récupérer les paramètres de la lookup des TypeOperationTVARechReg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ParametrageTVAModule_TypeOperationLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<TypeOperationTVALookupParams> e)
        {
            // The operation-type lookup is filtered on the numeric value of the row's code type,
            // written with the invariant culture so the parameter does not depend on the user's
            // locale.
            if (CurrentItem.CodeTVA.ListeCodeTVA != null && CurrentItem.CodeTVA.ListeCodeTVA.CurrentItem != null)
            {
                e.Params.TypeCodeTVA = EnumHelper.GetNumericValue(CurrentItem.CodeTVA.ListeCodeTVA.CurrentItem.TypeCodeTVA).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer les paramètres de la lookup des TypeTauxTVARechReg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ParametrageTVAModule_TypeTauxLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<TypeTauxTVALookupParams> e)
        {
            // Before the rate-type lookup opens, its list is narrowed to the VAT territory of the
            // row's operation type, when one is set. The row's active rate is also recomputed.
            TVAView row = CurrentItem.CodeTVA.ListeCodeTVA.CurrentItem;
            if (row != null)
            {
                //Si la lookup de type de TVA est renseigné on ajoute le code du territoire de TVA pour le filtre
                if (!String.IsNullOrEmpty(row.TypeOperationTVA.Code))
                {
                    var resultat = TypeOperationTVADataProvider.DonneTypeOperationTVAParCode(row.TypeOperationTVA.Code);
                    if (this.CheckBusinessResult(resultat))
                    {
                        if (resultat.Value != null)
                            e.Params.CodeTerritoireTVA = resultat.Value.CodeTerritoireTVA;
                    }
                }
                //Récupère le taux actif a partir de la date de TVA actif
                TypeTauxTVA tauxTVA = TypeTauxTVAProvider.DonneTypeTauxTVAParCode(row.TypeTauxTVA.Code).Value;
                //Si dans la BDD il est précisé qu'un taux est obligatoire mais que dans la GCGI il n'est pas possible d'avoir de donnés ce type de TVA
                if (tauxTVA == null)
                    tauxTVA = new TypeTauxTVA() { ListeValeurTauxTVA = new List<ValeurTauxTVA>() };
                row.TauxActif = TVARules.DonneValeurTauxActifTVA(Filtres.UpdatingEntity.DateTauxActif, row.DateDebut, row.DateFin, tauxTVA.ListeValeurTauxTVA).ArrondirMontant(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
            }
        }

        /// <summary>
        /// Empêche l'ajout d'une TVA lorsque l'exercice courant est clos ou introuvable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListeCodeTVAProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<TVAView> e)
        {
            //L'exercice courant doit être ouvert
            var exercice = ExerciceProvider.ChargerExercice(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
            // A new code is refused when the current fiscal year is closed. It is also refused
            // when that year cannot be loaded, so a lookup failure never lets a row be added.
            if (this.CheckBusinessResult(exercice) && exercice.Value != null)
            {
                if (exercice.Value.EtatExerciceId == EtatExercice.Clos)
                    e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion [Méthodes/évenement Lookup]


        #region [Méthodes/évenement]

        /// <summary>
        /// Mettre l'événement Handled à True pour empêcher la suppression d'une TVA
        /// </summary>
        /// <remarks>Vérifie que le code TVA à supprimer n'est pas un code TVA étalon
        /// Vérifie si le code TVA en cours de suppression est le code TVA par défaut du compte de TVA </remarks>
        void ListeCodeTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TVAView> e)
        {
            if (e.ListView.CurrentItem.IsAdding || e.ListView.CurrentItem.IsAdded)
            {
                // This lookup uses the company id, whereas the cancel path uses the folder id for
                // the same call.
                var valeurRetourEtalon = this.TVADataProvider.ObtenirTVAEtalon(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, e.ListView.CurrentItem.UpdatingEntity.Code);

                if (e.ListView.CurrentItem.CheckBusinessResult(valeurRetourEtalon) && valeurRetourEtalon.Value != null)
                {
                    BusinessResult resultatSuppression = ServiceProviderHelper<ITVAService>.Instance.EnregistrerListeTVA(new List<TVA>(), new List<TVA>(), new List<TVA>() { e.ListView.CurrentItem.UpdatingEntity });
                    if (e.ListView.CurrentItem.CheckBusinessResult(resultatSuppression))
                    {
                        TVADataProvider.Clear();
                    }
                }
            }
            else
            {
                //La TVA est-elle supprimable ?
                BusinessResult<bool> valeurTVA = this.InstanceFor<FournisseurDonneesParametrageTVA>(FournisseurDonneesParametrageTVA.DefaultDescription).EstSupprimableCodeTVA(e.ListView.CurrentItem.Entity);
                if (CheckBusinessResult(valeurTVA))
                {
                    if (!valeurTVA.Value)
                    {
                        DialogBox.Warning(BusinessErrorResCompta.ParametrageTVA.EstTVANonSupprimable);
                        e.Handled = true;
                        return;
                    }

                    //La TVA est-elle supprimable GCGI ?
                    valeurTVA = this.InstanceFor<FournisseurDonneesParametrageTVA>(FournisseurDonneesParametrageTVA.DefaultDescription).EstSupprimableCodeTVAGCGI(e.ListView.CurrentItem.Entity);
                    if (CheckBusinessResult(valeurTVA))
                    {
                        if (!valeurTVA.Value)
                        {
                            DialogBox.Warning(BusinessErrorResCompta.ParametrageTVA.EstTVANonSupprimableGCGI);
                            e.Handled = true;
                            return;
                        }
                        else
                        {
                            //Le code TVA est-il utilisé comme code par défaut dans le plan comptable
                            BusinessResult<bool> estCodeTVAParDefaut = ServiceProviderHelper<ITVAService>.Instance.EstCodeTVAParDefautDeCompte(e.ListView.CurrentItem.Entity);

                            if (e.ListView.CurrentItem.CheckBusinessResult(estCodeTVAParDefaut))
                            {
                                if (estCodeTVAParDefaut.Value)
                                {
                                    // Only Cancel blocks here. Any other answer lets the deletion
                                    // of a code used as an account default go ahead.
                                    if (DialogBox.Confirm(BusinessErrorResCompta.ParametrageTVA.EstCodeTVAParDefautDeCompte) == MessageBoxResult.Cancel)
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Filtre la liste selon la date de fin de l'item.
        /// </summary>
        void ListeCodeTVAProperty_PreviewFilter(object sender, PreviewFilterEventArgs<TVAView> e)
        {
            // A row with no rate type is filtered on its end date alone.
            if (e.EntityView.TypeTauxTVA != null)
            {
                e.Accept = FiltreListeCodesTVAUIRules.FiltrerListCodesTVA(Filtres.UpdatingEntity, e.EntityView.DateFin, e.EntityView.TypeTauxTVA.Entity).Value;
            }
            else
            {
                //Filtrer la liste selon la date de fin de l'item.
                e.Accept = FiltreListeCodesTVAUIRules.FiltrerListCodesTVA(Filtres.UpdatingEntity, e.EntityView.DateFin, null).Value;
            }
        }

        #endregion [Méthodes/évenement]

        #region [CalculerFaitGenerateurCommand]

        /// <summary>
        /// Commande de calcul des faits générateurs de TVA.
        /// </summary>
        public ViewCommand CalculerFaitGenerateurCommand
        {
            get { return GetValue(CalculerFaitGenerateurCommandProperty); }
        }

        /// <summary>
        /// Description de la commande de calcul des faits générateurs de TVA.
        /// </summary>
        public static readonly ViewCommandProperty<ParametrageTVAModule> CalculerFaitGenerateurCommandProperty = new ViewCommandProperty<ParametrageTVAModule>("CalculerFaitGenerateurCommand",
            CalculerFaitGenerateurCommandProperty_Execute,
            CalculerFaitGenerateurCommandProperty_CanExecute);

        /// <summary>
        /// Appelée lorsque la commande <see cref="CalculerFaitGenerateurCommandProperty"/> est vérifiée.
        /// </summary>
        /// <param name="sender">Le contrôle source.</param>
        /// <param name="e">Les arguments de la méthode.</param>
        public static void CalculerFaitGenerateurCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParametrageTVAModule> e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Appelée lorsque la commande <see cref="CalculerFaitGenerateurCommandProperty"/> est exécutée.
        /// </summary>
        /// <param name="sender">Le contrôle source.</param>
        /// <param name="e">Les arguments de la méthode.</param>
        public static void CalculerFaitGenerateurCommandProperty_Execute(object sender, ViewCommandPropertyEventArgs<ParametrageTVAModule> e)
        {
            //permet de récupérer en début de code si la case à coché est oui ou non
            e.EntityView.InitialiserDonneesEntreprise();


            // The bulk flag stays set for the whole loop and is cleared afterwards. The stored
            // answer to the delete-calculation prompt is reset on both sides, so no answer carries
            // over into or out of the bulk run.
            e.EntityView.CurrentItem.CodeTVA.EstUpdateFaitGenerateurEnMasse = true;
            e.EntityView.CurrentItem.CodeTVA.EstReponseSupprCalculOui = null;
            foreach (TVAView tva in e.EntityView.CurrentItem.CodeTVA.ListeCodeTVA)
            {
                var FgTMatch = e.EntityView.TypeOperationTVADataProvider.DonneTypeOperationTVAParCode(tva.TypeOperationTVA.UpdatingEntity.Code);
                if (e.EntityView.CheckBusinessResult(FgTMatch))
                {
                    //FG de type autoliquidation impact sur TVA HT et TTC automatiquement
                    //FG de type normal impact juste le TVA HT
                    if (FgTMatch.Value != null && !String.IsNullOrEmpty(FgTMatch.Value.CodeNatureOperationTVA))
                    {
                        var natureOperationTVA = e.EntityView.NatureOperationTVAProvider.DonneNatureOperationTVAParCode(FgTMatch.Value.CodeNatureOperationTVA);

                        if (e.EntityView.CheckBusinessResult(natureOperationTVA))
                        {
                            // Prorata applies only when the due-date setting is known and equals
                            // Debit. A missing setting counts as false.
                            bool prorata = e.EntityView.Exigibilite.HasValue && e.EntityView.Exigibilite.Value == TypeExigibiliteTVA.Debits;

                            tva.BeginEdit();
                            // PreferencesTVA reloads the preferences from the provider on every
                            // read. A missing cash-basis sales preference counts as false.
                            tva.FaitGenerateurTVA = ParametrageTVARules.CalculerFaitGenerateurTVA(tva.UpdatingEntity, e.EntityView.PreferencesTVA.TVAVenteEncaissement.GetValueOrDefault(), FgTMatch.Value.NecessiteCodeAutoLiquidation, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, prorata, natureOperationTVA.Value.EstConcerneParOptDebit, natureOperationTVA.Value.ListNatureOperationTypeDossierFaitTVA).Value;
                            tva.EndEdit();

                            //Si le champ est est à true alors on affiche la popup d'avertissement
                            tva.EstFaitGenerateurDifferent = false;

                            //Si le FaitGenerateur qui est affiché n'est pas celui que l'on vient de calculer, on met a jour le champs EstFaitGenerateurDifferent
                            if (tva.FaitGenerateurTVA != tva.faitGenerateurTVACalcule)
                            {
                                // A difference is flagged only for sales codes with no
                                // reverse-charge code, and only when sales VAT is on a cash basis.
                                // Every other mismatch is left without a warning.
                                if (e.EntityView.PreferencesTVA.TVAVenteEncaissement.GetValueOrDefault() && tva.TypeCodeTVA == TypeCodeTVA.Ventes)
                                {
                                    if (tva.TVAAutoLiquidationId == null)
                                        tva.EstFaitGenerateurDifferent = true;
                                }
                            }
                        }
                    }
                }
            }

            e.EntityView.CurrentItem.CodeTVA.EstUpdateFaitGenerateurEnMasse = false;
            e.EntityView.CurrentItem.CodeTVA.EstReponseSupprCalculOui = null;
            e.EntityView.CurrentItem.CodeTVA.ListeCodeTVA.Refresh();
        }

        #endregion [CalculerFaitGenerateurCommand]

        #region [FiltrerListeCodesTVACommande]

        /// <summary>
        /// Permet d'exécuter l'événement pour les filtres et la validation de données
        /// </summary>
        public ViewCommand FiltrerListeCodesTVACommand
        {
            get { return GetValue(FiltrerListeCodesTVACommandProperty); }
        }

        /// <summary>
        /// Scénario exécuté lorsque la commande FiltrerListeCodesTVACommand est exécutée.
        /// </summary>
        public static readonly ViewCommandProperty<ParametrageTVAModule> FiltrerListeCodesTVACommandProperty = new ViewCommandProperty<ParametrageTVAModule>("FiltrerListeCodesTVACommand", FiltrerListeCodesTVACommandProperty_Execute);

        /// <summary>
        /// Appelée lorsque la commande <see cref="FiltrerListeCodesTVACommandProperty"/> est exécutée.
        /// </summary>
        /// <param name="sender">Le contrôle source.</param>
        /// <param name="e">Les arguments de la méthode.</param>
        private static void FiltrerListeCodesTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrageTVAModule> e)
        {
            // Filtering reloads the grid, so pending edits must be saved or cancelled first. Any
            // answer other than Yes or No stops the command and leaves the filter unapplied.
            if (e.EntityView.CurrentItem != null &&
                e.EntityView.CurrentItem.IsEditing)
            {
                MessageBoxResult applyUpdateResult = DialogBox.ShowApplyUpdates();

                if (applyUpdateResult == MessageBoxResult.Yes)
                {
                    e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
                }
                else if (applyUpdateResult == MessageBoxResult.No)
                {
                    e.EntityView.Manager.CancelExecutedDefault(e.EntityView);
                }
                else
                {
                    return;
                }
            }

            // This reads Value directly, so the checkbox state must not be null when the command
            // runs.
            if (e.EntityView.Filtres.EstTauxActifCoche.Value)
            {
                e.EntityView.AffichageTauxActifVVP = true;


                // If no rate date is set, today's date is used. The date is written back to the
                // filter so the screen shows it.
                if (e.EntityView.Filtres.DateTauxActif == null)
                {
                    e.EntityView.Filtres.DateTauxActif = Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour;
                }

                foreach (TVAView tva in e.EntityView.CurrentItem.CodeTVA.ListeCodeTVA)
                {
                    if (tva.TypeTauxTVA != null && tva.TypeTauxTVA.ListeValeurTauxTVA != null)
                    {
                        // Rows with no rate type or no rate values keep their previous active
                        // rate.
                        tva.TauxActif = TVARules.DonneValeurTauxActifTVA(e.EntityView.Filtres.DateTauxActif, tva.DateDebut, tva.DateFin, tva.Entity.TypeTauxTVA.ListeValeurTauxTVA).ArrondirMontant(e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    }
                }
            }
            else
            {
                // Both branches set the display flag to true.
                e.EntityView.AffichageTauxActifVVP = true;
            }
            e.EntityView.Refresh();
            // The banner is cleared only after the refresh, once the grid matches the filter.
            e.EntityView.AnnulerNotificationFiltreEnModification();
        }

        #endregion [FiltrerListeCodesTVACommande]

        #region [Méthodes]

        /// <summary>
        /// Permet de charger le paramétrage de la TVA
        /// </summary>
        public void ChargementParametrageTVA()
        {
            if (CurrentEntity == null)
            {
                CurrentEntity = new ParametrageTVAUI();
                CurrentEntity.CodeTVA = new CodeTVAUI();
            }
            var exerciceResult = ExerciceProvider.ChargerExercice(Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
            if (this.CheckBusinessResult(exerciceResult) && exerciceResult.Value != null)
            {
                var etat = exerciceResult.Value.EtatExerciceId;
                List<EtatExercice> listEtats = new List<EtatExercice>();
                // A provisionally closed year is loaded as if it were open, so its codes stay
                // editable. Any other state is passed through as it is.
                if (etat == EtatExercice.Ouvert || exerciceResult.Value.EstClosProvisoire)
                {
                    listEtats.Add(EtatExercice.Ouvert);
                }
                else
                {
                    listEtats.Add(etat);
                }

                // The type-rate and operation-type caches are merged into this result. One check
                // then covers all three loads, and a failure in any of them leaves the grid
                // unchanged.
                var sw = ServiceProviderHelper<ITVAService>.Instance.ChargerListeTVASelonEtatExo(null, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, listEtats);

                //Remplissage des DP Types taux / types opération
                sw.Merge(TypeTauxTVADataProvider.ChargerListeTypeTauxTVA());
                sw.Merge(TypeOperationTVADataProvider.ChargerListeTypeOperationTVA());

                if (CheckBusinessResult(sw))
                {
                    // The codes are sorted by code before display, whatever order the service
                    // returns.
                    CurrentEntity.CodeTVA.ListeCodeTVA = sw.Value.OrderBy(tvaChargee => tvaChargee.Code).ToList();

                    // Pour chaque TVA, on revérifie si la TVA doit être recalculée
                    // Ceci afin de gérer la concordance éventuelle entre la FG de la TVA, et la case cochée du code Autoliquidation
                    foreach (var tva in CurrentItem.CodeTVA.ListeCodeTVA)
                    {
                        // The tax point is recomputed on load. This keeps each code's stored tax
                        // point in step with its reverse-charge flag and the company's VAT
                        // due-date setting.
                        CheckBusinessResult(tva.DeterminerFaitGenerateurTVA(tva.TypeOperationTVA.UpdatingEntity, Exigibilite));
                    }

                    CurrentItem.CodeTVA.ListeCodeTVA.Refresh();
                }
            }

            // Reloading applies the current filter, so the "filters changed" banner is cleared.
            // This also happens when the fiscal year failed to load.
            AnnulerNotificationFiltreEnModification();
        }

        /// <summary>
        /// Permet de récupérer la valeur d'une ressource en se basant sur la clé entière.
        /// </summary>
        /// <param name="nomRessourceCourt">Le nom court de la ressource qui est dans le fichier de properties.</param>
        /// <returns>La valeur de la ressources.</returns>
        public static string GetResource(string nomRessourceCourt)
        {
            // Keys are looked up under this form's prefix, so callers pass only the short name.
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVAForm." + nomRessourceCourt);
        }

        /// <summary>
        /// Méthode qui permet de sauvegarder toutes les variables concernant la liste de code TVA
        /// </summary>
        /// <returns>Un businessResult, le saveChange du service</returns>
        public BusinessResult SauvegarderListeCodeTVA()
        {
            //Les codes TVA supprimés
            IEnumerable<TVA> listTVARemoveItemsBack = CodeTVAUIView.ListeCodeTVAProperty.GetRemovedItems(CurrentItem.CodeTVA.ListeCodeTVA);
            //Les codes TVA ajoutés
            IEnumerable<TVA> listeTVAUpdateItems = CodeTVAUIView.ListeCodeTVAProperty.GetAddedItems(CurrentItem.CodeTVA.ListeCodeTVA);
            //Les codes TVA modifiés
            IEnumerable<TVA> listeTVACreateItems = CodeTVAUIView.ListeCodeTVAProperty.GetModifiedItems(CurrentItem.CodeTVA.ListeCodeTVA);
            // Mise à jour du service
            BusinessResult retour = new BusinessResult();

            //Pour chaque TVA ajoutée, on duplique le TvaExo courant sur l'exercice suivant
            foreach (var tva in listeTVAUpdateItems)
            {
                //Charge l'exercice courant
                var exerciceResult = ExerciceProvider.ChargerExercice(Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
                retour.Merge(exerciceResult);
                var filtreExercice = new FiltreExercice()
                {
                    EtatExercice = FiltreEtatExercice.Ouvert | FiltreEtatExercice.Clos,
                    DossierId = Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                };
                if (exerciceResult.IsSuccess)
                {
                    //Calcule de l'exercice suivant
                    var exerciceSuivantResult = ExerciceProvider.ObtenirExerciceSuivant(filtreExercice, exerciceResult.Value.Id);

                    retour.Merge(exerciceSuivantResult);
                    //Alors on a l'exercice suivant il va falloir dupliquer le TVAExo courant
                    if (exerciceSuivantResult.IsSuccess)
                    {
                        // An added code gets a copy only when a following year exists and no
                        // yearly entry already belongs to that year. This keeps a code picked up
                        // from a standard code that already has a next-year entry, or one kept
                        // after a failed save, from gaining a duplicate. Each code must have at
                        // least one yearly entry, because index 0 is read.
                        if (exerciceSuivantResult.Value != null && !tva.ListeTvaExo.Any(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, exerciceSuivantResult.Value.Id)))
                        {
                            // The copy is based on the first yearly entry, account included. With
                            // years N and N+1, the entry for N is copied under the id of N+1.
                            tva.ListeTvaExo.Add(ParametrageTVARules.DupliquerTvaExo(tva.Id, tva.ListeTvaExo[0], exerciceSuivantResult.Value.Id, tva.ListeTvaExo[0].CompteId));
                        }
                    }
                }
            }

            //Si les modif des Items se dont sans problème les lignes suivantes peuvent se terminer sans problème
            if (retour.IsSuccess)
            {
                //Dupliquer le TvaExo des TVA modifiées
                foreach (var tva in listeTVACreateItems)
                {
                    //Charge l'exercice courant
                    var exerciceResult = ExerciceProvider.ChargerExercice(Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
                    retour.Merge(exerciceResult);
                    // The filter takes open and closed years alike, so a following year is found
                    // even when it is already closed.
                    var filtreExercice = new FiltreExercice();
                    filtreExercice.DossierId = Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
                    filtreExercice.EtatExercice = FiltreEtatExercice.Ouvert | FiltreEtatExercice.Clos;
                    if (exerciceResult.IsSuccess)
                    {
                        //Calcule de l'exercice suivant
                        var exerciceSuivantResult = ExerciceProvider.ObtenirExerciceSuivant(filtreExercice, exerciceResult.Value.Id);

                        retour.Merge(exerciceSuivantResult);
                        //Alors on a l'exercice suivant il va falloir dupliquer le TVAExo courant
                        if (exerciceSuivantResult.IsSuccess)
                        {
                            // A modified code gets a next-year copy when a following year exists
                            // and no yearly entry already belongs to that year. Index 0 must exist
                            // here too.
                            if (exerciceSuivantResult.Value != null && !tva.ListeTvaExo.Any(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, exerciceSuivantResult.Value.Id)))
                            {
                                tva.ListeTvaExo.Add(ParametrageTVARules.DupliquerTvaExo(tva.Id, tva.ListeTvaExo[0], exerciceSuivantResult.Value.Id, tva.ListeTvaExo[0].CompteId));
                            }
                        }
                    }
                }
            }

            // Deleted codes are sent as freshly loaded entities, not as the grid rows. A code that
            // no longer loads (null value) is left out of the deletion list.
            if (retour.IsSuccess)
            {
                //Charger les TVA supprimées
                List<TVA> listeTVAPropertyTauxDeTaxeFalse = new List<TVA>();
                BusinessResult<TVA> resultatCharger = new BusinessResult<TVA>();
                foreach (var itemTVA in listTVARemoveItemsBack)
                {
                    resultatCharger = this.TVADataProvider.ChargerTVA(itemTVA.DossierId, itemTVA.Id);
                    retour.Merge(resultatCharger);
                    // The whole accumulated result is checked here, so an error from an earlier
                    // step is reported again at each pass.
                    if (CheckBusinessResult(retour))
                    {
                        if (resultatCharger.Value != null)
                            listeTVAPropertyTauxDeTaxeFalse.Add(resultatCharger.Value);
                    }
                }

                //Mettre en premier les TVA qui ne sont pas en auto-liquidation.
                listeTVAPropertyTauxDeTaxeFalse = listeTVAPropertyTauxDeTaxeFalse.OrderBy(x => x.TypeOperationTVA != null && x.TypeOperationTVA.EstTvaAutoLiquidation).ToList();

                // Une fois le bon traitement effectué sur l'ensemble des items, on met à jour les items
                retour = ServiceProviderHelper<ITVAService>.Instance.EnregistrerListeTVA(new List<TVA>(listeTVAUpdateItems), new List<TVA>(listeTVACreateItems), listeTVAPropertyTauxDeTaxeFalse);
            }
            // The cache is cleared only after a successful save. On failure, later lookups keep
            // their cached entries.
            if (retour.IsSuccess)
            {
                TVADataProvider.Clear();
            }

            //Retourne le résultat du businessResult
            return retour;
        }

        /// <summary>
        /// Permet de recoplier le libelle arbore en cas de changement de TypeOperation ou de compte correspondant dans la TVAexo courante
        /// </summary>
        public void RecopieLibelleTVA()
        {
            string compte = string.Empty;
            string libelleTypeOperation = string.Empty;
            var tvaEnCours = CurrentItem.CodeTVA.ListeCodeTVA.CurrentItem;
            //On récupère le libellé du type d'operation
            if (!string.IsNullOrEmpty(tvaEnCours.TypeOperationTVA.Code))
            {
                // The operation-type lookup must return a value for a non-empty code, because
                // Libelle is read without a null check.
                libelleTypeOperation = TypeOperationTVADataProvider.DonneTypeOperationTVAParCode(tvaEnCours.TypeOperationTVA.Code).Value.Libelle;
            }
            //On récupère le nom du compte à partir de son ID
            if (!GuidHelper.IsEqual(tvaEnCours.tvaExoViewCourante.CompteId, Guid.Empty))
            {
                compte = CompteDataProvider.ChargerCompteParId(Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, tvaEnCours.tvaExoViewCourante.CompteId).Value.CompteInfosExercice.Libelle;
            }
            //Si le libelle TVA n'est pas dans un cas d'edition on prend le libelle enregistré dans l'entitée sinon on prend le libellé arbo ui
            string libelleTVA = ((tvaEnCours.UpdatingEntity == null) ? tvaEnCours.Libelle : tvaEnCours.UpdatingEntity.Libelle);
            //On concatene les types operations, les comptes TVA et les libelles TVA qui étaient dans la tva avant la modif en cours
            tvaEnCours.Libelle = ParametrageTVARules.RenseignerLibelleTVA(libelleTVA, libelleTypeOperation, compte);
        }
        #endregion [Méthodes]


        #region [Event]

        /// <summary>
        /// Processus de gestion des unicités des codes TVA à la création
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TVACodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TVA, TVAView, String> e)
        {
            // Uniqueness is checked against the grid's current list, before the value is taken. An
            // error merged here rejects the proposed code.
            BusinessResult resultat = ParametrageTVARules.ControlerUniciteCodeTVA(e.ProposedValue, CurrentEntity.CodeTVA.ListeCodeTVA);
            e.BusinessResult.Merge(resultat);
        }

        /// <summary>
        /// Méthode appelé lors de la validation du code TVA saisie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TVACodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TVA, TVAView, string> e)
        {
            //Si le code saisie existe dans la liste des codes étalons alors on remplie l'intégralité des champs ATTENTION pas de historique pour l'instant
            var tvaReturn = this.TVADataProvider.ChargerTVA(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, e.CurrentValue);
            e.EntityView.CheckBusinessResult(tvaReturn);
            if (tvaReturn.IsSuccess)
            {
                if (tvaReturn.Value != null)
                {
                    e.EntityView.Entity.Id = tvaReturn.Value.Id;
                    e.EntityView.Entity.Code = tvaReturn.Value.Code;
                    // The operation and rate types are set again below without opening an edit,
                    // because the bulk copy alone leaves them as they were.
                    e.EntityView.SetValues(tvaReturn.Value, false);
                    if (tvaReturn.Value.ListeTvaExo != null)
                    {
                        CopierTvaExo(e.EntityView, tvaReturn.Value);
                    }
                    if (tvaReturn.Value.TypeOperationTVA != null)
                    {
                        e.EntityView.SetValueWithoutEdit(TVAView.TypeOperationTVAProperty, tvaReturn.Value.TypeOperationTVA);
                    }
                    if (tvaReturn.Value.TypeTauxTVA != null)
                    {
                        e.EntityView.SetValueWithoutEdit(TVAView.TypeTauxTVAProperty, tvaReturn.Value.TypeTauxTVA);
                    }
                    e.EntityView.EndEdit();
                    e.EntityView.Refresh();
                }
            }
        }
        /// <summary>
        /// Makes sure the copied code has a yearly entry for the current default fiscal year. An
        /// existing entry for that year is reused as it is. Otherwise a new one is built from the
        /// first entry's account number, and that account is created in the current year if it is
        /// missing. An empty list of yearly entries leaves the row untouched.
        /// </summary>
        private void CopierTvaExo(TVAView tvaEnCours, TVA tvaACopier)
        {
            var listeTvaExo = tvaACopier.ListeTvaExo;
            //Si un TvaExo de la TVA correspond à l'exercice en cours
            if (listeTvaExo.Any(tva => GuidHelper.IsEqual(tva.ExerciceId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut)))
            {
                //Alors on ajoute la liste de TvaExo au TVA courant
                tvaEnCours.SetValueWithoutEdit(TVAView.ListeTvaExoProperty, tvaACopier.ListeTvaExo);
            }
            //Sinon on crée un TvaExo pour l'exercice en cours
            else
            {
                //On prend le compte du 1er TvaExo renvoyé pour la base du nouveau
                var premierTvaExo = listeTvaExo.FirstOrDefault();
                if (premierTvaExo != null)
                {
                    var resultatCompte = CompteDataProvider.ChargerCompteParId(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, premierTvaExo.ExerciceId, premierTvaExo.CompteId);
                    tvaEnCours.CheckBusinessResult(resultatCompte);
                    if (resultatCompte.IsSuccess && resultatCompte.Value != null)
                    {
                        //Création d'un compte de taxe à partir du compte du premier TvaExo, s'il est inexistant
                        var compteTaxe = CompteDataProvider.ChargerCreerCompteParNumero(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, resultatCompte.Value.CompteInfosBase.Compte, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                        tvaEnCours.CheckBusinessResult(compteTaxe);
                        if (compteTaxe.IsSuccess && compteTaxe.Value != null)
                        {
                            //Ajout du nouveau TVAExo pour l'exercice en cours
                            listeTvaExo.Add(new TVAExo
                            {
                                CompteId = compteTaxe.Value.Id,
                                ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
                                TVAId = tvaACopier.Id,
                                TauxLibre = premierTvaExo.TauxLibre,
                            });
                            tvaEnCours.SetValueWithoutEdit(TVAView.ListeTvaExoProperty, listeTvaExo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode appelée lors de la sélection d'un type taux de TVA.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TypeTauxTVA, TypeTauxTVAView, string> e)
        {
            // A null parent means the rate type was removed by hand. In that case the active rate
            // is not recomputed.
            var tva = e.EntityView.ParentView as TVAView;
            // Si la parentView est null c'est que l'on a retiré le type de taux manuellement -> Hors ceci ne recalcul pas le taux fermé
            if (tva != null)
            {
                //Récupère le taux actif a partir de la date de TVA actif
                TypeTauxTVA tauxTVA = TypeTauxTVAProvider.DonneTypeTauxTVAParCode(e.CurrentValue).Value;
                //Si dans la BDD il est précisé qu'un taux est obligatoire mais que dans la GCGI il n'est pas possible d'avoir de donnés ce type de TVA
                if (tauxTVA == null)
                    tauxTVA = new TypeTauxTVA() { ListeValeurTauxTVA = new List<ValeurTauxTVA>() };
                // This uses the applied filter entity, while the rate-type lookup uses the one
                // being edited. The two dates can differ until the filter is applied.
                tva.TauxActif = TVARules.DonneValeurTauxActifTVA(Filtres.Entity.DateTauxActif, tva.DateDebut, tva.DateFin, tauxTVA.ListeValeurTauxTVA).ArrondirMontant(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
            }
        }

        #endregion [Event]




    }
}
