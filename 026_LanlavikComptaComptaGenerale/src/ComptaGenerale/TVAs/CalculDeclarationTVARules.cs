using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
  /// <summary>
  /// Règles de gestion pour le calcul de déclaration de TVA
  /// </summary>
  public static class CalculDeclarationTVARules
  {
    #region Fonctions Calcul déclaration TVA

    /// <summary>
    /// Actualisation des propriétés de l'objet pour un calcul de déclaration réalisé
    /// </summary>
    /// <param name="declarationTVA">Objet à actualiser</param>
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "declarationTVA", Justification = "Paramètre qui resservira plus tard")]
    public static void ActualiserEtatCalculRealise(DeclarationTVA declarationTVA)
    {
      // The calculation is marked done and stamped with the application version that produced it.
      // Definitive validation is reset so a fresh calculation has to be validated again.
      declarationTVA.EtatDecl = EtatDeclarationTVA.Calculee;
      declarationTVA.NoVersApplicationCalcul = DeclarationTVARules.DonnerNumeroVersionCompletApplication();
      declarationTVA.EstValidationDefinitive = false;
    }

    /// <summary>
    /// Indique s'il faut lancer le calcul de la déclaration
    /// </summary>
    /// <param name="declarationTVA">Objet à actualiser</param>
    /// <returns>Renvoie true s'il faut calculer la déclaration, false sinon</returns>
    public static bool DoitCalculerDeclarationTVA(DeclarationTVA declarationTVA)
    {
      return declarationTVA.EtatDecl == EtatDeclarationTVA.Ouverte;
    }

    /// <summary>
    /// Indique s'il est possible de recalculer le journal TVA pour la déclaration courante
    /// </summary>
    /// <param name="declarationTVA">Déclaration courante</param>
    /// <returns>Retourne true si possible de recalculer le journal TVA, false sinon</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Déclaration TVA paramètre in non null")]
    public static bool EstPossibleReCalculerJournalTVA(DeclarationTVA declarationTVA)
    {
      // A validated return is frozen. In Factures or Reglements mode the VAT journal is never
      // recalculated, whatever the state.
      return
        declarationTVA.EtatDecl != EtatDeclarationTVA.Validee &&
        declarationTVA.ModeCalcul != ModeCalculDeclarationTVA.Facturation &&
        declarationTVA.ModeCalcul != ModeCalculDeclarationTVA.Encaissement;
    }

    /// <summary>
    /// Indique s'il est possible de supprimer les résultats d'un calcul de la déclaration de TVA
    /// </summary>
    /// <param name="declarationTVA">Objet à tester</param>
    /// <returns>Renvoie true si la suppression est autorisée, false sinon</returns>
    public static bool EstPossibleSupprimerCalcul(DeclarationTVA declarationTVA)
    {
      return declarationTVA.EtatDecl != EtatDeclarationTVA.Validee;
    }

    /// <summary>
    /// Actualisation des propriétés de l'objet pour une suppression de calcul de déclaration
    /// </summary>
    /// <param name="declarationTVA">Objet à réinitialiser</param>
    public static void ActualiserEtatCalculSupprime(DeclarationTVA declarationTVA)
    {
      declarationTVA.EtatDecl = EtatDeclarationTVA.Ouverte;
    }

    #endregion Fonctions Calcul déclaration TVA

    #region Fonctions Calcul TVA sur encaissement

    /// <summary>
    /// Indique s'il faut calculer le cumul de TVA sur encaissement pour une déclaration TVA
    /// </summary>
    /// <param name="etatDeclarationTVA">Etat de la déclaration</param>
    /// <param name="estCalculEncais">Indique si le calcul total est déjà réalisé</param>
    /// <param name="estCalculEncaisManuel">Indique si le calcul manuel est déjà réalisé</param>
    /// <returns>Renvoie true s'il faut calculer, false sinon</returns>
    public static bool DoitCalculerTVAEncaissement(
      EtatDeclarationTVA etatDeclarationTVA, bool estCalculEncais, bool estCalculEncaisManuel)
    {
      // A manual cash-basis calculation always blocks the automatic one. Once the return is
      // calculated, the cash-basis total is run only if it has not been done yet. Any other state,
      // Validee included, returns false.
      return
        (etatDeclarationTVA == EtatDeclarationTVA.Ouverte && !estCalculEncaisManuel) ||
        (etatDeclarationTVA == EtatDeclarationTVA.Calculee && !estCalculEncais && !estCalculEncaisManuel);
    }

    /// <summary>
    /// Indique si la TVA sur encaissement est calculable
    /// </summary>
    /// <param name="declarationTVA">Déclaration courante</param>
    /// <param name="calculPourUnCompte">Indique s'il faut controler uniquement pour un compte</param>
    /// <returns>true si le calcul est possible, false sinon</returns>
    public static bool EstPossibleCalculerTVAEncais(DeclarationTVA declarationTVA, bool calculPourUnCompte)
    {
      // With calculPourUnCompte the full cash-basis calculation must already exist, so a single
      // account is only refreshed on top of it. Without it the full calculation must not exist
      // yet, which prevents running it twice.
      return
        declarationTVA.EtatDecl != EtatDeclarationTVA.Validee &&
        !declarationTVA.EstCalculEncaisManuel &&
        (calculPourUnCompte ? declarationTVA.EstCalculEncais : !declarationTVA.EstCalculEncais) &&
        declarationTVA.ModeCalcul != ModeCalculDeclarationTVA.Encaissement &&
        declarationTVA.ModeCalcul != ModeCalculDeclarationTVA.Facturation;
    }

    /// <summary>
    /// Indique si on peut supprimer le calcul de la TVA sur encaissement pour la déclaration TVA
    /// </summary>
    /// <param name="declarationTVA">Déclaration courante</param>
    /// <returns>Renvoie true si la suppression est possible, false sinon</returns>
    public static bool EstPossibleSupprimerCalculTVAEncais(DeclarationTVA declarationTVA)
    {
      return
        declarationTVA.EtatDecl != EtatDeclarationTVA.Validee &&
        declarationTVA.EstCalculEncais;
    }

    /// <summary>
    /// Indique s'il est possible de recalculer le total TVA sur encaissement pour la déclaration courante
    /// </summary>
    /// <param name="declarationTVA">Déclaration courante</param>
    /// <returns>Retourne true si possible de recalculer le journal TVA, false sinon</returns>
    public static bool EstPossibleReCalculerTVAEncais(DeclarationTVA declarationTVA)
    {
      // Recalculation is allowed when a first full calculation is possible or when the existing
      // one can be cleared, so that it can be redone.
      return
        EstPossibleCalculerTVAEncais(declarationTVA, false) ||
        EstPossibleSupprimerCalculTVAEncais(declarationTVA);
    }

    /// <summary>
    /// Actualisation des propriétés de l'objet pour un calcul TVA sur encaissement réalisé
    /// </summary>
    /// <param name="declarationTVA">Déclaration TVA</param>
    /// <param name="estControleEncaisOk">Indique si le controle de la TVA sur encaisement est OK</param>
    /// <param name="calculPourUnCompte">Indique s'il faut controler uniquement pour un compte</param>
    public static void ActualiserEtatCalculTVAEncaisRealise(DeclarationTVA declarationTVA, bool estControleEncaisOk, bool calculPourUnCompte)
    {
      declarationTVA.EstControleEncaisOk = estControleEncaisOk;

      // A single-account run updates only the control flag and leaves EstCalculEncais as it was,
      // so it never marks the whole return as calculated.
      if (!calculPourUnCompte)
        declarationTVA.EstCalculEncais = true;
    }

    /// <summary>
    /// Actualisation des propriétés de l'objet pour une suppression de calcul TVA sur encaissement
    /// </summary>
    /// <param name="declarationTVA">Objet à réinitialiser</param>
    public static void ActualiserEtatCalculTVAEncaisSuppr(DeclarationTVA declarationTVA)
    {
      // The control result is cleared together with the calculation, so no stale OK result
      // outlives the data it was based on.
      declarationTVA.EstControleEncaisOk = false;
      declarationTVA.EstCalculEncais = false;
    }
    #endregion

    #region Fonctions Calcul récapitulatif déclaration de TVA

    /// <summary>
    /// Indique s'il faut calculer le récapitulatif pour une déclaration TVA
    /// </summary>
    /// <param name="declarationTVA">Déclaration TVA</param>
    /// <returns>Renvoie true s'il faut calculer, false sinon</returns>
    public static bool EstPossibleCalculerRecapTVA(DeclarationTVA declarationTVA)
    {
      // The summary needs a completed calculation, so it is refused both before it and once the
      // return is validated. Factures mode never produces one.
      return
        declarationTVA.EtatDecl == EtatDeclarationTVA.Calculee &&
        declarationTVA.ModeCalcul != ModeCalculDeclarationTVA.Facturation;
    }
    #endregion

    /// <summary>
    /// Indique si l'écart entre les montants et taux recalculés et celle déclarés est significatif
    ///  en fonction du seuil d'écart en montant et/ou en pourcentage fournits
    /// </summary>
    /// <param name="montantTVA">Montant TVA reçu</param>
    /// <param name="montantTVACalcul">Montant TVA calculé</param>
    /// <param name="tauxTVA">Taux TVA reçu</param>
    /// <param name="tauxTVACalcul">Taux TVA calculé</param>
    /// <param name="seuilEcartValeur">Seuil d'écart en valeur en dessous duquel il n’y a pas anomalie</param>
    /// <param name="seuilEcartPourcentage">Seuil d'écart en pourcentage en dessous duquel il n’y a pas anomalie</param>
    /// <returns>Retourne true si l'écart est significatif, false sinon</returns>
    public static bool EstEcartSignificatif(decimal? montantTVA, decimal? montantTVACalcul, decimal? tauxTVA, decimal? tauxTVACalcul, decimal? seuilEcartValeur, decimal? seuilEcartPourcentage)
    {
      // Only the amounts gate the check: if they are equal, false is returned even when the rates
      // differ beyond the percentage threshold. Nullable comparison means null against a value
      // counts as different, while both null counts as equal.
      if (montantTVA != montantTVACalcul)
      {
        // A null or zero threshold disables this check rather than flagging every difference. A
        // negative threshold works like its absolute value.
        if (seuilEcartValeur.HasValue && seuilEcartValeur.Value != 0) //Vérif de seuil sur valeur
        {
          decimal seuilEcartValeurAbsolue = System.Math.Abs(seuilEcartValeur.Value);    //Récupération de la valeur absolue de ce seuil 
          // The pattern match fails when CalculerEcart returns null, so a gap that cannot be
          // computed is never reported as significant. The comparison is strict, so a gap exactly
          // equal to the threshold is not an anomaly.
          if (CalculTVARules.CalculerEcart(montantTVA, montantTVACalcul) is decimal ecartMontant //Calcul de l'écart et controle du résultat
            && (System.Math.Abs(ecartMontant) > seuilEcartValeurAbsolue))   //Comparaison de l'écart avec le seuil
          {
            return true;
          }
        }

        // Either threshold alone is enough to report a gap: the amount check runs first and the
        // rate check is reached only when the amount gap is not significant or its threshold is
        // disabled.
        if (seuilEcartPourcentage.HasValue && seuilEcartPourcentage.Value != 0) //Vérif de seuil sur tuax
        {
          decimal seuilEcartPourcentageAbsolue = System.Math.Abs(seuilEcartPourcentage.Value);    //Récupération de la valeur absolue de ce seuil 
          // The percentage threshold is compared with the raw difference between the two rates, as
          // CalculerEcart returns it, with no further scaling here.
          if (CalculTVARules.CalculerEcart(tauxTVA, tauxTVACalcul) is decimal ecartTaux
            && (System.Math.Abs(ecartTaux) > seuilEcartPourcentageAbsolue))   //Comparaison de l'écart avec le seuil
          {
            return true;
          }
        }
      }
      // Reached when the amounts are equal, when both thresholds are null or zero, or when no
      // computed gap is strictly above its threshold.
      return false;
    }

    /// <summary>
    /// Indique si l'écart entre les montants et taux recalculés et celle déclarés est significatif, en fonction du seuil d'écart en montant ou en pourcentage
    /// </summary>
    /// <param name="synthese">Synthèse d'une déclaration de la TVA correspondant à un taux sur lequel sera vérifié l'écart</param>
    /// <param name="seuilEcartValeur">Seuil d'écart en valeur en dessous duquel il n’y a pas anomalie</param>
    /// <param name="seuilEcartPourcentage">Seuil d'écart en pourcentage en dessous duquel il n’y a pas anomalie</param>
    /// <returns>Retourne true si l'écart est significatif, false sinon</returns>
    public static bool EstEcartSignificatif(DeclarationTVASynthese synthese, decimal? seuilEcartValeur, decimal? seuilEcartPourcentage)
    {
      // Missing credit or debit totals count as 0, so a synthesis with no movements still yields a
      // balance instead of skipping the check.
      decimal? soldeMontantHT = CalculTVARules.CalculerSoldeMontant(synthese.MontantHTMvtCredit ?? 0, synthese.MontantHTMvtDebit ?? 0, TypeSolde.Credit);
      decimal? soldeMontantTVA = CalculTVARules.CalculerSoldeMontant(synthese.MontantTVAMvtCredit ?? 0, synthese.MontantTVAMvtDebit ?? 0, TypeSolde.Credit);
      // The expected VAT is recomputed from the net amount balance at the synthesis rate, rounded
      // to 2 decimals, and compared with the VAT balance actually posted.
      decimal? montantTVACalcul = CalculTVARules.CalculerMontantTVA(soldeMontantHT, synthese.TauxTVA, 2);
      // The effective rate is derived from the posted VAT over the net amount, so both the amount
      // and the rate gap can be checked against their thresholds.
      decimal? tauxTVACalcul = CalculTVARules.CalculerTaux(soldeMontantTVA, soldeMontantHT);

      return EstEcartSignificatif(soldeMontantTVA, montantTVACalcul, synthese.TauxTVA, tauxTVACalcul, seuilEcartValeur, seuilEcartPourcentage);
    }

  }
}
