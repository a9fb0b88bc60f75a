namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite
{
    using System;
    using System.Windows.Media;
    using Lanlavik.Data;
    
    public class ModeleQuantiteUIView : Lanlavik.Windows.Data.EntityViewBase<ModeleQuantiteUI>
    {
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ModeleQuantiteUI>.ViewValueProperty<ModeleQuantiteUIView, bool> EstNoeudDeveloppeProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ModeleQuantiteUI>.ViewValueProperty<ModeleQuantiteUIView, bool>("EstNoeudDeveloppe");

        /// <summary>
        /// Instance view
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ModeleQuantiteUI, ModeleQuantiteUIView> ModeleQuantiteUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ModeleQuantiteUI, ModeleQuantiteUIView>();

        /// <summary>
        /// Code
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModeleQuantiteUI, ModeleQuantiteUIView, string> CodeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModeleQuantiteUI, ModeleQuantiteUIView, string>("Code");

        /// <summary>
        /// Libellé
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModeleQuantiteUI, ModeleQuantiteUIView, string> LibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModeleQuantiteUI, ModeleQuantiteUIView, string>("Libelle");

        /// <summary>
        /// Ordre d'affichage
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModeleQuantiteUI, ModeleQuantiteUIView, global::System.Nullable<int>> OrdreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModeleQuantiteUI, ModeleQuantiteUIView, global::System.Nullable<int>>("Ordre");

        /// <summary>
        /// Liste des lignes
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ModeleQuantiteUI, ModeleQuantiteUIView, LigneActiviteUI, LigneActiviteUIView> ListeLigneProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ModeleQuantiteUI, ModeleQuantiteUIView, LigneActiviteUI, LigneActiviteUIView>("ListeLigne");

        /// <summary>
        /// Liste des Colonnes
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ModeleQuantiteUI, ModeleQuantiteUIView, ColonneQuantiteUI, ColonneQuantiteUIView> ListeColonneProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ModeleQuantiteUI, ModeleQuantiteUIView, ColonneQuantiteUI, ColonneQuantiteUIView>("ListeColonne");

        #region Properties

        /// <summary>
        /// Gestion du developpement des sous-noeuds propre à la vue
        /// </summary>
        /// <value>Si oui ou non les sous-noeuds sont affichés</value>
        public bool EstNoeudDeveloppe
        {
            get
            {
                return true;
            }
            set
            {
                this.SetValue<bool>(EstNoeudDeveloppeProperty, value);
            }
        }

        /// <summary>
        /// Libellé de l'item calculé pour l'arbre
        /// </summary>
        /// <value>Retourne le Libellé affiché dans l'arbre</value>
        [DependOn("Libelle")]
        public string LibelleNoeud
        {
            get { return this.Libelle; }
        }

        [DependOn("EstNoeudDeveloppe")]
        public static ImageSource IconeNoeud
        {
            get { return (ImageSource)Lanlavik.Windows.Themes.ThemeHelper.FindResource("IconeDossier"); }
        }

        /// <summary>
        /// Code
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue<string>(CodeProperty);
            }
            set
            {
                this.SetValue<string>(CodeProperty, value);
            }
        }

        /// <summary>
        /// Libellé
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Ordre d'affichage
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> Ordre
        {
            get
            {
                return this.GetValue<global::System.Nullable<int>>(OrdreProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<int>>(OrdreProperty, value);
            }
        }

        /// <summary>
        /// Liste des lignes
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LigneActiviteUIView> ListeLigne
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<LigneActiviteUIView>>(ListeLigneProperty);
            }
        }

        /// <summary>
        /// Liste des Colonnes
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<ColonneQuantiteUIView> ListeColonne
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<ColonneQuantiteUIView>>(ListeColonneProperty);
            }
        }
        #endregion Properties
    }
}
