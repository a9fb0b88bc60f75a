using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
	#region Declaration
	/// <summary>
	/// Classe de Chapitre, peut être un chapitre personnalisé ou standard et contient une liste d'état
	/// </summary>
	[DataContract]
    public class MesEditionsChapitre
    {

        /// <summary>
        /// Identifiant du chapitre
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Propriété du numéro d'ordre du chapitre
        /// </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Propriété du libéllé du chapitre
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Liste des Etat du chapitre
        /// </summary>
        [DataMember]
        public List<MesEditionsEtat> ListeEtat { get; set; }

        /// <summary>
        /// Propriété nous indiquant si le chapitre a été repris par le dossier favori ou pas 
        /// </summary>
        [DataMember]
        public bool EstFavoriDossier { get; set; }

        /// <summary>
        /// Propriété nous indiquant si le chapitre a été repris est repris depuis un paramétrage type ou pas 
        /// </summary>
        [DataMember]
        public bool EstRepriseParamEtalon { get; set; }
	}
	#endregion

}
