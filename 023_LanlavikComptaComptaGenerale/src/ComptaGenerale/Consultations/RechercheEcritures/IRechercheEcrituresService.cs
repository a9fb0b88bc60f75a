using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
  /// <summary>
  /// Contract du service de l'écran Recherche d'écritures
  /// </summary>
  [StandardFaults]
  [ServiceContract]
  public interface IRechercheEcrituresService : IServiceBase
  {
    /// <summary>
    /// Recherche les écritures à partir du filtre donné en paramètre
    /// </summary>
    /// <param name="contexte">Contexte d'execution de l'appel</param>
    /// <param name="dossierId">Identifiant du dossier</param>
    /// <param name="filtreRecherche">Filtre de la recherche</param>
    /// <param name="estControlePreferenceLigneMax">Indique si on fait le controle préférence lignes max en plus du contrôle du paramétrage de la consultation des écritures.</param>
    /// <returns>La liste des écritures répondant aux critères du filtre</returns>
    [OperationContract]
    BusinessResult<List<ResultatRechercheEcriture>> RechercherEcritures(ExternalContextV1 contexte, Guid dossierId, FiltreRechercheEcritures filtreRecherche, bool estControlePreferenceLigneMax);
  }
}
