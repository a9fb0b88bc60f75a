using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Classe définissant l'objet acompte 
    /// </summary>
    [Serializable]
    [DataContract]
    public class DeclarationAcompte : DeclarationBase
    {
        #region Constructeur

        /// <summary>
        /// Instalment of a declaration. It inherits every base member, including its own list of
        /// bank accounts.
        /// </summary>
        public DeclarationAcompte() : base()
        {
        }
        #endregion

        #region Attributs

        /// <summary>
        /// Date d'un acompte
        /// </summary>
        [DataMember]
        public DateTime DateAcompte
        {
            get;
            set;
        }

        /// <summary>
        /// Identifiant de déclaration principale
        /// </summary>
        [DataMember]
        public Guid DeclarationId
        {
            // Id of the parent Declaration. It should match the Declaration whose ListeAcompte
            // holds this instalment.
            get;
            set;
        }

        #endregion
    }
}
