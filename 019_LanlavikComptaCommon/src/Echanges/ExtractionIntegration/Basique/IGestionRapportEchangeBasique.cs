/*
 * Creates an exchange report with an opening message, then closes it with a closing message.
 */
namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
   public interface IGestionRapportEchangeBasique
   {
      void CloturerRapport(string messageDeCloture);

      void CreerRapport(string messageDouverture);
   }
}
