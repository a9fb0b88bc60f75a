using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    /// <summary>
    /// Type du dossier à initialiser.
    /// </summary>
    [DataContract]
    public enum TypeDossierV1
    {
        /// <summary>
        /// Dossier d'un client comptable.
        /// </summary>
        [EnumMember]
        ComptableClient,

        /// <summary>
        /// Dossier d'un quidam.
        /// </summary>
        [EnumMember]
        Quidam
    }
}
