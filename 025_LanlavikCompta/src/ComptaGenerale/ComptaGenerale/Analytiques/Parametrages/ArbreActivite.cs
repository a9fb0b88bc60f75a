using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Arbre des activités d'un axe : un noeud racine dont les enfants sont les activités de premier niveau.
    /// </summary>
    [DataContract]
    public class ArbreActivite
    {
        /// <summary> Noeud racine de l'arbre. </summary>
        [DataMember]
        public NoeudActivite Root { get; set; }
    }
}
