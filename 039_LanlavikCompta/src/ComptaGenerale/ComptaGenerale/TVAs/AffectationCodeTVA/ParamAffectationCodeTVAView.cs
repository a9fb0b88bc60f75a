namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AffectationCodeTVA
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class ParamAffectationCodeTVAView : EntityViewBase<ParamAffectationCodeTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView> ParamAffectationCodeTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>> DateDebutCreationEcritureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>> DateDebutEcritureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>> DateFinCreationEcritureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>> DateFinEcritureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, string> ListeCodesJournauxAExclureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, ProvenanceEcriture> ProvenanceEcritureProperty;

        static ParamAffectationCodeTVAView()
        {
            ParamAffectationCodeTVAView.ParamAffectationCodeTVAViewInstance = new EntityInstanceProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView>();
            ParamAffectationCodeTVAView.DateDebutCreationEcritureProperty = new EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>>("DateDebutCreationEcriture");
            ParamAffectationCodeTVAView.DateDebutEcritureProperty = new EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>>("DateDebutEcriture");
            ParamAffectationCodeTVAView.DateFinCreationEcritureProperty = new EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>>("DateFinCreationEcriture");
            ParamAffectationCodeTVAView.DateFinEcritureProperty = new EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Nullable<DateTime>>("DateFinEcriture");
            ParamAffectationCodeTVAView.DossierIdProperty = new EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, Guid>("DossierId");
            ParamAffectationCodeTVAView.ListeCodesJournauxAExclureProperty = new EntityListPrimitiveProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, string>("ListeCodesJournauxAExclure");
            ParamAffectationCodeTVAView.ProvenanceEcritureProperty = new EntityValueProperty<ParamAffectationCodeTVA, ParamAffectationCodeTVAView, ProvenanceEcriture>("ProvenanceEcriture");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebutCreationEcriture
        {
            get
            {
                return this.GetValue<Nullable<DateTime>>(DateDebutCreationEcritureProperty);
            }
            set
            {
                this.SetValue<Nullable<DateTime>>(DateDebutCreationEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebutEcriture
        {
            get
            {
                return this.GetValue<Nullable<DateTime>>(DateDebutEcritureProperty);
            }
            set
            {
                this.SetValue<Nullable<DateTime>>(DateDebutEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFinCreationEcriture
        {
            get
            {
                return this.GetValue<Nullable<DateTime>>(DateFinCreationEcritureProperty);
            }
            set
            {
                this.SetValue<Nullable<DateTime>>(DateFinCreationEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFinEcriture
        {
            get
            {
                return this.GetValue<Nullable<DateTime>>(DateFinEcritureProperty);
            }
            set
            {
                this.SetValue<Nullable<DateTime>>(DateFinEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return this.GetValue<Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<Guid>(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCodesJournauxAExclure
        {
            get
            {
                return this.GetValue<IList<string>>(ListeCodesJournauxAExclureProperty);
            }
            set
            {
                this.SetValue<IList<string>>(ListeCodesJournauxAExclureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProvenanceEcriture ProvenanceEcriture
        {
            get
            {
                return this.GetValue<ProvenanceEcriture>(ProvenanceEcritureProperty);
            }
            set
            {
                this.SetValue<ProvenanceEcriture>(ProvenanceEcritureProperty, value);
            }
        }
    }
}
