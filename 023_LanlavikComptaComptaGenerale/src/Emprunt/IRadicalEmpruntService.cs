namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service des radicaux d'emprunt
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRadicalEmpruntService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des radicaux d'emprunt correspondante avec suppression si le radical est incohérent de manière bloquante avec le paramétrage du dossier
        /// </summary>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="typeDossier">Le type de dossier.</param>
        /// <param name="radicauxSupprimes">Booléen indiquant si dans des radicaux ont été supprimées de par leurs incohérences bloquantes avec le paramétrage du dossier.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne la liste de radicaux d'emprunt</returns>
        [OperationContract]
        List<RadicalEmprunt> ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmprunt criteresEtendue, Int32? domaineId, Guid dossierId, string typeDossier, out bool radicauxSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Charger la liste des radicaux d'emprunt correspondant au domaine d'emprunts associé au service
        /// </summary>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne la liste des radicaux d'emprunt</returns>
        [OperationContract]
        List<RadicalEmprunt> ChargerListeRadicalEmprunt(EnumCriteresEtendueRadicalEmprunt criteresEtendue, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer un radical d'emprunt
        /// </summary>
        /// <param name="radicalEmprunt">Le radical de l'emprunt.</param>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne le radical d'emprunt enregistré.</returns>
        [OperationContract]
        RadicalEmprunt EnregistrerRadicalEmprunt(RadicalEmprunt radicalEmprunt, EnumCriteresEtendueRadicalEmprunt criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer le radical d'emprunt
        /// </summary>
        /// <param name="IdRadicalEmprunt">L'identifiant du radical de l'emprunt à supprimer.</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        [OperationContract]
        void SupprimerRadicalEmprunt(Guid IdRadicalEmprunt, Guid dossierId, out BusinessResult businessResult);
    }
}
