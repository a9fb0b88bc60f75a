namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	/// <summary>
	/// View for entity 'Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views.CumulEcheanceUI'.
	/// </summary>
	public class CumulEcheanceUIView : EntityViewBase<CumulEcheanceUI>
	{
		#region Initialisation
		
		/// <summary>
		/// View for entity 'CumulEcheanceUI'
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CumulEcheanceUI, CumulEcheanceUIView> CumulEcheanceUIViewInstance = new EntityInstanceProperty<CumulEcheanceUI, CumulEcheanceUIView>();
		/// <summary>
		/// Property 'NbEcheancesNonBloquee'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Int32>> NbEcheancesNonBloqueeProperty = new EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Int32>>("NbEcheancesNonBloquee");
		/// <summary>
		/// Property 'CumulDebit'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Decimal>> CumulDebitProperty = new EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Decimal>>("CumulDebit");
		/// <summary>
		/// Property 'CumulCredit'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Decimal>> CumulCreditProperty = new EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Decimal>>("CumulCredit");
		/// <summary>
		/// Property 'SoldeCrediteur'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Decimal>> SoldeCrediteurProperty = new EntityValueProperty<CumulEcheanceUI, CumulEcheanceUIView, System.Nullable<System.Decimal>>("SoldeCrediteur");

		static CumulEcheanceUIView()
		{
			CumulCreditProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
			CumulDebitProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
			SoldeCrediteurProperty.FormatText = ComptaViewHelper.FormatTextSoldeCrediteur;
		}
		
		#endregion Initialisation
		
		#region Properties
		
		#region NbEcheancesNonBloquee

		/// <summary>
		/// Gets or sets the NbEcheancesNonBloquee.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> NbEcheancesNonBloquee
		{
			get { return GetValue(NbEcheancesNonBloqueeProperty); }
			set { SetValue(NbEcheancesNonBloqueeProperty, value); }
		}
		
		#endregion NbEcheancesNonBloquee

		#region CumulDebit

		/// <summary>
		/// Gets or sets the CumulDebit.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> CumulDebit
		{
			get { return GetValue(CumulDebitProperty); }
			set { SetValue(CumulDebitProperty, value); }
		}
		
		#endregion CumulDebit

		#region CumulCredit

		/// <summary>
		/// Gets or sets the CumulCredit.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> CumulCredit
		{
			get { return GetValue(CumulCreditProperty); }
			set { SetValue(CumulCreditProperty, value); }
		}
		
		#endregion CumulCredit

		#region SoldeCrediteur

		/// <summary>
		/// Gets or sets the SoldeCrediteur.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> SoldeCrediteur
		{
			get { return GetValue(SoldeCrediteurProperty); }
			set { SetValue(SoldeCrediteurProperty, value); }
		}
		
		#endregion SoldeCrediteur
		
		/// <summary>
		/// Gets the CumulCreditFormate
		/// </summary>
		[Lanlavik.Data.DependOn("CumulCredit")]
		public string CumulCreditFormate
		{
			get { return CumulCredit.GetValueOrDefault().ToString(CumulCreditProperty.FormatText, System.Globalization.CultureInfo.CurrentCulture); }
		}
		
		/// <summary>
		/// Gets the CumulDebitFormate
		/// </summary>
		[Lanlavik.Data.DependOn("CumulDebit")]
		public string CumulDebitFormate
		{
			get { return CumulDebit.GetValueOrDefault().ToString(CumulDebitProperty.FormatText, System.Globalization.CultureInfo.CurrentCulture); }
		}
		
		/// <summary>
		/// Gets the SoldeCrediteurFormate
		/// </summary>
		[Lanlavik.Data.DependOn("SoldeCrediteur")]
		public string SoldeCrediteurFormate
		{
			get { return SoldeCrediteur.GetValueOrDefault().ToString(SoldeCrediteurProperty.FormatText, System.Globalization.CultureInfo.CurrentCulture); }
		}
		
		#endregion Properties
	}
}
