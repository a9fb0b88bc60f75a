namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using System;
    using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;

    /// <summary>
    /// UI container view Entity for the following entity UI class <see cref="Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat"/> 
    /// </summary>
    public class ReferenceUniqueMandatView : EntityViewBase<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat>
    {
        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView> ReferenceUniqueMandatViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView>();

        /// <summary> Gets the <see cref="string" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        { 
            get
            {
                return base.GetValue<string>(NumeroProperty);
            }
            set
            {
                base.SetValue(NumeroProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string> NumeroProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Numero");

        /// <summary> Gets <see cref="System.Nullable{System.DateTime}"/> the value of the property from its owner member </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateSignature
        { 
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateSignatureProperty);
            }
            set
            {
                base.SetValue(DateSignatureProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>> DateSignatureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>>("DateSignature");

        /// <summary> Gets <see cref="System.Nullable{System.DateTime}"/> the value of the property from its owner member </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutAutorisation
        { 
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDebutAutorisationProperty);
            }
            set
            {
                base.SetValue(DateDebutAutorisationProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>> DateDebutAutorisationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>>("DateDebutAutorisation");

        /// <summary> Gets <see cref="System.Nullable{System.DateTime}"/> the value of the property from its owner member </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinAutorisation
        { 
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateFinAutorisationProperty);
            }
            set
            {
                base.SetValue(DateFinAutorisationProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>> DateFinAutorisationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>>("DateFinAutorisation");

        /// <summary> Gets the <see cref="string" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Etat
        { 
            get
            {
                return base.GetValue<string>(EtatProperty);
            }
            set
            {
                base.SetValue(EtatProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string> EtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Etat");

        /// <summary> Gets <see cref="System.Nullable{System.Boolean}"/> the value of the property from its owner member </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> Defaut
        { 
            get
            {
                return base.GetValue<System.Nullable<bool>>(DefautProperty);
            }
            set
            {
                base.SetValue(DefautProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<bool>> DefautProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<bool>>("Defaut");

        /// <summary> Gets the <see cref="System.Guid" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdEntreprise
        { 
            get
            {
                return base.GetValue<System.Guid>(IdEntrepriseProperty);
            }
            set
            {
                base.SetValue(IdEntrepriseProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid> IdEntrepriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid>("IdEntreprise");

        /// <summary> Gets the <see cref="System.Guid" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        { 
            get
            {
                return base.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                base.SetValue(IdProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid>("Id");

        /// <summary> Gets the <see cref="Lanlavik.CFGIP.General.Tiers.AmendementType" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Tiers.AmendementType> TypeAmendement
        { 
            get
            {
                return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Tiers.AmendementType>>(TypeAmendementProperty);
            }
            set
            {
                base.SetValue(TypeAmendementProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, Lanlavik.CFGIP.General.Tiers.AmendementType?> TypeAmendementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, Lanlavik.CFGIP.General.Tiers.AmendementType?>("TypeAmendement");

        /// <summary> Gets the <see cref="string" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string IBANAmendement
        { 
            get
            {
                return base.GetValue<string>(IBANAmendementProperty);
            }
            set
            {
                base.SetValue(IBANAmendementProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string> IBANAmendementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("IBANAmendement");

        /// <summary> Gets the <see cref="Lanlavik.CFGIP.General.Tiers.AmendementEtat" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Tiers.AmendementEtat> EtatAmendement
        { 
            get
            {
                return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Tiers.AmendementEtat>>(EtatAmendementProperty);
            }
            set
            {
                base.SetValue(EtatAmendementProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, Lanlavik.CFGIP.General.Tiers.AmendementEtat?> EtatAmendementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, Lanlavik.CFGIP.General.Tiers.AmendementEtat?>("EtatAmendement");

        /// <summary> Gets the <see cref="string" value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ICSPrecedent
        { 
            get
            {
                return base.GetValue<string>(ICSPrecedentProperty);
            }
            set
            {
                base.SetValue(ICSPrecedentProperty, value);
            }
        }

        /// <summary> Declaration of the Property </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string> ICSPrecedentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("ICSPrecedent");
        /// <summary>
        /// Initializes a new instance of the ReferenceUniqueMandatView class.
        /// </summary>
        public ReferenceUniqueMandatView()
        {
        }
    }
}
