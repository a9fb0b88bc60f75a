namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using Parametrages;

    /// <summary>
    /// Service de gestion de la saisie des écritures comptables
    /// </summary>
    [ServiceContract(Name = "IStatistiquesEcrituresStreamingService")]
    [StandardFaultsAttribute]
    public interface IStatistiquesEcrituresStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// Méthode permettant de charger les statistiques en stream sur l'ensemble des dossiers
        /// </summary>
        /// <param name="parametre">Paramètres du flux</param>
        /// <returns>Retourne en retour un <see cref="StreamResponse"/></returns>
        [OperationContract]
        StreamResponse ChargerStatistiquesDossiers(StatistiquesEcritureStreamParameters parametre);

        /// <summary>
        /// Méthode permettant de charger les statistiques en stream sur un exercice
        /// </summary>
        /// <param name="parametre">Paramètres du flux</param>
        /// <returns>Retourne en retour un <see cref="StreamResponse"/></returns>
        [OperationContract]
        StreamResponse ChargerStatistiquesExercice(StatistiquesEcritureExerciceStreamParameters parametre);
    }
}
