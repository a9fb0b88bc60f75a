using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieActivite
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System.CodeDom.Compiler;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;

	public class ActiviteView : EntityViewBase<Activite>
	{
		/// <summary>
		/// Entity content instance descriptor
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Activite, ActiviteView> ActiviteViewInstance = new EntityInstanceProperty<Activite, ActiviteView>();

		/// <summary>
		/// Id property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid> IdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("Id");

		/// <summary>
		/// DossierId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid> DossierIdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("DossierId");

		/// <summary>
		/// AxeAnalytiqueId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid> AxeAnalytiqueIdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("AxeAnalytiqueId");

		/// <summary>
		/// ExerciceId property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid> ExerciceIdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("ExerciceId");

		/// <summary>
		/// CodeActivite property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Activite, ActiviteView, CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty = new EntityReferenceProperty<Activite, ActiviteView, CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("CodeActivite");

		/// <summary>
		/// Libelle property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, string> LibelleProperty = new EntityValueProperty<Activite, ActiviteView, string>("Libelle");

		/// <summary>
		/// EstStructure property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, bool?> EstStructureProperty = new EntityValueProperty<Activite, ActiviteView, bool?>("EstStructure");

		/// <summary>
		/// EstAffectable property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, bool?> EstAffectableProperty = new EntityValueProperty<Activite, ActiviteView, bool?>("EstAffectable");

		/// <summary>
		/// EstCreationSousActivitePossible property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, bool?> EstCreationSousActivitePossibleProperty = new EntityValueProperty<Activite, ActiviteView, bool?>("EstCreationSousActivitePossible");

		/// <summary>
		/// ListeActiviteQuantite property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Activite, ActiviteView, ActiviteQuantite, ActiviteQuantiteView> ListeActiviteQuantiteProperty = new EntityListProperty<Activite, ActiviteView, ActiviteQuantite, ActiviteQuantiteView>("ListeActiviteQuantite");

		/// <summary>
		/// ListeLigneGroupeActivite property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Activite, ActiviteView, LigneGroupeActivite, LigneGroupeActiviteView> ListeLigneGroupeActiviteProperty = new EntityListProperty<Activite, ActiviteView, LigneGroupeActivite, LigneGroupeActiviteView>("ListeLigneGroupeActivite");

		/// <summary>
		/// ActiRefCode property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, string> ActiRefCodeProperty = new EntityValueProperty<Activite, ActiviteView, string>("ActiRefCode");

		/// <summary>
		/// EstRepriseResultatGroupeSousActivite property descriptor.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, bool?> EstRepriseResultatGroupeSousActiviteProperty = new EntityValueProperty<Activite, ActiviteView, bool?>("EstRepriseResultatGroupeSousActivite");

		static ActiviteView()
		{
			LibelleProperty.MaxLength = ActiviteRules.TAILLELIBELLE;
		}

		/// <summary>
		/// Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}

		/// <summary>
		/// DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return GetValue(DossierIdProperty);
			}
			set
			{
				SetValue(DossierIdProperty, value);
			}
		}

		/// <summary>
		/// AxeAnalytiqueId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid AxeAnalytiqueId
		{
			get
			{
				return GetValue(AxeAnalytiqueIdProperty);
			}
			set
			{
				SetValue(AxeAnalytiqueIdProperty, value);
			}
		}

		/// <summary>
		/// ExerciceId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get
			{
				return GetValue(ExerciceIdProperty);
			}
			set
			{
				SetValue(ExerciceIdProperty, value);
			}
		}

		/// <summary>
		/// CodeActivite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView CodeActivite
		{
			get
			{
				return GetValue(CodeActiviteProperty);
			}
		}

		/// <summary>
		/// Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
		}

		/// <summary>
		/// EstStructure
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstStructure
		{
			get
			{
				return GetValue(EstStructureProperty);
			}
			set
			{
				SetValue(EstStructureProperty, value);
			}
		}

		/// <summary>
		/// EstAffectable
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstAffectable
		{
			get
			{
				return GetValue(EstAffectableProperty);
			}
			set
			{
				SetValue(EstAffectableProperty, value);
			}
		}

		/// <summary>
		/// EstCreationSousActivitePossible
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCreationSousActivitePossible
		{
			get
			{
				return GetValue(EstCreationSousActivitePossibleProperty);
			}
			set
			{
				SetValue(EstCreationSousActivitePossibleProperty, value);
			}
		}

		/// <summary>
		/// ListeActiviteQuantite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ActiviteQuantiteView> ListeActiviteQuantite
		{
			get
			{
				return GetValue(ListeActiviteQuantiteProperty);
			}
		}

		/// <summary>
		/// ListeLigneGroupeActivite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<LigneGroupeActiviteView> ListeLigneGroupeActivite
		{
			get
			{
				return GetValue(ListeLigneGroupeActiviteProperty);
			}
		}

		/// <summary>
		/// ActiRefCode
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ActiRefCode
		{
			get
			{
				return GetValue(ActiRefCodeProperty);
			}
			set
			{
				SetValue(ActiRefCodeProperty, value);
			}
		}

		/// <summary>
		/// EstRepriseResultatGroupeSousActivite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstRepriseResultatGroupeSousActivite
		{
			get
			{
				return GetValue(EstRepriseResultatGroupeSousActiviteProperty);
			}
			set
			{
				SetValue(EstRepriseResultatGroupeSousActiviteProperty, value);
			}
		}
	}
}
