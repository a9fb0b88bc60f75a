using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

// CODE-GENERATION-START[ClassNameSpace]
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv
// CODE-GENERATION-END[ClassNameSpace]
{
	// CODE-GENERATION-START[ClassViewDefinition]
	[Microsoft.Build.CommandLine.Generators.EntityViewGenerator(CommandLineArguments = "-Culture fr-FR -OutputPath $(OutputDirectoryExtensions)ActivationFeuilTrvView_gen.cs -InitializePropertiesInPartialMethod -PartialClass")]
	public class ActivationFeuilTrvView : EntityViewBase<ActivationFeuilTrv>
	// CODE-GENERATION-END[ClassViewDefinition]	
	// CODE-GENERATION-START[FieldsAndProperties]
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView> ActivationFeuilTrvViewInstance;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView, System.Nullable<int>> DomaineActivationIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView, System.Nullable<bool>> EstActifSurDomaineProperty;
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static ActivationFeuilTrvView()
		{
			ActivationFeuilTrvViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView>();
			DomaineActivationIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView, System.Nullable<int>>("DomaineActivationId");
			EstActifSurDomaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView, System.Nullable<bool>>("EstActifSurDomaine");
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineActivationId
		{
			get
			{
				return base.GetValue<System.Nullable<int>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<int>>)DomaineActivationIdProperty);
			}
            set
            {
                base.SetValue<System.Nullable<int>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<int>>)DomaineActivationIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifSurDomaine
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<bool>>)EstActifSurDomaineProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<bool>>)EstActifSurDomaineProperty, value);
            }
        }
    }
    // CODE-GENERATION-END[FieldsAndProperties]
}
