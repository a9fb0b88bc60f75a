using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    /// <summary>
    /// Fournit les informations de contexte (dossiers) depuis les services de l'application.
    /// </summary>
    public class ContexteParametreProvider : IContexteParametreProvider
    {
        /// <summary>
        /// Charge un dossier par son identifiant via le service des dossiers.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="niveauContenu">Niveau de contenu du dossier à charger.</param>
        /// <returns>Le dossier chargé.</returns>
        public BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, niveauContenu);
        }
    }
}
