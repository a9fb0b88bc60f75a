using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Entité représentant une fonction BRAMERIO, une fonction BRAMERIO qui a été modifiée pour l'IG ou une fonction propre à l'IG
    /// </summary>
    [DataContract]
    public class ElementFonctionBrameRio : ElementBrameRio
    {
        /// <summary>
        /// Commentaire de la fonction IG, provenant de la table <code>I_COMMENTAIRE_F</code> de Prototype
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }
        
        /// <summary>
        /// Expression de la fonction IG, provenant de la table <code>I_EXPRESSION_F</code> de Prototype
        /// </summary>
        [DataMember]
        public string Expression { get; set; }

        /// <summary>
        /// Détail de la fonction IG, provenant de la table <code>I_DETAIL_F</code> de Prototype
        /// </summary>
        [DataMember]
        public string Detail { get; set; }
    }
}
