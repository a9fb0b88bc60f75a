namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
   using Lanlavik.Data;

   /// <summary>
   /// Runs the start-up steps in order, before and after the database and PetitIp folder are
   /// chosen.
   /// </summary>
   public interface IManagerTraitementsOrdonnes
   {
      /// <summary>
      /// Execute les traitements ordonnes avant le choix de la base de données SQL Server ainsi que du dossier PetitIp à ouvrir
      /// </summary>
      /// <param name="definition">Définitions des traitements</param>
      /// <param name="specifiqueWaitService">Service d'attente personnalisé</param>
      /// <returns>Résultat des traitements</returns>
      BusinessResult ExecuterTraitementsAvantChoixDossier(DefinitionTraitementOrdonneBase definition, IWaitService specifiqueWaitService);

      /// <summary>
      /// Execute les traitements ordonnes après le choix de la base de données SQL Server ainsi que du dossier PetitIp à ouvrir
      /// </summary>
      /// <remarks>
      ///    Attention, l'ensemble des variables de pack doivent être forcés pour le bon fonctionnement des batchs.
      /// </remarks>
      /// <param name="definition">Définitions des traitements</param>
      /// <param name="specifiqueWaitService">Service d'attente personnalisé</param>
      /// <returns>Résultat des traitements</returns>
      BusinessResult ExecuterTraitementsApresChoixDossier(DefinitionTraitementOrdonneApresChoixDossier definition, IWaitService specifiqueWaitService);
   }
}
