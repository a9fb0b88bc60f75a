namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiers
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Compta.Common.ApplicationParametree;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    /// <summary>Represents a view of the <see cref="CriteresGenerationReglementUIView"/> entity.</summary>
    public partial class CriteresGenerationReglementUIView : EntityViewBase<CriteresGenerationReglementUI>
    {
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.CriteresGenerationReglementUIViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView> CriteresGenerationReglementUIViewInstance;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.DossierId"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, System.Guid> DossierIdProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.TypeReglementTiers"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers> TypeReglementTiersProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.TypeReglement"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, Lanlavik.CFGIP.General.Reglements.TypeReglement> TypeReglementProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.CompteRgltId"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, System.Guid?> CompteRgltIdProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.DernierNumeroGenere"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, string> DernierNumeroGenereProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.DernierNumero"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, string> DernierNumeroProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.DateEchance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, System.DateTime?> DateEchanceProperty;
        /// <summary>Identifies the <see cref="CriteresGenerationReglementUIView.EstCompteRgltNonModifiable"/> property.</summary>
        public static readonly ViewValueProperty<CriteresGenerationReglementUIView, bool> EstCompteRgltNonModifiableProperty;
        static CriteresGenerationReglementUIView()
        {
            EstCompteRgltNonModifiableProperty = new ViewValueProperty<CriteresGenerationReglementUIView, bool>("EstCompteRgltNonModifiable");
            CriteresGenerationReglementUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView>();
            DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, System.Guid>("DossierId");
            TypeReglementTiersProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers>("TypeReglementTiers");
            TypeReglementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, Lanlavik.CFGIP.General.Reglements.TypeReglement>("TypeReglement");
            CompteRgltIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, System.Guid?>("CompteRgltId");
            DernierNumeroGenereProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, string>("DernierNumeroGenere");
            DernierNumeroProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, string>("DernierNumero");
            DateEchanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, System.DateTime?>("DateEchance");
            DernierNumeroProperty.MaxLength = NumeroReglementRules.LongueurMaxNumero;
            DernierNumeroGenereProperty.MaxLength = NumeroReglementRules.LongueurMaxNumero;
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers TypeReglementTiers
        {
            get
            {
                return this.GetValue(TypeReglementTiersProperty);
            }
            set
            {
                this.SetValue(TypeReglementTiersProperty, value);
            }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Reglements.TypeReglement TypeReglement
        {
            get
            {
                return this.GetValue(TypeReglementProperty);
            }
            set
            {
                this.SetValue(TypeReglementProperty, value);
            }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? CompteRgltId
        {
            get
            {
                return this.GetValue(CompteRgltIdProperty);
            }
            set
            {
                this.SetValue(CompteRgltIdProperty, value);
            }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierNumeroGenere
        {
            get
            {
                return this.GetValue(DernierNumeroGenereProperty);
            }
            set
            {
                this.SetValue(DernierNumeroGenereProperty, value);
            }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierNumero
        {
            get
            {
                return this.GetValue(DernierNumeroProperty);
            }
            set
            {
                this.SetValue(DernierNumeroProperty, value);
            }
        }

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateEchance
        {
            get
            {
                return this.GetValue(DateEchanceProperty);
            }
            set
            {
                this.SetValue(DateEchanceProperty, value);
            }
        }
    }
}
