/*
 * Opens a titled progress window for an exchange, then closes it.
 */
namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
   public interface IGestionProgressionEchangeBasique
   {
      void OuvrirFenetreProgression(string titre);
      void FermerFenetreProgression();
   }
}
