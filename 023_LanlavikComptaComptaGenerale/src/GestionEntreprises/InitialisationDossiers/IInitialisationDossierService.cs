namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// Contrat de service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInitialisationDossierService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant d'initialiser un dossier a minima ( gere les dossiers marche uniquement)
        /// </summary>
        /// <param name="parametre">Paramètre avec tout les appels minimum dans un service Metier.</param>
        /// <returns>Un objet Business result</returns>
        [OperationContract]
        BusinessResult InitialiserDossierAMinima(ParametreInitialisationDossierAMinima parametre);

        /// <summary>
        /// Méthode permettant d'initialiser un dossier.
        /// </summary>
        /// <param name="codeColla">Le code collaboratif dans lequel on souhaite initialiser le dossier</param>
        /// <param name="paramInitDossier">Les paramètres servant à initialiser les différentes parties du dossier</param>
        /// <param name="initSocieteGCGI">Booléen indiquant si on initialise le dossier pour une société GCGI</param>
        /// <returns>Le guid du dossier créé</returns>
        [OperationContract]
        BusinessResult<Guid> InitialiserDossier(string codeColla, ParamInitialisationDossier paramInitDossier, bool initSocieteGCGI);

        /// <summary>
        /// Méthode permettant d'enregistrer le rapport de traitement issue de l'initialisation de dossier.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement à valoriser.</param>
        /// <returns>Retourne un business result</returns>
        [OperationContract]
        BusinessResult EnregistrerRapportTraitement(TreatmentReport rapportTraitement);
    }
}
