#region Using Directives

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	/// <summary>
	/// View for item <see cref="EntrepriseDescriptionInfosTVA"/>.
	/// </summary>
	public class EntrepriseDescriptionInfosTVAView : EntityViewBase<EntrepriseDescriptionInfosTVA>
	{
		#region Properties

		#region EntrepriseDescriptionInfosTVAViewInstance

		/// <summary>
		/// <see cref="EntityInstanceProperty{TData,TSubView}"/> for view instance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> EntrepriseDescriptionInfosTVAViewInstance;
		#endregion

		#region RegimeDeclarationTVAId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.RegimeDeclarationTVAId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, RegimeDeclarationTVA?> RegimeDeclarationTVAIdProperty;
		#endregion

		#region OptionAssujetissementId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.OptionAssujetissementId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?> OptionAssujetissementIdProperty;
		#endregion

		#region TypeDeclarationTVAId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.TypeDeclarationTVAId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeDeclarationTVA?> TypeDeclarationTVAIdProperty;
		#endregion

		#region OptionRegimeDeclarationTVA
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.OptionRegimeDeclarationTVA"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?> OptionRegimeDeclarationTVAProperty;
		#endregion

		#region RealisationDeclarationTVAId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.RealisationDeclarationTVAId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, RealisationDeclarationTVA?> RealisationDeclarationTVAIdProperty;
		#endregion

		#region OptionExigibiliteId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.OptionExigibiliteId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?> OptionExigibiliteIdProperty;
		#endregion

		#region PeriodiciteTVAId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.PeriodiciteTVAId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, PeriodiciteTVA?> PeriodiciteTVAIdProperty;
		#endregion

		#region ExigibiliteTVAId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.ExigibiliteTVAId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeExigibiliteTVA?> ExigibiliteTVAIdProperty;
		#endregion

		#region InformationAssujetissementId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.InformationAssujetissementId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, InformationAssujetissement?> InformationAssujetissementIdProperty;
		#endregion

		#region OptionPeriodiciteId
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.OptionPeriodiciteId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?> OptionPeriodiciteIdProperty;
		#endregion

		#region AssujetissementDateDebut
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.AssujetissementDateDebut"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> AssujetissementDateDebutProperty;
		#endregion

		#region AssujetissementDateFin
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.AssujetissementDateFin"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> AssujetissementDateFinProperty;
		#endregion

		#region RegimeDeclarationTVADateDebut
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.RegimeDeclarationTVADateDebut"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> RegimeDeclarationTVADateDebutProperty;
		#endregion

		#region RegimeDeclarationTVADateFin
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.RegimeDeclarationTVADateFin"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> RegimeDeclarationTVADateFinProperty;
		#endregion

		#region ExigibiliteDateDebut
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.ExigibiliteDateDebut"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> ExigibiliteDateDebutProperty;
		#endregion

		#region ExigibiliteDateFin
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.ExigibiliteDateFin"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> ExigibiliteDateFinProperty;
		#endregion

		#region PeriodiciteDateDebut
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.PeriodiciteDateDebut"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> PeriodiciteDateDebutProperty;
		#endregion

		#region PeriodiciteDateFin
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.PeriodiciteDateFin"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>> PeriodiciteDateFinProperty;
		#endregion

		#region JourLimiteDepot
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.JourLimiteDepot"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string> JourLimiteDepotProperty;
		#endregion

		#region EstApplicationProrataDeductionTVA
		/// <summary>
		/// <see cref="EntityValueProperty{TData,TSubView,TValue}"/> for <see cref="EntrepriseDescriptionInfosTVAView.EstApplicationProrataDeductionTVA"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<bool>> EstApplicationProrataDeductionTVAProperty;
		#endregion

		#region Static Constructor
		/// <summary>
		/// Initializes the property descriptions of <see cref="EntrepriseDescriptionInfosTVAView"/>.
		/// </summary>
		static EntrepriseDescriptionInfosTVAView()
		{
			EntrepriseDescriptionInfosTVAViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>();
			RegimeDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, RegimeDeclarationTVA?>("RegimeDeclarationTVAId");
			OptionAssujetissementIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?>("OptionAssujetissementId");
			TypeDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeDeclarationTVA?>("TypeDeclarationTVAId");
			OptionRegimeDeclarationTVAProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?>("OptionRegimeDeclarationTVA");
			RealisationDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, RealisationDeclarationTVA?>("RealisationDeclarationTVAId");
			OptionExigibiliteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?>("OptionExigibiliteId");
			PeriodiciteTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, PeriodiciteTVA?>("PeriodiciteTVAId");
			ExigibiliteTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeExigibiliteTVA?>("ExigibiliteTVAId");
			InformationAssujetissementIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, InformationAssujetissement?>("InformationAssujetissementId");
			OptionPeriodiciteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, TypeChoixOption?>("OptionPeriodiciteId");
			AssujetissementDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("AssujetissementDateDebut");
			AssujetissementDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("AssujetissementDateFin");
			RegimeDeclarationTVADateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("RegimeDeclarationTVADateDebut");
			RegimeDeclarationTVADateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("RegimeDeclarationTVADateFin");
			ExigibiliteDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("ExigibiliteDateDebut");
			ExigibiliteDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("ExigibiliteDateFin");
			PeriodiciteDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("PeriodiciteDateDebut");
			PeriodiciteDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<DateTime>>("PeriodiciteDateFin");
			JourLimiteDepotProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string>("JourLimiteDepot");
			EstApplicationProrataDeductionTVAProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, Nullable<bool>>("EstApplicationProrataDeductionTVA");
		}
		#endregion

		#region RegimeDeclarationTVAId
		/// <summary>
		/// Gets or sets the RegimeDeclarationTVAId.
		/// </summary>
		/// <value>
		/// The RegimeDeclarationTVAId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public RegimeDeclarationTVA? RegimeDeclarationTVAId
		{
			get
			{
				return this.GetValue<RegimeDeclarationTVA?>(RegimeDeclarationTVAIdProperty);
			}
			set
			{
				this.SetValue<RegimeDeclarationTVA?>(RegimeDeclarationTVAIdProperty, value);
			}
		}
		#endregion

		#region OptionAssujetissementId
		/// <summary>
		/// Gets or sets the OptionAssujetissementId.
		/// </summary>
		/// <value>
		/// The OptionAssujetissementId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeChoixOption? OptionAssujetissementId
		{
			get
			{
				return this.GetValue<TypeChoixOption?>(OptionAssujetissementIdProperty);
			}
			set
			{
				this.SetValue<TypeChoixOption?>(OptionAssujetissementIdProperty, value);
			}
		}
		#endregion

		#region TypeDeclarationTVAId
		/// <summary>
		/// Gets or sets the TypeDeclarationTVAId.
		/// </summary>
		/// <value>
		/// The TypeDeclarationTVAId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeDeclarationTVA? TypeDeclarationTVAId
		{
			get
			{
				return this.GetValue<TypeDeclarationTVA?>(TypeDeclarationTVAIdProperty);
			}
			set
			{
				this.SetValue<TypeDeclarationTVA?>(TypeDeclarationTVAIdProperty, value);
			}
		}
		#endregion

		#region OptionRegimeDeclarationTVA
		/// <summary>
		/// Gets or sets the OptionRegimeDeclarationTVA.
		/// </summary>
		/// <value>
		/// The OptionRegimeDeclarationTVA.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeChoixOption? OptionRegimeDeclarationTVA
		{
			get
			{
				return this.GetValue<TypeChoixOption?>(OptionRegimeDeclarationTVAProperty);
			}
			set
			{
				this.SetValue<TypeChoixOption?>(OptionRegimeDeclarationTVAProperty, value);
			}
		}
		#endregion

		#region RealisationDeclarationTVAId
		/// <summary>
		/// Gets or sets the RealisationDeclarationTVAId.
		/// </summary>
		/// <value>
		/// The RealisationDeclarationTVAId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public RealisationDeclarationTVA? RealisationDeclarationTVAId
		{
			get
			{
				return this.GetValue<RealisationDeclarationTVA?>(RealisationDeclarationTVAIdProperty);
			}
			set
			{
				this.SetValue<RealisationDeclarationTVA?>(RealisationDeclarationTVAIdProperty, value);
			}
		}
		#endregion

		#region OptionExigibiliteId
		/// <summary>
		/// Gets or sets the OptionExigibiliteId.
		/// </summary>
		/// <value>
		/// The OptionExigibiliteId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeChoixOption? OptionExigibiliteId
		{
			get
			{
				return this.GetValue<TypeChoixOption?>(OptionExigibiliteIdProperty);
			}
			set
			{
				this.SetValue<TypeChoixOption?>(OptionExigibiliteIdProperty, value);
			}
		}
		#endregion

		#region PeriodiciteTVAId
		/// <summary>
		/// Gets or sets the PeriodiciteTVAId.
		/// </summary>
		/// <value>
		/// The PeriodiciteTVAId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PeriodiciteTVA? PeriodiciteTVAId
		{
			get
			{
				return this.GetValue<PeriodiciteTVA?>(PeriodiciteTVAIdProperty);
			}
			set
			{
				this.SetValue<PeriodiciteTVA?>(PeriodiciteTVAIdProperty, value);
			}
		}
		#endregion

		#region ExigibiliteTVAId
		/// <summary>
		/// Gets or sets the ExigibiliteTVAId.
		/// </summary>
		/// <value>
		/// The ExigibiliteTVAId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeExigibiliteTVA? ExigibiliteTVAId
		{
			get
			{
				return this.GetValue<TypeExigibiliteTVA?>(ExigibiliteTVAIdProperty);
			}
			set
			{
				this.SetValue<TypeExigibiliteTVA?>(ExigibiliteTVAIdProperty, value);
			}
		}
		#endregion

		#region InformationAssujetissementId
		/// <summary>
		/// Gets or sets the InformationAssujetissementId.
		/// </summary>
		/// <value>
		/// The InformationAssujetissementId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public InformationAssujetissement? InformationAssujetissementId
		{
			get
			{
				return this.GetValue<InformationAssujetissement?>(InformationAssujetissementIdProperty);
			}
			set
			{
				this.SetValue<InformationAssujetissement?>(InformationAssujetissementIdProperty, value);
			}
		}
		#endregion

		#region OptionPeriodiciteId
		/// <summary>
		/// Gets or sets the OptionPeriodiciteId.
		/// </summary>
		/// <value>
		/// The OptionPeriodiciteId.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeChoixOption? OptionPeriodiciteId
		{
			get
			{
				return this.GetValue<TypeChoixOption?>(OptionPeriodiciteIdProperty);
			}
			set
			{
				this.SetValue<TypeChoixOption?>(OptionPeriodiciteIdProperty, value);
			}
		}
		#endregion

		#region AssujetissementDateDebut
		/// <summary>
		/// Gets or sets the AssujetissementDateDebut.
		/// </summary>
		/// <value>
		/// The AssujetissementDateDebut.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? AssujetissementDateDebut
		{
			get
			{
				return this.GetValue<DateTime?>(AssujetissementDateDebutProperty);
			}
			set
			{
				this.SetValue<DateTime?>(AssujetissementDateDebutProperty, value);
			}
		}
		#endregion

		#region AssujetissementDateFin
		/// <summary>
		/// Gets or sets the AssujetissementDateFin.
		/// </summary>
		/// <value>
		/// The AssujetissementDateFin.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? AssujetissementDateFin
		{
			get
			{
				return this.GetValue<DateTime?>(AssujetissementDateFinProperty);
			}
			set
			{
				this.SetValue<DateTime?>(AssujetissementDateFinProperty, value);
			}
		}
		#endregion

		#region RegimeDeclarationTVADateDebut
		/// <summary>
		/// Gets or sets the RegimeDeclarationTVADateDebut.
		/// </summary>
		/// <value>
		/// The RegimeDeclarationTVADateDebut.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? RegimeDeclarationTVADateDebut
		{
			get
			{
				return this.GetValue<DateTime?>(RegimeDeclarationTVADateDebutProperty);
			}
			set
			{
				this.SetValue<DateTime?>(RegimeDeclarationTVADateDebutProperty, value);
			}
		}
		#endregion

		#region RegimeDeclarationTVADateFin
		/// <summary>
		/// Gets or sets the RegimeDeclarationTVADateFin.
		/// </summary>
		/// <value>
		/// The RegimeDeclarationTVADateFin.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? RegimeDeclarationTVADateFin
		{
			get
			{
				return this.GetValue<DateTime?>(RegimeDeclarationTVADateFinProperty);
			}
			set
			{
				this.SetValue<DateTime?>(RegimeDeclarationTVADateFinProperty, value);
			}
		}
		#endregion

		#region ExigibiliteDateDebut
		/// <summary>
		/// Gets or sets the ExigibiliteDateDebut.
		/// </summary>
		/// <value>
		/// The ExigibiliteDateDebut.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? ExigibiliteDateDebut
		{
			get
			{
				return this.GetValue<DateTime?>(ExigibiliteDateDebutProperty);
			}
			set
			{
				this.SetValue<DateTime?>(ExigibiliteDateDebutProperty, value);
			}
		}
		#endregion

		#region ExigibiliteDateFin
		/// <summary>
		/// Gets or sets the ExigibiliteDateFin.
		/// </summary>
		/// <value>
		/// The ExigibiliteDateFin.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? ExigibiliteDateFin
		{
			get
			{
				return this.GetValue<DateTime?>(ExigibiliteDateFinProperty);
			}
			set
			{
				this.SetValue<DateTime?>(ExigibiliteDateFinProperty, value);
			}
		}
		#endregion

		#region PeriodiciteDateDebut
		/// <summary>
		/// Gets or sets the PeriodiciteDateDebut.
		/// </summary>
		/// <value>
		/// The PeriodiciteDateDebut.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? PeriodiciteDateDebut
		{
			get
			{
				return this.GetValue<DateTime?>(PeriodiciteDateDebutProperty);
			}
			set
			{
				this.SetValue<DateTime?>(PeriodiciteDateDebutProperty, value);
			}
		}
		#endregion

		#region PeriodiciteDateFin
		/// <summary>
		/// Gets or sets the PeriodiciteDateFin.
		/// </summary>
		/// <value>
		/// The PeriodiciteDateFin.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? PeriodiciteDateFin
		{
			get
			{
				return this.GetValue<DateTime?>(PeriodiciteDateFinProperty);
			}
			set
			{
				this.SetValue<DateTime?>(PeriodiciteDateFinProperty, value);
			}
		}
		#endregion

		#region JourLimiteDepot
		/// <summary>
		/// Gets or sets the JourLimiteDepot.
		/// </summary>
		/// <value>
		/// The JourLimiteDepot.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string JourLimiteDepot
		{
			get
			{
				return this.GetValue<string>(JourLimiteDepotProperty);
			}
			set
			{
				this.SetValue<string>(JourLimiteDepotProperty, value);
			}
		}
		#endregion

		#region EstApplicationProrataDeductionTVA
		/// <summary>
		/// Gets or sets the EstApplicationProrataDeductionTVA.
		/// </summary>
		/// <value>
		/// The EstApplicationProrataDeductionTVA.
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstApplicationProrataDeductionTVA
		{
			get
			{
				return this.GetValue<bool?>(EstApplicationProrataDeductionTVAProperty);
			}
			set
			{
				this.SetValue<bool?>(EstApplicationProrataDeductionTVAProperty, value);
			}
		}
		#endregion

		#endregion
	}
}
