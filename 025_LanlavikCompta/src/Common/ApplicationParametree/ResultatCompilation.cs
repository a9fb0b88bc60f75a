using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO de retour de la compilation d'une formule.
    /// </summary>
    [DataContract]
    public class ResultatCompilation
    {
        /// <summary>
        /// Expressin compilée.
        /// </summary>
        [DataMember]
        public Noeud ExpressionCompilee { get; set; }

        /// <summary>
        /// Liste des relations et donnée utilisées dans la formule.
        /// </summary>
        [DataMember]
        public HashSet<DonneeFormuleDependance> ListeElementReference { get; set; }

        /// <summary>
        /// Formule textuelle.
        /// </summary>
        [DataMember]
        public string ExpressionInterne { get; set; }

        /// <summary>
        /// Erreur restituée par le parseur (s'il y en a une).
        /// </summary>
        [DataMember]
        public ErreurParseur Erreur { get; set; }
    }
}
