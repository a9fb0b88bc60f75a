using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views {
	public class ActiviteView : EntityViewBase<Activite> {
		#region Properties

		#region Entity properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Activite, ActiviteView> ActiviteViewInstance = new EntityInstanceProperty<Activite, ActiviteView>();

		#endregion // Entity properties

		#region Attribute properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid>
		    IdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid>
		    DossierIdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("DossierId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid>
		    AxeAnalytiqueIdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("AxeAnalytiqueId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Guid>
		    ExerciceIdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("ExerciceId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, String>
		    LibelleProperty = new EntityValueProperty<Activite, ActiviteView, String>("Libelle");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Boolean?>
		    EstStructureProperty = new EntityValueProperty<Activite, ActiviteView, Boolean?>("EstStructure");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Boolean?>
		    EstAffectableProperty = new EntityValueProperty<Activite, ActiviteView, Boolean?>("EstAffectable");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Boolean?>
		    EstCreationSousActivitePossibleProperty = new EntityValueProperty<Activite, ActiviteView, Boolean?>("EstCreationSousActivitePossible");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, String>
		    ActiRefCodeProperty = new EntityValueProperty<Activite, ActiviteView, String>("ActiRefCode");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, Boolean?>
		    EstRepriseResultatGroupeSousActiviteProperty = new EntityValueProperty<Activite, ActiviteView, Boolean?>("EstRepriseResultatGroupeSousActivite");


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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Libelle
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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstStructure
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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstAffectable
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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstCreationSousActivitePossible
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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String ActiRefCode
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

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstRepriseResultatGroupeSousActivite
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

		#endregion // Attribute properties

		#region Reference properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Activite, ActiviteView, CodeActivite, CodeActiviteView>
		    CodeActiviteProperty = new EntityReferenceProperty<Activite, ActiviteView, CodeActivite, CodeActiviteView>("CodeActivite");


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CodeActiviteView CodeActivite
		{
			get
			{
				return GetValue(CodeActiviteProperty);
			}
		}

		#endregion // Reference properties

		#region List properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Activite, ActiviteView, ActiviteQuantite, ActiviteQuantiteView>
		    ListeActiviteQuantiteProperty = new EntityListProperty<Activite, ActiviteView, ActiviteQuantite, ActiviteQuantiteView>("ListeActiviteQuantite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Activite, ActiviteView, LigneGroupeActivite, LigneGroupeActiviteView>
		    ListeLigneGroupeActiviteProperty = new EntityListProperty<Activite, ActiviteView, LigneGroupeActivite, LigneGroupeActiviteView>("ListeLigneGroupeActivite");


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ActiviteQuantiteView> ListeActiviteQuantite
		{
			get
			{
				return GetValue(ListeActiviteQuantiteProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<LigneGroupeActiviteView> ListeLigneGroupeActivite
		{
			get
			{
				return GetValue(ListeLigneGroupeActiviteProperty);
			}
		}

		#endregion // List properties

		#endregion // Properties
	}
}
