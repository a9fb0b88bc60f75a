using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

// CODE-GENERATION-START[ClassNameSpace]
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv
// CODE-GENERATION-END[ClassNameSpace]
{
	// CODE-GENERATION-START[ClassViewDefinition]
	[Microsoft.Build.CommandLine.Generators.EntityViewGenerator(CommandLineArguments = "-Culture fr-FR -OutputPath $(OutputDirectoryExtensions)InfoVersionFeuilTrvEditionView_gen.cs -InitializePropertiesInPartialMethod -PartialClass")]
	public class InfoVersionFeuilTrvEditionView : EntityViewBase<InfoVersionFeuilTrvEdition>
	// CODE-GENERATION-END[ClassViewDefinition]	
	// CODE-GENERATION-START[FieldsAndProperties]
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView> InfoVersionFeuilTrvEditionViewInstance;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, System.Guid> VersionIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeEditionProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, byte[]> CriteresProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView> FormeProperty;
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static InfoVersionFeuilTrvEditionView()
		{
			InfoVersionFeuilTrvEditionViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView>();
			VersionIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, System.Guid>("VersionId");
			TypeEditionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeEdition");
			CriteresProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, byte[]>("Criteres");
			FormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoVersionFeuilTrvEdition, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView>("Forme");
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid VersionId
		{
			get
			{
				return base.GetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)VersionIdProperty);
			}
            set
            {
                base.SetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)VersionIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeEdition
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>)TypeEditionProperty);
            }
            set
            {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>)TypeEditionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Criteres
        {
            get
            {
                return base.GetValue<byte[]>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<byte[]>)CriteresProperty);
            }
            set
            {
                base.SetValue<byte[]>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<byte[]>)CriteresProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView Forme
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.IdentificationFormeView>)FormeProperty);
            }
        }
    }
    // CODE-GENERATION-END[FieldsAndProperties]
}
