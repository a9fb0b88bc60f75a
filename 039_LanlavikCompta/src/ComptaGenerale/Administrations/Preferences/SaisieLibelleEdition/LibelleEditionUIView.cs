namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.SaisieLibelleEdition {
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Classe de base des vues de l'entité "CO.ComptaGenerale.UIEntities.LibelleEditionUI".
    /// Cette classe ne doit pas être modifiée car elle est régénérée en permanence.
    /// Toutes les modifications de ce fichier seront perdues à la prochaine régénération.
    /// Pour ajuster la vue, veuillez utiliser la classe "LibelleEditionUIView".
    /// </summary>
    public class LibelleEditionUIView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI> {
        
        /// <summary>
        /// Descripteur de propriété permettant d'accéder à la vue courante depuis les instances de l'entité associée.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView> LibelleEditionUIViewInstance;
        
        /// <summary>
        /// Descripteur de propriété pour accéder à la composante de données "LibelleProvisoire".
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView, Lanlavik.Compta.ComptaGenerale.Common.CParac, CParacView> LibelleProvisoireProperty;
        
        /// <summary>
        /// Descripteur de propriété pour accéder à la composante de données "LibelleDefinitif".
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView, Lanlavik.Compta.ComptaGenerale.Common.CParac, CParacView> LibelleDefinitifProperty;
        
        /// <summary>
        /// Descripteur de propriété pour accéder à la composante de données "Copyright".
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView, Lanlavik.Compta.ComptaGenerale.Common.CParac, CParacView> CopyrightProperty;
        
        static LibelleEditionUIView() {
            LibelleEditionUIViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView>();
            LibelleProvisoireProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView, Lanlavik.Compta.ComptaGenerale.Common.CParac, CParacView>("LibelleProvisoire");
            LibelleDefinitifProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView, Lanlavik.Compta.ComptaGenerale.Common.CParac, CParacView>("LibelleDefinitif");
            CopyrightProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.LibelleEditionUI, LibelleEditionUIView, Lanlavik.Compta.ComptaGenerale.Common.CParac, CParacView>("Copyright");
        }
        
        /// <summary>
        /// Obtient la vue de la composante associée à la propriété "LibelleProvisoire".
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CParacView LibelleProvisoire {
            get {
                return this.GetValue<CParacView>(LibelleProvisoireProperty);
            }
        }
        
        /// <summary>
        /// Obtient la vue de la composante associée à la propriété "LibelleDefinitif".
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CParacView LibelleDefinitif {
            get {
                return this.GetValue<CParacView>(LibelleDefinitifProperty);
            }
        }
        
        /// <summary>
        /// Obtient la vue de la composante associée à la propriété "Copyright".
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CParacView Copyright {
            get {
                return this.GetValue<CParacView>(CopyrightProperty);
            }
        }
    }
}
