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
	[Microsoft.Build.CommandLine.Generators.EntityViewGenerator(CommandLineArguments = "-Culture fr-FR -OutputPath $(OutputDirectoryExtensions)FeuilleTravailView_gen.cs -InitializePropertiesInPartialMethod -PartialClass")]
	public partial class FeuilleTravailView : EntityViewBase<FeuilleTravail>
	// CODE-GENERATION-END[ClassViewDefinition]	
	// CODE-GENERATION-START[FieldsAndProperties]
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView> FeuilleTravailViewInstance;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Guid> IdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Guid> IdFonctionnelProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, string> CodeProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, string> LibelleProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Nullable<int>> DomaineIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Guid> PerimetreIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Nullable<System.DateTime>> DateModificationProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv> TypeFeuilleProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView> ListeEtatActivationProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.VersionFeuilTrvView> ListeVersionProperty;
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static FeuilleTravailView()
		{
			FeuilleTravailViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView>();
			IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Guid>("Id");
			IdFonctionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Guid>("IdFonctionnel");
			CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, string>("Code");
			LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, string>("Libelle");
			DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Nullable<int>>("DomaineId");
			PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Guid>("PerimetreId");
			DateModificationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, System.Nullable<System.DateTime>>("DateModification");
			TypeFeuilleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>("TypeFeuille");
			ListeEtatActivationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ActivationFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView>("ListeEtatActivation");
			ListeVersionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.FeuilleTravailView, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionFeuilTrv, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.VersionFeuilTrvView>("ListeVersion");
			InitialiserProprietes();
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
        public System.Guid IdFonctionnel
        {
            get
            {
                return base.GetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)IdFonctionnelProperty);
            }
            set
            {
                base.SetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)IdFonctionnelProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodeProperty);
            }
            set
            {
                base.SetValue<string>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)LibelleProperty);
            }
            set
            {
                base.SetValue<string>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)LibelleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<int>>)DomaineIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<int>>)DomaineIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return base.GetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)PerimetreIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)PerimetreIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<System.DateTime>>)DateModificationProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<System.DateTime>>)DateModificationProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv TypeFeuille
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>)TypeFeuilleProperty);
            }
            set
            {
                base.SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>)TypeFeuilleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView> ListeEtatActivation
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.ActivationFeuilTrvView>>)ListeEtatActivationProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.VersionFeuilTrvView> ListeVersion
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.VersionFeuilTrvView>>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv.VersionFeuilTrvView>>)ListeVersionProperty);
            }
        }
    }
    // CODE-GENERATION-END[FieldsAndProperties]
}
