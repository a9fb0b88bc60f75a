using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE
{
    /// <summary>
    /// Classe de description d'un etat svg
    /// </summary>
    [DataContract]
    public class DescriptionEtatSvgGE
    {
        #region membres
        /// <summary>
        /// Id du périmètre
        /// </summary>
        [Key]
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Type de l'entité
        /// </summary>
        [Key]
        [DataMember]
        public TypeEtat TypeEtat { get; set; }

        /// <summary>
        /// Code de l'entité
        /// </summary>
        [Key]
        [DataMember]
        public String Code { get; set; }

        /// <summary>
        /// Titre de l'entité
        /// </summary>
        [DataMember]
        public String Libelle { get; set; }

        /// <summary>
        /// Date de dernière modification
        /// </summary>
        [DataMember]
        public DateTime DtModif { get; set; }
        #endregion
    }

    /// <summary>
    /// Classe de description d'une forme svg
    /// </summary>
    [DataContract]
    public class DescriptionFormeSvgGE
    {
        #region membres
        /// <summary>
        /// Id du périmètre
        /// </summary>
        [Key]
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Type de l'entité
        /// </summary>
        [Key]
        [DataMember]
        public TypeForme TypeForme { get; set; }

        /// <summary>
        /// Code de l'entité
        /// </summary>
        [Key]
        [DataMember]
        public String Code { get; set; }

        /// <summary>
        /// Libellé de l'entité
        /// </summary>
        [DataMember]
        public String Libelle { get; set; }

        /// <summary>
        /// Date de dernière modification
        /// </summary>
        [DataMember]
        public DateTime DtModif { get; set; }
        #endregion
    }
}
