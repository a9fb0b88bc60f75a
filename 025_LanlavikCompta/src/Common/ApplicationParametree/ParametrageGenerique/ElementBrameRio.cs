using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Une relation, une fonction ou une donnée BRAMERIO ou IG
    /// </summary>
    [DataContract]
    [KnownType(typeof(ElementClasseMetierBrameRio))]
    [KnownType(typeof(ElementDonneeDefinitionBrameRio))]
    [KnownType(typeof(ElementFonctionBrameRio))]
    [KnownType(typeof(ElementRelationBrameRio))]
    public class ElementBrameRio
    {
        #region Propriétés persistées

        /// <summary>
        /// Identifiant de l'élément
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary>
        /// Id du parent s'il y en avait un avant fusion 
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }

        /// <summary>
        /// Suffixe de la table Prototype correspondante, provenant de la table <code>I_ENTITE_F</code> de Prototype
        /// </summary>
        [DataMember]
        public string Suffixe { get; set; }

        /// <summary>
        /// Code BRAMERIO de l'élément
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// type de complétion de la fonction : analyse ou métier
        /// </summary>
        [DataMember]
        public EnumTypeCompletion TypeCompletion { get; set; }
        #endregion
    }
}
