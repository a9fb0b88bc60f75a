using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
	// CodeTemplate:EntityViewCodeDomGenerator.tt
	
	/// <summary>
	/// Vue sur l'entité CodeTemporairePFIInfo.
	/// </summary>
	/// <seealso cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH.CodeTemporairePFIInfo" />
	public class CodeTemporairePFIInfoView : EntityViewBase<CodeTemporairePFIInfo>
	{
		#region Properties
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété CodeTemporairePFIInfoViewInstance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CodeTemporairePFIInfo, CodeTemporairePFIInfoView> CodeTemporairePFIInfoViewInstance =
			new EntityInstanceProperty<CodeTemporairePFIInfo, CodeTemporairePFIInfoView>();
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété CodeTemporairePFI.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CodeTemporairePFIInfo, CodeTemporairePFIInfoView, string> CodeTemporairePFIProperty =
			new EntityValueProperty<CodeTemporairePFIInfo, CodeTemporairePFIInfoView, string>("CodeTemporairePFI");
		
		#endregion

		#region Accesseurs Properties

		/// <summary>
		/// Obtient ou définit la valeur de la propriété CodeTemporairePFI.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTemporairePFI
		{
			get { return GetValue(CodeTemporairePFIProperty); }
			set { SetValue(CodeTemporairePFIProperty, value); }
		}

		#endregion
	}
}
