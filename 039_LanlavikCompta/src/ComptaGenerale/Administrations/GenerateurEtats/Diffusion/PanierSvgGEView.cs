namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion {
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// The view on the PanierSvgGE class.
    /// </summary>
    public class PanierSvgGEView : EntityViewBase<PanierSvgGE> {
        
        /// <summary>
        /// The constant which describes the <see cref="Repertoire"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, string> RepertoireProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, string>("Repertoire", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="EstTransfertPropriete"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool> EstTransfertProprieteProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool>("EstTransfertPropriete", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="DomaineTransfertPropriete"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, System.Nullable<int>> DomaineTransfertProprieteProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, System.Nullable<int>>("DomaineTransfertPropriete", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="EstRemonterDomainesAutorises"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool> EstRemonterDomainesAutorisesProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool>("EstRemonterDomainesAutorises", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="EstVersionEnCoursSauvegardee"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool> EstVersionEnCoursSauvegardeeProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool>("EstVersionEnCoursSauvegardee", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="EstVersionEnTestSauvegardee"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool> EstVersionEnTestSauvegardeeProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool>("EstVersionEnTestSauvegardee", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="EstVersionEnProductionSauvegardee"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool> EstVersionEnProductionSauvegardeeProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool>("EstVersionEnProductionSauvegardee", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="EstVersionArchiveeSauvegardee"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool> EstVersionArchiveeSauvegardeeProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, bool>("EstVersionArchiveeSauvegardee", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="TransfertProprieteRightType"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, RightType> TransfertProprieteRightTypeProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, RightType>("TransfertProprieteRightType", ViewPropertyOptions.None);
        
        /// <summary>
        /// The constant which describes the <see cref="RemonteDomaineRightType"/> property.
        /// </summary>
        public static readonly ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, RightType> RemonteDomaineRightTypeProperty = new ViewBase<PanierSvgGE>.ViewValueProperty<PanierSvgGEView, RightType>("RemonteDomaineRightType", ViewPropertyOptions.None);
        
        // CodeDomGenerator
        /// <summary>
        /// The constant which describes the instance property of this class.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PanierSvgGE, PanierSvgGEView> PanierSvgGEViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PanierSvgGE, PanierSvgGEView>();
        
        // CodeDomGenerator
        /// <summary>
        /// La constante représentant la propriété <see cref="NomFichier"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PanierSvgGE, PanierSvgGEView, string> NomFichierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PanierSvgGE, PanierSvgGEView, string>("NomFichier");
        
        // CodeDomGenerator
        /// <summary>
        /// La constante représentant la propriété <see cref="ListeStatutVersion"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<PanierSvgGE, PanierSvgGEView, StatutVersion> ListeStatutVersionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<PanierSvgGE, PanierSvgGEView, StatutVersion>("ListeStatutVersion");
        
        // CodeDomGenerator
        /// <summary>
        /// La constante représentant la propriété <see cref="EstEtatAvecLiens"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PanierSvgGE, PanierSvgGEView, System.Nullable<bool>> EstEtatAvecLiensProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PanierSvgGE, PanierSvgGEView, System.Nullable<bool>>("EstEtatAvecLiens");
        
        // CodeDomGenerator
        /// <summary>
        /// La constante représentant la propriété <see cref="EstSauvegardeAvecModifications"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PanierSvgGE, PanierSvgGEView, System.Nullable<bool>> EstSauvegardeAvecModificationsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PanierSvgGE, PanierSvgGEView, System.Nullable<bool>>("EstSauvegardeAvecModifications");
        
        // CodeDomGenerator
        /// <summary>
        /// La constante représentant la propriété <see cref="ListeEtatForme"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<PanierSvgGE, PanierSvgGEView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusion, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusionView> ListeEtatFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<PanierSvgGE, PanierSvgGEView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusion, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusionView>("ListeEtatForme");
        
        static PanierSvgGEView() {
            // Specific properties initialization
            NomFichierProperty.MaxLength = 255;
        }
        
        /// <summary>
        /// Gets or sets a value of type System.String.
        /// </summary>
        public string Repertoire {
            get {
                return this.GetValue<string>(RepertoireProperty);
            }
            set {
                this.SetValue<string>(RepertoireProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Boolean.
        /// </summary>
        public bool EstTransfertPropriete {
            get {
                return this.GetValue<bool>(EstTransfertProprieteProperty);
            }
            set {
                this.SetValue<bool>(EstTransfertProprieteProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Nullable`1[System.Int32].
        /// </summary>
        public System.Nullable<int> DomaineTransfertPropriete {
            get {
                return this.GetValue<System.Nullable<int>>(DomaineTransfertProprieteProperty);
            }
            set {
                this.SetValue<System.Nullable<int>>(DomaineTransfertProprieteProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Boolean.
        /// </summary>
        public bool EstRemonterDomainesAutorises {
            get {
                return this.GetValue<bool>(EstRemonterDomainesAutorisesProperty);
            }
            set {
                this.SetValue<bool>(EstRemonterDomainesAutorisesProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Boolean.
        /// </summary>
        public bool EstVersionEnCoursSauvegardee {
            get {
                return this.GetValue<bool>(EstVersionEnCoursSauvegardeeProperty);
            }
            set {
                this.SetValue<bool>(EstVersionEnCoursSauvegardeeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Boolean.
        /// </summary>
        public bool EstVersionEnTestSauvegardee {
            get {
                return this.GetValue<bool>(EstVersionEnTestSauvegardeeProperty);
            }
            set {
                this.SetValue<bool>(EstVersionEnTestSauvegardeeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Boolean.
        /// </summary>
        public bool EstVersionEnProductionSauvegardee {
            get {
                return this.GetValue<bool>(EstVersionEnProductionSauvegardeeProperty);
            }
            set {
                this.SetValue<bool>(EstVersionEnProductionSauvegardeeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type System.Boolean.
        /// </summary>
        public bool EstVersionArchiveeSauvegardee {
            get {
                return this.GetValue<bool>(EstVersionArchiveeSauvegardeeProperty);
            }
            set {
                this.SetValue<bool>(EstVersionArchiveeSauvegardeeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type Lanlavik.Rights.RightType.
        /// </summary>
        public RightType TransfertProprieteRightType {
            get {
                return this.GetValue<RightType>(TransfertProprieteRightTypeProperty);
            }
            set {
                this.SetValue<RightType>(TransfertProprieteRightTypeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets a value of type Lanlavik.Rights.RightType.
        /// </summary>
        public RightType RemonteDomaineRightType {
            get {
                return this.GetValue<RightType>(RemonteDomaineRightTypeProperty);
            }
            set {
                this.SetValue<RightType>(RemonteDomaineRightTypeProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de propriété de type <see cref="System.System.String"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichier {
            get {
                return this.GetValue<string>(NomFichierProperty);
            }
            set {
                this.SetValue<string>(NomFichierProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de propriété de type <see cref="System.System.Collections.Generic.IList`1[[Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion]]"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<StatutVersion> ListeStatutVersion {
            get {
                return this.GetValue<System.Collections.Generic.IList<StatutVersion>>(ListeStatutVersionProperty);
            }
            set {
                this.SetValue<System.Collections.Generic.IList<StatutVersion>>(ListeStatutVersionProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de propriété de type <see cref="System.System.Nullable`1[[System.Boolean]]"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEtatAvecLiens {
            get {
                return this.GetValue<System.Nullable<bool>>(EstEtatAvecLiensProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstEtatAvecLiensProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de propriété de type <see cref="System.System.Nullable`1[[System.Boolean]]"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSauvegardeAvecModifications {
            get {
                return this.GetValue<System.Nullable<bool>>(EstSauvegardeAvecModificationsProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstSauvegardeAvecModificationsProperty, value);
            }
        }

        // CodeDomGenerator
        /// <summary>
        /// Obtient la valeur de propriété de type <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusionView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusionView ListeEtatForme {
            get {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ListeEtatFormeDiffusionView>(ListeEtatFormeProperty);
            }
        }
    }
}
