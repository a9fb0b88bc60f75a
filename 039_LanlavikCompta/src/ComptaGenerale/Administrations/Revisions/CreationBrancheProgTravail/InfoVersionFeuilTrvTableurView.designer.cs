namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
	public class InfoVersionFeuilTrvTableurView: Lanlavik.Windows.Data.EntityViewBase<InfoVersionFeuilTrvTableur>
	{
		#region Fields
		#region Properties descriptors
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> InfoVersionFeuilTrvTableurViewInstance;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, global::System.Nullable<bool>> EstProtegeProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, global::System.Nullable<bool>> EstAutoriseAjoutLigneProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, global::System.Nullable<bool>> EstAutoriseAjoutFeuilleProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]> TableurProperty;
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, string> ListeDicoProperty;
		#endregion
		#endregion
		
		#region Constructors

		static InfoVersionFeuilTrvTableurView()
        {
            InfoVersionFeuilTrvTableurViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>();
            EstProtegeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, global::System.Nullable<bool>>("EstProtege");
            EstAutoriseAjoutLigneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, global::System.Nullable<bool>>("EstAutoriseAjoutLigne");
            EstAutoriseAjoutFeuilleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, global::System.Nullable<bool>>("EstAutoriseAjoutFeuille");
            TableurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]>("Tableur");
            ListeDicoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, string>("ListeDico");
        }
		#endregion
		
		#region Properties
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstProtege
		{
		    get
		    {
		        return base.GetValue<global::System.Nullable<bool>>(EstProtegeProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Nullable<bool>>(EstProtegeProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstAutoriseAjoutLigne
		{
		    get
		    {
		        return base.GetValue<global::System.Nullable<bool>>(EstAutoriseAjoutLigneProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Nullable<bool>>(EstAutoriseAjoutLigneProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstAutoriseAjoutFeuille
		{
		    get
		    {
		        return base.GetValue<global::System.Nullable<bool>>(EstAutoriseAjoutFeuilleProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Nullable<bool>>(EstAutoriseAjoutFeuilleProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public byte[] Tableur
		{
		    get
		    {
		        return base.GetValue<byte[]>(TableurProperty);
		    }
		    set
		    {
		        base.SetValue<byte[]>(TableurProperty, value);
		    }
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Collections.Generic.IList<string> ListeDico
		{
		    get
		    {
		        return base.GetValue<global::System.Collections.Generic.IList<string>>(ListeDicoProperty);
		    }
		    set
		    {
		        base.SetValue<global::System.Collections.Generic.IList<string>>(ListeDicoProperty, value);
		    }
		}
		#endregion
		
	}
}
