using System;
using System.Data.SqlClient;
using IWData = Lanlavik.Windows.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using IWProperty = Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee
{
	/// <summary>
	/// Propriétés accessibles pour l'entité ParamSaisieAssisteeCompteView
	/// </summary>
	public class ParamSaisieAssisteeCompteView : EntityViewBase<ParamSaisieAssisteeCompte>
	{
		/// <summary>
		/// Instance de la propriété
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView> ParamSaisieAssisteeCompteViewInstance =
			new EntityInstanceProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView>();

		/// <summary>
		/// Définition de la propriété RacineCompte
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string> RacineCompteProperty = new EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string>("RacineCompte");

		/// <summary>
		/// Définition de la propriété LibelleDebit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string> LibelleDebitProperty = new EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string>("LibelleDebit");

		/// <summary>
		/// Définition de la propriété LibelleCredit
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string> LibelleCreditProperty = new EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string>("LibelleCredit");

		/// <summary>
		/// Définition de la propriété CommentaireBasEcran
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string> CommentaireBasEcranProperty = new EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, string>("CommentaireBasEcran");

		/// <summary>
		/// Définition de la propriété ValeurObligatoire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, bool?> ValeurObligatoireProperty = new EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, bool?>("ValeurObligatoire");

		/// <summary>
		/// Définition de la propriété DossierId
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, Guid> DossierIdProperty = new EntityValueProperty<ParamSaisieAssisteeCompte, ParamSaisieAssisteeCompteView, Guid>("DossierId");

		static ParamSaisieAssisteeCompteView()
		{
			LibelleCreditProperty.MaxLength = 15;
			LibelleDebitProperty.MaxLength = 15;
			CommentaireBasEcranProperty.MaxLength = 300;
		}
		
		/// <summary>
		/// Propriété RacineCompte
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string RacineCompte
		{
			get
			{
				return GetValue(RacineCompteProperty);
			}
			set
			{
				SetValue(RacineCompteProperty, value);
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
		/// Propriété CommentaireBasEcran
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommentaireBasEcran
		{
			get
			{
				return GetValue(CommentaireBasEcranProperty);
			}
			set
			{
				SetValue(CommentaireBasEcranProperty, value);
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
