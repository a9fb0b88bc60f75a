#pragma warning disable CS1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;



	public class ImpressionJournalTVAUIView : EntityViewBase<ImpressionJournalTVAUI>
	{
	
		#region Statics properties
		
		public static readonly ViewValueProperty<ImpressionJournalTVAUI, ImpressionJournalTVAUIView, System.Boolean> ListeEtatFormeIsEnabledProperty = new ViewValueProperty<ImpressionJournalTVAUI, ImpressionJournalTVAUIView, System.Boolean>("ListeEtatFormeIsEnabled");		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ImpressionJournalTVAUI, ImpressionJournalTVAUIView> ImpressionJournalTVAUIViewInstance = new EntityInstanceProperty<ImpressionJournalTVAUI, ImpressionJournalTVAUIView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ImpressionJournalTVAUI, ImpressionJournalTVAUIView, DeclarationTVA, DeclarationTVAView> DeclarationTVAProperty = new EntityReferenceProperty<ImpressionJournalTVAUI, ImpressionJournalTVAUIView, DeclarationTVA, DeclarationTVAView>("DeclarationTVA");
		#endregion
		#region Properties
		
		public System.Boolean ListeEtatFormeIsEnabled
		{
			get { return GetValue<System.Boolean>(ListeEtatFormeIsEnabledProperty); }
			set { SetValue<System.Boolean>(ListeEtatFormeIsEnabledProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DeclarationTVAView DeclarationTVA
		{
			get { return GetValue<DeclarationTVAView>(DeclarationTVAProperty); }
		}
		#endregion
	}



}

#pragma warning restore CS1591
