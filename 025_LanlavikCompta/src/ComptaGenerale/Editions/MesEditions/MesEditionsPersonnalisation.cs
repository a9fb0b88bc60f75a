using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
	#region Declaration
	/// <summary>
	/// Classe servant à récupérer l'ensemble des chapitres et états associés
	/// </summary>
	[DataContract]
	public class MesEditionsPersonnalisation
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Type de personnalisation
        /// </summary>
        [DataMember]
        public TypePersonnalisation TypePersonnalisation { get; set; }

        /// <summary>
        /// Liste des chapitres du dossier
        /// </summary>
        [DataMember]
        public List<MesEditionsChapitre> ListeChapitre { get; set; }
	}
	#endregion

}
