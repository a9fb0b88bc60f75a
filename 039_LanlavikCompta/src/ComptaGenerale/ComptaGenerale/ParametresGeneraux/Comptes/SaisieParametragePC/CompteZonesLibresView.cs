using System;
using System.CodeDom.Compiler;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	#region View

	/// <summary>
	/// View générée pour l'entité CompteZonesLibres.
	/// </summary>
	public class CompteZonesLibresView : EntityViewBase<CompteZonesLibres>
	{

		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CompteZonesLibres, CompteZonesLibresView> CompteZonesLibresViewInstance = new EntityInstanceProperty<CompteZonesLibres, CompteZonesLibresView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, System.String> ZoneLibre1Property = new EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, System.String>("ZoneLibre1");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, System.Nullable<System.Decimal>> ZoneLibre2Property = new EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, System.Nullable<System.Decimal>>("ZoneLibre2");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, System.Nullable<System.DateTime>> ZoneLibre3Property = new EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, System.Nullable<System.DateTime>>("ZoneLibre3");

		static CompteZonesLibresView()
		{
			ZoneLibre1Property.MaxLength = 80;
			ZoneLibre2Property.FilterChar = "0123456789.,";
			ZoneLibre2Property.MaxLength = 20;
			Montant.ParametrerPropertyMontant(ZoneLibre2Property);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String ZoneLibre1
		{
			get
			{
				return GetValue(ZoneLibre1Property);
			}
			set
			{
				SetValue(ZoneLibre1Property, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> ZoneLibre2
		{
			get
			{
				return GetValue(ZoneLibre2Property);
			}
			set
			{
				SetValue(ZoneLibre2Property, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> ZoneLibre3
		{
			get
			{
				return GetValue(ZoneLibre3Property);
			}
			set
			{
				SetValue(ZoneLibre3Property, value);
			}
		}
		#endregion
	}

	#endregion
}
