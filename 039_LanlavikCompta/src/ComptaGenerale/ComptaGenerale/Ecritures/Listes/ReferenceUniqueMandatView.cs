using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Classe décrivant la vue ReferenceUniqueMandat
    /// </summary>
    public class ReferenceUniqueMandatView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat>
    {
        #region EntityInstanceProperties
        /// <summary>
        /// Propriété de dependency représentant l'instance de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView> ReferenceUniqueMandatViewInstance = 
        		new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView>();
        #endregion
        #region EntityValueProperties
        /// <summary>
        /// Propriété de dependency de mappée à la propriété Numero de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string> NumeroProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string>("Numero");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété DateSignature de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.DateTime?> DateSignatureProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.DateTime?>("DateSignature");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété DateDebutAutorisation de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.DateTime?> DateDebutAutorisationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.DateTime?>("DateDebutAutorisation");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété DateFinAutorisation de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.DateTime?> DateFinAutorisationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.DateTime?>("DateFinAutorisation");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété Etat de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string> EtatProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string>("Etat");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété Defaut de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.Boolean?> DefautProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.Boolean?>("Defaut");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété IdEntreprise de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.Guid> IdEntrepriseProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.Guid>("IdEntreprise");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété Id de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::System.Guid>("Id");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété TypeAmendement de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::Lanlavik.CFGIP.General.Tiers.AmendementType?> TypeAmendementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::Lanlavik.CFGIP.General.Tiers.AmendementType?>("TypeAmendement");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété IBANAmendement de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string> IBANAmendementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string>("IBANAmendement");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété EtatAmendement de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::Lanlavik.CFGIP.General.Tiers.AmendementEtat?> EtatAmendementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, global::Lanlavik.CFGIP.General.Tiers.AmendementEtat?>("EtatAmendement");
        
        /// <summary>
        /// Propriété de dependency de mappée à la propriété ICSPrecedent de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string> ICSPrecedentProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ReferenceUniqueMandatView, string>("ICSPrecedent");
        #endregion
        /// <summary>
        /// Accède ou fixe la propriété Numero de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero {
            get {
                return this.GetValue<string>(NumeroProperty);
            }
            set {
                this.SetValue<string>(NumeroProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété DateSignature de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.DateTime? DateSignature {
            get {
                return this.GetValue<global::System.DateTime?>(DateSignatureProperty);
            }
            set {
                this.SetValue<global::System.DateTime?>(DateSignatureProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété DateDebutAutorisation de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.DateTime? DateDebutAutorisation {
            get {
                return this.GetValue<global::System.DateTime?>(DateDebutAutorisationProperty);
            }
            set {
                this.SetValue<global::System.DateTime?>(DateDebutAutorisationProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété DateFinAutorisation de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.DateTime? DateFinAutorisation {
            get {
                return this.GetValue<global::System.DateTime?>(DateFinAutorisationProperty);
            }
            set {
                this.SetValue<global::System.DateTime?>(DateFinAutorisationProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété Etat de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Etat {
            get {
                return this.GetValue<string>(EtatProperty);
            }
            set {
                this.SetValue<string>(EtatProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété Defaut de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Boolean? Defaut {
            get {
                return this.GetValue<global::System.Boolean?>(DefautProperty);
            }
            set {
                this.SetValue<global::System.Boolean?>(DefautProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété IdEntreprise de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid IdEntreprise {
            get {
                return this.GetValue<global::System.Guid>(IdEntrepriseProperty);
            }
            set {
                this.SetValue<global::System.Guid>(IdEntrepriseProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété Id de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id {
            get {
                return this.GetValue<global::System.Guid>(IdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(IdProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété TypeAmendement de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Tiers.AmendementType? TypeAmendement {
            get {
                return this.GetValue<global::Lanlavik.CFGIP.General.Tiers.AmendementType?>(TypeAmendementProperty);
            }
            set {
                this.SetValue<global::Lanlavik.CFGIP.General.Tiers.AmendementType?>(TypeAmendementProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété IBANAmendement de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string IBANAmendement {
            get {
                return this.GetValue<string>(IBANAmendementProperty);
            }
            set {
                this.SetValue<string>(IBANAmendementProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété EtatAmendement de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.CFGIP.General.Tiers.AmendementEtat? EtatAmendement {
            get {
                return this.GetValue<global::Lanlavik.CFGIP.General.Tiers.AmendementEtat?>(EtatAmendementProperty);
            }
            set {
                this.SetValue<global::Lanlavik.CFGIP.General.Tiers.AmendementEtat?>(EtatAmendementProperty, value);
            }
        }
        
        /// <summary>
        /// Accède ou fixe la propriété ICSPrecedent de l'entité encapsulée par la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ICSPrecedent {
            get {
                return this.GetValue<string>(ICSPrecedentProperty);
            }
            set {
                this.SetValue<string>(ICSPrecedentProperty, value);
            }
        }
    }
}
