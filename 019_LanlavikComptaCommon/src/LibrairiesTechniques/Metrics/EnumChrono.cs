/*
 * Enumerations for timing metrics: the measured points, and detail levels from Aucun to Detail.
 */
namespace Lanlavik.Compta.Common.LibrairiesTechniques.Metrics
{
   using Lanlavik.Data;

   public enum EnumChrono
   {
      EntreeAppli,
      Autre,
      TotalConnexion,
      EnumCPTestsUnitairesPerformances
   }

   public enum EnumNiveauChrono
   {
      Aucun,
      Premier,
      Deuxieme,
      Troisieme,
      Methode,
      Detail
   }
}
