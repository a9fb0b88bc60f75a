namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier
{
	using CFGIP.General.Parametres.Tiers;
	using Lanlavik.CFGIP.General.Parametres;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	using System.Windows.Controls;

    /// <summary>
    /// Vue sur l'entité de paramétrage d'initialisation d'un dossier.
    /// </summary> 
    public class ParamInitialisationDossierView : Lanlavik.Windows.Data.EntityViewBase<ParamInitialisationDossier>
    {
        #region Propriétés Métier

        /// <summary>
        /// Id du dossier de base.
        /// </summary>
        public System.Guid DossierBaseId
        {
            get
            {
                return this.GetValue(DossierBaseIdProperty);
            }

            set
            {
                this.SetValue(DossierBaseIdProperty, value);
            }
        }

        /// <summary>
        /// Libellé du dossier de base.
        /// </summary>
        [Lanlavik.Data.DependOn("DossierBaseId")]
        public string LibelleDossierBase
        {
            get
            {
                string libelle = string.Empty;
                if (!this.DossierBaseId.IsNullOrEmpty())
                {
                    BusinessResult<EntiteChoixEntreprise> result =
                        this.Module.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntrepriseSansGestionDroits(this.DossierBaseId, DateTime.Now, Guid.Empty);

                    if (result.IsSuccess && result.Value != null)
                    {
                        libelle = result.Value.Identification;
                    }
                    else
                    {
                        this.CheckBusinessResult(result);
                    }
                }

                return libelle;
            }
        }

        /// <summary>
        /// Retourne le droit du champ 'Dossier étalon'.
        /// </summary>
        [Lanlavik.Data.DependOn("EstDossierEtalon")]
        public RightType DossierEtalonRightType
        {
            get
            {
                if (this.EstDossierEtalon.HasValue)
                {
                    if (this.EstDossierEtalon.Value)
                    {
                        return RightType.ReadOnly;
                    }
                }

                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Retourne le droit du champ 'Créer un deuxième exercice'.
        /// </summary>
        [Lanlavik.Data.DependOn("EstDossierEtalon")]
        public RightType CreationExo2RightType
        {
            get
            {
                if (this.EstDossierEtalon.HasValue)
                {
                    if (this.EstDossierEtalon.Value)
                    {
                        return RightType.Hidden;
                    }
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Retourne la longueur max du libellé dossier.
        /// </summary>
        [Lanlavik.Data.DependOn("EstDossierEtalon")]
        public int LibelleMaxLenght
        {
            get
            {
                if (this.EstDossierEtalon.HasValue)
                {
                    if (this.EstDossierEtalon.Value)
                    {
                        return 30;
                    }
                }

                return 35;
            }
        }

        #endregion

        #region Propriete Event

        #region MyRegion

        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.Guid}" /> instance containing the event data.</param>
        private static void DossierBaseIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, Guid> e)
        {
            BusinessResult<EntiteChoixEntreprise> result =
                e.EntityView.Module.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntrepriseSansGestionDroits(e.CurrentValue, DateTime.Now, UIContextBase<EntreeComptaUIContext>.GetContext(e.EntityView.Module).IdCollaborateur);

            if (result.IsSuccess && result.Value != null)
            {
                e.EntityView.CodeDossierBase = result.Value.Code;
            }

            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>
        /// Controles de validité de la propriété <see cref="ParamInitialisationDossierView.DateFinExo1Property" />
        /// lorsqu'on modifie la propriété.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.Nullable{System.DateTime}}" /> instance containing the event data.</param>
        private static void DateFinExo1Property_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                if (!InitialisationDossierUIRules.ValiderDateFinExercice(e.EntityView.DateDebutExo1, e.ProposedValue))
                {
                    e.CancelValue = true;
                }
            }
        }

        /// <summary>
        /// Controles de validité de la propriété <see cref="ParamInitialisationDossierView.DateFinExo2Property" />
        /// lorsqu'on modifie la propriété.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.Nullable{System.DateTime}}" /> instance containing the event data.</param>
        private static void DateFinExo2Property_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                if (!InitialisationDossierUIRules.ValiderDateFinExercice(e.EntityView.DateDebutExo2, e.ProposedValue))
                {
                    e.CancelValue = true;
                }
            }
        }

        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.Nullable{System.DateTime}}" /> instance containing the event data.</param>
        private static void DateDebutExo2Property_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                if (e.CurrentValue.HasValue)
                {
                    ParamInitialisationDossierView view = e.EntityView;
                    DateTime dateFin = e.CurrentValue.Value;
                    dateFin = dateFin.AddYears(1);
                    view.DateFinExo2 = dateFin.AddDays(-1);
                }
            }
        }

        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.Nullable{System.DateTime}}" /> instance containing the event data.</param>
        private static void DateDebutExo1Property_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                if (e.CurrentValue.HasValue)
                {
                    ParamInitialisationDossierView view = e.EntityView;
                    DateTime dateFin = e.CurrentValue.Value;
                    dateFin = dateFin.AddYears(1);
                    view.DateFinExo1 = dateFin.AddDays(-1);
                }
            }
        }

        /// <summary>
        /// Controles de validité de la propriété <see cref="ParamInitialisationDossierView.LibelleProperty" />
        /// lorsqu'on modifie la propriété.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.String}" /> instance containing the event data.</param>
        private static void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, string> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                e.EntityView.CheckBusinessResult(InitialisationDossierRules.ControlerLibelleDossier(e.ProposedValue));
            }
        }

        /// <summary>
        /// Controles de validité de la propriété <see cref="ParamInitialisationDossierView.CodeProperty" />
        /// lorsqu'on modifie la propriété.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs{Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier.ParamInitialisationDossierView, System.String}" /> instance containing the event data.</param>
        private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, string> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                e.EntityView.CheckBusinessResult(InitialisationDossierRules.ControlerCodeDossier(e.ProposedValue));
            }
        }

        #endregion MyRegion

        #region Property Code For View

        public static readonly ViewValueProperty<ParamInitialisationDossierView, Guid> DossierBaseIdProperty = new ViewValueProperty<ParamInitialisationDossierView, Guid>("DossierBaseId", ViewPropertyOptions.NeedEdit);
        #region EntityViewClassProperties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamInitialisationDossier, ParamInitialisationDossierView> ParamInitialisationDossierViewInstance = new EntityInstanceProperty<ParamInitialisationDossier, ParamInitialisationDossierView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string> CodeProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string>("Code");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string> LibelleProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string>("Libelle");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string> MdpProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string>("Mdp");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<TypeDossier>> TypeDossierIdProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<TypeDossier>>("TypeDossierId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string> CategorieRevenuIdProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string>("CategorieRevenuId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<bool>> EstDossierEtalonProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<bool>>("EstDossierEtalon");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>> DateDebutExo1Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>>("DateDebutExo1");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>> DateFinExo1Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>>("DateFinExo1");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>> DateDebutExo2Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>>("DateDebutExo2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>> DateFinExo2Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>>("DateFinExo2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string> CodeDossierBaseProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string>("CodeDossierBase");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string> CodeModeleProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, string>("CodeModele");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<bool>> EstACreerExo2Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<bool>>("EstACreerExo2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>> DateInitialisationProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<DateTime>>("DateInitialisation");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<int>> CodeExercice1Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<int>>("CodeExercice1");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<int>> CodeExercice2Property = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<int>>("CodeExercice2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<Guid>> RapportTraitementIdProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<Guid>>("RapportTraitementId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<bool>> EstInitialisationMinimalisteProperty = new EntityValueProperty<ParamInitialisationDossier, ParamInitialisationDossierView, Nullable<bool>>("EstInitialisationMinimaliste");
        #endregion
        #region Property For View
        /// <summary>
        /// Code.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }

            set
            {
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Libellé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }

            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Mdp.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Mdp
        {
            get
            {
                return this.GetValue(MdpProperty);
            }

            set
            {
                this.SetValue(MdpProperty, value);
            }
        }

        /// <summary>
        /// TypeDossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<TypeDossier> TypeDossierId
        {
            get
            {
                return this.GetValue(TypeDossierIdProperty);
            }

            set
            {
                this.SetValue(TypeDossierIdProperty, value);
            }
        }

        /// <summary>
        /// CategorieRevenuId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenuId
        {
            get
            {
                return this.GetValue(CategorieRevenuIdProperty);
            }

            set
            {
                this.SetValue(CategorieRevenuIdProperty, value);
            }
        }

        /// <summary>
        /// EstDossierEtalon.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstDossierEtalon
        {
            get
            {
                return this.GetValue(EstDossierEtalonProperty);
            }

            set
            {
                this.SetValue(EstDossierEtalonProperty, value);
            }
        }

        /// <summary>
        /// DateDebutExo1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebutExo1
        {
            get
            {
                return this.GetValue(DateDebutExo1Property);
            }

            set
            {
                this.SetValue(DateDebutExo1Property, value);
            }
        }

        /// <summary>
        /// DateFinExo1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFinExo1
        {
            get
            {
                return this.GetValue(DateFinExo1Property);
            }

            set
            {
                this.SetValue(DateFinExo1Property, value);
            }
        }

        /// <summary>
        /// DateDebutExo2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebutExo2
        {
            get
            {
                return this.GetValue(DateDebutExo2Property);
            }

            set
            {
                this.SetValue(DateDebutExo2Property, value);
            }
        }

        /// <summary>
        /// DateFinExo2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFinExo2
        {
            get
            {
                return this.GetValue(DateFinExo2Property);
            }

            set
            {
                this.SetValue(DateFinExo2Property, value);
            }
        }

        /// <summary>
        /// CodeDossierBase.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossierBase
        {
            get
            {
                return this.GetValue(CodeDossierBaseProperty);
            }

            set
            {
                this.SetValue(CodeDossierBaseProperty, value);
            }
        }

        /// <summary>
        /// CodeModele.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeModele
        {
            get
            {
                return this.GetValue(CodeModeleProperty);
            }

            set
            {
                this.SetValue(CodeModeleProperty, value);
            }
        }

        /// <summary>
        /// EstACreerExo2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstACreerExo2
        {
            get
            {
                return this.GetValue(EstACreerExo2Property);
            }

            set
            {
                this.SetValue(EstACreerExo2Property, value);
            }
        }

        /// <summary>
        /// DateInitialisation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateInitialisation
        {
            get
            {
                return this.GetValue(DateInitialisationProperty);
            }

            set
            {
                this.SetValue(DateInitialisationProperty, value);
            }
        }

        /// <summary>
        /// CodeExercice1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> CodeExercice1
        {
            get
            {
                return this.GetValue(CodeExercice1Property);
            }

            set
            {
                this.SetValue(CodeExercice1Property, value);
            }
        }

        /// <summary>
        /// CodeExercice2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> CodeExercice2
        {
            get
            {
                return this.GetValue(CodeExercice2Property);
            }

            set
            {
                this.SetValue(CodeExercice2Property, value);
            }
        }

        /// <summary>
        /// RapportTraitementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> RapportTraitementId
        {
            get
            {
                return this.GetValue(RapportTraitementIdProperty);
            }

            set
            {
                this.SetValue(RapportTraitementIdProperty, value);
            }
        }

        /// <summary>
        /// EstInitialisationMinimaliste.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstInitialisationMinimaliste
        {
            get
            {
                return this.GetValue(EstInitialisationMinimalisteProperty);
            }

            set
            {
                this.SetValue(EstInitialisationMinimalisteProperty, value);
            }
        }
    
        #endregion
        #endregion
        #endregion

        #region Constructeur

        static ParamInitialisationDossierView()
        {
            CodeProperty.CharacterCasing = CharacterCasing.Upper;
            CodeProperty.FilterChar = InitialisationDossierRules.AlphaNumerique;
            CodeProperty.FilterCharMode = FilterCharMode.Authorized;
            CodeProperty.MaxLength = 7;

            DossierBaseIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, System.Guid>>(DossierBaseIdProperty_Changed);

            ////Evenement des propriétés entries.
            CodeProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, string>>(CodeProperty_Changing);
            LibelleProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, string>>(LibelleProperty_Changing);
            DateDebutExo1Property.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?>>(DateDebutExo1Property_Changed);
            DateDebutExo2Property.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?>>(DateDebutExo2Property_Changed);
            DateFinExo1Property.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?>>(DateFinExo1Property_Changing);
            DateFinExo2Property.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, DateTime?>>(DateFinExo2Property_Changing);
        }

        #endregion
    }
}
