using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Accès des services externes aux liens des dossiers avec leurs modes de règlement : chaque opération est passée au
    /// service <see cref="IDossierModeReglementService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public static class DossierModeReglementService
    {
        /// <summary>
        /// Service des liens dossier / mode de règlement du contexte courant.
        /// </summary>
        private static IDossierModeReglementService Service
        {
            get { return ServiceProviderHelper<IDossierModeReglementService>.Instance; }
        }

        /// <summary>
        /// Charge les liens dossier / mode de règlement demandés.
        /// </summary>
        /// <param name="listeALire">Liens à lire</param>
        public static BusinessResult<List<DossierModeReglement>> ChargerListeDossierModeReglement(List<DossierModeReglement> listeALire)
        {
            return Service.ChargerListeDossierModeReglement(listeALire);
        }

        /// <summary>
        /// Enregistre les liens ajoutés, modifiés et supprimés.
        /// </summary>
        public static BusinessResult EnregistrerListeDossierModeReglement(List<DossierModeReglement> listeAjoutes, List<DossierModeReglement> listeModifies, List<DossierModeReglement> listeSupprimes)
        {
            return Service.EnregistrerListeDossierModeReglement(listeAjoutes, listeModifies, listeSupprimes);
        }

        /// <summary>
        /// Vérifie que les liens peuvent être supprimés.
        /// </summary>
        /// <param name="listeAVerifier">Liens à vérifier</param>
        public static BusinessResult VerifierEstListeDossierModeReglementSupprimable(List<DossierModeReglement> listeAVerifier)
        {
            return Service.VerifierEstListeDossierModeReglementSupprimable(listeAVerifier);
        }
    }
}
