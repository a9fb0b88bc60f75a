using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique
{
    /// <summary>
    /// <b>View</b> designer file for <see cref="ParamSaisieAffectationCelluleUI"/>.
    /// </summary>
    public partial class ParamSaisieAffectationCelluleUIView : Lanlavik.Windows.Data.EntityViewBase<ParamSaisieAffectationCelluleUI>
    {
        #region Properties

        #region Specific to the EntityInstanceProperty

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView> ParamSaisieAffectationCelluleUIViewInstance = new EntityInstanceProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView>();

        #endregion

        #region Specific to the EntityDescriptorProperty. Do not modify the name of the properties, as they are used in the PropertyComparer.

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, System.Guid> IdProperty = new EntityValueProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, System.Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, System.Object> ValeurProperty = new EntityValueProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, System.Object>("Valeur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, System.Nullable<System.Boolean>> EstCelluleActiviteDecoupeProperty = new EntityValueProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, System.Nullable<System.Boolean>>("EstCelluleActiviteDecoupe");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView> ListeLigneAffectationAnalytiqueProperty = new EntityListProperty<ParamSaisieAffectationCelluleUI, ParamSaisieAffectationCelluleUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView>("ListeLigneAffectationAnalytique");

        /// <summary>
        /// Obtient ou définit l'identifiant de la cellule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }
            set
            {
                SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la cellule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Object Valeur
        {
            get
            {
                return GetValue<System.Object>(ValeurProperty);
            }
            set
            {
                SetValue<System.Object>(ValeurProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si la cellule est celle de l'activité début à reporter partiellement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCelluleActiviteDecoupe
        {
            get
            {
                return GetValue<System.Nullable<System.Boolean>>(EstCelluleActiviteDecoupeProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Boolean>>(EstCelluleActiviteDecoupeProperty, value);
            }
        }

        /// <summary>
        /// Obtient la liste des lignes analytiques de la cellule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView> ListeLigneAffectationAnalytique
        {
            get
            {
                return GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView>>(ListeLigneAffectationAnalytiqueProperty);
            }
        }

        #endregion

        #endregion

        Windows.Data.DynamicCell _dynamicCell;
        public Windows.Data.DynamicCell DynamicCell
        {
            get
            {
                // #SPECIFIQUE : Ajout d'un dynamic cell pour bénéficier des mécanismes de la grille au niveau des cellules de lignes analytiques
                if (_dynamicCell == null)
                {
                    if (this.EstCelluleActiviteDecoupe.GetValueOrDefault())
                    {
                        _dynamicCell = new Windows.Data.DynamicCell(this, ValeurProperty.Name, Data.DynamicDataType.ComboBox);
                    }
                    else if (this.Valeur is System.Boolean)
                    {
                        _dynamicCell = new Windows.Data.DynamicCell(this, ValeurProperty.Name, Data.DynamicDataType.Boolean);
                    }
                    else
                    {
                        throw new System.InvalidOperationException("ParamSaisieAffectationCelluleUIView.DynamicCell");
                    }
                }
                return _dynamicCell;
            }
        }
    }
}
