using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	public class AdhesionVisaFiscalView : EntityViewBase<AdhesionVisaFiscal>
	{
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [PartenaireCECTiersId]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Guid PartenaireCECTiersId
		{
			get
			{
				return GetValue(PartenaireCECTiersIdProperty);
			}
			set
			{
				SetValue(PartenaireCECTiersIdProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [TiersId]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Guid TiersId
		{
			get
			{
				return GetValue(TiersIdProperty);
			}
			set
			{
				SetValue(TiersIdProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [NumeroRegistre]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Nullable<global::System.Int32> NumeroRegistre
		{
			get
			{
				return GetValue(NumeroRegistreProperty);
			}
			set
			{
				SetValue(NumeroRegistreProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [DateSignature]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Nullable<global::System.DateTime> DateSignature
		{
			get
			{
				return GetValue(DateSignatureProperty);
			}
			set
			{
				SetValue(DateSignatureProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [DateResiliation]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Nullable<global::System.DateTime> DateResiliation
		{
			get
			{
				return GetValue(DateResiliationProperty);
			}
			set
			{
				SetValue(DateResiliationProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [Valide]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Nullable<global::System.Boolean> Valide
		{
			get
			{
				return GetValue(ValideProperty);
			}
			set
			{
				SetValue(ValideProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [DateEffetSignature]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Nullable<global::System.DateTime> DateEffetSignature
		{
			get
			{
				return GetValue(DateEffetSignatureProperty);
			}
			set
			{
				SetValue(DateEffetSignatureProperty, value);
			}
		}
		
		/// <summary>
		/// Permet de récupérer ou d'affecter la valeur de la propriété
		/// [DateEffetResiliation]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Nullable<global::System.DateTime> DateEffetResiliation
		{
			get
			{
				return GetValue(DateEffetResiliationProperty);
			}
			set
			{
				SetValue(DateEffetResiliationProperty, value);
			}
		}

		#region Metadata
		#region Nom des champs
		#region Identifiants
		/// <summary>
		/// Champ [PartenaireCECTiersId]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Guid> PartenaireCECTiersIdProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Guid>("PartenaireCECTiersId");
		
		/// <summary>
		/// Champ [TiersId]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Guid> TiersIdProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Guid>("TiersId");
		#endregion
		
		#region Attributs
		/// <summary>
		/// Champ [NumeroRegistre]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.Int32>> NumeroRegistreProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.Int32>>("NumeroRegistre");
		
		/// <summary>
		/// Champ [DateSignature]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>> DateSignatureProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>>("DateSignature");
		
		/// <summary>
		/// Champ [DateResiliation]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>> DateResiliationProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>>("DateResiliation");
		
		/// <summary>
		/// Champ [Valide]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.Boolean>> ValideProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.Boolean>>("Valide");
		
		/// <summary>
		/// Champ [DateEffetSignature]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>> DateEffetSignatureProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>>("DateEffetSignature");
		
		/// <summary>
		/// Champ [DateEffetResiliation]
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>> DateEffetResiliationProperty = new EntityValueProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView, global::System.Nullable<global::System.DateTime>>("DateEffetResiliation");
		#endregion
		
		#region Nouveau champ personnalisé
		/// <summary>
		/// Référence sur l'entité associée à la vue.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView> AdhesionVisaFiscalViewInstance = new EntityInstanceProperty<AdhesionVisaFiscal, AdhesionVisaFiscalView>();
		#endregion
		#endregion
		#endregion
	}
}
