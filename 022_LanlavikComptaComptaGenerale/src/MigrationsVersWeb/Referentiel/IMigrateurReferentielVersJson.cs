using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
  /// <summary>
  /// Turns a dossier's fixed-asset reference data into a form the web module can use, either as
  /// JSON or as a DomaineAccountingFile. The doitChargerEnCache flag chooses between reading from
  /// the cache and reading straight from the database.
  /// </summary>
  public interface IMigrateurReferentielVersJson
  {
    /// <summary>
    /// Récupère le json des données de paramétrages du dossier permettant d'utiliser les FAD de Web.
    /// </summary>
    /// <param name="dossierId">Le dossier à récupérer.</param>
    /// <returns>Le json des données de paramétrages.</returns>
    BusinessResult<string> RecupererJsonReferentielImmobilisation(Guid dossierId, bool doitChargerEnCache);

    /// <summary>
    /// Charge les données de paramétrages du dossier pour le module Web des immobilisations.
    /// </summary>
    /// <param name="dossierId">Le dossier à charger.</param>
    /// <param name="doitChargerEnCache">A true, charge les données en cache, sinon les charge directement en bdd.</param>
    /// <returns>Les données de paramétrages.</returns>
    BusinessResult<DomaineAccountingFile> ChargerReferentielImmobilisationPourWeb(Guid dossierId, bool doitChargerEnCache);
  }
}
