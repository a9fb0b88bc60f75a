using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
  /// <summary>
  /// AgregateurBalanceRules réalise des comptes soldes pour les écritures
  /// et remplie une Balance.
  /// </summary>
  public class AgregateurBalanceRules
  {
    /// <summary>
    /// AgregateurBalanceComparaison représente une structure de comparaison entre les entités balances.
    /// </summary>
    private class AgregateurBalanceComparaison
    {
      /// <summary>
      /// Only the period, account, month end, entry class and opening-entry flag take part in
      /// equality; the folder id is stored but ignored by the comparer, so entries from two folders
      /// with otherwise equal keys share one total.
      /// </summary>
      public Guid DossierId;
      public Guid PeriodeId;
      public Guid CompteId;
      public DateTime DtFin;
      public ClasseEcriture ClasseEcriId;
      public bool EstAN;
    };

    /// <summary>
    /// Cette classe d'égalité est utilisée pour comparer 2 éléments de la structure de comparaison.
    /// </summary>
    private class AgregateurBalanceComparer : EqualityComparer<AgregateurBalanceComparaison>
    {
      /// <summary>
      /// Test d'égalité entre 2 AgregateurComparaison
      /// </summary>
      public override bool Equals(AgregateurBalanceComparaison x, AgregateurBalanceComparaison y)
      {
        // Must stay consistent with GetHashCode: every field compared here may vary while the
        // hash, built from the account id alone, stays the same, which is allowed because equal
        // keys then always share a hash.
        return
          GuidHelper.IsEqual(x.CompteId, y.CompteId) &&
          x.DtFin.CompareTo(y.DtFin) == 0 &&
          x.ClasseEcriId == y.ClasseEcriId &&
          x.EstAN == y.EstAN &&
          GuidHelper.IsEqual(x.PeriodeId, y.PeriodeId);
      }
      /// <summary>
      /// All keys for one account fall in the same bucket, so lookups degrade with the number of
      /// periods, month ends and classes per account, but stay correct.
      /// </summary>
      public override int GetHashCode(AgregateurBalanceComparaison obj)
      {
        // https://stackoverflow.com/questions/46527599/net-2-0-dictionary-with-key-being-a-class-and-using-gethashcode-return-invalidop
        // On doit retourner un résultat unique pour l'objet afin d'influence sur le placement de l'objet
        // dans la hashtable
        byte[] arr = obj.CompteId.ToByteArray();

        // Packs the first four bytes of the account id little-endian into an int; the cast wraps
        // on overflow rather than throwing, since the expression is unchecked by default.
        return (int)(arr[0] + (arr[1] << 8) + (arr[2] << 16) + (arr[3] << 24));
      }
    }

    /// <summary>
    /// Null means unknown; it is reset at every public entry point, so with no journal id the
    /// lookup always reports a journal-not-found error.
    /// </summary>
    private bool? _estJournalAN = null;
    private IFournisseurDonneesBalance _fournisseurDonnees;
    private Dictionary<AgregateurBalanceComparaison, Balance> _dictionnaireCumulBalance;

    /// <summary>
    /// Constructeur.
    /// </summary>
    /// <param name="fournisseurDonnees">Interface de récupération de donnéess.</param>
    public AgregateurBalanceRules(IFournisseurDonneesBalance fournisseurDonnees)
    {
      _fournisseurDonnees = fournisseurDonnees;
      AgregateurBalanceComparer comparer = new AgregateurBalanceComparer();
      _dictionnaireCumulBalance = new Dictionary<AgregateurBalanceComparaison, Balance>(comparer);
    }

    /// <summary>
    /// Retourne vrai si le journal est un AN manuel.
    /// </summary>
    /// <param name="dossierId">dossier.</param>
    /// <param name="exerciceId">exercice Id.</param>
    /// <param name="journalId">journal Id.</param>
    /// <returns>Vrai si le journal est un journal AN manuel.</returns>
    private BusinessResult<bool> EstJournalAN(Guid dossierId, Guid exerciceId, Guid? journalId)
    {
      BusinessResult<bool> result = new BusinessResult<bool>();

      if (!GuidHelper.IsNullOrEmpty(journalId))
      {
        BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journalResult = FournisseurDonnees.DonnerJournal(dossierId, exerciceId, journalId.Value);
        result.Merge(journalResult);
        if (result.IsSuccess && journalResult.Value == null)
        {
          result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.AgregateurBalance.JournalNonTrouve, Common.BusinessErrorResCompta.AgregateurBalance.JournalNonTrouve);
        }

        // False whenever any error was recorded, including a missing journal, so a failed lookup
        // never counts as an opening-entry journal.
        result.Value = result.IsSuccess && ((journalResult.Value != null) && (journalResult.Value.TypeJournal == TypeJournal.AN));
      }
      else
      {
        if (this._estJournalAN.HasValue)
        {
          result.Value = _estJournalAN.Value;
        }
        else
        {
          result.Value = false;
          result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.AgregateurBalance.JournalNonTrouve, Common.BusinessErrorResCompta.AgregateurBalance.JournalNonTrouve);
        }
      }

      return result;
    }

    /// <summary>
    /// Cumul une Balance dans le cache.
    /// </summary>
    /// <returns>BusinessResult.</returns>
    public BusinessResult CumulerBalance(OperateurAgregateurBalance operationCumul, MvtInfosBase mvtInfosBase, MvtInfosSaisie mvtInfosSaisie, Guid journalId, Guid dossierId, bool infoExtraComptableUniquement = false)
    {
      // Cleared before each call so a flag from a previous entry never leaks into this one.
      _estJournalAN = null;
      return InternalCumulerBalance(operationCumul, mvtInfosBase, mvtInfosSaisie, journalId, dossierId, infoExtraComptableUniquement);
    }

    /// <summary>
    /// Cumul une Balance dans le cache.
    /// </summary>
    /// <param name="operationCumul">Type de cumul (soustraction ou addition).</param>
    /// <param name="mvtInfosBase">Information sur l'écriture.</param>
    /// <param name="mvtInfosSaisie">Retourne les infos de la partie saisie de l'écriture.</param>
    /// <param name="journalId">Id du journal.</param>
    /// <param name="dossierId">Id du dossier.</param>
    /// <param name="infoExtraComptableUniquement">Indique qu'il faut traiter uniquement les informations extra-comptable.</param>
    /// <returns>BusinessResult.</returns>
    private BusinessResult InternalCumulerBalance(OperateurAgregateurBalance operationCumul, MvtInfosBase mvtInfosBase, MvtInfosSaisie mvtInfosSaisie, Guid? journalId, Guid dossierId, bool infoExtraComptableUniquement)
    {
      BusinessResult result = new BusinessResult();

      BusinessResult<Exercice> exerciceResult = FournisseurDonnees.DonnerExercice(dossierId, mvtInfosBase.ExerciceId);
      result.Merge(exerciceResult);
      if (result.IsSuccess && (exerciceResult.Value == null))
      {
        result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.AgregateurBalance.ExerciceNonTrouve, Common.BusinessErrorResCompta.AgregateurBalance.ExerciceNonTrouve);
      }

      BusinessResult<Periode> periodeResult = null;
      if (result.IsSuccess)
      {
        periodeResult = FournisseurDonnees.DonnerPeriode(dossierId, mvtInfosBase.PeriodeId);
        result.Merge(periodeResult);
        if (result.IsSuccess && (periodeResult.Value == null))
        {
          result.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.AgregateurBalance.PeriodeNonTrouve, Common.BusinessErrorResCompta.AgregateurBalance.PeriodeNonTrouve);
        }
      }

      DateTime dtFin;
      if (result.IsSuccess)
      {
        // Interim periods keep their own end date; other periods are bucketed by the month end of
        // the document date.
        if (periodeResult.Value.EstSituation)
        {
          dtFin = periodeResult.Value.DtFin;
        }
        else
        {
          // DatePiece must have a value here, otherwise Value throws.
          dtFin = CalculerDateFin(periodeResult.Value, exerciceResult.Value, mvtInfosBase.DatePiece.Value);
        }
      }
      else
      {
        // Placeholder only; it is never used because every later step checks IsSuccess first.
        dtFin = new DateTime();
      }

      // On récupère si le journal est AN ou pas.
      BusinessResult<bool> estJourAnResult = EstJournalAN(dossierId, mvtInfosBase.ExerciceId, journalId);
      result.Merge(estJourAnResult);

      if (result.IsSuccess)
      {
        AgregateurBalanceComparaison key = new AgregateurBalanceComparaison();
        key.DossierId = dossierId;
        key.PeriodeId = mvtInfosBase.PeriodeId;
        key.CompteId = mvtInfosBase.CompteId;
        key.DtFin = dtFin;
        key.ClasseEcriId = mvtInfosBase.ClasseEcriture;
        key.EstAN = estJourAnResult.Value;

        if (!DictionnaireCumulBalance.TryGetValue(key, out Balance balance))
        {
          balance = new Balance();
          balance.DossierId = key.DossierId;
          balance.PeriodeId = key.PeriodeId;
          balance.CompteId = key.CompteId;
          balance.DtFin = key.DtFin;
          balance.ClasseEcriId = key.ClasseEcriId;
          balance.EstAN = key.EstAN;

          // On ajoute
          DictionnaireCumulBalance.Add(key, balance);
        }

        // An entry posted directly to an interim period is only totalled when that period is open,
        // and then only once, through the open-interim key, whose opening flag is always false.
        if (!periodeResult.Value.EstSituation)
        {
          // Le cumul ne s'appliquera que pour les périodes non situation.
          CumulerElementBalance(operationCumul, balance, mvtInfosBase, mvtInfosSaisie, infoExtraComptableUniquement);
        }
        else if (periodeResult.Value.EstSituation && periodeResult.Value.EtatPeriodeId == EtatPeriode.Ouverte)
        {
          // The key built above is still added with zero totals, so closed interim periods yield
          // empty rows in the output.
          CumulerBalanceDeSituationOuverte(operationCumul, mvtInfosBase, mvtInfosSaisie, dossierId, periodeResult.Value, infoExtraComptableUniquement);
        }
      }

      //*************************************************************
      //Traitement des périodes de situation ouverte
      //*************************************************************
      if (result.IsSuccess && !periodeResult.Value.EstSituation)
      {
        // Every ordinary entry dated from the fiscal year start up to the end of the open interim
        // period is counted a second time in that interim period's running total.
        BusinessResult<Periode> periodeSituationOuverteResult = FournisseurDonnees.DonnerPeriodeSituationOuverteCalcule(dossierId, mvtInfosBase.ExerciceId);
        result.Merge(periodeSituationOuverteResult);

        if (result.IsSuccess)
        {
          if (periodeSituationOuverteResult.Value != null)
          {
            // Both bounds are inclusive: an entry dated exactly on the interim end date or the
            // year start date is included.
            if (mvtInfosBase.DatePiece.Value.CompareTo(periodeSituationOuverteResult.Value.DtFin) <= 0)
            {
              if (mvtInfosBase.DatePiece.Value.CompareTo(exerciceResult.Value.DtDeb) >= 0)
              {
                CumulerBalanceDeSituationOuverte(operationCumul, mvtInfosBase, mvtInfosSaisie, dossierId, periodeSituationOuverteResult.Value, infoExtraComptableUniquement);
              }
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Cumul une Balance dans le cache.
    /// </summary>
    /// <returns>BusinessResult.</returns>
    public BusinessResult CumulerBalanceExtraComptable(OperateurAgregateurBalance operationCumul, MvtInfosBase mvtInfosBase, MvtInfosSaisie mvtInfosSaisie, Guid journalId, Guid dossierId)
    {
      _estJournalAN = null;
      return InternalCumulerBalance(operationCumul, mvtInfosBase, mvtInfosSaisie, journalId, dossierId, true);
    }

    /// <summary>
    /// Reset le cumul de balances.
    /// </summary>
    public void Effacer()
    {
      _estJournalAN = null;
      DictionnaireCumulBalance.Clear();
    }

    private IFournisseurDonneesBalance FournisseurDonnees
    {
      get { return _fournisseurDonnees; }
    }

    /// <summary>
    /// Retourne le dictionnaire listant les balances et leurs comptes.
    /// </summary>
    private Dictionary<AgregateurBalanceComparaison, Balance> DictionnaireCumulBalance
    {
      get { return _dictionnaireCumulBalance; }
    }

    /// <summary>
    /// Ajoute le contenu de la quantité, de l'écriture au cumul.
    /// </summary>
    /// <param name="operationCumul">Type de l'opération de cumul: SOMME ou RETRAIT.</param>
    /// <param name="balance">Balance existante.</param>
    /// <param name="mvtInfosBase">Information sur l'écriture.</param>
    /// <param name="mvtInfosSaisie">Retourne les infos de la partie saisie de l'écriture.</param>
    private static void CumulerElementBalance(OperateurAgregateurBalance operationCumul, Balance balance, MvtInfosBase mvtInfosBase, MvtInfosSaisie mvtInfosSaisie, bool infoExtraComptableUniquement)
    {
      // On détermine l'opérateur de cumul.
      decimal operateurCumul = (operationCumul == OperateurAgregateurBalance.Ajout) ? 1 : -1;

      // Treated as a debit when a debit amount exists and is non-zero, or when no credit amount
      // exists; a zero debit alongside a credit counts as a credit, and an entry with neither goes
      // to the credit side with zero.
      if ((mvtInfosBase.MontantDebit.HasValue) && (mvtInfosBase.MontantDebit.Value != decimal.Zero || !mvtInfosBase.MontantCredit.HasValue))
      {
        if (!infoExtraComptableUniquement)
        {
          balance.CumulDebit += operateurCumul * mvtInfosBase.MontantDebit.GetValueOrDefault();
        }
        // Quantities are totalled even in extra-accounting mode, where amounts and the movement
        // count are left untouched.
        balance.CumulQte1Debit += operateurCumul * mvtInfosSaisie.Quantite1.GetValueOrDefault();
        balance.CumulQte2Debit += operateurCumul * mvtInfosSaisie.Quantite2.GetValueOrDefault();
      }
      else
      {
        if (!infoExtraComptableUniquement)
        {
          balance.CumulCredit += operateurCumul * mvtInfosBase.MontantCredit.GetValueOrDefault();
        }
        balance.CumulQte1Credit += operateurCumul * mvtInfosSaisie.Quantite1.GetValueOrDefault();
        balance.CumulQte2Credit += operateurCumul * mvtInfosSaisie.Quantite2.GetValueOrDefault();
      }

      if (!infoExtraComptableUniquement)
      {
        if (operationCumul == OperateurAgregateurBalance.Ajout)
        {
          // Removal decrements the count, so removing an entry that was never added can drive
          // NbMvt negative.
          balance.NbMvt++;
        }
        else
        {
          balance.NbMvt--;
        }
      }
    }

    private void CumulerBalanceDeSituationOuverte(OperateurAgregateurBalance operationCumul, MvtInfosBase mvtInfosBase,
        MvtInfosSaisie mvtInfosSaisie, Guid dossierId, Periode periodeSituationOuverte, bool infoExtraComptableUniquement)
    {
      AgregateurBalanceComparaison key = new AgregateurBalanceComparaison();
      key.DossierId = dossierId;
      key.PeriodeId = periodeSituationOuverte.Id;
      key.CompteId = mvtInfosBase.CompteId;
      key.DtFin = periodeSituationOuverte.DtFin;
      key.ClasseEcriId = mvtInfosBase.ClasseEcriture;
      // Interim totals never separate opening entries; they all share the false flag.
      key.EstAN = false;

      Balance balance;
      if (!DictionnaireCumulBalance.TryGetValue(key, out balance))
      {
        balance = new Balance();
        balance.DossierId = key.DossierId;
        balance.PeriodeId = key.PeriodeId;
        balance.CompteId = key.CompteId;
        balance.DtFin = key.DtFin;
        balance.ClasseEcriId = key.ClasseEcriId;
        balance.EstAN = key.EstAN;

        // On ajoute
        DictionnaireCumulBalance.Add(key, balance);
      }

      // On cumul la balance sur la période de situation ouverte
      CumulerElementBalance(operationCumul, balance, mvtInfosBase, mvtInfosSaisie, infoExtraComptableUniquement);
    }

    /// <summary>
    /// Calculer la date de fin de période en fonction de la date de la pièce.
    /// </summary>
    /// <param name="periode">Période.</param>
    /// <param name="exercice">Exercice.</param>
    /// <param name="datePiece">Date de la pièce.</param>
    /// <returns>La date fin de la période.</returns>
    private static DateTime CalculerDateFin(Periode periode, Exercice exercice, DateTime datePiece)
    {
      // If the document month is the fiscal year's closing month, the year end date is used, e.g.
      // a year ending 15 March with a document on 3 March gives 15 March, while a document on 3
      // February gives 28 or 29 February.
      return periode.EstSituation
          ? periode.DtFin
          : exercice.DtFin.Year == datePiece.Year && exercice.DtFin.Month == datePiece.Month
              ? exercice.DtFin
              : new DateTime(datePiece.Year, datePiece.Month,
                  DateTime.DaysInMonth(datePiece.Year, datePiece.Month));
    }

    /// <summary>
    /// Comparateur de balance.
    /// </summary>
    /// <returns>Le résultat de la comparaison</returns>
    private int TrierCumulBalance(Balance element1, Balance element2)
    {
      int result = 0;

      // Order: account, month end, period, entry class, then opening flag, with false before true.
      result = element1.CompteId.CompareTo(element2.CompteId);

      if (result == 0)
      {
        result = element1.DtFin.CompareTo(element2.DtFin);
        if (result == 0)
        {
          result = element1.PeriodeId.CompareTo(element2.PeriodeId);
          if (result == 0)
          {
            result = element1.ClasseEcriId.CompareTo(element2.ClasseEcriId);

            if (result == 0)
            {
              result = element1.EstAN.CompareTo(element2.EstAN);
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Retourne le résultat de la mise à jour des cumuls.
    /// </summary>
    /// <returns>La liste de balances avec les mises jour.</returns>
    public List<Balance> DonnerMajCumulBalance()
    {
      List<Balance> listeCumulBalance = new List<Balance>();

      foreach (Balance cumul in DictionnaireCumulBalance.Values)
      {
        listeCumulBalance.Add(cumul);
      }

      // Dictionary enumeration order is not defined, so sorting gives callers a stable order.
      listeCumulBalance.Sort(TrierCumulBalance);

      return listeCumulBalance;
    }
  }
}
