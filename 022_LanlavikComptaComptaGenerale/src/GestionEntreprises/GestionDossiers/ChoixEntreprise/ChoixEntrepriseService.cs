using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Service du choix d'entreprise instancié par les services externes : chaque opération est passée au service
    /// <see cref="IChoixEntrepriseService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ChoixEntrepriseService
    {
        /// <summary>
        /// Service du choix d'entreprise du contexte courant.
        /// </summary>
        private static IChoixEntrepriseService Service
        {
            get { return ServiceProviderHelper<IChoixEntrepriseService>.Instance; }
        }

        /// <summary>
        /// Entreprises répondant au filtre.
        /// </summary>
        public BusinessResult<List<EntiteChoixEntreprise>> ChargerListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre)
        {
            return Service.ChargerListeEntiteChoixEntreprise(choixEntrepriseFiltre);
        }
    }
}
