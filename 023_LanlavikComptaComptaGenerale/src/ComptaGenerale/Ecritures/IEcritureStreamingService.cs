using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// le service de gestion des écritures
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcritureStreamingService : IServiceBase
    {
        /// <summary>
        /// Ajouter une écriture dans le dossier
        /// </summary>
        /// <param name="streamAjoutEcriture">parametre d'ajout ecriture sous forme de stream</param>
        /// <returns>Résultat de l'ajout</returns>
        [OperationContract]
        RetourSauverEcriture AjouterEcriture(StreamParameters streamAjoutEcriture);

        /// <summary>
        /// Ajouter une liste d'écritures dans le dossier
        /// </summary>
        /// <param name="streamAjoutEcriture">parametre d'ajout ecriture sous forme de stream</param>
        /// <returns>Résultat de l'ajout</returns>
        [OperationContract]
        RetourSauverEcriture AjouterListeEcriture(StreamParameters streamAjoutEcriture);

        /// <summary>
        /// Modifier une liste d'écritures dans le dossier
        /// </summary>
        /// <param name="streamModifierEcriture">parametre de modification ecriture sous forme de stream</param>
        /// <returns>Résultat de la modification</returns>
        [OperationContract]
        RetourSauverEcriture ModifierEcriture(StreamParameters streamModifierEcriture);
    }
}
