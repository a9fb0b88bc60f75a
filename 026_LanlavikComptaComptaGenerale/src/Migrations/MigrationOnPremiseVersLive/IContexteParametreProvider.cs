using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    /// <summary>
    /// Fournit les informations de contexte (dossiers) nécessaires aux règles de l'export des données vers Live.
    /// </summary>
    public interface IContexteParametreProvider
    {
        /// <summary>
        /// Charge un dossier par son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="niveauContenu">Niveau de contenu du dossier à charger.</param>
        /// <returns>Le dossier chargé.</returns>
        BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu);
    }
}
