using System;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Chargeur du dossier permanent de l'entreprise et du contexte des données paramétrées
    /// </summary>
    public interface IDonneeParametreeDPEtContexte
    {
        /// <summary>
        /// Charge le dossier permanent de l'entreprise
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid idEntreprise);

        /// <summary>
        /// Charge le contexte des données paramétrées
        /// </summary>
        /// <param name="id">Identifiant du dossier</param>
        /// <param name="contexte">Contexte de travail de l'édition</param>
        BusinessResult<DonneeParamCTX> ChargerContexte(Guid id, ContexteTravailEdition contexte);
    }
}
