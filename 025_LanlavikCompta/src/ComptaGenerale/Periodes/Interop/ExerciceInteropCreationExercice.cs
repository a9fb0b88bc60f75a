using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Représente les informations nécessaire pour la création d'un exercice
	/// </summary>
	[DataContract(Namespace="")]
   public class ExerciceInteropCreationExercice
	{
      #region Props
		/// <summary>
		/// Code de l'exercice N
		/// </summary>
      [DataMember(Order=0)]
		public int CodeExerciceN { get; set; }
		/// <summary>
		/// Code de l'exercice N plus un
		/// </summary>
      [DataMember(Order = 1)]
		public int CodeExerciceN1 { get; set; }
      /// <summary>
		/// Code Alpha de l'exercice N plus un
		/// </summary>
      [DataMember(Order = 2)]
		public string CodeAlphaExerciceN1 { get; set; }
		/// <summary>
		/// Date de début de l'exercice N plus un
		/// </summary>
      [DataMember(Order = 3)]
		public DateTime DateDebutExerciceN1 { get; set; }
		/// <summary>
		/// Date de fin de l'exercice N plus un
		/// </summary>
      [DataMember(Order = 4)]
		public DateTime DateFinExerciceN1 { get; set; }
		/// <summary>
		/// ID du dossier sur lequel effectuer la création
		/// </summary>
      [DataMember(Order = 5)]
		public Guid DossierId { get; set; }
		/// <summary>
		/// Dit si il faut reporter les données de l'extracomptable
		/// </summary>
      [DataMember(Order = 6)]
		public bool ReporterDonneesExtraComptable { get; set; }
		/// <summary>
		/// Dit si il faut reporter les stocks 
		/// </summary>
      [DataMember(Order = 7)]
		public bool ReporterStocks { get; set; }
      /// <summary>
		/// Dit si il faut cloturer les VEC de l'exercice N
		/// </summary>
      [DataMember(Order = 8)]
		public bool CoCloVecCloture { get; set; }
      /// <summary>
		/// Dit si il faut générer les VEC de l'exercice N plus un
		/// </summary>
      [DataMember(Order = 9)]
		public bool CoCloVecCreationExo { get; set; }
      #endregion
   }
}
