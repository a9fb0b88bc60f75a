using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    public class VersionProgTravailView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView> VersionProgTravailViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Nullable<System.DateTime>> DateModificationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Nullable<int>> DomaineIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Nullable<bool>> EstActifMajAutoProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, string> NumeroProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Guid> PerimetreIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail> StatutProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView> CaracteristiquesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProgTrvBrancheView> ListeBranchesProperty;
        static VersionProgTravailView()
        {
            VersionProgTravailViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView>();
            DateModificationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Nullable<System.DateTime>>("DateModification");
            DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Nullable<int>>("DomaineId");
            EstActifMajAutoProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Nullable<bool>>("EstActifMajAuto");
            IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Guid>("Id");
            NumeroProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, string>("Numero");
            PerimetreIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, System.Guid>("PerimetreId");
            StatutProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail>("Statut");
            CaracteristiquesProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView>("Caracteristiques");
            ListeBranchesProperty = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.VersionProgTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProgTrvBrancheView>("ListeBranches");
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateModificationProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(DateModificationProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifMajAuto
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstActifMajAutoProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstActifMajAutoProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(IdProperty, value);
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
        public System.Guid PerimetreId
        {
            get
            {
                return base.GetValue<System.Guid>(PerimetreIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(PerimetreIdProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail Statut
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail>(StatutProperty);
            }
            set
            {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail>(StatutProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView Caracteristiques
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView>(CaracteristiquesProperty);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProgTrvBrancheView> ListeBranches
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProgTrvBrancheView>>(ListeBranchesProperty);
            }
        }
    }
}
