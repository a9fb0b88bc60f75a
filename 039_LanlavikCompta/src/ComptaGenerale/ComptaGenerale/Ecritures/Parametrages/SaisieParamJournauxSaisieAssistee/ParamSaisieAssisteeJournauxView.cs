using System;
using System.Data.SqlClient;
using IWData = Lanlavik.Windows.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using IWProperty = Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamJournauxSaisieAssistee
{
	/// <summary>
	/// Propriétés accessibles pour l'entité ParamSaisieAssisteeJournauxView
	/// </summary>
	public class ParamSaisieAssisteeJournauxView : EntityViewBase<ParamSaisieAssisteeJournaux>
	{
		/// <summary>
		/// Instance de la propriété
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView> ParamSaisieAssisteeJournauxViewInstance =
			new EntityInstanceProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView>();

		/// <summary>
		/// Définition de la propriété TypeJournal
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, TypeJournal> TypeJournalProperty = new EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, TypeJournal>("TypeJournal");

		/// <summary>
		/// Définition de la propriété LibelleDebit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, string> LibelleDebitProperty = new EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, string>("LibelleDebit");

		/// <summary>
		/// Définition de la propriété LibelleCredit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, string> LibelleCreditProperty = new EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, string>("LibelleCredit");

		/// <summary>
		/// Définition de la propriété ValeurObligatoire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, bool?> ValeurObligatoireProperty = new EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, bool?>("ValeurObligatoire");

		/// <summary>
		/// Définition de la propriété DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, Guid> DossierIdProperty = new EntityValueProperty<ParamSaisieAssisteeJournaux, ParamSaisieAssisteeJournauxView, Guid>("DossierId");

		static ParamSaisieAssisteeJournauxView()
		{
			LibelleCreditProperty.MaxLength = 15;
			LibelleDebitProperty.MaxLength = 15;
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
		/// Propriété LibelleDebit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleDebit
		{
			get
			{
				return GetValue(LibelleDebitProperty);
			}
			set
			{
				SetValue(LibelleDebitProperty, value);
			}
		}

		/// <summary>
		/// Propriété LibelleCredit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleCredit
		{
			get
			{
				return GetValue(LibelleCreditProperty);
			}
			set
			{
				SetValue(LibelleCreditProperty, value);
			}
		}

		/// <summary>
		/// Propriété ValeurObligatoire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ValeurObligatoire
		{
			get
			{
				return GetValue(ValeurObligatoireProperty);
			}
			set
			{
				SetValue(ValeurObligatoireProperty, value);
			}
		}

		/// <summary>
		/// Propriété DossierId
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
	}
}
