using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantite
{
    #region CelluleValeurQuantiteUIView

    /// <summary>
    /// Classe de vue de l'entité CelluleValeurQuantiteUI.
    /// </summary>
    public class CelluleValeurQuantiteUIView : EntityViewBase<CelluleValeurQuantiteUI>
    {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView> CelluleValeurQuantiteUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, int?> OrdreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, decimal?> ValeurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstModifiableProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid?> ExerciceIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid> QuantiteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid> AxeIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid> ActiviteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstCalculAutoSousActiviteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, CodeActivite, CodeActiviteView> CodeActiviteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstCelluleTotalProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstCelluleTotalGlobalProperty;

        /// <summary>
        /// Initialisation des descriptions de propriétés.
        /// </summary>
        static CelluleValeurQuantiteUIView()
        {
            CelluleValeurQuantiteUIViewInstance = new EntityInstanceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView>();
            OrdreProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, int?>("Ordre");
            DossierIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid>("DossierId");
            ValeurProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, decimal?>("Valeur");
            EstModifiableProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstModifiable");
            ExerciceIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid?>("ExerciceId");
            QuantiteIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid>("QuantiteId");
            AxeIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid>("AxeId");
            ActiviteIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Guid>("ActiviteId");
            EstCalculAutoSousActiviteProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstCalculAutoSousActivite");
            CodeActiviteProperty = new EntityReferenceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, CodeActivite, CodeActiviteView>("CodeActivite");
            EstCelluleTotalProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstCelluleTotal");
            EstCelluleTotalGlobalProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstCelluleTotalGlobal");

            ValeurProperty.FixedInteger = true;
            ValeurProperty.FixedDecimal = true;
            ValeurProperty.MinValue = 0;
            ValeurProperty.MaxValue = decimal.MaxValue;
        }

        /// <summary>
        /// Rafraichir le type de droit de la propriété EstModifiable.
        /// </summary>
        public void ActualiserDependOn()
        {
            RaisePropertyChanged("EstModifiableRightType");
        }

        /// <summary>
        /// Le type de droit de la propriété EstModifiable.
        /// </summary>
        public RightType EstModifiableRightType
        {
            get
            {
                if (this.Module == null)
                {
                    return RightType.None;
                }

                if (this.EstCelluleTotal == true
                    || this.EstCalculAutoSousActivite == true)
                {
                    return RightType.None;
                }
                ISaisieValeurQuantite moduleSaisieValeurQUantite = this.Module as ISaisieValeurQuantite;
                ColonneQuantiteUIView colonneDontQuantite = moduleSaisieValeurQUantite.FiltreModele.ListeColonne[Ordre.Value];

                if (!colonneDontQuantite.EstExerciceAnterieur)
                {
                    if (colonneDontQuantite.EstQuantiteModifiable.Value)
                    {
                        if (this.EstModifiable.Value)
                        {
                            return RightType.Update;
                        }
                    }
                }
                else if (moduleSaisieValeurQUantite.EstSaisiePossibleSurExerciceAnterieur)
                {
                    if (colonneDontQuantite.EstQuantiteModifiable.Value)
                    {
                        if (this.EstModifiable.Value)
                        {
                            return RightType.Update;
                        }
                    }

                }

                return RightType.None;
            }
        }

        /// <summary>
        /// Get CouleurCelluleBrush
        /// </summary>
        [DependOn(nameof(EstModifiable))]
        public SolidColorBrush CouleurCelluleBrush
        {
            get
            {
                if (EstModifiable == true)
                {
                    return Brushes.Transparent;
                }
                else
                {
                    return Brushes.DarkBlue;
                }
            }
        }

        /// <summary>
        /// Get/Set Ordre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get { return GetValue<int?>(OrdreProperty); }
            set { SetValue<int?>(OrdreProperty, value); }
        }

        /// <summary>
        /// Get/Set DossierId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Get/Set Valeur
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Valeur
        {
            get { return GetValue<decimal?>(ValeurProperty); }
            set { SetValue<decimal?>(ValeurProperty, value); }
        }

        /// <summary>
        /// Get/Set EstModifiable
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifiable
        {
            get { return GetValue<bool?>(EstModifiableProperty); }
            set { SetValue<bool?>(EstModifiableProperty, value); }
        }

        /// <summary>
        /// Get/Set ExerciceId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ExerciceId
        {
            get { return GetValue<Guid?>(ExerciceIdProperty); }
            set { SetValue<Guid?>(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Get/Set QuantiteId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid QuantiteId
        {
            get { return GetValue<Guid>(QuantiteIdProperty); }
            set { SetValue<Guid>(QuantiteIdProperty, value); }
        }

        /// <summary>
        /// Get/Set AxeId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AxeId
        {
            get { return GetValue<Guid>(AxeIdProperty); }
            set { SetValue<Guid>(AxeIdProperty, value); }
        }

        /// <summary>
        /// Get/Set ActiviteId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ActiviteId
        {
            get { return GetValue<Guid>(ActiviteIdProperty); }
            set { SetValue<Guid>(ActiviteIdProperty, value); }
        }

        /// <summary>
        /// Get/Set EstCalculAutoSousActivite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCalculAutoSousActivite
        {
            get { return GetValue<bool?>(EstCalculAutoSousActiviteProperty); }
            set { SetValue<bool?>(EstCalculAutoSousActiviteProperty, value); }
        }

        /// <summary>
        /// Get CodeActivite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView CodeActivite
        {
            get { return GetValue<CodeActiviteView>(CodeActiviteProperty); }
        }

        /// <summary>
        /// Get/Set EstCelluleTotal
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCelluleTotal
        {
            get { return GetValue<bool?>(EstCelluleTotalProperty); }
            set { SetValue<bool?>(EstCelluleTotalProperty, value); }
        }

        /// <summary>
        /// Get/Set EstCelluleTotalGlobal
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCelluleTotalGlobal
        {
            get { return GetValue<bool?>(EstCelluleTotalGlobalProperty); }
            set { SetValue<bool?>(EstCelluleTotalGlobalProperty, value); }
        }

    }

    #endregion

    #region LigneActiviteUIView

    /// <summary>
    /// Classe de vue de l'entité LigneActiviteUI.
    /// </summary>
    public class LigneActiviteUIView : EntityViewBase<LigneActiviteUI>
    {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneActiviteUI, LigneActiviteUIView> LigneActiviteUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string> LibelleAxeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string> RegroupementProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string> LibelleActiviteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, bool?> EstLigneTotalProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, bool?> EstLigneTotalGlobalProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<LigneActiviteUI, LigneActiviteUIView, CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView> ListeCelluleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneActiviteUI, LigneActiviteUIView, CodeActivite, CodeActiviteView> CodeActiviteProperty;

        /// <summary>
        /// Initialisation des descriptions de propriétés.
        /// </summary>
        static LigneActiviteUIView()
        {
            LigneActiviteUIViewInstance = new EntityInstanceProperty<LigneActiviteUI, LigneActiviteUIView>();
            LibelleAxeProperty = new EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string>("LibelleAxe");
            RegroupementProperty = new EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string>("Regroupement");
            LibelleActiviteProperty = new EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string>("LibelleActivite");
            EstLigneTotalProperty = new EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, bool?>("EstLigneTotal");
            EstLigneTotalGlobalProperty = new EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, bool?>("EstLigneTotalGlobal");
            ListeCelluleProperty = new EntityListProperty<LigneActiviteUI, LigneActiviteUIView, CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView>("ListeCellule");
            CodeActiviteProperty = new EntityReferenceProperty<LigneActiviteUI, LigneActiviteUIView, CodeActivite, CodeActiviteView>("CodeActivite");
        }

        /// <summary>
        /// Get CouleurLigneCaractere
        /// </summary>
        [DependOn(nameof(EstLigneTotal))]
        [DependOn(nameof(EstLigneTotalGlobal))]
        public SolidColorBrush CouleurLigneCaractere
        {
            get
            {
                if (EstLigneTotal == true
                    || EstLigneTotalGlobal == true)
                {
                    return Brushes.Blue;
                }
                else
                {
                    return Brushes.Black;
                }
            }
        }

        /// <summary>
        /// Get CouleurLigneFond
        /// </summary>
        [DependOn(nameof(EstLigneTotal))]
        [DependOn(nameof(EstLigneTotalGlobal))]
        public SolidColorBrush CouleurLigneFond
        {
            get
            {
                if (EstLigneTotal == true
                    || EstLigneTotalGlobal == true)
                {
                    return Brushes.LightGray;
                }
                else
                {
                    return Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Get/Set LibelleAxe
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleAxe
        {
            get { return GetValue<string>(LibelleAxeProperty); }
            set { SetValue<string>(LibelleAxeProperty, value); }
        }

        /// <summary>
        /// Get/Set Regroupement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Regroupement
        {
            get { return GetValue<string>(RegroupementProperty); }
            set { SetValue<string>(RegroupementProperty, value); }
        }

        /// <summary>
        /// Get/Set LibelleActivite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleActivite
        {
            get { return GetValue<string>(LibelleActiviteProperty); }
            set { SetValue<string>(LibelleActiviteProperty, value); }
        }

        /// <summary>
        /// Get/Set EstLigneTotal
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLigneTotal
        {
            get { return GetValue<bool?>(EstLigneTotalProperty); }
            set { SetValue<bool?>(EstLigneTotalProperty, value); }
        }

        /// <summary>
        /// Get/Set EstLigneTotalGlobal
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLigneTotalGlobal
        {
            get { return GetValue<bool?>(EstLigneTotalGlobalProperty); }
            set { SetValue<bool?>(EstLigneTotalGlobalProperty, value); }
        }

        /// <summary>
        /// Get ListeCellule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<CelluleValeurQuantiteUIView> ListeCellule
        {
            get { return GetValue<ListView<CelluleValeurQuantiteUIView>>(ListeCelluleProperty); }
        }

        /// <summary>
        /// Get CodeActivite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView CodeActivite
        {
            get { return GetValue<CodeActiviteView>(CodeActiviteProperty); }
        }

    }

    #endregion

}
