using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class IdentificationFormeView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView> IdentificationFormeViewInstance =
            new EntityInstanceProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, Guid> IdProperty =
            new EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, string> CodeFormeProperty =
            new EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, string>("CodeForme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, TypeForme> TypeFormeProperty =
            new EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, TypeForme>("TypeForme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, TypePropriete> TypeProprieteProperty =
            new EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, TypePropriete>("TypePropriete");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return base.GetValue<Guid>(IdProperty); }
            set { base.SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeForme
        {
            get { return base.GetValue<string>(CodeFormeProperty); }
            set { base.SetValue<string>(CodeFormeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeForme TypeForme
        {
            get { return base.GetValue<TypeForme>(TypeFormeProperty); }
            set { base.SetValue<TypeForme>(TypeFormeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePropriete TypePropriete
        {
            get { return base.GetValue<TypePropriete>(TypeProprieteProperty); }
            set { base.SetValue<TypePropriete>(TypeProprieteProperty, value); }
        }
    }
}
