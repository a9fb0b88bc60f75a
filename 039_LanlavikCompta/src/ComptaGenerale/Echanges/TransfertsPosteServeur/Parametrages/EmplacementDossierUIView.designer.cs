using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
	/// <summary>
	/// Represents common properties for view of EmplacementDossierUI.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class EmplacementDossierUIView : EntityViewBase<EmplacementDossierUI>
	{
		/// <summary>
		/// Property static for EmplacementDossierUIViewInstance.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EmplacementDossierUI,EmplacementDossierUIView> EmplacementDossierUIViewInstance = new EntityInstanceProperty<EmplacementDossierUI,EmplacementDossierUIView>();

	
	 /// <summary>
    /// Gets or sets the Code.
    /// </summary>
	
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			 get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty,value); }
		}
		 


		/// <summary>
		/// Property fab description for Code.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EmplacementDossierUI, EmplacementDossierUIView, string> CodeProperty = new EntityValueProperty<EmplacementDossierUI, EmplacementDossierUIView, string>("Code");

	
	 /// <summary>
    /// Gets or sets the Libelle.
    /// </summary>
	
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			 get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty,value); }
		}
		 


		/// <summary>
		/// Property fab description for Libelle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EmplacementDossierUI, EmplacementDossierUIView, string> LibelleProperty = new EntityValueProperty<EmplacementDossierUI, EmplacementDossierUIView, string>("Libelle");

	
	 /// <summary>
    /// Gets or sets the Message.
    /// </summary>
	
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Message
		{
			 get { return GetValue(MessageProperty); }
			set { SetValue(MessageProperty,value); }
		}
		 


		/// <summary>
		/// Property fab description for Message.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EmplacementDossierUI, EmplacementDossierUIView, string> MessageProperty = new EntityValueProperty<EmplacementDossierUI, EmplacementDossierUIView, string>("Message");

	

	}
}
