/*
 * Checks a requested connection-history row count against a limit. The result carries one
 * DonneeIncorrecte error only when the count is strictly greater: 501 against 500 fails, 500
 * against 500 passes.
 */
namespace Lanlavik.Compta.Common.Administrations
{
   using Lanlavik.Data;

   public static class HistoriqueConnexionRules
   {
      public static BusinessResult VerifierNombreChargementHistorique(int nombreLigne, int limite)
      {
         var businessResult = new BusinessResult();
         if (nombreLigne > limite)
         {
            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.Administrations.HistoriqueConnexion.ErreurNbLigne");
         }
         return businessResult;
      }      
   }
}
