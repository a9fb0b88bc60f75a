namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// Service de gestion de la saisie des écritures comptables
    /// </summary>
    [ServiceContract(Name = "IEcritureStreamingService")]
    [StandardFaultsAttribute]
    public interface IEcritureStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// Ajoute une ecriture en base de données
        /// </summary>
        /// <param name="streamAjoutEcriture">paramètres du flux</param>
        /// <returns>Retourne la sous forme de <see cref="RetourSauverEcriture"/> date technique de l'écriture ajoutée pour la répercution sur l'interface</returns>
        [OperationContract]
        RetourSauverEcriture AjouterEcriture(StreamParameters streamAjoutEcriture);

        /// <summary>
        /// Ajoute une liste d'ecriture en base de données
        /// </summary>
        /// <param name="streamAjoutEcriture">paramètres du flux</param>
        /// <returns>Retourne la sous forme de <see cref="RetourSauverEcriture"/> date technique de l'écriture ajoutée pour la répercution sur l'interface</returns>
        [OperationContract]
        RetourSauverEcriture AjouterListeEcriture(StreamParameters streamAjoutEcriture);

        /// <summary>
        /// Modifier une ecriture en base de données
        /// </summary>
        /// <param name="streamModifierEcriture">paramètres du flux</param>
        /// <returns>Retourne la sous forme de <see cref="RetourSauverEcriture"/> date technique de l'écriture ajoutée pour la répercution sur l'interface</returns>
        [OperationContract]
        RetourSauverEcriture ModifierEcriture(StreamParameters streamModifierEcriture);
    }
}
