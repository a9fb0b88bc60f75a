namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
   /// <summary>
   /// Interface pour la visualisation du rapport d'echange de base.
   /// </summary>
   /// <remarks>
   /// <para>Cette interface permet d'afficher le rapport généré lors d'une extraction/intégration de base.</para>
   /// </remarks>
   public interface IGestionRapportVisuelleEchangeBasique
   {
      /// <summary>
      /// Afficher le rapport.
      /// </summary>
      void AfficherRapport();
   }
}
