using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Licence installée lue par le service : son flux, la date système du serveur, la date de dernière
    /// utilisation et les volumes consommés.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class GetLicenceResponse : StreamResponse
    {
        /// <summary>
        /// Date de dernière utilisation, sous sa forme enregistrée.
        /// </summary>
        [MessageHeader]
        public string DateOfLastUse { get; set; }

        /// <summary>
        /// Date du serveur.
        /// </summary>
        [MessageHeader]
        public DateTime SystemDate { get; set; }

        /// <summary>
        /// Vrai si le service a mis la licence à jour à cette lecture.
        /// </summary>
        [MessageHeader]
        public bool Updated { get; set; }

        /// <summary>
        /// Volumes consommés.
        /// </summary>
        [MessageHeader]
        public byte[] UsedVolumes { get; set; }
    }
}
