namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service des radicaux d'emprunt étalon
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRadicalEmpruntEtalonService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des radicaux d'emprunt étalon correspondante avec suppression si le radical est incohérent de manière bloquante avec le paramétrage du dossier
        /// </summary>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="idEtalon">L'identifiant de l'étalon du service.</param>
        /// <param name="radicauxSupprimes">Booléen indiquant si dans des radicaux ont été supprimées de par leurs incohérences bloquantes avec le paramétrage du dossier.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne la liste de radicaux d'emprunt étalon</returns>
        [OperationContract]
        List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, Int32? domaineId, Guid idEtalon, out bool radicauxSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Charger la liste des radicaux d'emprunt étalon correspondant au domaine d'emprunts associé au service, et à l'étalon dossier du dossier collaboratif
        /// </summary>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="idEtalon">L'identifiant de l'étalon du service.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne la liste des radicaux d'emprunt étalon</returns>
        [OperationContract]
        List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalon(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, Int32? domaineId, Guid idEtalon, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer un radical d'emprunt d'étalon
        /// </summary>
        /// <param name="radicalEmpruntEtalon">Le radical de l'emprunt étalon.</param>
        /// <param name="criteresEtendue">Les critères d'étendue.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne le radical d'emprunt étalon enregistré.</returns>
        [OperationContract]
        RadicalEmpruntEtalon EnregistrerRadicalEmpruntEtalon(RadicalEmpruntEtalon radicalEmpruntEtalon, EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer le radical d'emprunt étalon
        /// </summary>
        /// <param name="idRadicalEmpruntEtalon">L'identifiant du radical de l'emprunt étalon à supprimer.</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        [OperationContract]
        void SupprimerRadicalEmpruntEtalon(Guid idRadicalEmpruntEtalon, Guid dossierId, out BusinessResult businessResult);
    }
}
