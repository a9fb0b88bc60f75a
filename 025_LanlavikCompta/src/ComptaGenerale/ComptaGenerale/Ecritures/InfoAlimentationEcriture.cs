using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente une écriture à alimenter.
    /// </summary>
    [DataContract]
    public class InfoAlimentationEcriture
    {

        #region Accesseurs

        /// <summary>
        /// Date de création.
        /// </summary>
        [DataMember]
        public DateTime DateCreation { get; set; }
        /// <summary>
        /// Exercice.
        /// </summary>
        [DataMember]
        public int Exercice { get; set; }
        /// <summary>
        /// Libelle.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Liste des infos de mouvements.
        /// </summary>
        [DataMember]
        public List<InfoAlimentationMouvement> ListeInfoAlimentationMouvement { get; set; }
        /// <summary>
        /// Numéro de pièce.
        /// </summary>
        [DataMember]
        public string NumeroPiece { get; set; }

        #endregion
    }
}
