using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class VersionFeuilTrvView : Lanlavik.Windows.Data.EntityViewBase<VersionFeuilTrv>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView> VersionFeuilTrvViewInstance =
            new EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, Guid> IdProperty =
            new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string> NumeroProperty =
            new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string>("Numero");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, Guid> PerimetreIdProperty =
            new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, StatutVersionProgTravail> StatutProperty =
            new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, StatutVersionProgTravail>("Statut");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string> AideProperty =
            new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string>("Aide");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> InfoEditionProperty =
            new EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>("InfoEdition");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> InfoTableurProperty =
            new EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>("InfoTableur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return base.GetValue<Guid>(IdProperty); }
            set { base.SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get { return base.GetValue<string>(NumeroProperty); }
            set { base.SetValue<string>(NumeroProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return base.GetValue<Guid>(PerimetreIdProperty); }
            set { base.SetValue<Guid>(PerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersionProgTravail Statut
        {
            get { return base.GetValue<StatutVersionProgTravail>(StatutProperty); }
            set { base.SetValue<StatutVersionProgTravail>(StatutProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Aide
        {
            get { return base.GetValue<string>(AideProperty); }
            set { base.SetValue<string>(AideProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfoVersionFeuilTrvEditionView InfoEdition
        {
            get { return base.GetValue<InfoVersionFeuilTrvEditionView>(InfoEditionProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfoVersionFeuilTrvTableurView InfoTableur
        {
            get { return base.GetValue<InfoVersionFeuilTrvTableurView>(InfoTableurProperty); }
        }
    }
}
