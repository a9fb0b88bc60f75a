using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieDuplicationDecoupe
{
	public partial class DuplicationDecoupeUIView : EntityViewBase<DuplicationDecoupeUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView> DuplicationDecoupeUIViewInstance = new EntityInstanceProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, Guid> DossierIdProperty = new EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, Guid>("DossierId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, Guid> ExerciceIdProperty = new EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, Guid>("ExerciceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, Guid> AnaAxeIdProperty = new EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, Guid>("AnaAxeId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, bool?> EstRepriseValeurQteProperty = new EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, bool?>("EstRepriseValeurQte");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, string> DecoupeProperty = new EntityValueProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, string>("Decoupe");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, CodeActivite, CodeActiviteView> MasqueActiviteProperty = new EntityReferenceProperty<DuplicationDecoupeUI, DuplicationDecoupeUIView, CodeActivite, CodeActiviteView>("MasqueActivite");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue<Guid>(DossierIdProperty); }
			set { SetValue<Guid>(DossierIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get { return GetValue<Guid>(ExerciceIdProperty); }
			set { SetValue<Guid>(ExerciceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid AnaAxeId
		{
			get { return GetValue<Guid>(AnaAxeIdProperty); }
			set { SetValue<Guid>(AnaAxeIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstRepriseValeurQte
		{
			get { return GetValue<bool?>(EstRepriseValeurQteProperty); }
			set { SetValue<bool?>(EstRepriseValeurQteProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Decoupe
		{
			get { return GetValue<string>(DecoupeProperty); }
			set { SetValue<string>(DecoupeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CodeActiviteView MasqueActivite
		{
			get { return GetValue<CodeActiviteView>(MasqueActiviteProperty); }
		}
	}
}
