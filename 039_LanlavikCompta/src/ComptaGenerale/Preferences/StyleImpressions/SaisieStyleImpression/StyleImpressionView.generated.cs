using System;
using System.Windows.Controls;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Controls;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression
{
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
	
	public partial class StyleImpressionView
	{
		#region StyleImpressionView

		#region StyleImpressionViewInstance

		/// <summary>
		/// Support du singleton de l'entité StyleImpressionView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<StyleImpression, StyleImpressionView> StyleImpressionViewInstance = new EntityInstanceProperty<StyleImpression, StyleImpressionView>();

		#endregion
		
		#region DomaineId

		#region descripteur de la propriété DomaineId : EntityValueProperty<StyleImpression, StyleImpressionView, Nullable<int>>

		/// <summary>
		/// Contrôleur de la propriété DomaineId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<StyleImpression, StyleImpressionView, Nullable<int>> DomaineIdProperty = new EntityValueProperty<StyleImpression, StyleImpressionView, Nullable<int>>("DomaineId");

		#endregion
	
		/// <summary>
		/// Obtient et modifie la valeur de la propriété DomaineId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<int> DomaineId
		{
			get { return GetValue(DomaineIdProperty); }
			set { SetValue(DomaineIdProperty, value); }
		}
		#endregion
	
		#region DossierId

		#region descripteur de la propriété DossierId : EntityValueProperty<StyleImpression, StyleImpressionView, Guid>

		/// <summary>
		/// Contrôleur de la propriété DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<StyleImpression, StyleImpressionView, Guid> DossierIdProperty = new EntityValueProperty<StyleImpression, StyleImpressionView, Guid>("DossierId");

		#endregion
	
		/// <summary>
		/// Obtient et modifie la valeur de la propriété DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}
		#endregion
	
		#region Code

		#region descripteur de la propriété Code : EntityValueProperty<StyleImpression, StyleImpressionView, String>

		/// <summary>
		/// Contrôleur de la propriété Code
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<StyleImpression, StyleImpressionView, String> CodeProperty = new EntityValueProperty<StyleImpression, StyleImpressionView, String>("Code");

		static StyleImpressionView()
		{
			CodeProperty.FilterChar = StyleImpressionUIRules.CaracteresAutorisesCodeStyle;
			CodeProperty.FilterCharMode = FilterCharMode.Authorized;
			CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			CodeProperty.MaxLength = 20;
			LibelleProperty.MaxLength = 50;
		}

		#endregion
	
		/// <summary>
		/// Obtient et modifie la valeur de la propriété Code
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}
		#endregion
	
		#region Libelle

		#region descripteur de la propriété Libelle : EntityValueProperty<StyleImpression, StyleImpressionView, String>

		/// <summary>
		/// Contrôleur de la propriété Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<StyleImpression, StyleImpressionView, String> LibelleProperty = new EntityValueProperty<StyleImpression, StyleImpressionView, String>("Libelle");

		#endregion
	
		/// <summary>
		/// Obtient et modifie la valeur de la propriété Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}
		#endregion
	
		#region IdentifiantFormeHautDocument

		#region descripteur de la propriété IdentifiantFormeHautDocument : EntityReferenceProperty<StyleImpression, StyleImpressionView, IdentifiantForme, IdentifiantFormeView>

		/// <summary>
		/// Contrôleur de la propriété IdentifiantFormeHautDocument
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<StyleImpression, StyleImpressionView, IdentifiantForme, IdentifiantFormeView> IdentifiantFormeHautDocumentProperty = new EntityReferenceProperty<StyleImpression, StyleImpressionView, IdentifiantForme, IdentifiantFormeView>("IdentifiantFormeHautDocument");

		#endregion
	
		/// <summary>
		/// Obtient la valeur de la propriété IdentifiantFormeHautDocument
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IdentifiantFormeView IdentifiantFormeHautDocument
		{
			get { return GetValue(IdentifiantFormeHautDocumentProperty); }
		}
		#endregion
	
		#region IdentifiantFormeBasDocument

		#region descripteur de la propriété IdentifiantFormeBasDocument : EntityReferenceProperty<StyleImpression, StyleImpressionView, IdentifiantForme, IdentifiantFormeView>

		/// <summary>
		/// Contrôleur de la propriété IdentifiantFormeBasDocument
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<StyleImpression, StyleImpressionView, IdentifiantForme, IdentifiantFormeView> IdentifiantFormeBasDocumentProperty = new EntityReferenceProperty<StyleImpression, StyleImpressionView, IdentifiantForme, IdentifiantFormeView>("IdentifiantFormeBasDocument");

		#endregion
	
		/// <summary>
		/// Obtient la valeur de la propriété IdentifiantFormeBasDocument
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IdentifiantFormeView IdentifiantFormeBasDocument
		{
			get { return GetValue(IdentifiantFormeBasDocumentProperty); }
		}
		#endregion
	
		#region StyleImpression - ListeStyleCadre

		#region descripteur de la propriété ListeStyleCadre : EntityListProperty<StyleImpression, StyleImpressionView, StyleImpressionCadre, StyleImpressionCadreView>

		/// <summary>
		/// Contrôleur de la propriété ListeStyleCadre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<StyleImpression, StyleImpressionView, StyleImpressionCadre, StyleImpressionCadreView> ListeStyleCadreProperty = new EntityListProperty<StyleImpression, StyleImpressionView, StyleImpressionCadre, StyleImpressionCadreView>("ListeStyleCadre");

		#endregion

		/// <summary>
		/// Obtient la valeur de la propriété ListeStyleCadre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<StyleImpressionCadreView> ListeStyleCadre
		{
			get { return GetValue(ListeStyleCadreProperty); }
		}
		#endregion
	
		#endregion
	

	}
}
