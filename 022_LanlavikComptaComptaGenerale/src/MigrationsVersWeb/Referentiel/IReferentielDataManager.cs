using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
  /// <summary>
  /// Loads each part of the reference data separately. Only the dossier and the accounts take the
  /// cache-or-database flag; the fiscal years, DPEntreprise and CFGIP dossier have no such choice.
  /// Accounts are limited to one fiscal year and one account range.
  /// </summary>
  public interface IReferentielDataManager
  {
    /// <summary>
    /// Recup les données de paramétrage du dossier
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="doitChargerEnCache">A true, charge les données en cache, sinon les charge directement en bdd.</param>
    /// <returns></returns>
    BusinessResult<Dossier> ChargerDossierCourant(Guid dossierId, bool doitChargerEnCache);

    /// <summary>
    /// Recup les données de paramétrage des exercices
    /// </summary>
    /// <param name="dossierId"></param>
    /// <returns></returns>
    BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId);

    /// <summary>
    /// Charge la liste des comptes du dossier blanc.
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="exerciceId"></param>
    /// <param name="intervalleCompte"></param>
    /// <param name="doitChargerEnCache"></param>
    /// <returns></returns>
    BusinessResult<List<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId, IntervalleCompte intervalleCompte, bool doitChargerEnCache);

    /// <summary>
    /// Charge le DPEntreprise associé à l'entreprise passée en paramètre.
    /// </summary>
    /// <param name="entrepriseId"></param>
    /// <returns></returns>
    BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid entrepriseId);
    /// <summary>
    /// Charge l'entité CFGIP.
    /// </summary>
    /// <param name="entrepriseId"></param>
    /// <returns></returns>
    BusinessResult<CFGIP.General.Tiers.Dossier> ChargerDossierCFGIP(Guid entrepriseId);
  }
}
