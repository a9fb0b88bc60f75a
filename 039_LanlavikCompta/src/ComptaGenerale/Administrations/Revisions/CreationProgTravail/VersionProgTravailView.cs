namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Controls;

    public class VersionProgTravailView : EntityViewBase<VersionProgTravail>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionProgTravail, VersionProgTravailView> VersionProgTravailViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, DateTime?> DateModificationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, int?> DomaineIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, bool?> EstActifMajAutoProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, string> NumeroProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, Guid> PerimetreIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravail, VersionProgTravailView, StatutVersionProgTravail> StatutProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionProgTravail, VersionProgTravailView, InfosVersionProgTravail, InfosVersionProgTravailView> CaracteristiquesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<VersionProgTravail, VersionProgTravailView, ProgTrvBranche, ProgTrvBrancheView> ListeBranchesProperty;

        static VersionProgTravailView()
        {
            VersionProgTravailViewInstance = new EntityInstanceProperty<VersionProgTravail, VersionProgTravailView>();
            DateModificationProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, DateTime?>("DateModification");
            DomaineIdProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, int?>("DomaineId");
            EstActifMajAutoProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, bool?>("EstActifMajAuto");
            IdProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, Guid>("Id");
            NumeroProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, string>("Numero");
            PerimetreIdProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, Guid>("PerimetreId");
            StatutProperty = new EntityValueProperty<VersionProgTravail, VersionProgTravailView, StatutVersionProgTravail>("Statut");
            CaracteristiquesProperty = new EntityReferenceProperty<VersionProgTravail, VersionProgTravailView, InfosVersionProgTravail, InfosVersionProgTravailView>("Caracteristiques");
            ListeBranchesProperty = new EntityListProperty<VersionProgTravail, VersionProgTravailView, ProgTrvBranche, ProgTrvBrancheView>("ListeBranches");
            NumeroProperty.CharacterCasing = CharacterCasing.Upper;
            NumeroProperty.MaxLength = ProgTravailRules.LongueurMaxNumeroVersion;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get
            {
                return base.GetValue<DateTime?>(DateModificationProperty);
            }
            set
            {
                base.SetValue<DateTime?>(DateModificationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return base.GetValue<int?>(DomaineIdProperty);
            }
            set
            {
                base.SetValue<int?>(DomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActifMajAuto
        {
            get
            {
                return base.GetValue<bool?>(EstActifMajAutoProperty);
            }
            set
            {
                base.SetValue<bool?>(EstActifMajAutoProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return base.GetValue<Guid>(IdProperty);
            }
            set
            {
                base.SetValue<Guid>(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get
            {
                return base.GetValue<string>(NumeroProperty);
            }
            set
            {
                base.SetValue<string>(NumeroProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return base.GetValue<Guid>(PerimetreIdProperty);
            }
            set
            {
                base.SetValue<Guid>(PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersionProgTravail Statut
        {
            get
            {
                return base.GetValue<StatutVersionProgTravail>(StatutProperty);
            }
            set
            {
                base.SetValue<StatutVersionProgTravail>(StatutProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfosVersionProgTravailView Caracteristiques
        {
            get
            {
                return base.GetValue<InfosVersionProgTravailView>(CaracteristiquesProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ProgTrvBrancheView> ListeBranches
        {
            get
            {
                return base.GetValue<ListView<ProgTrvBrancheView>>(ListeBranchesProperty);
            }
        }
    }
}
