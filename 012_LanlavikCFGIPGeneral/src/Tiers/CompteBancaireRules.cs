namespace Lanlavik.CFGIP.General.Tiers
{
#pragma warning disable CC0022
  using System;
#pragma warning restore CC0022
#pragma warning disable S1128
  using System.Collections.Generic;
#pragma warning restore S1128
  using System.Globalization;
  using System.Linq;
  using System.Numerics;
  using System.Text;
  
  using Lanlavik.Data;

  public static class CompteBancaireRules
  {
    private const string codePaysFrance = "FR";

    /// <summary>
    /// Returns an empty string unless all five parts are filled. The result is the country code,
    /// then the check key, then the BBAN.
    /// </summary>
    public static string GenererIBAN(CompteBancaire compteBancaire)
    {
      var iban = string.Empty;

      if ((!string.IsNullOrWhiteSpace(compteBancaire.CodeBanque))
        && (!string.IsNullOrWhiteSpace(compteBancaire.CodeGuichet))
        && (!string.IsNullOrWhiteSpace(compteBancaire.NumeroCompte))
        && (!string.IsNullOrWhiteSpace(compteBancaire.CleRib))
        && (!string.IsNullOrWhiteSpace(compteBancaire.Pays)))
      {
        var cleIban = CalculerCleIBAN(compteBancaire.Pays, compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.NumeroCompte, compteBancaire.CleRib);
        iban = compteBancaire.Pays + cleIban
          + compteBancaire.CodeBanque + compteBancaire.CodeGuichet + compteBancaire.NumeroCompte + compteBancaire.CleRib;
      }

      return iban;
    }

    public static string CalculerCleIBAN(string codePaysISO, string codeBanque, string codeGuichet, string numeroCompte, string cleRib)
    {
      return CalculerCleIBAN(
       codePaysISO,
       codeBanque + codeGuichet + numeroCompte + cleRib);
    }

    public static string CalculerCleIBAN(string codePaysISO, string bban)
    {
      string listeAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

      // Standard mod-97 check: the country code and "00" go after the BBAN, and letters become 10
      // to 35. Example: "FR00" becomes digits "152700".
      string ibanTraite = bban + codePaysISO + "00";
      ibanTraite = ibanTraite.ToUpper(CultureInfo.CurrentCulture);

      foreach (var element in ibanTraite.ToCharArray())
      {
        if (char.IsLetter(element))
        {
          // Replace converts every copy of the letter at once, so later passes over the same
          // letter find nothing left to change.
          ibanTraite = ibanTraite.Replace(element.ToString(), (listeAlphabet.IndexOf(element) + 10).ToString(CultureInfo.CurrentCulture));
        }
      }

      // Un BigInteger s'impose ici, sans quoi l'overflow se manifeste... Les chaînes contiennent plus de 50 caractères.
      var cle = (98 - (BigInteger.Parse(ibanTraite, CultureInfo.CurrentCulture) % 97)).ToString(CultureInfo.CurrentCulture);

      // The key is between 2 and 98, so a single digit is padded. Example: 7 gives "07".
      if (cle.Length == 1)
      {
        cle = "0" + cle;
      }

      return cle;
    }

    // On vérifie s'il y a une valeur dans chacune des cases de texte de saisie des RIB
    public static bool ControlerChampsRIBSaisis(string etablissement, string guichet, string cle, string compte)
    {
      return !string.IsNullOrEmpty(etablissement) && !string.IsNullOrEmpty(guichet) && !string.IsNullOrEmpty(cle) && !string.IsNullOrEmpty(compte);
    }

    public static string CalculerCleRIB(string codeBanque, string codeGuichet, string numeroCompte)
    {
      if (string.IsNullOrWhiteSpace(codeBanque)
          || string.IsNullOrWhiteSpace(codeGuichet)
          || string.IsNullOrWhiteSpace(numeroCompte))
      {
        return string.Empty;
      }

      codeBanque = ConvertirChainePourCalculCleRIB(codeBanque);
      codeGuichet = ConvertirChainePourCalculCleRIB(codeGuichet);
      numeroCompte = ConvertirChainePourCalculCleRIB(numeroCompte);

      // The French RIB key is 97 minus (89*bank + 15*branch + 3*account) mod 97, which gives a
      // value from 1 to 97. Convert.ToInt64 throws if a converted part is not numeric.
      var cleRib = (97 - (((89 * Convert.ToInt64(codeBanque, CultureInfo.CurrentCulture))
                            + (15 * Convert.ToInt64(codeGuichet, CultureInfo.CurrentCulture))
                            + (3 * Convert.ToInt64(numeroCompte, CultureInfo.CurrentCulture))) % 97)).ToString(CultureInfo.CurrentCulture);

      if (cleRib.Length == 1)
      {
        cleRib = "0" + cleRib;
      }

      return cleRib.ToString();
    }

    /// <summary>
    /// Calcule les RIB (établissement, guichet, numCompte et clé) à partir du IBAN.
    /// </summary>
    /// <param name="iban">iban du compte</param>
    /// <param name="compte">Compte de la CleRib</param>
    /// <param name="cleRIB">Cle de la CleRib</param>
    /// <param name="guichet">Guiche de la CleRib</param>
    /// <param name="etablissement">Etablissement de la CleRib</param>
    public static void CalculerRIBDepuisIBAN(string iban, out string compte, out string cleRIB, out string guichet, out string etablissement)
    {
      compte = null;
      cleRIB = null;
      guichet = null;
      etablissement = null;

      // Only French IBANs of at least 27 characters are split: 5 bank, 5 branch, 11 account and 2
      // key characters after the four-character prefix. Otherwise every output stays null.
      if (!string.IsNullOrEmpty(iban) &&
          (iban.Length >= 2) &&
          string.Equals(iban.Substring(0, 2), codePaysFrance, StringComparison.OrdinalIgnoreCase) &&
          iban.Length >= 27)
      {
        etablissement = iban.Substring(4, 5);
        guichet = iban.Substring(9, 5);
        compte = iban.Substring(14, 11);
        cleRIB = iban.Substring(25, 2);
      }
    }

    /// <summary>
    /// Convertit une chaine (alphanumérique) pour un calcul de clé RIB.
    /// </summary>
    /// <param name="chaineAConvertir">chaine à convertir.</param>
    /// <returns>String</returns>
    private static string ConvertirChainePourCalculCleRIB(string chaineAConvertir)
    {
      StringBuilder buffer = new StringBuilder();
      string chaine = chaineAConvertir.ToUpper(CultureInfo.CurrentCulture);

      for (int i = 0; i < chaine.Length; i++)
      {
        char c = chaine[i];

        if (char.IsDigit(c))
        {
          buffer.Append(c);
        }
        else
        {
          buffer.Append(ConvertirLettreRIBEnChiffre(c));
        }
      }

      return buffer.ToString();
    }

    /// <summary>
    /// Retourne le char remplacant une lettre utilisé dans le calcul de la clé RIB.
    /// </summary>
    /// <param name="letter"> lettre a convertir.</param>
    /// <returns> char.</returns>
    public static char ConvertirLettreRIBEnChiffre(char letter)
    {
      // RIB letter table: A-I give 1-9, J-R give 1-9, and S-Z give 2-9, so S maps to 2. Any other
      // character gives a space, which then makes the Int64 conversion fail.
      if (letter >= 'A' && letter <= 'I')
      {
        return (char)(letter - 'A' + '1');
      }

      if (letter >= 'J' && letter <= 'R')
      {
        return (char)(letter - 'J' + '1');
      }

      if (letter >= 'S' && letter <= 'Z')
      {
        return (char)(letter - 'S' + '2');
      }

      return ' ';
    }

    /// <summary>
    /// Donne le compte bancaire pour un code donné parmi les comptes bancaires enregistrés.
    /// </summary>
    /// <param name="listeCompte">liste des comptes bancaires.</param>
    /// <param name="codeBanque">code de la banque (défini par la banque).</param>
    /// <param name="codeGuichet">code du gichet (défini par la banque).</param>
    /// <param name="numeroCompte">numéro du compte (défini par la banque).</param>
    /// <returns>CompteBancaire.</returns>
    public static CompteBancaire DonnerCompteBancaire(IEnumerable<CompteBancaire> listeCompte, string codeBanque, string codeGuichet, string numeroCompte)
    {
      if (listeCompte == null)
      {
        return null;
      }

      // Matches either the separate codes or characters 4 to 24 of the IBAN against the joined
      // codes. The comparison is case-sensitive, unlike CompteBancaireComparer.
      return listeCompte.FirstOrDefault(cpt =>
                                                  (!string.IsNullOrEmpty(cpt.CodeBanque) && !string.IsNullOrEmpty(cpt.CodeGuichet)
                                                      && !string.IsNullOrEmpty(cpt.NumeroCompte)
                                                      && cpt.CodeBanque.Equals(codeBanque)
                                                      && cpt.CodeGuichet.Equals(codeGuichet)
                                                      && cpt.NumeroCompte.Equals(numeroCompte))
                                                  || (!string.IsNullOrEmpty(cpt.Iban) && cpt.Iban.Length > 24
                                                      && cpt.Iban.Substring(4, 21).Equals(codeBanque + codeGuichet + numeroCompte)));
    }

    /// <summary>
    /// Donne le compte bancaire pour un code donné parmi les comptes bancaires enregistrés.
    /// </summary>
    /// <param name="codeBanque">code de la banque (défini par la banque).</param>
    /// <param name="codeGuichet">code du gichet (défini par la banque).</param>
    /// <param name="numeroCompte">numéro du compte (défini par la banque).</param>
    /// <returns>CompteBancaire.</returns>
    public static CompteBancaire DonnerCompteBancaireOuvertEnPremier(IEnumerable<CompteBancaire> listeCompte, string codeBanque, string codeGuichet, string numeroCompte)
    {
      // Sorts by deactivation date before taking the first match.
      return DonnerCompteBancaire(listeCompte.OrderBy(cpt => cpt.DateDesactivation), codeBanque, codeGuichet, numeroCompte);
    }

    public static bool ExisteDoublonCompteBancaire(List<CompteBancaire> comptesBancaires)
    {
      if (comptesBancaires.IsNullOrEmpty<CompteBancaire>() || comptesBancaires.Count <= 1)
      {
        return false;
      }

      // Ids must be unique, because duplicates are found by comparing each account with the
      // accounts that have a different Id.
      if (comptesBancaires.Count != comptesBancaires.Select(c => c.Id).Distinct().Count())
      {
        throw new ArgumentException("Doublon d'id de compte bancaire");
      }

      foreach (var compteBancaire in comptesBancaires)
      {
        if (comptesBancaires.Any(c => !c.Id.IsEqual(compteBancaire.Id) && CompteBancaireComparer.Equals(c, compteBancaire)))
        {
          return true;
        }
      }

      return false;
    }
  }
}
