using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour
{
	public class MiseAjourUIView : EntityViewBase<MiseAjourUI>
	{
		#region static fields
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MiseAjourUI, MiseAjourUIView> MiseAjourUIViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAjourUI, MiseAjourUIView, string> IdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<MiseAjourUI, MiseAjourUIView, MiseAJour, MiseAJourView> MiseaJourProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<MiseAjourUI, MiseAjourUIView, HistoMiseAJour, HistoMiseAJourView> HistoriqueMiseAJourProperty;
		#endregion static fields

		#region static ctor

		static MiseAjourUIView()
		{
			MiseAjourUIViewInstance = new EntityInstanceProperty<MiseAjourUI, MiseAjourUIView>();
			IdProperty = new EntityValueProperty<MiseAjourUI, MiseAjourUIView, string>("Id");
			MiseaJourProperty = new EntityReferenceProperty<MiseAjourUI, MiseAjourUIView, MiseAJour, MiseAJourView>("MiseaJour");
			HistoriqueMiseAJourProperty = new EntityListProperty<MiseAjourUI, MiseAjourUIView, HistoMiseAJour, HistoMiseAJourView>("HistoriqueMiseAJour");
		}
		#endregion static ctor

		#region properties
		/// <summary>
		/// Accesseur de LibelleEtatMiseAJour
		/// </summary>
		[DependOn("MiseaJour.EtatMiseAJour")]
		public string LibelleEtatMiseAJour
		{
			get
			{
				return EnumHelper.GetResourceString<EtatMiseAJour>(this.MiseaJour.EtatMiseAJour);
			}
		}

		/// <summary>
		/// Accesseur de LibelleTypeMiseAJour
		/// </summary>
		[DependOn("MiseaJour.TypeMiseAJour")]
		public string LibelleTypeMiseAJour
		{
			get
			{
				return EnumHelper.GetResourceString<TypeMiseAJour>(this.MiseaJour.TypeMiseAJour);
			}
		}

		/// <summary>
		/// Accesseur de Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Id
		{
			get
			{
				return this.GetValue<string>(IdProperty);
			}
			set
			{
				this.SetValue<string>(IdProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de MiseaJour
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public MiseAJourView MiseaJour
		{
			get
			{
				return this.GetValue<MiseAJourView>(MiseaJourProperty);
			}
		}

		/// <summary>
		/// Accesseur de HistoriqueMiseAJour
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<HistoMiseAJourView> HistoriqueMiseAJour
		{
			get
			{
				return this.GetValue<ListView<HistoMiseAJourView>>(HistoriqueMiseAJourProperty);
			}
		}
		#endregion properties

		#region constructors
		public MiseAjourUIView()
		{
		}
		#endregion constructors
	}
}
