
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
  /// <summary>
  /// La classe <see cref="MiseANiveauCompteBancaireRules"/> définit les règles relative à la migration des comptes bancaires vers une version supérieure.
  /// </summary>
  public static class MiseANiveauCompteBancaireRules
  {
    /// <summary>
    /// Méthode qui valorise la propriété valeur du champ avec la valeur VPD contenue.
    /// </summary>
    /// <param name="valeurInitiale">Valeur initiale du champ</param>
    /// <returns>La valeur du champ sans le motif VPD.</returns>
    public static string DeterminerValeurChampAvecVPD(string valeurInitiale)
    {
      // Null, empty or whitespace-only input yields null, so the caller never keeps a blank value.
      if (string.IsNullOrWhiteSpace(valeurInitiale))
        return null;

      string vpd = Lanlavik.StringHelper.Empty;

      // The pattern is cut to the input's length, so an input that matches only the start of the
      // pattern is also treated as the pattern and dropped.
      if (valeurInitiale.Length < vpd.Length)
        vpd = vpd.Substring(0, valeurInitiale.Length);

      // A value starting with the pattern is discarded (null); any other value is kept unchanged.
      return valeurInitiale.StartsWith(vpd) ? null : valeurInitiale;
    }
  }
}
