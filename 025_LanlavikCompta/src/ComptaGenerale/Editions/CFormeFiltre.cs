using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{

    #region Declaration
    /// <summary>
    /// Classe permettant de filtrer les données des formes d'états
    /// </summary>
    [DataContract]
    public class CFormeFiltre
    {

        /// <summary>
        /// Propriété AfficherFormeBELLATRO
        /// </summary>
        [DataMember]
        public bool AfficherFormeBELLATRO { get; set; }

        /// <summary>
        /// Propriété AfficherUti
        /// </summary>
        [DataMember]
        public bool AfficherFormeUTI { get; set; }

        /// <summary>
        /// Propriété FiltrageDroitModule
        /// </summary>
        [DataMember]
        public bool FiltrageDroitModule { get; set; }

        /// <summary>
        /// Propriété LibelleContient
        /// </summary>
        [DataMember]
        public string LibelleContient { get; set; }

        /// <summary>
        /// Propriété ListeTypeForme
        /// </summary>
        [DataMember]
        public List<TypeForme> ListeTypeForme { get; set; }

        /// <summary>
        /// Propriété TypeStructure
        /// </summary>
        [DataMember]
        public int TypeStructure { get; set; }

        /// <summary>
        /// Propriété TypeUtilisateur
        /// </summary>
        [DataMember]
        public int TypeUtilisateur { get; set; }
    }
    #endregion

}
