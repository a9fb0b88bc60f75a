using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.GL;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Methodes metier pour ConsultationMvt.
	/// </summary>
	public static class ConsultationMvtRules
	{
		#region EstEcritureValidee

		/// <summary>
		/// Indique si l'écriture est validée (date de validation renseignée).
		/// </summary>
		/// <returns></returns>
		public static bool EstEcritureValidee(DateTime? dateValidationEcriture)
		{
			return dateValidationEcriture.HasValue;
		}

		#endregion

		#region ObtenirMontantPUMoyen

		/// <summary>
		/// Calcul du champ MontantPUMoyen des résultats de la consultation dans
		/// le cas quantité !=0
		/// </summary>
		/// <param name="totalQuantite">Champ TotalQuantite des resultats de la consultation</param>
		/// <param name="totalDebit">Champ TotalDebit des resultats de la consultation</param>
		/// <param name="totalCredit">Champ TotalCredit des resultats de la consultation</param>
		/// <returns></returns>
		public static Decimal? ObtenirMontantPUMoyen(Decimal? totalQuantite, Decimal? totalDebit, Decimal? totalCredit)
		{
			Decimal? montantPUMoyen = null;

			// Null totals count as zero, so the balance always has a value; for example debit 150,
			// credit 50 and quantity -4 give an average unit price of |100 / -4| = 25.
			Decimal? solde = totalDebit.GetValueOrDefault() - totalCredit.GetValueOrDefault();

			// A null or zero quantity leaves the result null rather than dividing by zero.
			if (solde != null && totalQuantite != null && totalQuantite != 0)
				montantPUMoyen = System.Math.Abs((Decimal)solde / (Decimal)totalQuantite);

			return montantPUMoyen;
		}

		#endregion

		#region DonnerDateExtourne

		/// <summary>
		/// Donne la date pour laquelle sera reperee la piece a extourner.
		/// </summary>
		/// <param name="listeEcriture">Liste des écritures de la piece a extourner</param>
		/// <returns>Date de reference</returns>
		public static DateTime? DonnerDateExtourne(List<Ecriture> listeEcriture)
		{
			// An empty list, or a first entry with no voucher date, gives no reference date.
			if (listeEcriture.IsNullOrEmpty() || !listeEcriture[0].EcritureInfosBase.DatePiece.HasValue) return null;

			DateTime dateDebut = listeEcriture[0].EcritureInfosBase.DatePiece.Value;
			// Every entry must share the first entry's voucher date (time of day ignored); a
			// single mismatch or missing date returns null.
			foreach (var ecriture in listeEcriture)
				if (!ecriture.EcritureInfosBase.DatePiece.HasValue || DateHelper.ComparesDates(dateDebut, ecriture.EcritureInfosBase.DatePiece, DateComparisonType.DateOnly) != 0) return null;

			// One day past the voucher date, so that a search up to this date still includes the
			// voucher itself.
			return dateDebut.AddDays(1); // la recherche serait posee ultérieurement à la date de la piece
		}

		#endregion

		#region DonnerDateDuplication

		/// <summary>
		/// Réccupère la date de l'écritures.
		/// </summary>
		/// <param name="listePeriode">Liste des périodes de l'exercice</param>
		/// <returns>Date de fin de période</returns>
		public static BusinessResult<DateTime> DonnerDateDuplication(List<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> listePeriode)
		{
			var result = new BusinessResult<DateTime>();
			// The first unapproved situation period fed automatically wins, in list order; its end
			// date becomes the duplication date.
			foreach (var periode in listePeriode)
			{
				if (periode.EstSituation && periode.EtatPeriodeId == EtatPeriode.NonVisee)
				{
					if (periode.ModeAlimentationSituId == ModeAlimentationSituation.Automatique)
					{
						result.Value = periode.DtFin;
						return result;
					}
				}
			}
			// Reached only when no period qualifies; Value then stays at its default.
			result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.ErreurDupliquerEcritureSituation"));

			return result;
		}

		/// <summary>
		/// Controle si la date est dans un exercice actif
		/// </summary>
		/// <param name="listeExerciceActif">liste des exercices actifs</param>
		/// <param name="dateDeReference">date de reference</param>
		/// <returns></returns>
		public static bool EstDateDuplicationDsExerciceActif(List<Exercice> listeExerciceActif, DateTime dateDeReference)
		{
			bool estDateDsExerciceActif = true;
			if (!listeExerciceActif.EstDansListeExercice(dateDeReference))
			{
				estDateDsExerciceActif = false;
			}
			return estDateDsExerciceActif;
		}

		/// <summary>
		/// Vérifie si une période est visée pour les duplications.
		/// </summary>
		/// <param name="periode">Périodes sélectionnée</param>
		/// <returns>Etat de la période false ok, true non ok</returns>
		public static BusinessResult<bool> EstPeriodeViseePrDuplication(Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode)
		{
			var result = new BusinessResult<bool>();

			// Inverted meaning: false means the period may be used, and true comes with an error.
			result.Value = false;
			if (PeriodeRules.EstPeriodeVise(periode))
			{
				result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.ErreurDuplicationExtourneInterdite"));
				result.Value = true;
			}
			return result;
		}

		/// <summary>
		/// Vérifie si un journal est arreté à une date renseignée pour les duplications.
		/// </summary>
		/// <param name="dateDeReference">Date sur laquelle travail le moteur</param>
		/// <param name="dateDeCloture">Date de cloture du journal</param>
		/// <param name="numeroPiece">Numéro de piece</param>
		/// <returns>False si le journal est arrete à la date renseignée (true dans le cas contraire)</returns>
		public static BusinessResult<bool> EstJournalArreteADateDuplication(DateTime dateDeReference, DateTime dateDeCloture, string numeroPiece)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();

			// True means the journal is open on that date; false comes with an error that names
			// the voucher and the dd/MM/yyyy date.
			result.Value = true;

			if (JournalRules.EstJournalArreteADate(dateDeReference, dateDeCloture))
			{
				result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.ErreurJournalArreteADateDuplication", CultureInfo.CurrentUICulture), numeroPiece, dateDeReference.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture));
				result.Value = false;
			}

			return result;
		}

		#endregion

		/// <summary>
		/// Conversion du paramFiltre de l'entry point vers le filtre de la métier
		/// du package consulation
		/// </summary>
		/// <param name="paramFiltre"></param>
		/// <returns></returns>
		public static FiltreConsultationMvt TransfoFiltreGLV1VersFiltreConsultationMvt(ParamFiltreConsultationGLV1 paramFiltre)
		{
			// DossierId.Value throws if the entry point sent no folder id.
			var filtreConsultationMvt = new FiltreConsultationMvt
			{
				DossierId = paramFiltre.DossierId.Value,
				DateDebut = paramFiltre.Periode.DateDebut,
				DateFin = paramFiltre.Periode.DateFin,
				FiltresGrandLivre = new FiltresConsultationMvtGL()
			};

			filtreConsultationMvt.FiltresGrandLivre.CompteId = paramFiltre.CompteId;
			filtreConsultationMvt.FiltresGrandLivre.CompteMouvemente = EtatCompteMouvemente.Tous;
			filtreConsultationMvt.Fonctionnalite = ConsultationMvtFonctionnalite.GrandLivre;
			filtreConsultationMvt.FiltresGrandLivre.CompteId = paramFiltre.CompteId;
			// The general ledger conversion always covers both accounting entries and opening
			// balances, with every account whatever its movements.
			filtreConsultationMvt.FiltresGrandLivre.TypeEcriture = new List<ClasseEcriture>
			{
				ClasseEcriture.EcritureComptable,
				ClasseEcriture.AN,
			};

			return filtreConsultationMvt;
		}

		/// <summary>
		/// Création du resultat de consultation en remplissant les champs non rempli par le sll et qui
		/// sont necessaire pour l'export/impression
		/// </summary>
		/// <param name="paramFiltre">Paramêtre d'entrée de l'axe entry-point</param>
		/// <param name="compte">Element compte</param>
		/// <param name="listePeriodeTravail">Listes des périodes de travail</param>
		/// <returns>Un filtre de recherche</returns>
		public static FiltresConsultationResultatGL DonnerFiltreResultatConsultation(ParamFiltreConsultationGLV1 paramFiltre, Compte compte, List<PeriodeTravail> listePeriodeTravail)
		{
			var result = new FiltresConsultationResultatGL
			{
				Compte = compte.CompteInfosBase.Compte,
				DossierId = paramFiltre.DossierId.Value,
				DateDebutConsultation = paramFiltre.Periode.DateDebut,
				DateFinP = paramFiltre.Periode.DateFin,
				CalculerSoldeAnterieur = paramFiltre.EstPeriodePrecSelectionnee,
			};

			//Date de fin P-1 recuperee du periode travail
			if (paramFiltre.EstPeriodePrecSelectionnee)
			{
				// Only the first earlier working period is used; with none, or with no end date,
				// DateFinPMoins1 stays unset.
				var periodeTravail = listePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Anterieure);
				if (periodeTravail != null)
				{
					if (periodeTravail.DateFin.HasValue)
						result.DateFinPMoins1 = periodeTravail.DateFin;
				}
			}

			return result;
		}

		/// <summary>
		/// Donne la liste des mois compris entre deux dates.
		/// </summary>
		/// <param name="dateDebut">Date de debut de la periode</param>
        /// <param name="dateFin">Date de Fin de la periode</param>
		/// <returns></returns>
		public static BusinessResult<List<IntervalleDate>> ObtenirListeMois(DateTime dateDebut, DateTime dateFin)
		{
			BusinessResult<List<IntervalleDate>> achatCommandeVenteCommandeResult = new BusinessResult<List<IntervalleDate>>();
			if (dateDebut.IsGreaterThan(dateFin))
			{
				achatCommandeVenteCommandeResult.AddError(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin,
						BusinessErrorResCompta.Common.DateDebutSuperieureDateFin);
			}
			if (achatCommandeVenteCommandeResult.IsSuccess)
			{
				List<IntervalleDate> listeMois = new List<IntervalleDate>();
				// The loop runs up to the last day of the end month, so a start on the 31st
				// stepped with AddMonths still reaches the final month. For example, 15 Jan to 10
				// Mar gives three entries, each clipped to the bounds by
				// ObtenirDatesMoisAvecLimites.
				DateTime dernierJourMois = dateFin.DonnerDernierJourMois();
				//Mois de la date de debut
				for (DateTime mois = dateDebut; mois.IsLessThanOrEqualTo(dernierJourMois, DateComparisonType.DateOnly); mois = mois.AddMonths(1))
				{
					listeMois.Add(DateRules.ObtenirDatesMoisAvecLimites(dateDebut, dateFin, mois));
				}
				achatCommandeVenteCommandeResult.Value = listeMois;
			}
			return achatCommandeVenteCommandeResult;
		}

		/// <summary>
		/// Finds the month with the same calendar number in an earlier period, scanning from the
		/// end so the latest match wins. It narrows that month to the day bounds of P's month: for
		/// example, P month 5–20 Mar and earlier month 1–31 Mar give 5–20 Mar. Returns null when no
		/// month matches.
		/// </summary>
		static IntervalleDate ObtenirMoisPeriodePMoinsX(IntervalleDate moisP, List<IntervalleDate> listeMoisPeriodePMoinsX)
		{
			IntervalleDate moisPMoinsX = null;
			int moisDebut = moisP.DateDebut.Month;
			IntervalleDate moisPeriodePMoinsX;
			for (int i = listeMoisPeriodePMoinsX.Count - 1; i >= 0; i--)
			{
				moisPeriodePMoinsX = listeMoisPeriodePMoinsX[i];
				// Si el mois est egale
				if (moisPeriodePMoinsX.DateDebut.Month == moisDebut)
				{
					moisPMoinsX = new IntervalleDate();
					// The new DateTime can throw if P's day does not exist in that year's month,
					// such as the 29th of February in a non-leap year.
					if (moisPeriodePMoinsX.DateDebut.Day < moisP.DateDebut.Day)
						moisPMoinsX.DateDebut = new DateTime(moisPeriodePMoinsX.DateDebut.Year, moisDebut, moisP.DateDebut.Day);
					else
						moisPMoinsX.DateDebut = moisPeriodePMoinsX.DateDebut;
					// An earlier month that ends sooner, such as February against March, keeps its
					// own end day.
					if (moisPeriodePMoinsX.DateFin.Day < moisP.DateFin.Day)
					{
						moisPMoinsX.DateFin = moisPeriodePMoinsX.DateFin;
						break;
					}
					else
						moisPMoinsX.DateFin = new DateTime(moisPeriodePMoinsX.DateFin.Year, moisDebut, moisP.DateFin.Day);
					break;
				}
			}
			return moisPMoinsX;
		}

		private static BusinessResult ValoriserMoisPListeMoisParPeriode(List<MoisParPeriode> listeMoisParPeriodeAValoriser, List<IntervalleDate> listePeriode)
		{
			var result = new BusinessResult();
			// Index 0 is period P; this throws on an empty list.
			var listeMoisPResult = ObtenirListeMois(listePeriode[0].DateDebut, listePeriode[0].DateFin);
			result.Merge(listeMoisPResult);
			if (result.IsSuccess)
			{
				foreach (IntervalleDate moisP in listeMoisPResult.Value)
				{
					// Ajout de liste mois p
					listeMoisParPeriodeAValoriser.Add(new MoisParPeriode { MoisP = new IntervalleDate { DateDebut = moisP.DateDebut, DateFin = moisP.DateFin } });
				}
			}
			return result;
		}

		/// <summary>
		/// Periods at indexes 1 to 5 fill MoisPMoins1 to MoisPMoins5; any period past index 5 is
		/// computed but never stored.
		/// </summary>
		private static BusinessResult ValoriserMoisPMoinsXListeMoisParPeriode(List<MoisParPeriode> listeMoisParPeriodeAValoriser, List<IntervalleDate> listePeriode)
		{
			var result = new BusinessResult();
			foreach (MoisParPeriode moisParPeriode in listeMoisParPeriodeAValoriser)
			{
				if (!result.IsSuccess)
					break;
				for (int i = 1; i < listePeriode.Count; i++)
				{
					// Each earlier period's months are recomputed for every month of P.
					var listeMoisPResult = ObtenirListeMois(listePeriode[i].DateDebut, listePeriode[i].DateFin);
					result.Merge(listeMoisPResult);
					if (!result.IsSuccess)
						break;
					// On recupere le mois de la periode P-X correspondant
					IntervalleDate moisPMoinsX = ObtenirMoisPeriodePMoinsX(moisParPeriode.MoisP, listeMoisPResult.Value);
					switch (i)
					{
						case 1:
							moisParPeriode.MoisPMoins1 = moisPMoinsX;
							break;
						case 2:
							moisParPeriode.MoisPMoins2 = moisPMoinsX;
							break;
						case 3:
							moisParPeriode.MoisPMoins3 = moisPMoinsX;
							break;
						case 4:
							moisParPeriode.MoisPMoins4 = moisPMoinsX;
							break;
						case 5:
							moisParPeriode.MoisPMoins5 = moisPMoinsX;
							break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Donne, pour chaque mois de la période P, les mois correspondants des périodes précédentes.
		/// </summary>
		/// <param name="listePeriode">Liste des periodes</param>
		/// <returns></returns>
		public static BusinessResult<List<MoisParPeriode>> ObtenirListeMoisParPeriode(List<IntervalleDate> listePeriode)
		{
			var result = new BusinessResult<List<MoisParPeriode>>();
			//Le plus grand mois avant P-X en fonction de la date de debut de P
			List<MoisParPeriode> listeMoisParPeriode = new List<MoisParPeriode>();
			result.Merge(ValoriserMoisPListeMoisParPeriode(listeMoisParPeriode, listePeriode));
			if (result.IsSuccess)
			{
				result.Merge(ValoriserMoisPMoinsXListeMoisParPeriode(listeMoisParPeriode, listePeriode));
			}
			result.Value = listeMoisParPeriode;
			return result;
		}
	}
}
