using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    public class ProprietesVersionProgTravailView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView> ProprietesVersionProgTravailViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.DateTime>> DateDebutClotureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.DateTime>> DateFinClotureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>> EstActifDispenseCommentaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>> EstActifGenerationAutoEcriProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>> EstActifTransfoPointImportantProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>> EstInterditAjoutDocumentProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>> EstInterditAjoutFeuilleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>> EstInterditAjoutQuestionProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.Guid>> IdFonctionnelFeuilTrvEnTeteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.Guid>> IdFonctionnelFeuilTrvPiedPageProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.Guid>> ProgRemplacementIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<int>> ProgTravailRemplacementDomaineIdProperty;
        static ProprietesVersionProgTravailView()
        {
            ProprietesVersionProgTravailViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView>();
            DateDebutClotureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.DateTime>>("DateDebutCloture");
            DateFinClotureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.DateTime>>("DateFinCloture");
            EstActifDispenseCommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>>("EstActifDispenseCommentaire");
            EstActifGenerationAutoEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>>("EstActifGenerationAutoEcri");
            EstActifTransfoPointImportantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>>("EstActifTransfoPointImportant");
            EstInterditAjoutDocumentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>>("EstInterditAjoutDocument");
            EstInterditAjoutFeuilleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>>("EstInterditAjoutFeuille");
            EstInterditAjoutQuestionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<bool>>("EstInterditAjoutQuestion");
            IdFonctionnelFeuilTrvEnTeteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("IdFonctionnelFeuilTrvEnTete");
            IdFonctionnelFeuilTrvPiedPageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("IdFonctionnelFeuilTrvPiedPage");
            ProgRemplacementIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("ProgRemplacementId");
            ProgTravailRemplacementDomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView, System.Nullable<int>>("ProgTravailRemplacementDomaineId");
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutCloture
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDebutClotureProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(DateDebutClotureProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinCloture
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateFinClotureProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(DateFinClotureProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifDispenseCommentaire
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstActifDispenseCommentaireProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstActifDispenseCommentaireProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifGenerationAutoEcri
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstActifGenerationAutoEcriProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstActifGenerationAutoEcriProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifTransfoPointImportant
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstActifTransfoPointImportantProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstActifTransfoPointImportantProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstInterditAjoutDocument
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstInterditAjoutDocumentProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstInterditAjoutDocumentProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstInterditAjoutFeuille
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstInterditAjoutFeuilleProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstInterditAjoutFeuilleProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstInterditAjoutQuestion
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstInterditAjoutQuestionProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstInterditAjoutQuestionProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelFeuilTrvEnTete
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(IdFonctionnelFeuilTrvEnTeteProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(IdFonctionnelFeuilTrvEnTeteProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelFeuilTrvPiedPage
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(IdFonctionnelFeuilTrvPiedPageProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(IdFonctionnelFeuilTrvPiedPageProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ProgRemplacementId
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(ProgRemplacementIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(ProgRemplacementIdProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> ProgTravailRemplacementDomaineId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(ProgTravailRemplacementDomaineIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(ProgTravailRemplacementDomaineIdProperty, value);
            }
        }
    }
}
