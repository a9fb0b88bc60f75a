/*
 * Drives a main progress gauge: start with a step count, update its status, advance steps, stop.
 */
namespace Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement
{
   public interface IGestionnaireJaugeAvancement
   {
      void LancerJaugePrincipale(int nbEtape);

      void ModifierStatutJaugePrincipale(string statut);

      void PasserEtapeSuivante();

      void ArreterJaugePrincipale();
   }
}
