using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
  /// <summary>
  /// Classe de règles de gestion valables pour les consultations de la balance.
  /// </summary>
  public static class ConsultationBalanceRules
  {
    /// <summary>
    /// Calculer le pourcentage de variation entre les valeurs de 2 périodes.
    /// </summary>
    /// <param name="valeurPeriode1">La valeur période 1.</param>
    /// <param name="valeurPeriode2">La valeur période 2.</param>
    /// <param name="typeSoldeAttendu">Le type de solde attendu.</param>
    /// <returns></returns>
    public static decimal? CalculerPourcentageVariationEntre2Periodes(decimal? valeurPeriode1, decimal? valeurPeriode2, TypeSoldeAttendu? typeSoldeAttendu)
    {
      if (valeurPeriode1.HasValue && valeurPeriode2.HasValue && valeurPeriode2.Value != decimal.Zero)
      {
        // Always relative to the second period and always positive before signing, e.g. 150
        // against 100 gives 50.
        decimal result = System.Math.Abs((valeurPeriode1.Value - valeurPeriode2.Value) / valeurPeriode2.Value) * 100;

        if (typeSoldeAttendu.HasValue)
        {
          decimal? valeurEcartBalance = CalculerValeurVariationEntre2Periodes(valeurPeriode1, valeurPeriode2, typeSoldeAttendu);
          // The sign follows the expected-balance-adjusted difference, so a credit account whose
          // balance grows gives a negative percentage.
          if (valeurEcartBalance < decimal.Zero)
          {
            result *= decimal.MinusOne;
          }
        }

        return result;
      }

      return null;
    }

    /// <summary>
    /// Calculer la valeur de variation entre les valeurs de 2 périodes.
    /// </summary>
    /// <param name="valeurPeriode1">La valeur période 1.</param>
    /// <param name="valeurPeriode2">La valeur période 2.</param>
    /// <param name="typeSoldeAttendu">Le type de solde attendu.</param>
    /// <returns></returns>
    public static decimal? CalculerValeurVariationEntre2Periodes(decimal? valeurPeriode1, decimal? valeurPeriode2, TypeSoldeAttendu? typeSoldeAttendu)
    {
      if (valeurPeriode1.HasValue || valeurPeriode2.HasValue)
      {
        // A missing value counts as zero when only one side is present, e.g. null and 80 gives -80
        // before sign adjustment.
        decimal valeurResultat = valeurPeriode1.GetValueOrDefault() - valeurPeriode2.GetValueOrDefault();

        if (typeSoldeAttendu.HasValue)
        {
          if (typeSoldeAttendu.Value == TypeSoldeAttendu.Crediteur)
          {
            valeurResultat *= decimal.MinusOne;
          }
        }
        else
        {
          // With no expected balance type, only the magnitude of the change is returned.
          valeurResultat = System.Math.Abs(valeurResultat);
        }

        return valeurResultat;
      }

      return null;
    }

    /// <summary>
    /// Calculer le prix moyen
    /// </summary>
    /// <param name="solde">Le solde actuel</param>
    /// <param name="quantite">La quantité a converti en prix moyen</param>
    /// <returns></returns>
    public static decimal? CalculerPrixMoyen(decimal? solde, decimal? quantite)
    {
      if (quantite.HasValue && solde.HasValue)
      {
        // Throws DivideByZeroException when the quantity is zero; the result is always
        // non-negative, e.g. a balance of -300 over 4 gives 75.
        return System.Math.Abs(solde.Value / quantite.Value);
      }
      return null;
    }

    /// <summary>
    /// Vérifier si le dossier est un dossier balance agricole.
    /// </summary>
    /// <param name="dossier">Dossier à évaluer.</param>
    /// <param name="typeDossier">Vérifie si le type dossier a changé.</param>
    /// <returns>Un booléen qui indique l'éligibilité du dossier en paramètre.</returns>
    public static bool EstEligibleSousTotalBalanceAgricole2020(Dossier dossier, string typeDossier)
    {
      // typeDossier must not be null, otherwise Equals throws; the comparison ignores case.
      if (typeDossier.Equals(TypeDossier.Dossier.ToString(), System.StringComparison.OrdinalIgnoreCase))
      {
        if (dossier?.ListeLienDossierEtalon?.Count > 0)
        {
          // Only valid links are considered and codes are compared after trimming and
          // upper-casing; a link with a null code throws.
          return DossierEtalonRules.DonnerListeLienDossierEtalonValide(dossier.ListeLienDossierEtalon).Exists(x => x.DossierEtalonCode.Trim().ToUpperInvariant().Equals("STDBIAG"));
        }
      }

      return false;
    }
  }
}
