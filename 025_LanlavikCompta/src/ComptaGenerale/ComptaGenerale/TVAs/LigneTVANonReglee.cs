using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Classe représentant une ligne de TVA non réglée et son éclatement sur les
	/// différents taux.
	/// </summary>
	[DataContract]
	public class LigneTVANonReglee
	{
       

		/// <summary>
		/// Identifiant de la ligne écritures TVA
		/// </summary>
		[DataMember]
        [Key]
		public Guid Id { get; set; }

		/// <summary>
		/// Montant TTC déjà déclaré au débit du compte. 
		/// </summary>
		[DataMember]
		public decimal? MontantTTCDebit { get; set; }

		/// <summary>
		/// Montant TTC déjà déclaré au crédit du compte. 
		/// </summary>
		[DataMember]
		public decimal? MontantTTCCredit { get; set; }

		/// <summary>
		/// Montant autre déjà déclaré au débit du compte. 
		/// </summary>
		[DataMember]
		public decimal? MontantAutreDebit { get; set; }

		/// <summary>
		/// Montant autre déjà déclaré au crédit du compte. 
		/// </summary>
		[DataMember]
		public decimal? MontantAutreCredit { get; set; }

		/// <summary>
		/// Montant TTC à répartir au débit
		/// La valeur calculée dépend du montant du compte et un portage sur un taux existant précédemment. 
		/// </summary>
		[DataMember]
		public decimal? MontantARepartirDebit { get; set; }

		/// <summary>
		/// Montant TTC à répartir au crédit
		/// La valeur calculée dépend du montant du compte et un portage sur un taux existant précédemment. 
		/// </summary>
		[DataMember]
		public decimal? MontantARepartirCredit { get; set; }

		/// <summary>
		/// Date de écriture.
		/// Permet d'extraire l'exercice associé à l'écriture et de mettre à jour le portage sur l'exercice suivant si nécessaire.
		/// </summary>
		[DataMember]
		public DateTime DateEcriture { get; set; }

		/// <summary>
		/// Liste de répartition d'une ligne TVA non réglée en fonction des taux afin de gérer le montant sur chaque répartition.
		/// Peut également servir à calculer le montant Autre pour chaque taux.
		/// </summary>
		[DataMember]
		public List<LigneTVANonRegleeDetail> ListeEclatement { get; set; }
    }
}
