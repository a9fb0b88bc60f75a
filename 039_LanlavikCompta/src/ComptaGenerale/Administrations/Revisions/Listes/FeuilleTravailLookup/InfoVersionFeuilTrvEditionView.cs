using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class InfoVersionFeuilTrvEditionView : Lanlavik.Windows.Data.EntityViewBase<InfoVersionFeuilTrvEdition>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> InfoVersionFeuilTrvEditionViewInstance =
            new EntityInstanceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Guid> VersionIdProperty =
            new EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Guid>("VersionId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, TypeForme> TypeEditionProperty =
            new EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, TypeForme>("TypeEdition");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, byte[]> CriteresProperty =
            new EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, byte[]>("Criteres");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView> FormeProperty =
            new EntityReferenceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView>("Forme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid VersionId
        {
            get { return base.GetValue<Guid>(VersionIdProperty); }
            set { base.SetValue<Guid>(VersionIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeForme TypeEdition
        {
            get { return base.GetValue<TypeForme>(TypeEditionProperty); }
            set { base.SetValue<TypeForme>(TypeEditionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Criteres
        {
            get { return base.GetValue<byte[]>(CriteresProperty); }
            set { base.SetValue<byte[]>(CriteresProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IdentificationFormeView Forme
        {
            get { return base.GetValue<IdentificationFormeView>(FormeProperty); }
        }
    }
}
