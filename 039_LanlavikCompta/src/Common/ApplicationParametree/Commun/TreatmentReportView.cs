using System;
using System.CodeDom.Compiler;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// View on a treatment report.
	/// </summary>
	public class TreatmentReportView : EntityViewBase<TreatmentReport>
	{
		#region Property descriptions

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TreatmentReport, TreatmentReportView> TreatmentReportViewInstance = new EntityInstanceProperty<TreatmentReport, TreatmentReportView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, Guid> IdProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, int?> DomainIdProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, int?>("DomainId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, TreatmentState> TreatmentStateProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, TreatmentState>("TreatmentState");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<TreatmentReport, TreatmentReportView, Lanlavik.Progiciel.Data.Treatment.TreatmentType, TreatmentTypeView> TreatmentTypeProperty = new EntityReferenceProperty<TreatmentReport, TreatmentReportView, Lanlavik.Progiciel.Data.Treatment.TreatmentType, TreatmentTypeView>("TreatmentType");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, DateTime?> StartDateProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, DateTime?>("StartDate");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, DateTime?> EndDateProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, DateTime?>("EndDate");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, string> TitleProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, string>("Title");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, Guid?> FunctionalIdProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, Guid?>("FunctionalId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, string> GroupingProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, string>("Grouping");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, string> UserCodeProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, string>("UserCode");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, string> ComputerNameProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, string>("ComputerName");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, string> VersionApplicationProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, string>("VersionApplication");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReport, TreatmentReportView, char[]> CommentProperty = new EntityValueProperty<TreatmentReport, TreatmentReportView, char[]>("Comment");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<TreatmentReport, TreatmentReportView, TreatmentReportInformation, TreatmentReportInformationView> TreatmentReportInformationsProperty = new EntityListProperty<TreatmentReport, TreatmentReportView, TreatmentReportInformation, TreatmentReportInformationView>("TreatmentReportInformations");

		#endregion

		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return base.GetValue<Guid>((IInputPropertyDescriptor<Guid>)IdProperty); }
			set { base.SetValue<Guid>((IInputPropertyDescriptor<Guid>)IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomainId
		{
			get { return base.GetValue<int?>((IInputPropertyDescriptor<int?>)DomainIdProperty); }
			set { base.SetValue<int?>((IInputPropertyDescriptor<int?>)DomainIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TreatmentState TreatmentState
		{
			get { return base.GetValue<TreatmentState>((IInputPropertyDescriptor<TreatmentState>)TreatmentStateProperty); }
			set { base.SetValue<TreatmentState>((IInputPropertyDescriptor<TreatmentState>)TreatmentStateProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TreatmentTypeView TreatmentType
		{
			get { return base.GetValue<TreatmentTypeView>((IInputPropertyDescriptor<TreatmentTypeView>)TreatmentTypeProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? StartDate
		{
			get { return base.GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)StartDateProperty); }
			set { base.SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)StartDateProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? EndDate
		{
			get { return base.GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)EndDateProperty); }
			set { base.SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)EndDateProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Title
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)TitleProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)TitleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? FunctionalId
		{
			get { return base.GetValue<Guid?>((IInputPropertyDescriptor<Guid?>)FunctionalIdProperty); }
			set { base.SetValue<Guid?>((IInputPropertyDescriptor<Guid?>)FunctionalIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Grouping
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)GroupingProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)GroupingProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UserCode
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)UserCodeProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)UserCodeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ComputerName
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)ComputerNameProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)ComputerNameProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string VersionApplication
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)VersionApplicationProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)VersionApplicationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public char[] Comment
		{
			get { return base.GetValue<char[]>((IInputPropertyDescriptor<char[]>)CommentProperty); }
			set { base.SetValue<char[]>((IInputPropertyDescriptor<char[]>)CommentProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<TreatmentReportInformationView> TreatmentReportInformations
		{
			get { return base.GetValue<ListView<TreatmentReportInformationView>>((IInputPropertyDescriptor<ListView<TreatmentReportInformationView>>)TreatmentReportInformationsProperty); }
		}

		#endregion
	}

	/// <summary>
	/// View on an information line of a treatment report.
	/// </summary>
	public class TreatmentReportInformationView : EntityViewBase<TreatmentReportInformation>
	{
		#region Property descriptions

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TreatmentReportInformation, TreatmentReportInformationView> TreatmentReportInformationViewInstance = new EntityInstanceProperty<TreatmentReportInformation, TreatmentReportInformationView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReportInformation, TreatmentReportInformationView, string> IdProperty = new EntityValueProperty<TreatmentReportInformation, TreatmentReportInformationView, string>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentReportInformation, TreatmentReportInformationView, string> CommentProperty = new EntityValueProperty<TreatmentReportInformation, TreatmentReportInformationView, string>("Comment");

		#endregion

		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Id
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)IdProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Comment
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)CommentProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)CommentProperty, value); }
		}

		#endregion
	}

	/// <summary>
	/// View on a treatment type.
	/// </summary>
	public class TreatmentTypeView : EntityViewBase<TreatmentType>
	{
		#region Property descriptions

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<TreatmentType, TreatmentTypeView> TreatmentTypeViewInstance = new EntityInstanceProperty<TreatmentType, TreatmentTypeView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentType, TreatmentTypeView, short?> IdProperty = new EntityValueProperty<TreatmentType, TreatmentTypeView, short?>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentType, TreatmentTypeView, string> TreatmentTypeKeyProperty = new EntityValueProperty<TreatmentType, TreatmentTypeView, string>("TreatmentTypeKey");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentType, TreatmentTypeView, string> TreatmentTypeValueProperty = new EntityValueProperty<TreatmentType, TreatmentTypeView, string>("TreatmentTypeValue");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentType, TreatmentTypeView, string> TreatmentApplicationKeyProperty = new EntityValueProperty<TreatmentType, TreatmentTypeView, string>("TreatmentApplicationKey");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<TreatmentType, TreatmentTypeView, string> TreatmentApplicationValueProperty = new EntityValueProperty<TreatmentType, TreatmentTypeView, string>("TreatmentApplicationValue");

		#endregion

		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public short? Id
		{
			get { return base.GetValue<short?>((IInputPropertyDescriptor<short?>)IdProperty); }
			set { base.SetValue<short?>((IInputPropertyDescriptor<short?>)IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TreatmentTypeKey
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)TreatmentTypeKeyProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)TreatmentTypeKeyProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TreatmentTypeValue
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)TreatmentTypeValueProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)TreatmentTypeValueProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TreatmentApplicationKey
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)TreatmentApplicationKeyProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)TreatmentApplicationKeyProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TreatmentApplicationValue
		{
			get { return base.GetValue<string>((IInputPropertyDescriptor<string>)TreatmentApplicationValueProperty); }
			set { base.SetValue<string>((IInputPropertyDescriptor<string>)TreatmentApplicationValueProperty, value); }
		}

		#endregion
	}
}
