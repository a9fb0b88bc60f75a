using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes.Views;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.LookupKinds;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat
{
	/// <summary>
	/// Classe de la vue de l'entité <see cref="ParamCaracteristiqueEtat "/>
	/// </summary>
	public class ParamCaracteristiqueEtatView : EntityViewBase<ParamCaracteristiqueEtat>
	{
		private Lanlavik.Windows.Data.DynamicCell _dynamicCellValeurDomaine;
		private Lanlavik.Windows.Data.DynamicCell _dynamicCellValeurStandard;

		#region Champs statiques
		
		/// <summary>
/// Propriété d'instance ParamCaracteristiqueEtatViewInstance.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView> ParamCaracteristiqueEtatViewInstance;
/// <summary>
/// Pas de résumé pour la propriété EstModifiablePourDomaine
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, System.Nullable<bool>> EstModifiablePourDomaineProperty;
/// <summary>
/// Pas de résumé pour la propriété ProprieteCaracteristique
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, object> ProprieteCaracteristiqueProperty;
/// <summary>
/// Pas de résumé pour la propriété TitreRegroupement
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, string> TitreRegroupementProperty;
/// <summary>
/// Pas de résumé pour la propriété TypeEnum
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, string> TypeEnumProperty;
/// <summary>
/// Pas de résumé pour la propriété ValeurDomaine
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, object> ValeurDomaineProperty;
/// <summary>
/// Pas de résumé pour la propriété ValeurStandard
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, object> ValeurStandardProperty;
		#endregion
  		
		/// <summary>
		/// Initialise les champs statiques de la classe
		/// </summary>
		static ParamCaracteristiqueEtatView()
		{
			#region Initialisation des champs statiques
			
			ParamCaracteristiqueEtatView.ParamCaracteristiqueEtatViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView>();
ParamCaracteristiqueEtatView.EstModifiablePourDomaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, System.Nullable<bool>>("EstModifiablePourDomaine");
ParamCaracteristiqueEtatView.ProprieteCaracteristiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, object>("ProprieteCaracteristique");
ParamCaracteristiqueEtatView.TitreRegroupementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, string>("TitreRegroupement");
ParamCaracteristiqueEtatView.TypeEnumProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, string>("TypeEnum");
ParamCaracteristiqueEtatView.ValeurDomaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, object>("ValeurDomaine");
ParamCaracteristiqueEtatView.ValeurStandardProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView, object>("ValeurStandard");

			#endregion
		}

		/// <summary>
		/// Accesseur pour la celulle dynamique de la propriété ValeurDomaine.
		/// </summary>
		public Lanlavik.Windows.Data.DynamicCell DynamicCellValeurDomaine
		{
			get
			{
				if (_dynamicCellValeurDomaine == null)
				{
					_dynamicCellValeurDomaine = DefinirDynamicCellProprieteCaracteristique(true);
				}

				return _dynamicCellValeurDomaine;
			}
		}

		/// <summary>
		/// Accesseur pour la celulle dynamique de la propriété ValeurStandard.
		/// </summary>
		public Lanlavik.Windows.Data.DynamicCell DynamicCellValeurStandard
		{
			get
			{
				if (_dynamicCellValeurStandard == null)
				{
					_dynamicCellValeurStandard = DefinirDynamicCellProprieteCaracteristique(false);
				}

				return _dynamicCellValeurStandard;
			}
		}

		public bool EstCelluleLectureSeule
		{
			get
			{
				return !EstModifiablePourDomaine.GetValueOrDefault();
			}
		}

		public string Libelle
		{
			get
			{
				return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.Enum." + TypeEnum + "." + ProprieteCaracteristique.ToString());
			}
		}

		public string LibelleRegroupement
		{
			get
			{
				return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.Enum." + TypeEnum + "." + TitreRegroupement);
			}
		}

		public DynamicCell DefinirDynamicCellProprieteCaracteristique(bool estValeurDomaine)
		{
			DynamicCell dynamicCell = null;
			string propertyName = estValeurDomaine ? ValeurDomaineProperty.Name : ValeurStandardProperty.Name;

			if (EtatRules.EstProprieteCaracteristiqueTypeInt((ProprieteCaracteristiqueEtat)ProprieteCaracteristique, TypeEnum))
			{
				dynamicCell = new DynamicCell(this, propertyName, DynamicDataType.Integer);
			}
			else if (EtatRules.EstProprieteCaracteristiqueTypeString((ProprieteCaracteristiqueEtat)ProprieteCaracteristique, TypeEnum))
			{
				dynamicCell = new DynamicCell(this, propertyName, DynamicDataType.String);
			}
			else if (EtatRules.EstProprieteCaracteristiqueTypeCustom(ProprieteCaracteristique, TypeEnum))
			{
				dynamicCell = new DynamicCell(this, propertyName, DynamicDataType.Custom);
			}
			else if (EtatRules.EstProprieteCaracteristiqueTypeEnum(ProprieteCaracteristique, TypeEnum))
			{
				dynamicCell = new DynamicCell(this, propertyName, DynamicDataType.TypedEnum);

				if (TypeEnum.Equals("ProprieteGenerationEtat"))
				{
					switch ((ProprieteGenerationEtat)ProprieteCaracteristique)
					{
						case ProprieteGenerationEtat.AfficherLaPagination:
						case ProprieteGenerationEtat.DefinirCommeMemoireDansSession:
						case ProprieteGenerationEtat.ReprendreGenerationEtatInProgress:
						case ProprieteGenerationEtat.UniquementGenerationReprise:
							dynamicCell.LookupKind = LookupKindsManager.GetKind("EnumBooleenLookupCombo");
							break;
						case ProprieteGenerationEtat.QualiteImpression:
							dynamicCell.LookupKind = LookupKindsManager.GetKind("CO.Administrations.GenerateurEtats.QualiteImpression");
							break;
						case ProprieteGenerationEtat.ClasseEcritureGeneration:
							dynamicCell.LookupKind = LookupKindsManager.GetKind("CO.Administrations.GenerateurEtats.ClasseEcritureEtat");
							break;
						case ProprieteGenerationEtat.ModeCalculSolde:
						case ProprieteGenerationEtat.ModeEcriture:
							dynamicCell.LookupKind = LookupKindsManager.GetKind("CO.Administrations.GenerateurEtats.ModeGeneration");
							break;

					}
				}
				else if ((ProprieteCaracteristiqueEtat)ProprieteCaracteristique == ProprieteCaracteristiqueEtat.LigneEnTeteFormeletter ||
					(ProprieteCaracteristiqueEtat)ProprieteCaracteristique == ProprieteCaracteristiqueEtat.LigneEnTeteFormeCourrier)
				{
					dynamicCell = new DynamicCell(this, propertyName, DynamicDataType.TypedEnum);
					dynamicCell.LookupKind = LookupKindsManager.GetKind("CO.Administrations.GenerateurEtats.Forme");
					FormeLookupModule.LookupEvents[dynamicCell].Initialize += LookupForme_Initialize;
				}
				else
				{
					dynamicCell.LookupKind = LookupKindsManager.GetKind("EnumBooleenLookupCombo");
				}
			}
			else if (EtatRules.EstProprieteCaracteristiqueTypeListe((ProprieteCaracteristiqueEtat)ProprieteCaracteristique, TypeEnum))
			{
				dynamicCell = new DynamicCell(this, propertyName, DynamicDataType.Multi);
				dynamicCell.LookupKind = LookupKindsManager.GetKind("ModuleApplicatifCOLookupKind");
			}

			if (dynamicCell != null)
			{
				dynamicCell.MaxLength = EtatUIRules.DefinirMaxLength(ProprieteCaracteristique, TypeEnum);
			}

			return dynamicCell;
		}

		private void LookupForme_Initialize(object sender, InitializeLookupModuleEventArgs<FormeLookupParams> e)
		{
			e.Params.UniquementFormeStructure = true;
		}

		#region Proprietes
		
		/// <summary>
		/// The PropertyDescription of the EstModifiablePourDomaine property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstModifiablePourDomaine
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(ParamCaracteristiqueEtatView.EstModifiablePourDomaineProperty);
			}

			set
			{
				this.SetValue<System.Nullable<bool>>(ParamCaracteristiqueEtatView.EstModifiablePourDomaineProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the ProprieteCaracteristique property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object ProprieteCaracteristique
		{
			get
			{
				return this.GetValue<object>(ParamCaracteristiqueEtatView.ProprieteCaracteristiqueProperty);
			}

			set
			{
				this.SetValue<object>(ParamCaracteristiqueEtatView.ProprieteCaracteristiqueProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the TitreRegroupement property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TitreRegroupement
		{
			get
			{
				return this.GetValue<string>(ParamCaracteristiqueEtatView.TitreRegroupementProperty);
			}

			set
			{
				this.SetValue<string>(ParamCaracteristiqueEtatView.TitreRegroupementProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the TypeEnum property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TypeEnum
		{
			get
			{
				return this.GetValue<string>(ParamCaracteristiqueEtatView.TypeEnumProperty);
			}

			set
			{
				this.SetValue<string>(ParamCaracteristiqueEtatView.TypeEnumProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the ValeurDomaine property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object ValeurDomaine
		{
			get
			{
				return this.GetValue<object>(ParamCaracteristiqueEtatView.ValeurDomaineProperty);
			}

			set
			{
				this.SetValue<object>(ParamCaracteristiqueEtatView.ValeurDomaineProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the ValeurStandard property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object ValeurStandard
		{
			get
			{
				return this.GetValue<object>(ParamCaracteristiqueEtatView.ValeurStandardProperty);
			}

			set
			{
				this.SetValue<object>(ParamCaracteristiqueEtatView.ValeurStandardProperty, value);
			}
  		}
		
  		#endregion
 
	}
}
