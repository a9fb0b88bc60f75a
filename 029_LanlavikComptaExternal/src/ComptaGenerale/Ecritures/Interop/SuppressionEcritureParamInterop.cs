using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop
{
    /// <summary>
    /// Paramètres de la suppression d'une écriture demandée par le monde natif
    /// </summary>
    [DataContract(Namespace = "")]
    public class SuppressionEcritureParamInterop
    {
        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Identifiant de l'écriture à supprimer
        /// </summary>
        [DataMember]
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Module qui demande la suppression
        /// </summary>
        [DataMember]
        public ModuleAppelantV1 Module { get; set; }
    }
}
