using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// fonction de formule utilisés pour les fonctions BRAMERIO : on y retrouve ses caractéristiques :
    /// code, expression pl/sql, commentaire, détail
    /// </summary>
    [DataContract]
    public class Fonction
    {
        #region les propriétés persistées

        /// <summary>
        /// le code de la fonction
        /// </summary>
        [Data.Key]
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// l'expression de la fonction
        /// </summary>
        [DataMember]
        public string Expression { get; set; }

        /// <summary>
        /// le commentaire de la fonction
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// le détail de la fonction
        /// </summary>
        [DataMember]
        public string Detail { get; set; }
        #endregion   

    }
}
