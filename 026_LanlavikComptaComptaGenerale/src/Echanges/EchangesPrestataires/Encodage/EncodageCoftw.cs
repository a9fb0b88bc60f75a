namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Encodage
{
  using System;
  using System.Text;

  /// <summary>
  /// Classe qui gère l'encodage du fichier coftwPrestataires
  /// </summary>
  public static class EncodageCoftw
  {
    /// <summary>
    /// Gets l'encodage ANSI
    /// </summary>
    public static Encoding ANSI
    {
      // On .NET Framework this is the system ANSI code page, but on .NET Core Encoding.Default is
      // always UTF-8, so the result depends on the runtime.
      get { return Encoding.Default; }
    }

    /// <summary>
    /// Gets l'encodage ASCII
    /// </summary>
    public static Encoding ASCII
    {
      // Code page 850 is not ASCII. On .NET Core it needs a code pages provider to be registered
      // first, or GetEncoding throws.
      get { return Encoding.GetEncoding(850); }
    }

    /// <summary>
    /// Donne l'encodage a partir d'une chaine
    /// </summary>
    /// <param name="encodageCoftw">
    /// La chaine d'encodage du coftw
    /// </param>
    /// <returns>
    /// L'encodage correspondant
    /// </returns>
    public static Encoding DonnerEncodage(string encodageCoftw)
    {
      // Only the exact string "1" selects ANSI. Null, empty or any other value falls back to code
      // page 850.
      if (string.Equals(encodageCoftw, "1", StringComparison.Ordinal))
      {
        return DonnerEncodage(EnumEncodageCoftw.ANSI);
      }

      return DonnerEncodage(EnumEncodageCoftw.ASCII);
    }

    /// <summary>
    /// Donne l'encodage a partir d'un type d'encodage a partir d'un enum
    /// </summary>
    /// <param name="enumEncodageCoftw">
    /// Encodage coftw
    /// </param>
    /// <returns>
    /// L'encodage correspondant
    /// </returns>
    public static Encoding DonnerEncodage(EnumEncodageCoftw enumEncodageCoftw)
    {
      switch (enumEncodageCoftw)
      {
        case EnumEncodageCoftw.ANSI:
          return ANSI;
        case EnumEncodageCoftw.ASCII:
          return ASCII;
        default:
          // Any value other than the two handled members throws, so a new enum member needs its
          // own case here.
          throw new ArgumentOutOfRangeException(enumEncodageCoftw.ToString());
      }
    }
  }
}
