using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// entité représentant une fiche créée pour une classe métier d'BRAMERIO
    /// </summary>
    [DataContract]
    public class ElementClasseMetierBrameRio : ElementBrameRio
    {
        /// <summary>
        /// Commentaire sur la fiche
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// indique que la classe métier est un singleton
        /// </summary>
        [DataMember]
        public bool EstSingleton {get; set;}
        
        /// <summary>
        /// Type de la detection de la date application pour une élément de singleton horodaté (VDOSS ou TrioperiodeL)
        /// </summary>
        [DataMember]
        public EnumTypeDateApplication TypeDateApplication { get; set; }

        /// <summary>
        /// Type de Classe de Mappage
        /// </summary>
        [DataMember]
        public EnumTypeClasseMappage? TypeClasseMappage { get; set; }
    }
}
