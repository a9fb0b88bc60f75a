using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ligne de la liste des écritures modèles périodiques : enveloppe la description d'une écriture modèle.
    /// </summary>
    [DataContract]
    public class EcritureModeleDescriptionUI
    {
        /// <summary>
        /// Description de l'écriture modèle.
        /// </summary>
        [DataMember]
        public EcritureModeleDescription EcritureModeleDescription { get; set; }
    }
}
