namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
	public class InfoVersionFeuilTrvEditionView: Lanlavik.Windows.Data.EntityViewBase<InfoVersionFeuilTrvEdition>
	{
		#region Fields
		#region Properties descriptors
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> InfoVersionFeuilTrvEditionViewInstance;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, global::System.Guid> VersionIdProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeEditionProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, byte[]> CriteresProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView> FormeProperty;
		#endregion
		#endregion
		
		#region Constructors

		static InfoVersionFeuilTrvEditionView()
        {
            InfoVersionFeuilTrvEditionViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>();
            VersionIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, global::System.Guid>("VersionId");
            TypeEditionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeEdition");
            CriteresProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, byte[]>("Criteres");
            FormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView>("Forme");
        }
		#endregion
		
		#region Properties
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid VersionId
		{
		    get
		    {
		        return base.GetValue<global::System.Guid>(VersionIdProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Guid>(VersionIdProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeEdition
		{
		    get
		    {
		        return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>(TypeEditionProperty);
		    }
		    set
		    {
		        base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>(TypeEditionProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public byte[] Criteres
		{
		    get
		    {
		        return base.GetValue<byte[]>(CriteresProperty);
		    }
		    set
		    {
		        base.SetValue<byte[]>(CriteresProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IdentificationFormeView Forme
		{
		    get
		    {
		        return base.GetValue<IdentificationFormeView>(FormeProperty);
		    }
		}
		#endregion
		
	}
}
