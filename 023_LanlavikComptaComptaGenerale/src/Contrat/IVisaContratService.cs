using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Every operation here reports success or failure through a BusinessResult: most return it as
    /// an out parameter, and AnnulerTousLesVisaModuleContrat returns it directly. Callers must read
    /// it, because a returned visa alone does not show that the operation succeeded.
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults()]
    public interface IVisaContratService : Lanlavik.ServiceModel.IServiceBase
    { 
        /// <summary>
        /// Charger un visa contrat à partir de l'entité et de la date de reference
        /// </summary>
        /// <param name="idEntite">entité du visa de modification de paramètres</param>
        /// <param name="dateReference">Date de référence de la comparaison</param>
        /// <param name="businessResult">Informations de réussite de l'opération</param>
        /// <returns>Un visa modification de paramètre</returns>
        [OperationContract]
        VisaEntite ChargerVisaContrat(Guid idEntite, DateTime dateReference, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Charger le dernier visa contrat depuis la date de validation du visa
        /// </summary>
        /// <param name="idEntite">entité du visa de modification de paramètres</param>
        /// <param name="businessResult">Informations de réussite de l'opération</param>
        /// <returns>Un visa modification de paramètre</returns>
        [OperationContract]
        VisaEntite ChargerDernierVisaContrat(Guid idEntite, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer une liste de positionnement visa sur des listes de contrat
        /// </summary>
        /// <param name="listContrat">La liste du contrat sélectionnés</param>
        /// <param name="visaTravail">Le visa de travail</param>
        /// <param name="businessResult">BusinessResult</param>
        /// <returns>la liste des visas de contrat</returns>
        [OperationContract]
        List<VisaEntite> EnregistrerListeVisaContrat(List<Contrat> listContrat, VisaEntite visaTravail, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer le visa module de l'entité contrat à partir d'une liste de contrat
        /// </summary>
        /// <param name="listContrat">La liste du contrat sélectionnés</param>
        /// <param name="listInfoClotureContrat">Liste d'information de clôture contrat</param>
        /// <param name="visaModule">Le visa crée manuellement</param>
        /// <param name="businessResult">BusinessResult</param>
        /// <returns>Le visa module qui contient l'entité contrat.</returns>
        [OperationContract]
        VisaModule EnregistrerVisaModuleContrat(List<Contrat> listContrat, IEnumerable<InfoClotureContrat> listInfoClotureContrat, VisaModule visaModule, out BusinessResult businessResult);

        /// <summary>
        /// The BusinessResult here is an out parameter, as in the other operations, and the
        /// operation returns void, so the client gets the result of this call through it.
        /// </summary>
        [OperationContract]
        void EnregistrerVisaModuleSeulContrat(VisaModule visa, out BusinessResult businessResult);

        /// <summary>
        /// Charger le visa module entité Contrat à la date
        /// </summary>
        /// <param name="dateReference">Date de référence de la comparaison</param>
        /// <param name="businessResult">Informations de réussite de l'opération</param>
        /// <returns>Un visa modification de paramètre</returns>
        [OperationContract]
        VisaModule ChargerVisaModuleContrat(DateTime dateReference, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// This is the single-contract counterpart of EnregistrerListeVisaContrat. It returns one
        /// VisaEntite instead of a list.
        /// </summary>
        [OperationContract]
        VisaEntite EnregistrerVisaContrat(Contrat contrat, VisaEntite visaTravail, out Data.BusinessResult businessResult);

        /// <summary>
        /// This loads the module visa for a dossier with no reference date, unlike
        /// ChargerVisaModuleContrat, which loads it as of a given date.
        /// </summary>
        [OperationContract]
        VisaModule ChargerDernierVisaModule(Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Annuler le visa de l'entité Contrat
        /// </summary>
        /// <param name="visaContrat">Visa de contrat</param>
        /// <param name="businessResult">objet businessResult</param>
        /// <returns>True si annulation réussi</returns>
        [OperationContract]
        bool AnnulerVisaContrat(VisaEntite visaContrat, out BusinessResult businessResult);

        /// <summary>
        /// Faire expirer tous les visas du service Contrat
        /// </summary>
        /// <returns>Un objet metier</returns>
        [OperationContract]
        BusinessResult AnnulerTousLesVisaModuleContrat(Guid dossierId);

        /// <summary>
        /// Enregistrer le commentaire pour le visa du module contrat
        /// </summary>
        /// <param name="visaModule">Visa du module contrat que l'on veut enregistrer le commentaire</param>
        [OperationContract]
        void EnregistrerCommentaireVisaModuleContrat(VisaModule visaModule, out BusinessResult businessResult);
    }
}
