namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite
{
    using System;

    public class LigneActiviteUIView : Lanlavik.Windows.Data.EntityViewBase<LigneActiviteUI>
    {
        /// <summary>
        /// Instance view
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneActiviteUI, LigneActiviteUIView> LigneActiviteUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneActiviteUI, LigneActiviteUIView>();

        /// <summary>
        /// Libellé de l'axe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string> LibelleAxeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string>("LibelleAxe");

        /// <summary>
        /// Nom de l'axe à regrouper
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string> RegroupementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string>("Regroupement");

        /// <summary>
        /// Libellé de l'activité
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string> LibelleActiviteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, string>("LibelleActivite");

        /// <summary>
        /// Est ligne total
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, global::System.Nullable<bool>> EstLigneTotalProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, global::System.Nullable<bool>>("EstLigneTotal");

        /// <summary>
        /// Est ligne total global
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, global::System.Nullable<bool>> EstLigneTotalGlobalProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneActiviteUI, LigneActiviteUIView, global::System.Nullable<bool>>("EstLigneTotalGlobal");

        /// <summary>
        /// Liste des cellules
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<LigneActiviteUI, LigneActiviteUIView, CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView> ListeCelluleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<LigneActiviteUI, LigneActiviteUIView, CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView>("ListeCellule");

        /// <summary>
        /// Code Activité
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<LigneActiviteUI, LigneActiviteUIView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<LigneActiviteUI, LigneActiviteUIView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("CodeActivite");

        #region Properties

        /// <summary>
        /// Libellé de l'axe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleAxe
        {
            get
            {
                return base.GetValue<string>(LibelleAxeProperty);
            }
            set
            {
                base.SetValue<string>(LibelleAxeProperty, value);
            }
        }

        /// <summary>
        /// Nom de l'axe à regrouper
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Regroupement
        {
            get
            {
                return base.GetValue<string>(RegroupementProperty);
            }
            set
            {
                base.SetValue<string>(RegroupementProperty, value);
            }
        }

        /// <summary>
        /// Libellé de l'activité
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleActivite
        {
            get
            {
                return base.GetValue<string>(LibelleActiviteProperty);
            }
            set
            {
                base.SetValue<string>(LibelleActiviteProperty, value);
            }
        }

        /// <summary>
        /// Est ligne total
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstLigneTotal
        {
            get
            {
                return base.GetValue<global::System.Nullable<bool>>(EstLigneTotalProperty);
            }
            set
            {
                base.SetValue<global::System.Nullable<bool>>(EstLigneTotalProperty, value);
            }
        }

        /// <summary>
        /// Est ligne total global
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstLigneTotalGlobal
        {
            get
            {
                return base.GetValue<global::System.Nullable<bool>>(EstLigneTotalGlobalProperty);
            }
            set
            {
                base.SetValue<global::System.Nullable<bool>>(EstLigneTotalGlobalProperty, value);
            }
        }

        /// <summary>
        /// Liste des cellules
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<CelluleValeurQuantiteUIView> ListeCellule
        {
            get
            {
                return base.GetValue<global::Lanlavik.Windows.Data.ListView<CelluleValeurQuantiteUIView>>(ListeCelluleProperty);
            }
        }

        /// <summary>
        /// Code Activité
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView CodeActivite
        {
            get
            {
                return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>(CodeActiviteProperty);
            }
        }
        #endregion Properties
    }
}
