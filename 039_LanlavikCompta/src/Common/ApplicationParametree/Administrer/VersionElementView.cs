using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// The generated Entity View class Lanlavik.Compta.Common.ApplicationParametree.Administrer.VersionElementView for the entity type Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.
	/// </summary>
    
	public class VersionElementView : EntityViewBase<VersionElement>
	{
		/// <summary>
		/// Élément versionné lui-même (classe métier, donnée, écran...), quand il est chargé ; null sinon.
		/// </summary>
		public object ElementVersionne { get; set; }

		/// <summary>
		/// The type contenu version property description.
		/// </summary>
		public static readonly ViewValueProperty<VersionElementView, Nullable<EnumPackageElement>> TypeContenuVersionProperty = new ViewValueProperty<VersionElementView, Nullable<EnumPackageElement>>("TypeContenuVersion");

		/// <summary>
		/// Gets or sets the type contenu version.
		/// </summary>
		public Nullable<EnumPackageElement> TypeContenuVersion
		{
			get { return GetValue<Nullable<EnumPackageElement>>(TypeContenuVersionProperty); }
			set { SetValue<Nullable<EnumPackageElement>>(TypeContenuVersionProperty, value); }
		}
		/// <summary>
		/// The icone modif plus recente en base property description.
		/// </summary>
		public static readonly ViewValueProperty<VersionElementView, string> IconeModifPlusRecenteEnBaseProperty = new ViewValueProperty<VersionElementView, string>("IconeModifPlusRecenteEnBase");
		
		/// <summary>
		/// Gets or sets the icone modif plus recente en base.
		/// </summary>
		public string IconeModifPlusRecenteEnBase
		{
			get { return GetValue<string>(IconeModifPlusRecenteEnBaseProperty); }
			set { SetValue<string>(IconeModifPlusRecenteEnBaseProperty, value); }
		}
		/// <summary>
		/// The info bulle modif plus recente en base property description.
		/// </summary>
		public static readonly ViewValueProperty<VersionElementView, string> InfoBulleModifPlusRecenteEnBaseProperty = new ViewValueProperty<VersionElementView, string>("InfoBulleModifPlusRecenteEnBase");
		
		/// <summary>
		/// Gets or sets the info bulle modif plus recente en base.
		/// </summary>
		public string InfoBulleModifPlusRecenteEnBase
		{
			get { return GetValue<string>(InfoBulleModifPlusRecenteEnBaseProperty); }
			set { SetValue<string>(InfoBulleModifPlusRecenteEnBaseProperty, value); }
		}
		
		/// <summary>
		/// Gets the information modification.
		/// </summary>
		[DependOn("LoginUtilisateur")]
		[DependOn("DateModification")]
		public string InformationModification
		{
			get
			{
				if (string.IsNullOrWhiteSpace(this.LoginUtilisateur) || (this.DateModification.IsEqualTo(new DateTime(), DateComparisonType.DateOnly) == true))
				{
					return null;
				}
				return ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.InfoBulleModif", LoginUtilisateur, DateModification);
			}
		}
		/// <summary>
		/// The type modification property description.
		/// </summary>
		public static readonly ViewValueProperty<VersionElementView, EnumTypeModification> TypeModificationProperty = new ViewValueProperty<VersionElementView, EnumTypeModification>("TypeModification");
		
		/// <summary>
		/// Gets or sets the type modification.
		/// </summary>
		public EnumTypeModification TypeModification
		{
			get { return GetValue<EnumTypeModification>(TypeModificationProperty); }
			set { SetValue<EnumTypeModification>(TypeModificationProperty, value); }
		}
		/// <summary>
		/// Gets the icone type modification.
		/// </summary>
		[DependOn("TypeModification")]
		public string IconeTypeModification
		{
			get { return EnumHelper.GetEnumParamValue<EnumTypeModification>(this.TypeModification, ParamIds.EnumIcone) as string;}
		}
		/// <summary>
		/// Gets the info bulle type modification.
		/// </summary>
		[DependOn("TypeModification")]
		public string InfoBulleTypeModification
		{
			get
			{
				string strInfoBulle = null;
				switch (this.TypeModification)
				{
					case EnumTypeModification.Ajout:
						strInfoBulle = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.InfoBulleNouvelElementDansVersion");
						break;
					case EnumTypeModification.Modification:
						strInfoBulle = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.InfoBulleElementEnModificationDansVersion");
						break;
					case EnumTypeModification.Suppression:
						strInfoBulle = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.InfoBulleElementEnSuppressionDansVersion");
						break;
					default:
						break;
				}
				return strInfoBulle;
			}
		}
		
		/// <summary>
		/// Gets the icone anomalie.
		/// </summary>
		[DependOn("EtatValidation")]
		public string IconeAnomalie
		{
			get
			{
				switch(this.EtatValidation)
				{
					case EnumEtatValidation.Alerte1 : return "IconeAlerte1";
					case EnumEtatValidation.Alerte2 : return "IconeAlerte2";
					case EnumEtatValidation.Alerte3 : return "IconeAlerte3";
				}
				return null;
			}
		}
		#region Entity
		/// <summary>
		/// The generated instance property description. 
		/// Defines the VersionElementView class as a EntityProperty for the type VersionElement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<VersionElement, VersionElementView> VersionElementViewInstance = new EntityInstanceProperty<VersionElement, VersionElementView>();
		
		/// <summary>
		/// Generated property "VersionElementView.ElementAVersionnerId" identifying the EntityValueProperty VersionElement.ElementAVersionnerId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, Guid> ElementAVersionnerIdProperty = new EntityValueProperty<VersionElement, VersionElementView, Guid>("ElementAVersionnerId");

		/// <summary>
		/// Generated property "VersionElementView.ElementAVersionnerNumeroModification" identifying the EntityValueProperty VersionElement.ElementAVersionnerNumeroModification.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, Nullable<Int64>> ElementAVersionnerNumeroModificationProperty = new EntityValueProperty<VersionElement, VersionElementView, Nullable<Int64>>("ElementAVersionnerNumeroModification");

		/// <summary>
		/// Generated property "VersionElementView.TypeElement" identifying the EntityValueProperty VersionElement.TypeElement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, EnumTypeElement> TypeElementProperty = new EntityValueProperty<VersionElement, VersionElementView, EnumTypeElement>("TypeElement");

		/// <summary>
		/// Generated property "VersionElementView.VersionId" identifying the EntityValueProperty VersionElement.VersionId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, Guid> VersionIdProperty = new EntityValueProperty<VersionElement, VersionElementView, Guid>("VersionId");

		/// <summary>
		/// Generated property "VersionElementView.EstSuppression" identifying the EntityValueProperty VersionElement.EstSuppression.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, Nullable<Boolean>> EstSuppressionProperty = new EntityValueProperty<VersionElement, VersionElementView, Nullable<Boolean>>("EstSuppression");

		/// <summary>
		/// Generated property "VersionElementView.LoginUtilisateur" identifying the EntityValueProperty VersionElement.LoginUtilisateur.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, String> LoginUtilisateurProperty = new EntityValueProperty<VersionElement, VersionElementView, String>("LoginUtilisateur");

		/// <summary>
		/// Generated property "VersionElementView.DateModification" identifying the EntityValueProperty VersionElement.DateModification.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, Nullable<DateTime>> DateModificationProperty = new EntityValueProperty<VersionElement, VersionElementView, Nullable<DateTime>>("DateModification");

		/// <summary>
		/// Generated property "VersionElementView.EtatValidation" identifying the EntityValueProperty VersionElement.EtatValidation.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, Nullable<EnumEtatValidation>> EtatValidationProperty = new EntityValueProperty<VersionElement, VersionElementView, Nullable<EnumEtatValidation>>("EtatValidation");

		/// <summary>
		/// Generated property "VersionElementView.Libelle" identifying the EntityValueProperty VersionElement.Libelle.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionElement, VersionElementView, String> LibelleProperty = new EntityValueProperty<VersionElement, VersionElementView, String>("Libelle");

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.ElementAVersionnerId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ElementAVersionnerId
		{
			get { return this.GetValue<Guid>(ElementAVersionnerIdProperty); }
			set { this.SetValue<Guid>(ElementAVersionnerIdProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.ElementAVersionnerNumeroModification.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Int64> ElementAVersionnerNumeroModification
		{
			get { return this.GetValue<Nullable<Int64>>(ElementAVersionnerNumeroModificationProperty); }
			set { this.SetValue<Nullable<Int64>>(ElementAVersionnerNumeroModificationProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.TypeElement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumTypeElement TypeElement
		{
			get { return this.GetValue<EnumTypeElement>(TypeElementProperty); }
			set { this.SetValue<EnumTypeElement>(TypeElementProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.VersionId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid VersionId
		{
			get { return this.GetValue<Guid>(VersionIdProperty); }
			set { this.SetValue<Guid>(VersionIdProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.EstSuppression.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> EstSuppression
		{
			get { return this.GetValue<Nullable<Boolean>>(EstSuppressionProperty); }
			set { this.SetValue<Nullable<Boolean>>(EstSuppressionProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.LoginUtilisateur.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String LoginUtilisateur
		{
			get { return this.GetValue<String>(LoginUtilisateurProperty); }
			set { this.SetValue<String>(LoginUtilisateurProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.DateModification.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<DateTime> DateModification
		{
			get { return this.GetValue<Nullable<DateTime>>(DateModificationProperty); }
			set { this.SetValue<Nullable<DateTime>>(DateModificationProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.EtatValidation.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<EnumEtatValidation> EtatValidation
		{
			get { return this.GetValue<Nullable<EnumEtatValidation>>(EtatValidationProperty); }
			set { this.SetValue<Nullable<EnumEtatValidation>>(EtatValidationProperty, value); }
		}

		/// <summary>
		/// Generated property description for the Value Property Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement.Libelle.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Libelle
		{
			get { return this.GetValue<String>(LibelleProperty); }
			set { this.SetValue<String>(LibelleProperty, value); }
		}
		#endregion Entity
	}
}
