using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    public class ReferenceUniqueMandatView : EntityViewBase<ReferenceUniqueMandat>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView> ReferenceUniqueMandatViewInstance = new EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> NumeroProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Numero");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get
            {
                return GetValue<string>(NumeroProperty);
            }
            set
            {
                SetValue(NumeroProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?> DateSignatureProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?>("DateSignature");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateSignature
        {
            get
            {
                return GetValue<DateTime?>(DateSignatureProperty);
            }
            set
            {
                SetValue(DateSignatureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?> DateDebutAutorisationProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?>("DateDebutAutorisation");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutAutorisation
        {
            get
            {
                return GetValue<DateTime?>(DateDebutAutorisationProperty);
            }
            set
            {
                SetValue(DateDebutAutorisationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?> DateFinAutorisationProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?>("DateFinAutorisation");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinAutorisation
        {
            get
            {
                return GetValue<DateTime?>(DateFinAutorisationProperty);
            }
            set
            {
                SetValue(DateFinAutorisationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> EtatProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Etat");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Etat
        {
            get
            {
                return GetValue<string>(EtatProperty);
            }
            set
            {
                SetValue(EtatProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, bool?> DefautProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, bool?>("Defaut");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Defaut
        {
            get
            {
                return GetValue<bool?>(DefautProperty);
            }
            set
            {
                SetValue(DefautProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid> IdEntrepriseProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid>("IdEntreprise");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdEntreprise
        {
            get
            {
                return GetValue<Guid>(IdEntrepriseProperty);
            }
            set
            {
                SetValue(IdEntrepriseProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid> IdProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid>("Id");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementType?> TypeAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementType?>("TypeAmendement");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AmendementType? TypeAmendement
        {
            get
            {
                return GetValue<AmendementType?>(TypeAmendementProperty);
            }
            set
            {
                SetValue(TypeAmendementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> IBANAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("IBANAmendement");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string IBANAmendement
        {
            get
            {
                return GetValue<string>(IBANAmendementProperty);
            }
            set
            {
                SetValue(IBANAmendementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementEtat?> EtatAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementEtat?>("EtatAmendement");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AmendementEtat? EtatAmendement
        {
            get
            {
                return GetValue<AmendementEtat?>(EtatAmendementProperty);
            }
            set
            {
                SetValue(EtatAmendementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> ICSPrecedentProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("ICSPrecedent");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ICSPrecedent
        {
            get
            {
                return GetValue<string>(ICSPrecedentProperty);
            }
            set
            {
                SetValue(ICSPrecedentProperty, value);
            }
        }
    }
}
