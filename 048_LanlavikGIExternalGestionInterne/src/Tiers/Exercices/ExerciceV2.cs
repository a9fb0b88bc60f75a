using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Exercices
{
	/// <summary>
	///   Représente les données à exposer pour un exercice de comptabilité.
	/// </summary>
	[DataContract]
	public class ExerciceV2
	{
		/// <summary>
		///   Obtient ou définit l'identifiant de l'exercice.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		///   Obtient ou définit l'identifiant du client auquel l'exercice appartient.
		/// </summary>
		[DataMember]
		public Guid ClientId { get; set; }

        /// <summary>
        ///   Obtient ou définit le code unique d'un exercice.
        /// </summary>
        [DataMember]
        public int Code { get; set; }

		/// <summary>
		///   Obtient ou définit le code alphanumérique de l'exercice.
		/// </summary>
		[DataMember]
		public string CodeAlpha { get; set; }

        /// <summary>
        ///   Obtient ou définit la date de début de période de l'exercice.
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        ///   Obtient ou définit la date de fin de période de l'exercice.
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        ///   Obtient ou définit le flag qui indique si l'exercice est ouvert
        /// </summary>
        [DataMember]
        public bool Ouvert { get; set; }

		/// <summary>
		///   Obtient ou définit si l'exercice est l'exercice par défaut d'un
		///   client.
		/// </summary>
		[DataMember]
		public bool DefautGI { get; set; }

        /// <summary>
        ///   Obtient ou définit le nombre des écritures de l'exercice.
        /// </summary>
        [DataMember]
        public int NombreEcritures { get; set; }

        /// <summary>
        ///   Obtient ou définit le nombre des mouvements de l'exercice.
        /// </summary>
        [DataMember]
        public int NombreMouvements { get; set; }

		/// <summary>
		///   Obtient ou définit le flag qui indique si l'exercice existe dans la comptabilité.
		/// </summary>
		[DataMember]
		public bool ExisteCompta { get; set; }

        /// <summary>
        ///   Obtient ou définit le flag qui indique si l'exercice est en attente de validation.
        /// </summary>
        [DataMember]
        public bool AttenteValidation { get; set; }
    }
}
