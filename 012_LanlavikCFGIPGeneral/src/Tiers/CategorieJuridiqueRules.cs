namespace Lanlavik.CFGIP.General.Tiers
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Lanlavik.CFGIP.General.Parametres.Tiers;

  public static class CategorieJuridiqueRules
  {
    private static IList<string> _categoriesJuridiquesEntrepriseIndividuelle = new List<string>()
    {
      "1000",
      "1100",
      "1200",
      "1300",
      "1400",
      "1500",
      "1600",
      "1700",
      "1800",
      "1900"
    };

    /// <summary>
    /// The EntrepriseIndividuelle type accepts only the listed sole-trader codes and Societe accepts
    /// every other code, so the two are exclusive for any given code.
    /// </summary>
    public static bool EstValide(string codeInsee, TypeDenomination typeDenomination)
    {
      switch (typeDenomination)
      {
        case TypeDenomination.Particulier:
          //l'utilisateur n'est pas sensé choisir cette valeur
          return false;

        case TypeDenomination.EntrepriseIndividuelle:
          return _categoriesJuridiquesEntrepriseIndividuelle.Where<string>(item => item.Equals(codeInsee, StringComparison.OrdinalIgnoreCase)).Any();

        case TypeDenomination.Societe:
          return !(_categoriesJuridiquesEntrepriseIndividuelle.Where<string>(item => item.Equals(codeInsee, StringComparison.OrdinalIgnoreCase)).Any());

        default:
          // Adding a TypeDenomination value without a case here makes validation throw.
          throw new Exception("CategorieJuridiqueRules.Estvalide : typeDenomination non géré");
      }
    }
  }
}
