using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat simplifié des services : un code et un message d'erreur, vides en cas de succès.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SimpleBusinessResult
    {
        [DataMember]
        public int ErrorId { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Vrai tant qu'aucun message d'erreur n'est renseigné.
        /// </summary>
        public bool IsSuccess
        {
            get { return string.IsNullOrEmpty(ErrorMessage); }
        }
    }
}
