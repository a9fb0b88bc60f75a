using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
	public class FiltresEditionUIView : EntityViewBase<FiltresEditionUI>
	{

		public static readonly ViewValueProperty<FiltresEditionUIView, RightType> NVisibilityProperty
			= new ViewValueProperty<FiltresEditionUIView, RightType>("NVisibility");
		public static readonly ViewValueProperty<FiltresEditionUIView, RightType> NMoinsUnVisibilityProperty
			= new ViewValueProperty<FiltresEditionUIView, RightType>("NMoinsUnVisibility", RightType.None);
		public static readonly ViewValueProperty<FiltresEditionUIView, RightType> NMoinsDeuxVisibilityProperty
			= new ViewValueProperty<FiltresEditionUIView, RightType>("NMoinsDeuxVisibility", RightType.None);

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltresEditionUI, FiltresEditionUIView> FiltresEditionUIViewInstance
			= new EntityInstanceProperty<FiltresEditionUI, FiltresEditionUIView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, ClasseEcritureEtat> ClasseEcritureProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, ClasseEcritureEtat>("ClasseEcriture");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?> GestionExtraComptableProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?>("GestionExtraComptable");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?> DateDebutNProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?>("DateDebutN");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?> DateDebutNMoinsDeuxProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?>("DateDebutNMoinsDeux");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?> DateDebutNMoinsUnProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?>("DateDebutNMoinsUn");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?> DateFinNProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?>("DateFinN");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?> DateFinNMoinsDeuxProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?>("DateFinNMoinsDeux");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?> DateFinNMoinsUnProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, DateTime?>("DateFinNMoinsUn");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid> DossierIdProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid>("DossierId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?> EstNMoinsDeuxSelectionneProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?>("EstNMoinsDeuxSelectionne");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?> EstNMoinsUnSelectionneProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?>("EstNMoinsUnSelectionne");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, int?> DomaineIdProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, int?>("DomaineId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid> SituationPIdProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid>("SituationPId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid> SituationP1IdProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid>("SituationP1Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid> SituationP2IdProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, Guid>("SituationP2Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?> ChargerEtatCtrlCoherenceProperty
			= new EntityValueProperty<FiltresEditionUI, FiltresEditionUIView, bool?>("ChargerEtatCtrlCoherence");

		public RightType NVisibility
		{
			get { return GetValue(NVisibilityProperty); }
			set { SetValue(NVisibilityProperty, value); }
		}
		public RightType NMoinsUnVisibility
		{
			get { return GetValue(NMoinsUnVisibilityProperty); }
			set { SetValue(NMoinsUnVisibilityProperty, value); }
		}
		public RightType NMoinsDeuxVisibility
		{
			get { return GetValue(NMoinsDeuxVisibilityProperty); }
			set { SetValue(NMoinsDeuxVisibilityProperty, value); }
		}

		[DependOn("EstNMoinsUnSelectionne")]
		[DependOn("NMoinsUnVisibility")]
		public RightType NMoinsUnRightType
		{
			get
			{
				if (NMoinsUnVisibility == RightType.None)
					return RightType.None;
				else
					if (!EstNMoinsUnSelectionne.HasValue || !EstNMoinsUnSelectionne.Value)
					return RightType.ReadOnly;
				else
					return RightType.Update;
			}
			
		}

		[DependOn("EstNMoinsDeuxSelectionne")]
		[DependOn("NMoinsDeuxVisibility")]
		public RightType NMoinsDeuxRightType
		{
			get
			{
				if (NMoinsDeuxVisibility == RightType.None)
					return RightType.None;
				else
					if (!EstNMoinsDeuxSelectionne.HasValue || !EstNMoinsDeuxSelectionne.Value)
					return RightType.ReadOnly;
				else
					return RightType.Update;
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ClasseEcritureEtat ClasseEcriture
		{
			get { return GetValue(ClasseEcritureProperty); }
			set { SetValue(ClasseEcritureProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? GestionExtraComptable
		{
			get { return GetValue(GestionExtraComptableProperty); }
			set { SetValue(GestionExtraComptableProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutN
		{
			get { return GetValue(DateDebutNProperty); }
			set { SetValue(DateDebutNProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutNMoinsDeux
		{
			get { return GetValue(DateDebutNMoinsDeuxProperty); }
			set { SetValue(DateDebutNMoinsDeuxProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutNMoinsUn
		{
			get { return GetValue(DateDebutNMoinsUnProperty); }
			set { SetValue(DateDebutNMoinsUnProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinN
		{
			get { return GetValue(DateFinNProperty); }
			set { SetValue(DateFinNProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinNMoinsDeux
		{
			get { return GetValue(DateFinNMoinsDeuxProperty); }
			set { SetValue(DateFinNMoinsDeuxProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateFinNMoinsUn
		{
			get { return GetValue(DateFinNMoinsUnProperty); }
			set { SetValue(DateFinNMoinsUnProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstNMoinsDeuxSelectionne
		{
			get { return GetValue(EstNMoinsDeuxSelectionneProperty); }
			set { SetValue(EstNMoinsDeuxSelectionneProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstNMoinsUnSelectionne
		{
			get { return GetValue(EstNMoinsUnSelectionneProperty); }
			set { SetValue(EstNMoinsUnSelectionneProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get { return GetValue(DomaineIdProperty); }
			set { SetValue(DomaineIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid SituationPId
		{
			get { return GetValue(SituationPIdProperty); }
			set { SetValue(SituationPIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid SituationP1Id
		{
			get { return GetValue(SituationP1IdProperty); }
			set { SetValue(SituationP1IdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid SituationP2Id
		{
			get { return GetValue(SituationP2IdProperty); }
			set { SetValue(SituationP2IdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ChargerEtatCtrlCoherence
		{
			get { return GetValue(ChargerEtatCtrlCoherenceProperty); }
			set { SetValue(ChargerEtatCtrlCoherenceProperty, value); }
		}

	}
}
