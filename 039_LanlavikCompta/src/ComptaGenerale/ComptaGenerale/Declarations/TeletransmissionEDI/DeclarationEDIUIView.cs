using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Data;
using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    public class DeclarationEDIUIView : EntityViewBase<DeclarationEDIUI>
    {

        #region Description
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityInstanceProperty<DeclarationEDIUI, DeclarationEDIUIView> DeclarationEDIUIViewInstance = new EntityInstanceProperty<DeclarationEDIUI, DeclarationEDIUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid> IdProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid>("Id")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid> DossierIdProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid>("DossierId")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, string> CodeLiasseProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, string>("CodeLiasse")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, DateTime?> DateGenerationProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, DateTime?>("DateGeneration")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, EtatEnvoiDeclaration> EtatDeclarationProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, EtatEnvoiDeclaration>("EtatDeclaration")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, EtatGenerationEDI> EtatGenerationProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, EtatGenerationEDI>("EtatGeneration")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, DateTime?> DateDerniereMiseAJourProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, DateTime?>("DateDerniereMiseAJour")
           ;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, int?> DemandeGenerationIdProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, int?>("DemandeGenerationId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid?> TreatmentReportIdProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid?>("TreatmentReportId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, int?> VersionModeleLiasseUtiliseeProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, int?>("VersionModeleLiasseUtilisee");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public static readonly EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid> PeriodeIdProperty = new EntityValueProperty<DeclarationEDIUI, DeclarationEDIUIView, Guid>("PeriodeId")
           ;
        #endregion

        #region Properties
        public string EtatGenerationString => EnumHelper.GetResourceString(EtatGeneration);
        public string DateDerniereMiseAJourFormatee
        {
            get
            {
                if (!DateDerniereMiseAJour.HasValue || DateTime.Compare(DateDerniereMiseAJour.Value, DateTime.MinValue) == 0)
                {
                    return string.Empty;
                }
                return DateDerniereMiseAJour.ToString();
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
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

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public string CodeLiasse
        {
            get
            {
                return GetValue(CodeLiasseProperty);
            }
            set
            {
                SetValue(CodeLiasseProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public DateTime? DateGeneration
        {
            get
            {
                return GetValue(DateGenerationProperty);
            }
            set
            {
                SetValue(DateGenerationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public EtatEnvoiDeclaration EtatDeclaration
        {
            get
            {
                return GetValue(EtatDeclarationProperty);
            }
            set
            {
                SetValue(EtatDeclarationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public EtatGenerationEDI EtatGeneration
        {
            get
            {
                return GetValue(EtatGenerationProperty);
            }
            set
            {
                SetValue(EtatGenerationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public DateTime? DateDerniereMiseAJour
        {
            get
            {
                return GetValue(DateDerniereMiseAJourProperty);
            }
            set
            {
                SetValue(DateDerniereMiseAJourProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public int? DemandeGenerationId
        {
            get
            {
                return GetValue(DemandeGenerationIdProperty);
            }
            set
            {
                SetValue(DemandeGenerationIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public Guid? TreatmentReportId
        {
            get
            {
                return GetValue(TreatmentReportIdProperty);
            }
            set
            {
                SetValue(TreatmentReportIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public int? VersionModeleLiasseUtilisee
        {
            get
            {
                return GetValue(VersionModeleLiasseUtiliseeProperty);
            }
            set
            {
                SetValue(VersionModeleLiasseUtiliseeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "11.79.0.0")]
        public Guid PeriodeId
        {
            get
            {
                return GetValue(PeriodeIdProperty);
            }
            set
            {
                SetValue(PeriodeIdProperty, value);
            }
        }
        #endregion
    }
}
