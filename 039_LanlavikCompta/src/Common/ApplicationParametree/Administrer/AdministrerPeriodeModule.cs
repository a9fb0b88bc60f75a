using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using System.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Représente l’administration des périodes d’une branche.
    /// </summary>
    public class AdministrerPeriodeModule : UIItemModule<ParamBranche, ParamBrancheView>
    {
        // Parametres donné à l'initilisation de la fenêtre
        private ParamAdministrerPeriodeBrancheForm _parametres = null;
        private NotificationManager _notificationManager;

        #region Properties

        /// <summary>
        /// Définit s'il faut autoriser la visibilité du champ de nom standard
        /// </summary>
        public static readonly ViewValueProperty<AdministrerPeriodeModule, RightType> DroitVisibiliteNomStandardProperty =
            new ViewValueProperty<AdministrerPeriodeModule, RightType>("DroitVisibiliteNomStandard", RightType.Hidden);
        /// <summary>
        /// Définit s'il faut autoriser la visibilité du champ de nom standard
        /// </summary>
        public RightType DroitVisibiliteNomStandard
        {
            get
            {
                return this.GetValue(DroitVisibiliteNomStandardProperty);
            }
            set
            {
                this.SetValue(DroitVisibiliteNomStandardProperty, value);
            }
        }


        /// <summary>
        /// Définit si le droit d’accès à la saisie du type de date
        /// </summary>
        [DependOn("CurrentItem.TypeDateApplication")]
        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche[AnyItems].IsSelected")]
        public RightType DroitVisibiliteTypeMillesime
        {
            get
            {
                if (this.CurrentItem != null)
                {
                    if (this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Millesime)
                    {
                        // Seul l'utilisateur ayant créé le type de date est autorisé à
                        // modifier le type de date 
                        if (!GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, this.CurrentItem.PerimetreIdCreation))
                        {
                            return RightType.ReadOnly;
                        }
                        else
                        {
                            return RightType.Update;
                        }
                    }
                }

                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Définit s’il faut autoriser la visibilité de la date d’application
        /// </summary>
        [DependOn("CurrentItem.TypeDateApplication")]
        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche[AnyItems].IsSelected")]
        public RightType DroitVisibiliteDateDebutAutreType
        {
            get
            {
                if (this.CurrentItem != null)
                {
                    if (this.CurrentItem.TypeDateApplication != EnumTypeDateApplication.Millesime)
                    {
                        // While no type is chosen, the start date is shown but cannot be edited.
                        if ((this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Neant) ||
                            (!GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, this.CurrentItem.PerimetreIdCreation)
                            ))
                        {
                            return RightType.ReadOnly;
                        }
                        return RightType.Update;
                    }
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Définit s’il faut autoriser la visibilité du nom domaine
        /// </summary>
        public RightType DroitVisibiliteNomDomaine
        {
            get
            {
                // The domain name is shown, read-only, only when the active scope is a domain.
                if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre != EnumPerimetre.CodeDomaine)
                {
                    return RightType.Hidden;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Définit s’il faut autoriser la visibilité de la date de fin dans le cas d'un type date application différent de millesimé
        /// </summary>
        [DependOn("CurrentItem.TypeDateApplication")]
        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche[AnyItems].IsSelected")]
        public RightType DroitVisibiliteDateFin
        {
            get
            {
                if (this.CurrentItem != null)
                {
                    if (this.CurrentItem.TypeDateApplication != EnumTypeDateApplication.Millesime)
                    {
                        return RightType.ReadOnly;
                    }
                }
                return RightType.Hidden;

            }
        }

        /// <summary>
        /// Définit s’il faut autoriser la visibilité de la date de fin dans le cas d'un type date application millesimé
        /// </summary>
        [DependOn("CurrentItem.TypeDateApplication")]
        public RightType DroitVisibiliteDateFinMillesime
        {
            get
            {
                if (this.CurrentItem != null)
                {
                    if (this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Millesime)
                    {
                        return RightType.ReadOnly;
                    }
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Définit le niveau d’accès à la code de description
        /// </summary>
        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche[AnyItems].IsSelected")]
        public RightType DroitModification
        {
            get
            {
                if (this.CurrentItem != null)
                {
                    // Seul l'utilisateur ayant créé la période est autorisé à
                    // modifier les Descriptions
                    if (!GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, this.CurrentItem.PerimetreIdCreation) ||
                        this.CurrentItem.ListeParamCaracteristiqueBranche == null ||
                        this.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem == null)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }

                }
                return RightType.ReadOnly;


            }

        }


        /// <summary>
        /// La modification du type de date d'application est autorisée si :
        /// </summary>
        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche.Count")]
        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche[AnyItems].DateDebutApplicationPourAffichage")]
        public RightType DroitModificationTypeDateApplication
        {
            get
            {
                // L'utilisateur est créateur du domaine
                // La branche n'à pas de caractéristiques, ou une caractéristique qui n'a pas de date de début d'application saisie
                if (this.CurrentItem != null && this.CurrentItem.ListeParamCaracteristiqueBranche != null && this.CurrentItem.ListeParamCaracteristiqueBranche.Count == 1 
                    && (!this.CurrentItem.ListeParamCaracteristiqueBranche.First().DateDebutApplicationPourAffichage.HasValue &&
                    !DateHelper.IsEqualTo(this.CurrentItem.ListeParamCaracteristiqueBranche.First().DateDebutApplicationPourAffichage, GeneralesRules.DateMin))            
                    && GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, this.CurrentItem.PerimetreIdCreation))
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Définit si la fenêtre est en mode consultation
        /// </summary>
        public bool EstModeConsultation { get; set; }

        /// <summary>
        /// Attribut permettant de savoir si l'on est en mode test fonctionnel
        /// </summary>
        private bool _testUiFormProxy;

        public bool TestUiFormProxy
        {
            get
            {
                return this._testUiFormProxy;
            }
            set
            {
                this._testUiFormProxy = value;
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Permet d’enregistrer la période.
        /// </summary>
        public static readonly ViewCommandProperty<AdministrerPeriodeModule> ValiderCommandProperty =
            new ViewCommandProperty<AdministrerPeriodeModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

        /// <summary>
        /// Permet d’enregistrer le paramétrage d’une période pour administration.
        /// </summary>
        public ViewCommand ValiderCommand
        {
            get
            {
                return this.GetValue(ValiderCommandProperty);
            }
        }

        private static void ValiderCommandProperty_CanExecute(Object sender,
                                                              ViewCommandCanExecuteEventArgs<AdministrerPeriodeModule> e)
        {
            // Validation is blocked in consultation mode.
            e.CanExecute = !e.EntityView.EstModeConsultation;
        }


        /// <summary>
        /// Validation des données et enregistrement.
        /// </summary>
        /// <param name="sender">
        /// Le commandable qui est à l'origine de l'exécution.
        /// </param>
        /// <param name="e">
        /// Descripteur de commande.
        /// </param>
        private static void ValiderCommandProperty_Execute(Object sender,
                                                           ViewCommandExecutedEventArgs<AdministrerPeriodeModule> e)
        {
            try
            {
                // Permet d'éviter de recharger la branche
                e.EntityView._validationEnCours = true;

                // Enregistre la période
                if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    if (e.EntityView._parametres.ActionRetour != null)
                    {
                        // Retourne la date correspondante à la caractéristique séléctionnée
                        e.EntityView._parametres.ActionRetour(e.EntityView.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.DateDebutApplication);
                    }


                    // The dialog closes only when the save succeeded; on failure it stays open
                    // with the errors shown.
                    UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
                }
            }
            finally
            {
                // Clearing the flag in finally means a save that throws still lets later saves
                // from the manager's own Save command call ActionRetour(null).
                e.EntityView._validationEnCours = false;
            }
        }

        /// <summary>
        /// Annule la saisie et ferme la fenêtre
        /// </summary>
        public static readonly ViewCommandProperty<AdministrerPeriodeModule> AnnulerCommandProperty =
            new ViewCommandProperty<AdministrerPeriodeModule>("AnnulerCommand", AnnulerCommandProperty_Execute);


        /// <summary>
        /// Permet d'annuler les modifications et de fermer la fenêtre
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get
            {
                return this.GetValue(AnnulerCommandProperty);
            }
        }

        private static void AnnulerCommandProperty_Execute(Object sender,
                                                           ViewCommandExecutedEventArgs<AdministrerPeriodeModule> e)
        {
            // Ferme la fenêtre
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Ouvre l'aide sur la fenêtre.
        /// </summary>
        public static readonly ViewCommandProperty<AdministrerPeriodeModule> AideAdministrerPeriodeCommandProperty =
            new ViewCommandProperty<AdministrerPeriodeModule>("AideAdministrerPeriodeCommand", AideAdministrerPeriodeCommandProperty_Execute);

        /// <summary>
        /// Ouvre l'aide sur la fenêtre.
        /// </summary>
        public ViewCommand AideAdministrerPeriodeCommand
        {
            get
            {
                return this.GetValue(AideAdministrerPeriodeCommandProperty);
            }
        }

        static void AideAdministrerPeriodeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerPeriodeModule> e)
        {
            FenetreAideHelper.AfficherAide(@"//ApplicationParametree.Administrer.AdministrerPeriodeForm.AideContextuelle");
        }
        #endregion

        #region InfoBulleSuppression


        /// <summary>
        /// Attribut permettant de stocker l'info bulle affichée quand le bouton de suppression n'est pas actif.
        /// </summary>
        public static readonly ViewValueProperty<AdministrerPeriodeModule, string> InfoBulleSuppressionProperty =
            new ViewValueProperty<AdministrerPeriodeModule, string>("InfoBulleSuppression");

        /// <summary>
        /// Attribut permettant de savoir si une validation est en cours, permet de ne pas charger la branche après la validation.
        /// </summary>
        private bool _validationEnCours = false;


        /// <summary>
        /// Info bulle affichée sur le bouton de suppression.
        /// </summary>
        public string InfoBulleSuppression
        {
            get
            {
                return this.GetValue(InfoBulleSuppressionProperty);
            }
            set
            {
                this.SetValue(InfoBulleSuppressionProperty, value);
            }
        }

        #endregion

        #region Constructeur
        /// <summary>
        /// Instancie us UIItem
        /// </summary>
        /// <returns>Nouvelle instance</returns>
        public AdministrerPeriodeModule()
        {
            this.Manager.SaveExecuted += Manager_SaveExecuted;
            this.Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;

            ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.DeleteRequestMessage += ListeParamCaracteristiqueBrancheProperty_DeleteRequestMessage;
            ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.DeleteItems += ListeParamCaracteristiqueBrancheProperty_DeleteItems;
            ParamBrancheView.ParamBrancheViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamBranche, ParamBrancheView>>(ParamBrancheViewInstance_Validating);
            ParamBrancheView.TypeDateApplicationProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamBranche, ParamBrancheView, EnumTypeDateApplication>>(TypeDateApplicationProperty_Changed);
            ParamBrancheView.DateFinUtilisationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamBranche, ParamBrancheView, DateTime?>>(DateFinUtilisationProperty_Changing);
            ParamCaracteristiqueBrancheView.DateDebutApplicationPourAffichageProperty.Changed += DateDebutApplicationPourAffichageProperty_Changed;

            ParamCaracteristiqueBrancheView.ParamCaracteristiqueBrancheViewInstance.Validating += ParamCaracteristiqueBrancheViewInstance_Validating;

            NomAfficheView.NomAfficheViewInstance.SetDefaultValues += NomAfficheViewInstance_SetDefaultValues;
            ParamCaracteristiqueBrancheView.ParamCaracteristiqueBrancheViewInstance.SetDefaultValues += ParamCaracteristiqueBrancheViewInstance_SetDefaultValues;



        }

        void ParamCaracteristiqueBrancheViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            if (e.EntityView.IsEditing)
            {
                this.InitialiserPeriode(e.EntityView);
            }
        }

        void NomAfficheViewInstance_SetDefaultValues(Object sender,
                                                     EntityInstancePropertySetDefaultValuesEventArgs<NomAffiche, NomAfficheView> e)
        {
            // Défini le périmètre du nom affiche
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }


        private void TypeDateApplicationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, ParamBrancheView, EnumTypeDateApplication> e)
        {
            e.EntityView.ListeParamCaracteristiqueBranche.ForEach(pp =>
                {
                    // Changing the type switches every period between date and vintage entry and
                    // clears all end dates. The end dates are not rebuilt here.
                    pp.EstMillesime = e.CurrentValue == EnumTypeDateApplication.Millesime;
                    pp.DateFinApplication = null;
                });
        }

        /// <summary>
        /// Assure le respect des règles suivantes:
        /// 
        /// Les périodes doivent se chevaucher, en-dehors de cela on ne peut pas avoir deux fois la même
        /// date de début d'application
        /// </summary>
        private void DateDebutApplicationPourAffichageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?> e)
        {
            // Branche hors typeDateApplication ""millesime"
            if (this.CurrentItem.TypeDateApplication != EnumTypeDateApplication.Millesime)
            {
                if (e.ProposedValue != null)
                {
                    // Vérifie que la date de debut d'application est inférieure à la date de fin d'utilisation de la branche, 
                    // S'il y a une date de fin d'utilisation saisie
                    if (this.CurrentItem.DateFinUtilisation != null &&
                        DateHelper.IsGreaterThanOrEqualTo(e.ProposedValue.Value, this.CurrentItem.DateFinUtilisation, DateComparisonType.DateOnly))
                    {
                        e.BusinessResult.AddError(() => e.EntityView.DateDebutApplicationPourAffichage,
                                                BusinessErrorKindsApplicationParametree.DateFinAnterieureDateDebutEnCours, BusinessErrorResApplicationParametree.DateApplication.DateFinAnterieureDateDebutEnCours);
                        return;
                    }

                    // Recherche la période précedente
                    var index = this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(e.EntityView);
                    // For the first period the index is -1, and ElementAtOrDefault returns null.
                    // That null sends the first period into the "first period" branch below.
                    var periodePrecedente = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(index - 1);

                    // Si ce n'est pas la première période
                    if (index > 0 && periodePrecedente != null)
                    {
                        // Si c'est la dernière période de la liste
                        // La nouvelle date de début d'application doit être plus grande que la date de début d'application de la période precedente
                        if (index == this.CurrentItem.ListeParamCaracteristiqueBranche.Count - 1)
                        {
                            if (DateHelper.IsLessThanOrEqualTo(e.ProposedValue.Value, periodePrecedente.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly))
                            {
                                e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtrePosterieure,
                                                      ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtrePosterieure, periodePrecedente.DateDebutApplicationPourAffichage));
                            }
                        }
                        // Sinon, La nouvelle dateApplication doit être comprise entre la date d'application précedente et la 
                        // date d'application de la période suivante
                        else
                        {
                            var periodeSuivante = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(index + 1);

                            // Pour la périodeSuivante
                            if (periodePrecedente != null)
                            {
                                // A middle period must start strictly between its neighbours. An
                                // equal date on either side counts as an error.
                                if (DateHelper.IsLessThanOrEqualTo(e.ProposedValue.Value, periodePrecedente.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly) ||
                                    DateHelper.IsGreaterThanOrEqualTo(e.ProposedValue.Value, periodeSuivante.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly))
                                {
                                    // The wording depends on whether the previous period has a
                                    // start date. Without one, only the upper bound is reported.
                                    if (periodePrecedente.DateDebutApplicationPourAffichage.HasValue)
                                    {
                                        e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreComprisEntre,
                                            ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreComprisEntre, periodePrecedente.DateDebutApplicationPourAffichage, periodeSuivante.DateDebutApplicationPourAffichage));
                                    }
                                    else
                                    {
                                        e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                             ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure, periodeSuivante.DateDebutApplicationPourAffichage));
                                    }

                                }
                            }
                        }
                    }
                    // Sinon, Si c'est la première période
                    // La nouvelle date de début d'application doit être plus petite que la date de début d'application de la dernière période
                    else
                    {
                        var periodeSuivante = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(index + 1);
                        if (periodeSuivante != null)
                        {
                            // The first period must start strictly before the second one.
                            if (DateHelper.IsLessThanOrEqualTo(periodeSuivante.DateDebutApplication, e.ProposedValue, DateComparisonType.DateOnly))
                            {
                                e.BusinessResult.AddError(() => periodeSuivante.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                    ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure, periodeSuivante.DateDebutApplicationPourAffichage));
                            }
                        }
                    }
                }
                // Sinon
                else if (this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(e.EntityView) > 0)
                {
                    // L'utilisateur doit obligatoirement renseigner une date de début d'application
                    e.BusinessResult.AddError(() => e.EntityView.DateDebutApplicationPourAffichage,
                                                BusinessErrorKindsApplicationParametree.DateApplicationObligatoire, BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
                }
            }
        }


        /// <summary>
        /// Assure le respect des règles suivantes:
        /// 
        /// Les périodes doivent se chevaucher, en-dehors de cela on ne peut pas avoir deux fois la même
        /// date de début d'application
        /// </summary>
        private void DateDebutApplicationMillesimePourAffichageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, int?> e)
        {
            // branche "millesimé"
            if (this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Millesime)
            {
                if (e.ProposedValue != null)
                {
                    // Recherche la période précedente
                    var index = this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(e.EntityView);
                    var periodePrecedente = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(index - 1);

                    // Si ce n'est pas la première période
                    if (index > 0 && periodePrecedente != null)
                    {
                        // Si c'est la dernière période de la liste
                        // La nouvelle date de début d'application doit être plus grande que la date de début d'application de la période precedente
                        if (index == this.CurrentItem.ListeParamCaracteristiqueBranche.Count - 1)
                        {
                            // Comparisons on int? are false when either year is null, so an empty
                            // neighbouring year never raises an error here.
                            if (e.ProposedValue <= periodePrecedente.DateDebutApplicationMillesimePourAffichage)
                            {
                                e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationMillesimePourAffichage, BusinessErrorKindsApplicationParametree.DateMillesimeDoitEtrePosterieur,
                                                      ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateMillesimeDoitEtrePosterieur, periodePrecedente.DateDebutApplicationMillesimePourAffichage));
                            }
                        }
                        // Sinon, La nouvelle dateApplication doit être comprise entre la date d'application précedente et la 
                        // date d'application de la période suivante
                        else
                        {
                            var periodeSuivante = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(index + 1);

                            // Pour la périodeSuivante
                            if (periodePrecedente != null)
                            {
                                if (e.ProposedValue <= periodePrecedente.DateDebutApplicationMillesimePourAffichage
                                    || e.ProposedValue >= periodeSuivante.DateDebutApplicationMillesimePourAffichage)
                                {
                                    if (periodePrecedente.DateDebutApplicationMillesimePourAffichage != null)
                                    {
                                        e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationMillesimePourAffichage, BusinessErrorKindsApplicationParametree.DateMillesimeDoitEtreComprisEntre,
                                                ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateMillesimeDoitEtreComprisEntre, periodePrecedente.DateDebutApplicationMillesimePourAffichage, periodeSuivante.DateDebutApplicationMillesimePourAffichage));

                                    }
                                    else
                                    {
                                        e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationMillesimePourAffichage, BusinessErrorKindsApplicationParametree.DateMillesimeDoitEtreAnterieur,
                                                        ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateMillesimeDoitEtreAnterieur, periodeSuivante.DateDebutApplicationMillesimePourAffichage));

                                    }


                                }
                            }
                        }
                    }
                    // Sinon, Si c'est la première période que la modification
                    // La nouvelle date de début d'application doit être plus petite que la date de début d'application de la dernière période
                    else
                    {
                        var periodeSuivante = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(index + 1);
                        if (periodeSuivante != null)
                        {
                            // Same rule as for dates: the first vintage must be strictly earlier
                            // than the second.
                            if (periodeSuivante.DateDebutApplicationMillesimePourAffichage <= e.ProposedValue)
                            {
                                e.BusinessResult.AddError(() => periodeSuivante.DateDebutApplicationMillesimePourAffichage, BusinessErrorKindsApplicationParametree.DateMillesimeDoitEtreAnterieur,
                                                    ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateMillesimeDoitEtreAnterieur, periodeSuivante.DateDebutApplicationMillesimePourAffichage));
                            }
                        }
                    }
                }
                else // Si la date est nulle, l'utilisateur doit obligatoirement renseigner une date de début d'application
                {
                    if (this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(e.EntityView) > 0)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.DateDebutApplicationMillesimePourAffichage,
                                                BusinessErrorKindsApplicationParametree.DateApplicationObligatoire, BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
                    }
                }
            }
        }

        /// <summary>
        /// Assure le respect des règles suivantes :
        /// 
        /// La date de fin d'utilisation de la branche doit être supérieure à la date de début de la caractéristique active
        /// Que l'on soit dans le cas ou il y a plusieurs caractéristiques ou pas
        /// </summary>
        private void DateFinUtilisationProperty_Changing(object sender,
                                                   UpdatablePropertyChangingEventArgs<ParamBranche, ParamBrancheView, DateTime?> e)
        {
            // La date de fin d'activité doit être supérieure à la date de début d'activité,
            // sinon affiche un message d'erreur
            if (e.ProposedValue != null && e.EntityView.ListeParamCaracteristiqueBranche.Any(p => DateHelper.IsLessThan(e.ProposedValue, p.DateDebutApplication, DateComparisonType.DateOnly)))
            {
                e.BusinessResult.AddError(() => e.EntityView.DateFinUtilisation,
                                        BusinessErrorKindsApplicationParametree.DateFinAnterieureDateDebut, BusinessErrorResApplicationParametree.DateApplication.DateFinAnterieureDateDebut);
            }
        }

        /// <summary>
        /// la date de debut d'application doit toujours être inclue dans l'intervale de temps
        /// [ dateDebutCaracteristiquePrecedente - 1 - DateFinCaracteristiqueSuivante  ]
        /// Lors de la modification, on indique automatiquement la date de fin d'application de la caractéristique précédente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateDebutApplicationPourAffichageProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche,ParamCaracteristiqueBrancheView, DateTime?> e)
        {
            if (this.CurrentItem.ListeParamCaracteristiqueBranche != null)
            {
                // CheckEditState is called before each write so that the change is tracked on that
                // period; the previous period gets the same call before its end date is set.
                e.EntityView.CheckEditState();
                // Modifie la date de début d'application 
                e.EntityView.DateDebutApplication = e.CurrentValue;

                if (e.CurrentValue != null)
                {
                    int index = this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(e.EntityView);

                    if (index > 0)
                    {
                        ParamCaracteristiqueBrancheView pred = this.CurrentItem.ListeParamCaracteristiqueBranche[index - 1];
                        pred.CheckEditState();
                        // Only the immediately previous period is updated. For example, a new
                        // start of 2024-01-15 sets the previous period's end to 2024-01-14.
                        // Clearing the date leaves the previous end as it was.
                        pred.DateFinApplication = e.CurrentValue.Value.AddDays(-1);
                    }
                }
            }
        }

        /// <summary>
        /// Assure le respect des règles suivantes :
        /// 
        /// Vérifie que le type date d'application est renseigné
        /// </summary>
        private void ParamBrancheViewInstance_Validating(Object sender,
                                                         EntityInstancePropertyValidatingEventArgs<ParamBranche,
                                                         ParamBrancheView> e)
        {
            var newBranche = e.EntityView.Entity;

            // Only Aucune is checked here, while ControlerValidite also rejects Aucun.
            if (e.EntityView.TypeDateApplication == EnumTypeDateApplication.Neant)
            {
                e.BusinessResult.AddError(() => newBranche.TypeDateApplication,
                                          BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        /// <summary>
        /// Assure le respect des règles suivantes :
        /// 
        /// Date d'application obligatoire
        /// </summary>
        private void ParamCaracteristiqueBrancheViewInstance_Validating(Object sender, EntityInstancePropertyValidatingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
        {
            ParamCaracteristiqueBrancheView curentItemSource = e.EntityView;

            // The first period is exempt, matching the Changing validators that let it have no
            // start date. Later periods need the field that matches their mode.
            if (this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(curentItemSource) > 0)
            {
                // Date non millésimée
                if (!curentItemSource.EstMillesime)
                {
                    if (!curentItemSource.DateDebutApplicationPourAffichage.HasValue)
                    {
                        e.BusinessResult.AddError(() => curentItemSource.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    }
                }
                // Date millésimée
                if (curentItemSource.EstMillesime)
                {
                    if (!curentItemSource.DateDebutApplicationMillesimePourAffichage.HasValue)
                    {
                        e.BusinessResult.AddError(() => curentItemSource.DateDebutApplicationMillesimePourAffichage, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    }
                }
            }
        }

        /// <summary>
        /// Demande d'une précision supplémentaire lors de la suppression de la dernière période, dans le cas
        /// ou la branche a des sous-caractéristiques. L'utilisateur est prévenu que par la même occasion,
        /// ces sous-caractéristiques seront aussi supprimées.
        /// 
        /// </summary>
        private void ListeParamCaracteristiqueBrancheProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ParamCaracteristiqueBrancheView> e)
        {
            if (this.CurrentItem != null && this.CurrentItem.ListeParamCaracteristiqueBranche != null && this.CurrentItem.ListeParamCaracteristiqueBranche.Count > 0)
            {
                // The extra warning is shown only when the selected period has a non-empty
                // EcranId. Otherwise the default delete message is kept.
                if (this.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.HasValue)
                {
                    // écran à zéro?
                    if (!GuidHelper.IsNullOrEmpty(this.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value))
                    {
                        e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerPeriodeForm.MsgConfirmationSuppressionPeriode");
                    }
                }
            }
        }

        /// <summary>
        /// La date de fin d'application de chaque période doit être mise à jour lors d'une suppression
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListeParamCaracteristiqueBrancheProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamCaracteristiqueBrancheView> e)
        {
            // S'il n'y a plus de caractéristiques, on réinitialise les informations par défaut
            if (this.CurrentItem.ListeParamCaracteristiqueBranche == null || this.CurrentItem.ListeParamCaracteristiqueBranche.Count == 0)
            {
                // Once the last period is removed, the branch goes back to "no type and no end
                // date", so the type must be chosen again before a period can be added.
                this.CurrentItem.CheckEditState();
                this.CurrentItem.DateFinUtilisation = null;
                this.CurrentItem.TypeDateApplication = EnumTypeDateApplication.Neant;
            }
            else
            {
                DefinirDateFinPeriode();
            }
        }

        /// <summary>
        /// Définit la date de fin d'application de la période en cours pour toutes les caractéristiques
        /// date de début d'application de la caractéristique suivante moins 1 jour pour chaque cas ou
        /// il y a une caractéristique suivante
        /// </summary>
        private void DefinirDateFinPeriode()
        {
            if (this.CurrentItem != null && this.CurrentItem.ListeParamCaracteristiqueBranche != null)
            {
                for (int i = 0; i < this.CurrentItem.ListeParamCaracteristiqueBranche.Count; i++)
                {
                    var currentCaracteristique = this.CurrentItem.ListeParamCaracteristiqueBranche[i];
                    var nextCaracteristique = this.CurrentItem.ListeParamCaracteristiqueBranche.ElementAtOrDefault(i + 1);

                    currentCaracteristique.CheckEditState();

                    // S'il existe une caractéristique suivante il faut alors modifier la date de fin de la période en cours
                    // date de début de la caractéristique suivante - 1 jour
                    if (nextCaracteristique != null)
                    {
                        if (nextCaracteristique.DateDebutApplicationPourAffichage.HasValue)
                        {
                            // The periods are recomputed in list order. Each one ends the day
                            // before the next one's start. A period ends on null when it is the
                            // last one or when the next period has no start date.
                            currentCaracteristique.DateFinApplication = nextCaracteristique.DateDebutApplicationPourAffichage.Value.AddDays(-1);
                            continue;
                        }
                    }

                    currentCaracteristique.DateFinApplication = null;
                }
            }
        }

        /// <summary>
        /// Implémentation de l'événement du PreviewCommandExecuted du Manager.
        /// </summary>
        /// <param name="sender">Le commandable qui est à l'origine de
        /// l'exécution.</param>
        /// <param name="e">Descripteur de commande.</param>
        private void Manager_PreviewCommandExecuted(Object sender,
                                                    PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // Contrôle la validité du type date application avant l'ajout d'une période
                e.CanExecute = this.ControlerValidite();
            }
            else if (e.Command.Equals(UIModuleManager.RefreshCommand))
            {
                // Refresh discards the edits and re-runs both initialisation steps with the same
                // parameters, which also re-registers the event handlers.
                this.Manager.CancelExecutedDefault(this);

                // Réinitialise le formulaire et les ViewProperty supplémentaires
                this.Initialiser(this._parametres);
                this.InitialiserApresChargement();
            }
            else if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                // The default Cancel is always suppressed. The edits are discarded here only after
                // the user confirms, and the periods are re-initialised after that.
                if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
                {
                    this.Manager.CancelExecutedDefault(this);
                    this.InitialiserApresChargement();
                }
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Implémentation de l'événement du PreviewCommandCanExecute du Manager.
        /// </summary>
        /// <param name="sender">Le commandable qui est à l'origine de
        /// l'exécution.</param>
        /// <param name="e">Arguments d'événement.</param>
        private void Manager_PreviewCommandCanExecute(Object sender,
                                                      PreviewCommandEventArgs e)
        {
            // Vérifie si l'application d'un périmètre peut insérer une nouvelle branche
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // Adding a period requires edit mode and that the active scope is the one that
                // created the branch.
                e.CanExecute = !this.EstModeConsultation && (this.CurrentItem != null && GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, this.CurrentItem.PerimetreIdCreation));
            }
            else if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // The default tooltip is set first, then replaced by the specific reason when
                // deletion is refused.
                this.InfoBulleSuppression = ApplicationResources.Instance.GetString(@"ApplicationParametree.Administrer.AdministrerPeriodeForm.InfoBullSupp");

                // Gère le résultat du DeleteCanExecute
                if (this.EstModeConsultation || this.CurrentItem == null)
                {
                    e.CanExecute = false;
                }
                else
                {
                    // Modifie le texte de l'info bulle quand le bouton est auto masqué ou désactivé
                    if (this.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition == 0)
                    {
                        this.InfoBulleSuppression = ApplicationResources.Instance.GetString(@"ApplicationParametree.Administrer.AdministrerPeriodeForm.InfoBulleSuppressionPeriode0");
                        e.CanExecute = false;
                    }
                    else if (!GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, this.CurrentItem.PerimetreIdCreation))
                    {
                        this.InfoBulleSuppression = ApplicationResources.Instance.GetString(@"ApplicationParametree.Administrer.AdministrerPeriodeForm.InfobullePeriodePerimetre");
                        e.CanExecute = false;
                    }
                }
            }
            else if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                e.CanExecute = !this.EstModeConsultation;
            }
        }

        /// <summary>
        /// Implémentation de l'événement de validation des modifications contenues
        /// dans ce formulaire, par le Manager.
        /// </summary>
        /// <param name="sender">Le commandable qui est à l'origine de
        /// l'exécution.</param>
        /// <param name="e">Descripteur des événements.</param>
        private void Manager_SaveExecuted(Object sender,
                                          ExecutedEventArgs e)
        {
            // Success stays false unless both the type check and the service call succeed.
            e.Success = false;

            // Vérifie la saisie de l'utilisateur pour le type date application
            if (this.ControlerValidite())
            {
                e.Success = this.EnregistrerPeriode();

                // Si l'enregistrement est un succés on récupère le titre pour l'envoyer à l'écran précedent
                if (e.Success)
                {
                    string titre = string.Empty;

                    // Recherche la dernière période
                    var derniereCaracteristique = this.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(p => p.DateDebutApplication);

                    if (derniereCaracteristique != null)
                    {
                        if (DateHelper.IsEqualTo(this.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(p => p.DateDebutApplication).DateDebutApplication,
                                                 derniereCaracteristique.DateDebutApplication, DateComparisonType.DateOnly))
                        {
                            titre = derniereCaracteristique.BrancheNomAfficheDom != null && !string.IsNullOrEmpty(derniereCaracteristique.BrancheNomAfficheDom.Titre)
                                ? derniereCaracteristique.BrancheNomAfficheDom.Titre : derniereCaracteristique.BrancheNomAfficheStd.Titre;// Récupère le titre
                        }
                    }

                    // Affichage Du nom
                    if (!string.IsNullOrEmpty(titre))
                    {
                        // The branch name changes only when a title was found, so an empty title
                        // keeps the previous name.
                        this.CurrentEntity.Nom = titre;
                    }

                    // La sortie s'effectue en passant par l'enregistrement ou bien en DClique dans le cas
                    // où la validation est lancée depuis le bouton de sortie _validationEnCours permet de détacher les deux cas
                    if (!_validationEnCours)
                    {
                        if (this._parametres.ActionRetour != null)
                        {
                            this._parametres.ActionRetour(null);
                        }
                    }

                    ///Notifications
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                    NotificationManager.EnvoyerMessages();
                }
            }
        }
        #endregion

        #region Initialisation
        /// <summary>
        /// Initialise la fenêtre et cache les droits non adaptés au mode consultation
        /// </summary>
        public void Initialiser(ParamAdministrerPeriodeBrancheForm parametres)
        {
            // Vérifie la valeur du paramètre de la branche à traiter
            if (parametres == null)
            {
                // Si on est en mode TestUIFormProxy on instancie les paramètres
                if (this.TestUiFormProxy)
                {
                    parametres = new ParamAdministrerPeriodeBrancheForm();
                }
                else
                {
                    // Parameters are required, except in test mode, where empty parameters are
                    // created instead.
                    throw new ArgumentNullException("parametres", "Le paramètre d'initialisation de la fenêtre des dates d'application est obligatoire");
                }
            }

            // Désactive le lancement de l'événement initialzed pour pouvoir initialiser les Viewproperty s'avrant necessaire
            ParamCaracteristiqueBrancheView.ParamCaracteristiqueBrancheViewInstance.Initialized -= new EventHandler<EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>>(ParamCaracteristiqueBrancheViewInstance_Initialized);

            this._parametres = parametres;
            this.EstModeConsultation = parametres.EstModeConsultation;
            this.CurrentEntity = parametres.ParamBranche;

            // The standard-name field is hidden only in a non-standard scope that created the
            // branch. In every other case it is shown but disabled.
            this.DroitVisibiliteNomStandard = !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre) && CurrentItem != null
                && GuidHelper.IsEqual(CurrentItem.PerimetreIdCreation, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)
                ? RightType.Hidden : RightType.ReadOnly;

        }


        /// <summary>
        /// Initialise la fenêtre après chargement des données
        /// </summary>
        public void InitialiserApresChargement()
        {
            if (this.CurrentItem != null)
            {
                // The display fields and the chained end dates are filled in before the manager's
                // cancel handling and before the Changing validators are attached. The validators
                // therefore do not fire on these initial writes.
                this.CurrentItem.ListeParamCaracteristiqueBranche.ForEach(this.InitialiserPeriode);
                this.Manager.CancelExecutedDefault(this);

                // Réactive le lancement de l'événement initialzed pour pouvoir initialiser les Viewproperty s'avrant necessaire
                ParamCaracteristiqueBrancheView.ParamCaracteristiqueBrancheViewInstance.Initialized -= new EventHandler<EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>>(ParamCaracteristiqueBrancheViewInstance_Initialized);
                ParamCaracteristiqueBrancheView.DateDebutApplicationPourAffichageProperty.Changing -= new EventHandler<UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?>>(DateDebutApplicationPourAffichageProperty_Changing);
                ParamCaracteristiqueBrancheView.DateDebutApplicationMillesimePourAffichageProperty.Changing -= new EventHandler<UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, int?>>(DateDebutApplicationMillesimePourAffichageProperty_Changing);


                ParamCaracteristiqueBrancheView.ParamCaracteristiqueBrancheViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>>(ParamCaracteristiqueBrancheViewInstance_Initialized);
                ParamCaracteristiqueBrancheView.DateDebutApplicationPourAffichageProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?>>(DateDebutApplicationPourAffichageProperty_Changing);
                ParamCaracteristiqueBrancheView.DateDebutApplicationMillesimePourAffichageProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, int?>>(DateDebutApplicationMillesimePourAffichageProperty_Changing);


                // Selection starts on the first period, which is the one that can never be
                // deleted.
                this.CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentToFirst();
            }
        }

        /// <summary>
        /// Vérifie que le type date application choisie est valide avant l'ajout d'une période
        /// </summary>
        /// <returns></returns>
        private bool ControlerValidite()
        {
            // Both Aucune and Aucun count as "no date type chosen".
            if (this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Neant || this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Aucun)            
            {
                ParamBranche currentItem = this.CurrentItem.Entity;
                this.CheckBusinessError(() => currentItem.TypeDateApplication, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                return false;
            }

            return true;
        }


        private void InitialiserPeriode(ParamCaracteristiqueBrancheView view)
        {
            view.DateFinApplication = null;
            view.EstMillesime = this.CurrentItem.TypeDateApplication == EnumTypeDateApplication.Millesime;

            // La date de début d'application = 1/1/1900 => braches sans caractéristiques
            // Cas anormal car si c'est la première période on met 1/1/1970 en dur dans la requête 
            if (view.DateDebutApplication == null || DateHelper.IsEqualTo(view.DateDebutApplication, GeneralesRules.DateMin))
            {
                view.DateDebutApplicationPourAffichage = null;
                view.DateDebutApplicationMillesimePourAffichage = null;
            }
            else // Cas ou il y a au moins une sous-caracteristique
            {
                view.DateDebutApplicationPourAffichage = view.DateDebutApplication.Value;
                // The vintage field keeps only the year. For example, 2023-07-01 shows as 2023.
                view.DateDebutApplicationMillesimePourAffichage = view.DateDebutApplication != null ? (int?)view.DateDebutApplication.Value.Year : null;
            }

            var index = this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(view);
            // Si ce n'est pas la dernière période on met à jour la date de fin d'application
            // date de fin d'application = date de debut d'application de la caractéristique suivante - 1 jour
            if (index < this.CurrentItem.ListeParamCaracteristiqueBranche.Count - 1)
            {
                // The end date is the next period's start minus one day. For example, a next start
                // of 2024-03-01 gives an end of 2024-02-29. The last period keeps the null set
                // above.
                view.DateFinApplication = this.CurrentItem.ListeParamCaracteristiqueBranche[index + 1].DateDebutApplication.Value.AddDays(-1);
            }
        }

        // Défini les valeurs par défaut.
        private void ParamCaracteristiqueBrancheViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
        {
            int index = this.CurrentItem.ListeParamCaracteristiqueBranche.IndexOf(e.EntityView);

            if (index > 0)
            {
                var previousParam = this.CurrentItem.ListeParamCaracteristiqueBranche[index - 1];

                if (previousParam != null)
                {
                    // A new period starts as a copy of the one before it: the free zone and the
                    // parameter zone are copied.
                    e.NewEntity.ZoneLibre = previousParam.ZoneLibre;
                    e.NewEntity.ZoneParametrage = previousParam.ZoneParametrage;

                    if (previousParam.BrancheNomAfficheDom != null && e.NewEntity.BrancheNomAfficheDom != null)
                    {
                        // The display names get fresh ids and are linked to the new period through
                        // ElementId, so the new period owns its own copies rather than sharing the
                        // previous rows.
                        e.NewEntity.BrancheNomAfficheDom.Id = Guid.NewGuid();
                        e.NewEntity.BrancheNomAfficheDom.InfoBulle = previousParam.BrancheNomAfficheDom.InfoBulle;
                        e.NewEntity.BrancheNomAfficheDom.PerimetreId = previousParam.BrancheNomAfficheDom.PerimetreId;
                        e.NewEntity.BrancheNomAfficheDom.Titre = previousParam.BrancheNomAfficheDom.Titre;
                        e.NewEntity.BrancheNomAfficheDom.TypeNomAffiche = previousParam.BrancheNomAfficheDom.TypeNomAffiche;
                        e.NewEntity.BrancheNomAfficheDom.ElementId = e.NewEntity.Id;
                    }

                    if (previousParam.BrancheNomAfficheStd != null && e.NewEntity.BrancheNomAfficheStd != null)
                    {
                        e.NewEntity.BrancheNomAfficheStd.Id = Guid.NewGuid();
                        e.NewEntity.BrancheNomAfficheStd.InfoBulle = previousParam.BrancheNomAfficheStd.InfoBulle;
                        e.NewEntity.BrancheNomAfficheStd.PerimetreId = previousParam.BrancheNomAfficheStd.PerimetreId;
                        e.NewEntity.BrancheNomAfficheStd.Titre = previousParam.BrancheNomAfficheStd.Titre;
                        e.NewEntity.BrancheNomAfficheStd.TypeNomAffiche = previousParam.BrancheNomAfficheStd.TypeNomAffiche;
                        e.NewEntity.BrancheNomAfficheStd.ElementId = e.NewEntity.Id;
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Enregistre une nouvelle période
        /// </summary>
        private bool EnregistrerPeriode()
        {

            // Only the differences since loading are sent: the added, modified and removed
            // periods. The service receives them together with the branch and the active scope.
            var listPeriodeToAdd = ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.GetAddedItems(CurrentItem.ListeParamCaracteristiqueBranche);
            var listPeriodeToUpdate = ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.GetModifiedItems(CurrentItem.ListeParamCaracteristiqueBranche);
            var listPeriodeToDelete = ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.GetRemovedItems(CurrentItem.ListeParamCaracteristiqueBranche);

            var resulBusinessResult = ServiceProviderHelper<IArbreAdministrationService>.Instance.EnregistrerCaracteristiqueBranche(this.CurrentItem.Entity,
                                                                                                                             listPeriodeToAdd,
                                                                                                                             listPeriodeToUpdate,
                                                                                                                             listPeriodeToDelete,
                                                                                                                             ApplicationParametreeUIContext.
                                                                                                                                 DefaultContext.PerimetreIdActif);
            // The service result is checked and shown, and it decides the return value and
            // therefore Success.
            return this.CheckBusinessResult(resulBusinessResult);
        }


        public NotificationManager NotificationManager{
            // The manager is created on first use and reused for every later save.
            get{ return _notificationManager ?? (_notificationManager = new NotificationManager()); }
        }

    }
}
