using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Migrates one dossier, a list of dossiers, or dossiers given by id. Each overload returns a
    /// single result for the whole batch.
    /// </summary>
    public interface IMigrateurDossiers
    {
        /// <summary>
        /// Migration d'un dossier
        /// </summary>
        /// <param name="dossier"> le dossier</param>
        BusinessResult Migrer(Dossier dossier);

        /// <summary>
        /// Migration d'un liste de dossiers
        /// </summary>
        /// <param name="listeDossier">Une liste de dossiers</param>
        BusinessResult Migrer(IEnumerable<Dossier> listeDossier);

        /// <summary>
        /// migre les dossiers dont les id sont dans la liste
        /// </summary>
        /// <param name="listeIdentifiant">la liste des id </param>
        BusinessResult Migrer(IEnumerable<Guid> listeIdentifiant);
    }
}
