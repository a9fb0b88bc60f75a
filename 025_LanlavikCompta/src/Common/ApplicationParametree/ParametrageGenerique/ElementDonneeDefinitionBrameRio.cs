using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Entité représentant une fiche d'BRAMERIO, une fiche modifiée par l'IG ou créée 100% en IG
    /// </summary>
    [DataContract]
    public class ElementDonneeDefinitionBrameRio : ElementBrameRio
    {
        /// <summary>
        /// Libellé de la fiche provenant de la table <code>T_LIBELLE_FI</code> de Prototype
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type de la donnée, l'enumération vient du langage ASP/C#
        /// </summary>
        [DataMember] 
        public EnumTypeDonnee TypeDonnee { get; set; }

        /// <summary>
        /// Flag permettant de deviner le faite que la fiche soit calculée
        /// </summary>
        [DataMember]
        public bool EstCalculee { get; set; }

        /// <summary>
        /// Flag permettant de gérer l'obsolecence des fiches non utilisées par l'Interface Graphique 
        /// </summary>
        [DataMember]
        public bool EstObsolete { get; set; }

        /// <summary>
        /// format de la fiche/donnée
        /// </summary>
        [DataMember]
        public string Format { get; set; }
    }
}
