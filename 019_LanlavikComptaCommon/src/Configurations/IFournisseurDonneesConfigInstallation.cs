/*
 * Supplies two installation paths: the services-parameters directory and the database directory.
 */
namespace Lanlavik.Compta.Common.Configurations
{
   public interface IFournisseurDonneesConfigInstallation
   {
      string ObtenirCheminRepertoireParamsServices();

      string ObtenirCheminRepertoireBDD();      
   }
}
