using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	/// <summary>
	/// Classe entité regroupant les paramètres d'un exercice à déclotûrer
	/// </summary>
	[System.Runtime.Serialization.DataContract]
   public class ParamContexteDecloture
	{
      #region Props
		/// <summary>
		/// Obtient ou définit l'ID du dossier concerné
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public Guid DossierId { get; set; }
		/// <summary>
		/// Obtient ou définit l'ID de période à dééclotûrer
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public Guid ExerciceId { get; set; }
		/// <summary>
		/// Obtient ou définit si il faut supprimer les écritures extournées de l'exercice B généré
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public bool SupprimerExtournes { get; set; }
      /// <summary>
		/// Obtient ou définit si il faut supprimer les écritures à nouveaux de l'exercice A
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public bool SupprimerANouveaux { get; set; }
		/// <summary>
		/// Obtient ou définit si il faut déclotûrer les immos de l'exercice
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public bool EstDeclotureImmos { get; set; }
      /// <summary>
		/// Obtient ou définit si il faut déclotûrer les stocks de l'exercice
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public bool EstDeclotureStocks { get; set; }
      /// <summary>
		/// Obtient ou définit si il faut déclotûrer les emprunts et contrats de l'exercice cloturé
		/// </summary>
      [System.Runtime.Serialization.DataMember]
		public bool EstDeclotureEmpruntsContrats { get; set; }

      #endregion
   }
}
