using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// ReferenceUniqueMandatView
    /// </summary>
    public class ReferenceUniqueMandatView : EntityViewBase<ReferenceUniqueMandat>
    {
        #region Dependency properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView> ReferenceUniqueMandatViewInstance =
            new EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> NumeroProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Numero");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?> DateSignatureProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?>("DateSignature");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?> DateDebutAutorisationProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?>("DateDebutAutorisation");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?> DateFinAutorisationProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, DateTime?>("DateFinAutorisation");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> EtatProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Etat");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, bool?> DefautProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, bool?>("Defaut");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid> IdEntrepriseProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid>("IdEntreprise");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid> IdProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementType?> TypeAmendementProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementType?>("TypeAmendement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> IBANAmendementProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("IBANAmendement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementEtat?> EtatAmendementProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, AmendementEtat?>("EtatAmendement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> ICSPrecedentProperty =
            new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("ICSPrecedent");

        #endregion

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get
            {
                return GetValue(NumeroProperty);
            }
            set
            {
                SetValue(NumeroProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateSignature
        {
            get
            {
                return GetValue(DateSignatureProperty);
            }
            set
            {
                SetValue(DateSignatureProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutAutorisation
        {
            get
            {
                return GetValue(DateDebutAutorisationProperty);
            }
            set
            {
                SetValue(DateDebutAutorisationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinAutorisation
        {
            get
            {
                return GetValue(DateFinAutorisationProperty);
            }
            set
            {
                SetValue(DateFinAutorisationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Etat
        {
            get
            {
                return GetValue(EtatProperty);
            }
            set
            {
                SetValue(EtatProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Defaut
        {
            get
            {
                return GetValue(DefautProperty);
            }
            set
            {
                SetValue(DefautProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdEntreprise
        {
            get
            {
                return GetValue(IdEntrepriseProperty);
            }
            set
            {
                SetValue(IdEntrepriseProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AmendementType? TypeAmendement
        {
            get
            {
                return GetValue(TypeAmendementProperty);
            }
            set
            {
                SetValue(TypeAmendementProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string IBANAmendement
        {
            get
            {
                return GetValue(IBANAmendementProperty);
            }
            set
            {
                SetValue(IBANAmendementProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AmendementEtat? EtatAmendement
        {
            get
            {
                return GetValue(EtatAmendementProperty);
            }
            set
            {
                SetValue(EtatAmendementProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ICSPrecedent
        {
            get
            {
                return GetValue(ICSPrecedentProperty);
            }
            set
            {
                SetValue(ICSPrecedentProperty, value);
            }
        }
    }
}
