using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
	#region Declaration
	/// <summary>
	/// Classe de MesEditionsEtat, correspond à un etat appartenant à un chapitre
	/// </summary>
	[DataContract]
    public class MesEditionsEtat
    {

        /// <summary>
        /// Identifiant de l'etat
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Propriété du numéro d'ordre du report
        /// </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Libellé de l'etat
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type d'etat
        /// </summary>
        [DataMember]
        public TypeEtat? TypeEtat { get; set; }

        /// <summary>
        /// Propriété du code de l'etat
        /// </summary>
        [DataMember]
        public string EtatCode { get; set; }

        /// <summary>
        /// Identifient le périmètre
        /// </summary>
        [DataMember]
        public Guid? PerimetreId { get; set; }

        /// <summary>
        /// Propriété nous indiquant si l'état est génerable
        /// </summary>
        [DataMember]
        public bool EstGenerable { get; set; }

        /// <summary>
        /// Propriété contenant une liste de critère
        /// </summary>
        [DataMember]
        public string Criteres { get; set; }
	}
	#endregion
}
