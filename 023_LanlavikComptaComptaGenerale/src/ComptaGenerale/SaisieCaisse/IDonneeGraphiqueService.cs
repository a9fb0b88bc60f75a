namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service de donnée graphique
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDonneeGraphiqueService : IServiceBase
    {
        /// <summary>
        /// Servie des données graphiques
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierEtalonId">Identifiant du dossier etalon si choisi</param>
        /// <param name="domaineEtalonId">Identifiant du domaine etalon si choisi</param>
        /// <param name="dateLundi">Date du lundi</param>
        /// <param name="avecStatistique">Si les critères des statistiques et les données concernant la table DonneeStatistique sont renseignés</param>
        /// <returns>retourne les données graphiques</returns>
        [OperationContract]
        BusinessResult<List<ListeDonneeGraphiqueCaisse>> ChargerListeDonneeGraphique(Guid dossierId, int domaineId, Guid? dossierEtalonId, int? domaineEtalonId, DateTime dateLundi, bool avecStatistique);

        /// <summary>
        /// Charger les données graphiques sur le dossier et le domaine envoyés en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="deviseParDefaut">devise par défaut</param>
        /// <returns>retourne les données graphiques</returns>
        [OperationContract]
        BusinessResult<ListeDonneeGraphiqueCaisse> ChargerDonneeGraphique(Guid dossierId, int domaineId, string deviseParDefaut);
    }
}
