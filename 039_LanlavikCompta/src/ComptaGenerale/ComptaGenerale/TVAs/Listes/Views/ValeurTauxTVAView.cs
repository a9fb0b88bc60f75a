using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views
{
	/// <summary>
	/// Classe ValeurTauxTVAView.
	/// <para>Entité <see cref='ValeurTauxTVAView'/> représentant la vue sur la classe <see cref='Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA'/>.</para>
	/// </summary>
	public class ValeurTauxTVAView
		: EntityViewBase<ValeurTauxTVA>
	{
		#region Propriétés
		
		/// <summary>
		/// EntityInstanceProperty ValeurTauxTVA.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView> ValeurTauxTVAViewInstance = new EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView>();
	
		/// <summary>
		/// EntityValueProperty DateDebutOfficielle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.DateTime?> DateDebutOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.DateTime?>("DateDebutOfficielle");
	
		/// <summary>
		/// Accesseur de la propriété DateDebutOfficielle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDebutOfficielle
		{
            get
            {
		        return GetValue(DateDebutOfficielleProperty);
            }
            set
            {
				SetValue(DateDebutOfficielleProperty, value);
            }
        }
	
		/// <summary>
		/// EntityValueProperty DateFinOfficielle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.DateTime?> DateFinOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.DateTime?>("DateFinOfficielle");
	
		/// <summary>
		/// Accesseur de la propriété DateFinOfficielle.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateFinOfficielle
		{
            get
            {
		        return GetValue(DateFinOfficielleProperty);
            }
            set
            {
				SetValue(DateFinOfficielleProperty, value);
            }
        }
	
		/// <summary>
		/// EntityValueProperty Taux.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Decimal?> TauxProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Decimal?>("Taux");
	
		/// <summary>
		/// Accesseur de la propriété Taux.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? Taux
		{
            get
            {
		        return GetValue(TauxProperty);
            }
            set
            {
				SetValue(TauxProperty, value);
            }
        }
	
		/// <summary>
		/// EntityValueProperty TypeTauxTVACode.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.String> TypeTauxTVACodeProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.String>("TypeTauxTVACode");
	
		/// <summary>
		/// Accesseur de la propriété TypeTauxTVACode.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String TypeTauxTVACode
		{
            get
            {
		        return GetValue(TypeTauxTVACodeProperty);
            }
            set
            {
				SetValue(TypeTauxTVACodeProperty, value);
            }
        }
		#endregion
	}
}
