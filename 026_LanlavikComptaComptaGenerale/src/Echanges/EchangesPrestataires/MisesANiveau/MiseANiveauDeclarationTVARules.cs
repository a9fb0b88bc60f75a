using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
  /// <summary>
  /// La classe <see cref="MiseANiveauDeclarationTVARules"/> définit les règles de mise à niveau liés aux déclartaions de TVA.
  /// </summary>
  public static class MiseANiveauDeclarationTVARules
  {
    /// <summary>
    /// Méthode qui détermine si on doit modifier (supprimer ou remplacer) une déclaration de TVA existante en fonction de sa date de clôture ou de son état (version prestataire).
    /// </summary>
    /// <param name="declarationExistante">Déclaration existante. S'il n'y en a pas, on passe null.</param>
    /// <param name="dateCloture">Date de clôture du conteneur d'échange</param>
    /// <param name="estVersionPrestataire">Prestataire ou individuel</param>
    /// <returns>True s'il est permis de le faire. Sinon, false.</returns>
    public static bool EstDeclarationIntegrable(DeclarationTVA declarationExistante, DateTime? dateCloture, bool estVersionPrestataire)
    {
      // With no existing declaration, integration is always allowed. Otherwise the rule depends on
      // the version: individual uses the closure dates, provider uses the state only.
      return declarationExistante == null || (!estVersionPrestataire && EstDeclarationIntegrableIndiv(declarationExistante, dateCloture)) || (estVersionPrestataire && EstDeclarationIntegrablePrest(declarationExistante));
    }

    private static bool EstDeclarationIntegrableIndiv(DeclarationTVA declarationExistante, DateTime? dateCloture)
    {
      // For an individual, an open declaration may always be replaced. A closed one may be
      // replaced only when both closure dates are known and the incoming date is not earlier than
      // the existing one.
      if (declarationExistante == null || declarationExistante.EtatDecl == EtatDeclarationTVA.Cloturee)
      {
        if (declarationExistante != null && declarationExistante.EtatDecl == EtatDeclarationTVA.Cloturee && dateCloture.HasValue)
        {
          if (declarationExistante.DateCloture.HasValue)
            return dateCloture.Value.ComparesDates(declarationExistante.DateCloture.Value) >= 0;
        }
        // A closed declaration with either closure date missing is never replaced.
        return false;
      }

      return true;
    }

    private static bool EstDeclarationIntegrablePrest(DeclarationTVA declarationExistante)
    {
      // The provider version never replaces a closed declaration, whatever the dates.
      return declarationExistante != null && declarationExistante.EtatDecl != EtatDeclarationTVA.Cloturee;
    }
  }
}
