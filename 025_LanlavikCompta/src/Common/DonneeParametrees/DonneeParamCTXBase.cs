using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Conteneur des contextes utilisé pour les éditions
    /// </summary>
    [DataContract]
    public class ContexteTravailEdition
    {
        #region Propriétés

        /// <summary>
        /// Donnée de contexte applicatif non requêtable
        /// </summary>
        [DataMember]
        public Contexte.DonneeParamCTXApplicationNonRequete ContexteApplication { get; set; }

        /// <summary>
        /// Donnée de contexte comptable non requêtable
        /// </summary>
        [DataMember]
        public Contexte.DonneeParamCTXComptaMetierNonRequete ContexteComptaMetier { get; set; }

        /// <summary>
        /// Donnée de contexte d'édition non requêtable
        /// </summary>
        [DataMember]
        public Contexte.DonneeParamCTXEditionNonRequete ContexteEdition { get; set; } 
        #endregion
    }


    /// <summary>
    /// Attributs pour les propriétés mapping
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class MappingNameAttribute : Attribute
    {
        #region Propriétés

        /// <summary>
        /// Nom de la propriété mappé
        /// </summary>
        public string Name { get; set; }
        #endregion
    }

    /// <summary>
    /// Attributs pour les propriétés bool s'il est possible de faire une requete 
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class QueryableAttribute : Attribute
    {
        #region Propriétés

        /// <summary>
        /// Est-il possible de faire une requete 
        /// </summary>
        public bool Value { get; set; }
        #endregion
    }
}
