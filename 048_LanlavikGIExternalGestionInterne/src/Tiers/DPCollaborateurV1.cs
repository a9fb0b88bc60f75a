using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	/// <summary>
	/// Représente un collaborateur
	/// </summary>
	[DataContract]
	public class DPCollaborateurV1
	{
		/// <summary>
		///   Obtient ou définit l'identifiant unique.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		///   Obtient ou définit le code.
		/// </summary>
		[DataMember]
		public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit le titre.
        /// </summary>
        [DataMember]
        public string Titre { get; set; }
        
        /// <summary>
        /// Obtient ou définit le nom.
        /// </summary>
        [DataMember]
        public string Nom { get; set; }
        
        /// <summary>
        /// Obtient ou définit le prénom.
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }
        
        /// <summary>
        /// Obtient ou définit les coordonnées du collaborateur
        /// </summary>
        [DataMember]
        public CoordonneesV1 Coordonnees { get; set; }

        /// <summary>
        /// Obtient ou définit la fonction.
        /// </summary>
        [DataMember]
        public string Fonction { get; set; }

        /// <summary>
        /// Obtient ou définit le niveau.
        /// </summary>
        [DataMember]
        public string Niveau { get; set; }

        /// <summary>
        /// Obtient ou définit la categorie.
        /// </summary>
        [DataMember]
        public string Categorie { get; set; }
	}
}
