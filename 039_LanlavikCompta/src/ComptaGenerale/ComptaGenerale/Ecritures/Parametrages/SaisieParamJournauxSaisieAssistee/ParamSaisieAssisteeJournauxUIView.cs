using System.Data.SqlClient;
using IWData = Lanlavik.Windows.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using IWProperty = Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamJournauxSaisieAssistee
{
	/// <summary>
	/// Propriétés accessibles pour l'entité ParamSaisieAssisteeJournauxUIView
	/// </summary>
	public class ParamSaisieAssisteeJournauxUIView : EntityViewBase<ParamSaisieAssisteeJournauxUI>
	{
		/// <summary>
		/// Instance de la propriété
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView> ParamSaisieAssisteeJournauxUIViewInstance =
			new EntityInstanceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView>();

		/// <summary>
		/// Définition de la propriété ParamEntreprise
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView> ParamEntrepriseProperty = new EntityReferenceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView>("ParamEntreprise");

		/// <summary>
		/// Définition de la propriété ParamEtalon
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView> ParamEtalonProperty = new EntityReferenceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView>("ParamEtalon");

		/// <summary>
		/// Définition de la propriété ParamStandard
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView> ParamStandardProperty = new EntityReferenceProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView>("ParamStandard");

		/// <summary>
		/// Définition de la propriété TypeJournal
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, TypeJournal> TypeJournalProperty = new EntityValueProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, TypeJournal>("TypeJournal");

		/// <summary>
		/// Définition de la propriété EstEnBase
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, bool?> EstEnBaseProperty = new EntityValueProperty<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView, bool?>("EstEnBase");

		static ParamSaisieAssisteeJournauxUIView()
		{
			ParamSaisieAssisteeJournauxUIViewInstance.SetDefaultValues += ParamSaisieAssisteeJournauxUIViewInstance_SetDefaultValues;
		}

		private static void ParamSaisieAssisteeJournauxUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView> e)
		{
			e.NewEntity.ParamEntreprise = new ParamSaisieAssisteeJournaux();
			e.NewEntity.ParamEtalon = new ParamSaisieAssisteeJournaux();
			e.NewEntity.ParamStandard = new ParamSaisieAssisteeJournaux();
		}

		/// <summary>
		/// Gets right type for Celulle Valeur obligatoire column in Choix Utilisation DossierEntreprise
		/// </summary>
		public Lanlavik.Rights.RightType DossierEntrepriseParamJnlVisuCelluleRightType
		{
			get
			{
				return ParamEtalon.ValeurObligatoire.GetValueOrDefault() || ParamStandard.ValeurObligatoire.GetValueOrDefault() ? Lanlavik.Rights.RightType.None : Lanlavik.Rights.RightType.Update;
			}
		}

		/// <summary>
		/// Gets right type for Celulle Valeur obligatoire column in Choix Utilisation DossierEtalon
		/// </summary>
		public Lanlavik.Rights.RightType DossierEtalonParamJnlVisuCelluleRightType
		{
			get
			{
				return ParamStandard.ValeurObligatoire.GetValueOrDefault() ? Lanlavik.Rights.RightType.None : Lanlavik.Rights.RightType.Update;
			}
		}

		/// <summary>
		/// Property to return the Name for the TypeJournal
		/// </summary>
		[Lanlavik.Data.DependOn("TypeJournal")]
		public string TypeJournalLib
		{
			get
			{
				return Lanlavik.Data.EnumHelper.GetResourceString<TypeJournal>(TypeJournal);
			}
		}

		/// <summary>
		/// Propriété ParamEntreprise
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamSaisieAssisteeJournauxView ParamEntreprise
		{
			get
			{
				return GetValue(ParamEntrepriseProperty);
			}
		}

		/// <summary>
		/// Propriété ParamEtalon
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamSaisieAssisteeJournauxView ParamEtalon
		{
			get
			{
				return GetValue(ParamEtalonProperty);
			}
		}

		/// <summary>
		/// Propriété ParamStandard
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamSaisieAssisteeJournauxView ParamStandard
		{
			get
			{
				return GetValue(ParamStandardProperty);
			}
		}

		/// <summary>
		/// Propriété TypeJournal
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeJournal TypeJournal
		{
			get
			{
				return GetValue(TypeJournalProperty);
			}
			set
			{
				SetValue(TypeJournalProperty, value);
			}
		}

		/// <summary>
		/// Propriété EstEnBase
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEnBase
		{
			get
			{
				return GetValue(EstEnBaseProperty);
			}
			set
			{
				SetValue(EstEnBaseProperty, value);
			}
		}
	}
}
