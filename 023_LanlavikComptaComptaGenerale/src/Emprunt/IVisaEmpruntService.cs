namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service des visas des emprunts
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IVisaEmpruntService : IServiceBase
    {
        /// <summary>
        /// Charger le dernier visa Emprunt
        /// </summary>
        /// <param name="idEntite">ID de l'emprunt pour lequel on veut le visa</param>
        /// <param name="dateReference">Date de référence de la recherche du dernier visa</param>
        /// <param name="dossierId">dossierId de l'emprunt pour lequel on veut le visa</param>
        /// <param name="businessResult">Chargement réussi</param>
        /// <returns>Entité visa</returns>
        [OperationContract]
        VisaEntite ChargerVisaEmprunt(Guid idEntite, DateTime dateReference, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Charger le dernier visa Emprunt
        /// </summary>
        /// <param name="idEntite">ID de l'emprunt pour lequel on veut le visa</param>
        /// <param name="dossierId">dossierId de l'emprunt pour lequel on veut le visa</param>
        /// <param name="businessResult">Chargement réussi</param>
        /// <returns>Entité visa</returns>
        [OperationContract]
        VisaEntite ChargerDernierVisaEmprunt(Guid idEntite, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer La liste des visa d'un emprunt
        /// </summary>
        /// <param name="listEmprunt">Liste des emprunts à visiter</param>
        /// <param name="visaTravail">Le visa à eviter sur les emprunts</param>
        /// <returns>result du service</returns>
        [OperationContract]
        BusinessResult<EnregistrementListeVisaEntite> EnregistrerListeVisaEmprunt(List<Emprunt> listEmprunt, VisaEntite visaTravail);

        /// <summary>
        /// Enregistrer visa module d'un module emprunt
        /// </summary>
        /// <param name="listEmprunt">a liste des emprunts compris dans l'apercu visa module</param>
        /// <param name="listInfoClotureEmprunt">a liste des infos de cloture d'emprunt compris dans l'apercu visa module</param>
        /// <param name="visaModule">l'instance du visa module à enregister</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<EnregistrementVisaModule> EnregistrerVisaModuleEmprunt(List<Emprunt> listEmprunt, IEnumerable<InfoClotureEmprunt> listInfoClotureEmprunt, VisaModule visaModule);

        /// <summary>
        /// Enregistrer visa module sur un module emprunt
        /// </summary>
        /// <param name="visa">l'instance du visa module à enregister</param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void EnregistrerVisaModuleSeulEmprunt(VisaModule visa, out BusinessResult businessResult);

        /// <summary>
        /// Charger le dernier visa module d'un emprunt
        /// </summary>
        /// <param name="dateReference">Date de référence de la recherche du dernier visa</param>
        /// <param name="dossierId">Id du dossier pour lequel on a le module</param>
        /// <param name="businessResult">Chargement du dernier visa module d'un emprunt réussi</param>
        /// <returns>Entité visa module</returns>
        [OperationContract]
        VisaModule ChargerVisaModuleEmprunt(DateTime dateReference, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer le visa de l'entite emprunt
        /// </summary>
        /// <param name="emprunt">Emprunt</param>
        /// <param name="visaTravail">Visa idEntite reférence</param>
        /// <returns>result du service</returns>
        [OperationContract]
        BusinessResult<EnregistrementVisaEntite> EnregistrerVisaEmprunt(Emprunt emprunt, VisaEntite visaTravail);

        /// <summary>
        /// Charger le dernier visa module d'un emprunt
        /// </summary>
        /// <param name="dossierId">Id du dossier pour lequel on a le module</param>
        /// <param name="businessResult">Chargement du dernier visa module d'un emprunt réussi</param>
        /// <returns>Entité visa module</returns>
        [OperationContract]
        VisaModule ChargerDernierVisaModule(Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Annuler tous les visa d'un module de type Emprunt
        /// </summary>
        /// <param name="dossierId">dossierId de l'emprunt pour lequel on veut le visa</param>
        /// <returns>Chargement réussi</returns>
        [OperationContract]
        BusinessResult AnnulerTousLesVisaModuleEmprunt(Guid dossierId);

        /// <summary>
        /// Enregistrer Commentaire visa module d'un emprunt
        /// </summary>
        /// <param name="visaModule">visa module sélectionné</param>
        /// <param name="businessResult">Result du service</param>
        [OperationContract]
        void EnregistrerCommentaireVisaModuleEmprunt(VisaModule visaModule, out BusinessResult businessResult);
    }
}
