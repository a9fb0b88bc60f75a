namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
	public class IdentificationFormeView: Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme>
	{
		#region Fields
		#region Properties descriptors
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView> IdentificationFormeViewInstance;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, global::System.Guid> IdProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, string> CodeFormeProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeFormeProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete> TypeProprieteProperty;
		#endregion
		#endregion
		
		#region Constructors

		static IdentificationFormeView()
        {
            IdentificationFormeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView>();
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, global::System.Guid>("Id");
            CodeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, string>("CodeForme");
            TypeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeForme");
            TypeProprieteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>("TypePropriete");
        }
		#endregion
		
		#region Properties
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid Id
		{
		    get
		    {
		        return base.GetValue<global::System.Guid>(IdProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Guid>(IdProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeForme
		{
		    get
		    {
		        return base.GetValue<string>(CodeFormeProperty);
		    }
		    set
		    {
		        base.SetValue<string>(CodeFormeProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeForme
		{
		    get
		    {
		        return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>(TypeFormeProperty);
		    }
		    set
		    {
		        base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>(TypeFormeProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete TypePropriete
		{
		    get
		    {
		        return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>(TypeProprieteProperty);
		    }
		    set
		    {
		        base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>(TypeProprieteProperty, value);
		    }
		}
		#endregion
		
	}
}
