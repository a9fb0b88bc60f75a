namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    
    public partial class AssocieJuridiqueUIView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView> AssocieJuridiqueUIViewInstance = 
            new EntityInstanceProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, DateTime?> DateEntreeProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, DateTime?>("DateEntree");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, DateTime?> DateSortieProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, DateTime?>("DateSortie");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, IntegrationFiscale, IntegrationFiscaleView> IntegrationFiscaleProperty = 
            new EntityReferenceProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, IntegrationFiscale, IntegrationFiscaleView>("IntegrationFiscale");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> NombrePartsActionProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?>("NombrePartsAction");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> NombreDroitsVoteProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?>("NombreDroitsVote");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> NombrePartsNueProprieteProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?>("NombrePartsNuePropriete");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> NombreUsufruitProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?>("NombreUsufruit");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> PourcDetIndirectProperty = 
            new EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?>("PourcDetIndirect");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateEntree
        {
            get
            {
                return this.GetValue(DateEntreeProperty);
            }
            set
            {
                this.SetValue(DateEntreeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateSortie
        {
            get
            {
                return this.GetValue(DateSortieProperty);
            }
            set
            {
                this.SetValue(DateSortieProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IntegrationFiscaleView IntegrationFiscale
        {
            get
            {
                return this.GetValue(IntegrationFiscaleProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? NombrePartsAction
        {
            get
            {
                return this.GetValue(NombrePartsActionProperty);
            }
            set
            {
                this.SetValue(NombrePartsActionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? NombreDroitsVote
        {
            get
            {
                return this.GetValue(NombreDroitsVoteProperty);
            }
            set
            {
                this.SetValue(NombreDroitsVoteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? NombrePartsNuePropriete
        {
            get
            {
                return this.GetValue(NombrePartsNueProprieteProperty);
            }
            set
            {
                this.SetValue(NombrePartsNueProprieteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? NombreUsufruit
        {
            get
            {
                return this.GetValue(NombreUsufruitProperty);
            }
            set
            {
                this.SetValue(NombreUsufruitProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PourcDetIndirect
        {
            get
            {
                return this.GetValue(PourcDetIndirectProperty);
            }
            set
            {
                this.SetValue(PourcDetIndirectProperty, value);
            }
        }
    }
}
