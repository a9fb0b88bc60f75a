namespace Lanlavik.Compta.Common.LibrairiesTechniques.Import
{
   using System.Collections.Generic;
   using Lanlavik.Data;

   /// <summary>
   /// Integrates one output entity. It also gets the full list, so it can see the other entities in
   /// the batch.
   /// </summary>
   internal interface IFabriqueInteragir<TEntiteSortie>
   {
      /// <summary>
      /// Action qui réalise les intégrations
      /// </summary>
      /// <param name="entiteSortie">Entité de sortie mise à jour qui est intégrée</param>
      /// <param name="listeEntiteSortie">Liste de toutes les entiés qui contient celle ci</param>
      /// <returns>Résultat de l'opération</returns>
      BusinessResult Interagir(TEntiteSortie entiteSortie, IEnumerable<TEntiteSortie> listeEntiteSortie);
   }
}
