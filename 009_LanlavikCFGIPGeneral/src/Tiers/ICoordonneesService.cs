using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    ///     Interface Coordonnées Services 
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICoordonneesService : IServiceBase
    {
        /// <summary>
        /// Enregistrer une coordonnee
        /// </summary>
        /// <param name="coordonnee"></param>
        [OperationContract]
        void AjouterCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult);

        /// <summary>
        /// Modifier une coordonnee
        /// </summary>
        /// <param name="coordonnee"></param>
        [OperationContract]
        void ModifierCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer une coordonnee
        /// </summary>
        /// <param name="coordonneeId"></param>
        [OperationContract]
        void SupprimerCoordonnee(Guid coordonneeId, out BusinessResult businessResult);
    }
}
