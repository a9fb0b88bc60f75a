namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
	public class VersionFeuilTrvView: Lanlavik.Windows.Data.EntityViewBase<VersionFeuilTrv>
	{
		#region Fields
		#region Properties descriptors
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView> VersionFeuilTrvViewInstance;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, global::System.Guid> IdProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string> NumeroProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, global::System.Guid> PerimetreIdProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail> StatutProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string> AideProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> InfoEditionProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> InfoTableurProperty;
		#endregion
		#endregion
		
		#region Constructors

		static VersionFeuilTrvView()
        {
            VersionFeuilTrvViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView>();
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, global::System.Guid>("Id");
            NumeroProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string>("Numero");
            PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, global::System.Guid>("PerimetreId");
            StatutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail>("Statut");
            AideProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string>("Aide");
            InfoEditionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>("InfoEdition");
            InfoTableurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>("InfoTableur");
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
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid PerimetreId
		{
		    get
		    {
		        return base.GetValue<global::System.Guid>(PerimetreIdProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Guid>(PerimetreIdProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Aide
		{
		    get
		    {
		        return base.GetValue<string>(AideProperty);
		    }
		    set
		    {
		        base.SetValue<string>(AideProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public InfoVersionFeuilTrvEditionView InfoEdition
		{
		    get
		    {
		        return base.GetValue<InfoVersionFeuilTrvEditionView>(InfoEditionProperty);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public InfoVersionFeuilTrvTableurView InfoTableur
		{
		    get
		    {
		        return base.GetValue<InfoVersionFeuilTrvTableurView>(InfoTableurProperty);
		    }
		}
		#endregion
		
	}
}
