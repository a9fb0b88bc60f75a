namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;

    public class ProprietesVersionProgTravailView : EntityViewBase<ProprietesVersionProgTravail>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView> ProprietesVersionProgTravailViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, DateTime?> DateDebutClotureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, DateTime?> DateFinClotureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?> EstActifDispenseCommentaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?> EstActifGenerationAutoEcriProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?> EstActifTransfoPointImportantProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?> EstInterditAjoutDocumentProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?> EstInterditAjoutFeuilleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?> EstInterditAjoutQuestionProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, Guid?> IdFonctionnelFeuilTrvEnTeteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, Guid?> IdFonctionnelFeuilTrvPiedPageProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, Guid?> ProgRemplacementIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, int?> ProgTravailRemplacementDomaineIdProperty;

        static ProprietesVersionProgTravailView()
        {
            ProprietesVersionProgTravailViewInstance = new EntityInstanceProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView>();
            DateDebutClotureProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, DateTime?>("DateDebutCloture");
            DateFinClotureProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, DateTime?>("DateFinCloture");
            EstActifDispenseCommentaireProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?>("EstActifDispenseCommentaire");
            EstActifGenerationAutoEcriProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?>("EstActifGenerationAutoEcri");
            EstActifTransfoPointImportantProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?>("EstActifTransfoPointImportant");
            EstInterditAjoutDocumentProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?>("EstInterditAjoutDocument");
            EstInterditAjoutFeuilleProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?>("EstInterditAjoutFeuille");
            EstInterditAjoutQuestionProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, bool?>("EstInterditAjoutQuestion");
            IdFonctionnelFeuilTrvEnTeteProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, Guid?>("IdFonctionnelFeuilTrvEnTete");
            IdFonctionnelFeuilTrvPiedPageProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, Guid?>("IdFonctionnelFeuilTrvPiedPage");
            ProgRemplacementIdProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, Guid?>("ProgRemplacementId");
            ProgTravailRemplacementDomaineIdProperty = new EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, int?>("ProgTravailRemplacementDomaineId");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutCloture
        {
            get
            {
                return base.GetValue<DateTime?>(DateDebutClotureProperty);
            }
            set
            {
                base.SetValue<DateTime?>(DateDebutClotureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinCloture
        {
            get
            {
                return base.GetValue<DateTime?>(DateFinClotureProperty);
            }
            set
            {
                base.SetValue<DateTime?>(DateFinClotureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActifDispenseCommentaire
        {
            get
            {
                return base.GetValue<bool?>(EstActifDispenseCommentaireProperty);
            }
            set
            {
                base.SetValue<bool?>(EstActifDispenseCommentaireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActifGenerationAutoEcri
        {
            get
            {
                return base.GetValue<bool?>(EstActifGenerationAutoEcriProperty);
            }
            set
            {
                base.SetValue<bool?>(EstActifGenerationAutoEcriProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActifTransfoPointImportant
        {
            get
            {
                return base.GetValue<bool?>(EstActifTransfoPointImportantProperty);
            }
            set
            {
                base.SetValue<bool?>(EstActifTransfoPointImportantProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstInterditAjoutDocument
        {
            get
            {
                return base.GetValue<bool?>(EstInterditAjoutDocumentProperty);
            }
            set
            {
                base.SetValue<bool?>(EstInterditAjoutDocumentProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstInterditAjoutFeuille
        {
            get
            {
                return base.GetValue<bool?>(EstInterditAjoutFeuilleProperty);
            }
            set
            {
                base.SetValue<bool?>(EstInterditAjoutFeuilleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstInterditAjoutQuestion
        {
            get
            {
                return base.GetValue<bool?>(EstInterditAjoutQuestionProperty);
            }
            set
            {
                base.SetValue<bool?>(EstInterditAjoutQuestionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdFonctionnelFeuilTrvEnTete
        {
            get
            {
                return base.GetValue<Guid?>(IdFonctionnelFeuilTrvEnTeteProperty);
            }
            set
            {
                base.SetValue<Guid?>(IdFonctionnelFeuilTrvEnTeteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdFonctionnelFeuilTrvPiedPage
        {
            get
            {
                return base.GetValue<Guid?>(IdFonctionnelFeuilTrvPiedPageProperty);
            }
            set
            {
                base.SetValue<Guid?>(IdFonctionnelFeuilTrvPiedPageProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ProgRemplacementId
        {
            get
            {
                return base.GetValue<Guid?>(ProgRemplacementIdProperty);
            }
            set
            {
                base.SetValue<Guid?>(ProgRemplacementIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? ProgTravailRemplacementDomaineId
        {
            get
            {
                return base.GetValue<int?>(ProgTravailRemplacementDomaineIdProperty);
            }
            set
            {
                base.SetValue<int?>(ProgTravailRemplacementDomaineIdProperty, value);
            }
        }
    }
}
