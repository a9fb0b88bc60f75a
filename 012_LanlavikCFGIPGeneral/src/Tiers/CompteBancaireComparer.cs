namespace Lanlavik.CFGIP.General.Tiers
{
  using System;

  public static class CompteBancaireComparer
  {
    /// <summary>
    /// Two accounts match when their IBANs are equal or their bank, branch and account codes are
    /// equal; two accounts with none of the three codes filled match only by their IBANs.
    /// </summary>
    public static bool Equals(CompteBancaire x, CompteBancaire y)
    {
      if (x == null && y == null)
      {
        return true;
      }

      if (x == null || y == null)
      {
        return false;
      }

      if (!String.IsNullOrEmpty(x.Iban) && !String.IsNullOrEmpty(y.Iban) && String.Equals(x.Iban, y.Iban, StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }

      if ((!String.IsNullOrEmpty(x.CodeBanque) || !String.IsNullOrEmpty(x.CodeGuichet) || !String.IsNullOrEmpty(x.NumeroCompte)) &&
          String.Equals(x.CodeBanque, y.CodeBanque, StringComparison.OrdinalIgnoreCase) &&
          String.Equals(x.CodeGuichet, y.CodeGuichet, StringComparison.OrdinalIgnoreCase) &&
          String.Equals(x.NumeroCompte, y.NumeroCompte, StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }

      return false;
    }
  }
}
