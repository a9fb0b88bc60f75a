namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Describes an view of PanierSvgGE. Read Primitive properties are fully implemented as read/write for convenience.
    /// However, a managed entity view should declare all properties as readonly.
    /// </summary>
    /// <typeparam name="T">The type of entity which the view is wrapping</typeparam>
    public class PanierSvgGEView<T> : Lanlavik.Windows.Data.EntityViewBase<T>
        where T : PanierSvgGE
    {
        /// <summary>
        /// The descriptor for the PanierSvgGE instance property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, PanierSvgGEView<T>> PanierSvgGEViewInstance = new EntityInstanceProperty<T, PanierSvgGEView<T>>();
        
        /// <summary>
        /// The descriptor for the "NomFichier" string property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, PanierSvgGEView<T>, string> NomFichierProperty = new EntityValueProperty<T, PanierSvgGEView<T>, string>("NomFichier");
        
        /// <summary>
        /// The descriptor for the "ListeStatutVersion" StatutVersion list property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<T, PanierSvgGEView<T>, StatutVersion> ListeStatutVersionProperty = new EntityListPrimitiveProperty<T, PanierSvgGEView<T>, StatutVersion>("ListeStatutVersion");
        
        /// <summary>
        /// The descriptor for the "EstEtatAvecLiens" bool? property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, PanierSvgGEView<T>, bool?> EstEtatAvecLiensProperty = new EntityValueProperty<T, PanierSvgGEView<T>, bool?>("EstEtatAvecLiens");
        
        /// <summary>
        /// The descriptor for the "EstSauvegardeAvecModifications" bool? property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, PanierSvgGEView<T>, bool?> EstSauvegardeAvecModificationsProperty = new EntityValueProperty<T, PanierSvgGEView<T>, bool?>("EstSauvegardeAvecModifications");
        
        /// <summary>
        /// The descriptor for the "ListeEtatForme" ListeEtatFormeDiffusion property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<T, PanierSvgGEView<T>, ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView> ListeEtatFormeProperty = new EntityReferenceProperty<T, PanierSvgGEView<T>, ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView>("ListeEtatForme");
        
        /// <summary>
        /// Gets or sets the string value for NomFichier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichier
        {
            get
            {
                return this.GetValue(PanierSvgGEView<T>.NomFichierProperty);
            }
            set
            {
                this.SetValue(PanierSvgGEView<T>.NomFichierProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the StatutVersion list for ListeStatutVersion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<StatutVersion> ListeStatutVersion
        {
            get
            {
                return this.GetValue(PanierSvgGEView<T>.ListeStatutVersionProperty);
            }
            set
            {
                this.SetValue(PanierSvgGEView<T>.ListeStatutVersionProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the bool? value for EstEtatAvecLiens
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEtatAvecLiens
        {
            get
            {
                return this.GetValue(PanierSvgGEView<T>.EstEtatAvecLiensProperty);
            }
            set
            {
                this.SetValue(PanierSvgGEView<T>.EstEtatAvecLiensProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the bool? value for EstSauvegardeAvecModifications
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSauvegardeAvecModifications
        {
            get
            {
                return this.GetValue(PanierSvgGEView<T>.EstSauvegardeAvecModificationsProperty);
            }
            set
            {
                this.SetValue(PanierSvgGEView<T>.EstSauvegardeAvecModificationsProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the ListeEtatFormeDiffusion reference for ListeEtatForme
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListeEtatFormeDiffusionView ListeEtatForme
        {
            get
            {
                return this.GetValue(PanierSvgGEView<T>.ListeEtatFormeProperty);
            }
        }
    }
}
