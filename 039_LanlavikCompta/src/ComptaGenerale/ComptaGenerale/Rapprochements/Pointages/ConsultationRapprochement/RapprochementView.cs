using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochement
{
	/// <summary>
	/// Classe qui contient la logique d'affichage d'une vue <see cref="Rapprochement" />, composé de plusieurs écritures.
	/// </summary>
	public partial class RapprochementView : EntityViewBase<Rapprochement>
	{
		#region Propriétés calculées

		/// <summary>
		/// Obtient le texte de l'infobulle sur le commentaire.
		/// </summary>
		public string InfobulleCommentaire
		{
			get
			{
				// The comment is stored as RTF, so the tooltip shows its plain text; a null or
				// empty comment gives an empty tooltip without calling the converter.
				if (!string.IsNullOrEmpty(this.Commentaire))
				{
					return RTFHelper.RTFToText(this.Commentaire);
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Obtient le nom de l'image pour la possession d'un commentaire.
		/// </summary>
		public string ImagePossedeCommentaire
		{
			get
			{
				// The icon depends on the converted text, so a comment whose RTF holds no visible
				// text shows no icon.
				if (string.IsNullOrEmpty(this.InfobulleCommentaire))
				{
					return string.Empty;
				}
				else
				{
					return "IconeCommentaire";
				}
			}
		}

		/// <summary>
		/// Ecart entre les soldes pointés et calculés
		/// </summary>
		[DependOn("SoldeCreditCalcule")]
		[DependOn("SoldeDebitCalcule")]
		[DependOn("SoldeCreditAObtenir")]
		[DependOn("SoldeDebitAObtenir")]
		public decimal? Ecart
		{
			get
			{
				// The gap depends on the calculated and target balances, so every one of the four
				// must stay listed in DependOn for the displayed value to refresh when any of them
				// changes.
				return PointageUIRules.CalculerEcartPointe(this);
			}
		}


		/// <summary>
		/// Solde Crédit pointé serveur
		/// </summary>
		[DependOn("SoldeCreditCalcule")]
		[DependOn("SoldeDebitCalcule")]
		public decimal? SoldeCreditPointe
		{
			get
			{
				decimal? soldePointe = PointageUIRules.CalculerSoldePointe(this);

				// A positive pointed balance is shown on the credit side only, so the credit
				// column stays empty when it is negative; zero is kept and shown here.
				if (soldePointe != null && soldePointe < 0)
				{
					return null;
				}

				if (soldePointe != null)
				{
					soldePointe = soldePointe.Value;
				};

				return soldePointe;
			}
		}

		/// <summary>
		/// Solde Débit pointé serveur
		/// </summary>
		[DependOn("SoldeCreditCalcule")]
		[DependOn("SoldeDebitCalcule")]
		public decimal? SoldeDebitPointe
		{
			get
			{
				decimal? soldePointe = PointageUIRules.CalculerSoldePointe(this);

				// A negative pointed balance goes to the debit side, so the debit column stays
				// empty when it is positive; zero is kept on both sides.
				if (soldePointe != null && soldePointe > 0)
				{
					return null;
				}

				if (soldePointe != null)
				{
					// The debit column shows the amount without its sign, e.g. a pointed balance
					// of -150.00 displays as 150.00 in debit and nothing in credit.
					soldePointe = System.Math.Abs(soldePointe.Value);
				};

				return soldePointe;
			}
		}
		#endregion

		#region Construction/Destruction

		/// <summary>
		/// Initialise les valeurs par défaut de la view.
		/// </summary>
		public RapprochementView()
		{
			// Every amount shown, including the three computed ones, goes through the same amount
			// setup so that they all display alike.
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.SoldeDebitAObtenirProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.SoldeCreditAObtenirProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.SoldeDebitCalculeProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.SoldeCreditCalculeProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.SoldeDebitPointeProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.SoldeCreditPointeProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<Rapprochement, RapprochementView>(RapprochementView.EcartProperty);
		}
		#endregion

		#region View Value Property

		/// <summary>
		/// Ecart entre les soldes pointés et calculés
		/// </summary>
		public static readonly ViewBase<Rapprochement>.ViewValueProperty<RapprochementView, decimal?> EcartProperty = new ViewBase<Rapprochement>.ViewValueProperty<RapprochementView, decimal?>("Ecart");

		/// <summary>
		/// Solde Crédit pointé serveur
		/// </summary>
		public static readonly ViewBase<Rapprochement>.ViewValueProperty<RapprochementView, decimal?> SoldeCreditPointeProperty = new ViewBase<Rapprochement>.ViewValueProperty<RapprochementView, decimal?>("SoldeCreditPointe");

		/// <summary>
		/// Solde Débit pointé serveur
		/// </summary>
		public static readonly ViewBase<Rapprochement>.ViewValueProperty<RapprochementView, decimal?> SoldeDebitPointeProperty = new ViewBase<Rapprochement>.ViewValueProperty<RapprochementView, decimal?>("SoldeDebitPointe");

		#endregion
	}
}
