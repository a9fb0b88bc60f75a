using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
	/// <summary>
	/// Classe des règles métier relatives à l'écart de lettrage.
	/// </summary>
	public static class EcartLettrageUIRules
	{
		#region Méthodes publiques
		/// <summary>
		/// Retourne le libellé de la colonne montant débit devise d'une pièce d'écart de lettrage.
		/// </summary>
		/// <param name="deviseId">Identifiant de la devise. Par exemple, le code ISO de la devise.</param>
		/// <returns>Libellé de l'en-tête de la colonne montant débit devise.</returns>
		public static string DonnerLibelleEnteteColonneMontantDebitDevise(string deviseId)
		{
			// The currency identifier is passed to the resource lookup as a format argument of the
			// column header.
			return DonnerLibelleEnteteColonneMontantDevise
				(deviseId,
				"ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm.DebitDevise");
		}
		/// <summary>
		/// Retourne le libellé de la colonne montant crédit devise d'une pièce d'écart de lettrage.
		/// </summary>
		/// <param name="deviseId">Identifiant de la devise. Par exemple, le code ISO de la devise.</param>
		/// <returns>Libellé de l'en-tête de la colonne montant crédit devise.</returns>
		public static string DonnerLibelleEnteteColonneMontantCreditDevise(string deviseId)
		{
			return DonnerLibelleEnteteColonneMontantDevise
				(deviseId,
				"ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm.CreditDevise");
		}

		/// <summary>
		/// Builds the UI model of a matching difference from an entry: the entry header, then its
		/// movements, then the context's difference type.
		/// </summary>
		public static BusinessResult<EcartLettrageUI> EcritureVersEcartLettrageUI(Ecriture ecriture, ContexteSaisieEcartLettrageUI contexte, string codeJournal, string compte, IObjectProvider objectContext)
		{
			BusinessResult<EcartLettrageUI> retour = new BusinessResult<EcartLettrageUI>();
			// Each call produces a new Key, so two conversions of the same entry never share one.
			retour.Value = new EcartLettrageUI
			{
				Key = Guid.NewGuid()
			};
			retour.Value.ListeEcartLettrageEcritureUI = EcritureVersEcartLettrageEcritureUI(ecriture, contexte, codeJournal);
			BusinessResult<List<EcartLettrageMvtUI>> resultat = EcritureVersEcartLettrageMvtUI(ecriture, contexte, compte, objectContext);
			retour.Merge(resultat);
			// Movements are kept only on success and when the list is not empty; otherwise
			// ListeEcartLettrageMvtUI keeps its initial value.
			if (retour.IsSuccess == true && !resultat.Value.IsNullOrEmpty())
			{
				retour.Value.ListeEcartLettrageMvtUI = resultat.Value;
			}
			// The difference type is set even when the result holds errors.
			retour.Value.TypeEcartLettrage = contexte.TypeEcartLettrage;
			return retour;
		}
		#endregion

		#region Méthode privée
		/// <summary>
		/// Retourne le libellé d'une colonne montant devise à partir de sa ressource.
		/// </summary>
		/// <param name="deviseId">Identifiant de la devise.</param>
		/// <param name="ressourceMontantId">Identifiant de la ressource du libellé.</param>
		/// <returns>Libellé de l'en-tête de la colonne montant devise.</returns>
		private static string DonnerLibelleEnteteColonneMontantDevise(string deviseId, string ressourceMontantId)
		{
			// Formats the resource text with the currency identifier.
			return ApplicationResources.Instance.GetString(ressourceMontantId, deviseId);
		}

		/// <summary>
		/// ecritureVersEcartLettrageMvtUI.
		/// </summary>
		/// <param name="ecriture">ecriture.</param>
		/// <param name="contexte">contexte.</param>
		/// <param name="compte">compte.</param>
		/// <param name="objectContext">objectContext.</param>
		/// <returns>busniessResult.</returns>
		private static BusinessResult<List<EcartLettrageMvtUI>> EcritureVersEcartLettrageMvtUI(Ecriture ecriture, ContexteSaisieEcartLettrageUI contexte, string compte, IObjectProvider objectContext)
		{
			BusinessResult<List<EcartLettrageMvtUI>> retour = new BusinessResult<List<EcartLettrageMvtUI>>();
			retour.Value = new List<EcartLettrageMvtUI>();
			EcartLettrageMvtUI ecartLettrageMvt;
			// The default currency is read once for all movements; its PrecisionPu drives every
			// rounding below.
			BusinessResult<Devise> deviseResult = objectContext.InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDevise(EntreeComptaUIContext.DefaultContext.DeviseParDefautId);
			retour.Merge(deviseResult);
			// If the currency cannot be read, the returned list stays empty and carries the
			// errors.
			if (retour.IsSuccess)
			{
				// Builds one UI movement per entry movement, in the same order.
				for (int index = 0; index < ecriture.ListeMouvement.Count; index++)
				{
					ecartLettrageMvt = new EcartLettrageMvtUI()
					{
						Key = Guid.NewGuid()
					};
					ecartLettrageMvt.CompteCode = compte;
					ecartLettrageMvt.CompteId = ecriture.ListeMouvement[index].MvtInfosBase.CompteId;
					ecartLettrageMvt.DeviseId = ecriture.EcritureInfosComplementaire.DeviseId;
					ecartLettrageMvt.TauxChange = ecriture.EcritureInfosComplementaire.TauxChange;
					// IndexMvt is 1-based and stored as Int16.
					ecartLettrageMvt.IndexMvt = Convert.ToInt16(index + 1);
					ecartLettrageMvt.LibelleMvt = ecriture.ListeMouvement[index].MvtInfosSaisie.Libelle;
					ecartLettrageMvt.NumeroFacture = contexte.NoFacture;
					// The object is added before its amounts are set. It is the same instance, so
					// the later assignments still show in the list.
					retour.Value.Add(ecartLettrageMvt);

					// montants en devise principale
					ecartLettrageMvt.Credit = ecriture.ListeMouvement[index].MvtInfosBase.MontantCredit.ArrondirMontant(deviseResult.Value.PrecisionPu);
					ecartLettrageMvt.Debit = ecriture.ListeMouvement[index].MvtInfosBase.MontantDebit.ArrondirMontant(deviseResult.Value.PrecisionPu);

					// Applies only when the context says the payment difference was generated from
					// an exchange difference. A null flag counts as false.
					if (contexte.EstEcartRgltGenereDepuisEcartChange != null && contexte.EstEcartRgltGenereDepuisEcartChange.Value)
					{
						// The rounded amounts become the currency amounts first, and the
						// main-currency amounts are then derived from them.
						ecartLettrageMvt.DebitDevise = ecartLettrageMvt.Debit;
						ecartLettrageMvt.CreditDevise = ecartLettrageMvt.Credit;

						// quand le taux de change est nul, l'ecart est genere en devise principale
						if (!ecartLettrageMvt.TauxChange.HasValue || ecartLettrageMvt.DeviseId.IsNullOrEmpty())
						{
							// Keeps this movement in main currency and goes on with the next one.
							continue;
						}
						else
						{
							// A rate of zero would make the divisions below throw.
							decimal tauxChange = ecartLettrageMvt.TauxChange.Value;

							if (deviseResult.Value != null)
							{
								if (ecartLettrageMvt.CreditDevise.HasValue)
								{
									// The main-currency amount is the currency amount divided by
									// the rate: 120 at a rate of 1.2 gives 100, rounded to
									// PrecisionPu.
									ecartLettrageMvt.Credit = (ecartLettrageMvt.CreditDevise.Value / tauxChange).ArrondirMontant(deviseResult.Value.PrecisionPu);
								}

								if (ecartLettrageMvt.DebitDevise.HasValue)
								{
									ecartLettrageMvt.Debit = (ecartLettrageMvt.DebitDevise.Value / tauxChange).ArrondirMontant(deviseResult.Value.PrecisionPu);
								}
							}
						}
					}
				}
			}
			return retour;
		}

		/// <summary>
		/// ecritureVersEcartLettrageEcritureUI.
		/// </summary>
		/// <param name="ecriture">ecriture.</param>
		/// <param name="contexte">contexte.</param>
		/// <param name="codeJournal">codeJournal.</param>
		/// <returns>le busniessResult.</returns>
		private static List<EcartLettrageEcritureUI> EcritureVersEcartLettrageEcritureUI(Ecriture ecriture, ContexteSaisieEcartLettrageUI contexte, string codeJournal)
		{
			// The list always holds exactly one entry header.
			List<EcartLettrageEcritureUI> retour = new List<EcartLettrageEcritureUI>();
			EcartLettrageEcritureUI ecartLettrageEcritureUI = new EcartLettrageEcritureUI()
			{
				Id = ecriture.Id,
				CodeJnl = codeJournal,
				JournalId = ecriture.EcritureInfosBase.JournalId,
				NumeroPiece = ecriture.EcritureInfosBase.NoPiece,
				DateDernierePiece = contexte.DateDerniereEcriture,
				LibellePiece = ecriture.EcritureInfosBase.Libelle,
				DeviseId = ecriture.EcritureInfosComplementaire.DeviseId,
				TauxChange = ecriture.EcritureInfosComplementaire.TauxChange
			};
			// The document number is replaced by the form returned by NumeroPieceSauvegarde after
			// the object is built, so the raw NoPiece is not kept.
			ecartLettrageEcritureUI.NumeroPiece = EcritureRules.NumeroPieceSauvegarde(ecartLettrageEcritureUI.NumeroPiece);
			retour.Add(ecartLettrageEcritureUI);
			return retour;
		}
		#endregion
	}

}
