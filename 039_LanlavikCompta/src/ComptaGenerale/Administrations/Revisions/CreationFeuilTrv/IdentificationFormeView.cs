using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.Restitutions.Editions;

// CODE-GENERATION-START[ClassNameSpace]
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv
// CODE-GENERATION-END[ClassNameSpace]
{
    // CODE-GENERATION-START[ClassViewDefinition]
    [Microsoft.Build.CommandLine.Generators.EntityViewGenerator(CommandLineArguments = "-Culture fr-FR -OutputPath $(OutputDirectoryExtensions)IdentificationFormeView_gen.cs -InitializePropertiesInPartialMethod -PartialClass")]
    public class IdentificationFormeView : EntityViewBase<IdentificationForme>
    // CODE-GENERATION-END[ClassViewDefinition]	
    // CODE-GENERATION-START[FieldsAndProperties]
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView> IdentificationFormeViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, System.Guid> IdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, string> CodeFormeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeFormeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete> TypeProprieteProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static IdentificationFormeView()
        {
            IdentificationFormeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView>();
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, System.Guid>("Id");
            CodeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, string>("CodeForme");
            TypeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeForme");
            TypeProprieteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>("TypePropriete");
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)IdProperty);
            }
            set
            {
                base.SetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeForme
        {
            get
            {
                return base.GetValue<string>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodeFormeProperty);
            }
            set
            {
                base.SetValue<string>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodeFormeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeForme
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>)TypeFormeProperty);
            }
            set
            {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>)TypeFormeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete TypePropriete
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>)TypeProprieteProperty);
            }
            set
            {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>)TypeProprieteProperty, value);
            }
        }
    }
    // CODE-GENERATION-END[FieldsAndProperties]
}
