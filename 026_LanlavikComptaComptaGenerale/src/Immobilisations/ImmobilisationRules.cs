using Lanlavik.Compta.Common.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
   /// <summary>
   /// Fonctions métier sur les immobilisations
   /// </summary>
   public static class ImmobilisationRules
   {
      /// <summary>
      /// Retourne vrai si l'immobilisation est accessible en fonction du mode d'accès actuel à l'appli
      /// </summary>
      /// <param name="modeFonctionnement">Mode accès application Compta</param>
      /// <param name="estModeFAH">Indique le mode d'accès à l'immobilisation</param>
      /// <returns>Immobilisation accessible ou non</returns>
      public static bool EstImmoAccessible(ModeFonctionnementApplication modeFonctionnement, bool estModeFAH)
      {
         // Access is refused only in one case: the application runs in FAHDegrade mode and the
         // fixed asset is an FAH one. Any other mode, or a non-FAH asset, is accessible.
         return !modeFonctionnement.Equals(ModeFonctionnementApplication.FAHDegrade) || !estModeFAH;
      }
   }
}
