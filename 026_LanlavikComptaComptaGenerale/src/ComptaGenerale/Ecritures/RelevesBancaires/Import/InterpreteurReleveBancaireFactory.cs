using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.Plateforme;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Class InterpreteurReleveBancaireFactory.
  /// </summary>
  public static class InterpreteurReleveBancaireFactory
  {
    /// <summary>
    /// Donners the interpreteur.
    /// </summary>
    /// <param name="typeReleve">Le type de relevé bancaire.</param>
    /// <returns>Interpreteur relevé bancaire.</returns>
    /// <exception cref="System.NotSupportedException"></exception>
    public static InterpreteurFormatReleveBancaireBase DonnerInterpreteur(TypeFormatReleveBancaire typeReleve)
    {
      InterpreteurFormatReleveBancaireBase interpreteur = null;
      switch (typeReleve)
      {
        case TypeFormatReleveBancaire.Cfonb:
          interpreteur = new InterpreteurFormatCfonb();
          break;
        case TypeFormatReleveBancaire.Ofx:
          interpreteur = new InterpreteurFormatOfx();
          break;
        case TypeFormatReleveBancaire.DeprecatedBan:
          interpreteur = new InterpreteurFormatBan();
          break;
        default:
          // Only Cfonb, Ofx and DeprecatedBan have a single-file reader; other values throw.
          throw new NotSupportedException();
      }
      return interpreteur;
    }

    /// <summary>
    /// Methode qui donne l'interpreteur de fichiers avec plusieurs relevés bancaires
    /// Pour un type de relevé non pris en charge, on renvoie une erreur
    /// </summary>
    /// <param name="typeReleve"></param>
    /// <param name="fournisseur"></param>
    /// <returns></returns>
    public static InterpreteurFormatReleveBancaireBase DonnerInterpreteurMultiReleves(TypeFormatReleveBancaire typeReleve, IFournisseurImportMultiReleves fournisseur)
    {
      InterpreteurFormatReleveBancaireBase interpreteur = null;
      switch (typeReleve)
      {
        case TypeFormatReleveBancaire.Cfonb:
          // The provider is passed only to the multi-statement Cfonb reader.
          interpreteur = new InterpreteurFormatCFonbMultiReleves(fournisseur);
          break;
        case TypeFormatReleveBancaire.Platform:
          interpreteur = new InterpreteurFormatPlateforme();
          break;
        default:
          // Ofx and DeprecatedBan have no multi-statement reader and throw here.
          throw new NotSupportedException();
      }
      return interpreteur;
    }
  }
}
