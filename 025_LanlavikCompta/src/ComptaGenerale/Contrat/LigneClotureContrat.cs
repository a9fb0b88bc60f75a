using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Ligne de la clôture de contrat
	/// </summary>
	[DataContract]
	public class LigneClotureContrat
	{
		#region Membres de LigneClotureContrat
		/// <summary>
		/// Compte
		/// </summary>
		[DataMember]
		public string Compte { get; set; }

		/// <summary>
		/// Identifiant du Contrat
		/// </summary>
		[DataMember]
		public Guid ContratId { get; set; }

		/// <summary>
		/// Montant de la charge à payer
		/// </summary>
		[DataMember]
		public decimal? MontantCAP { get; set; }

		/// <summary>
		/// Montant de la charge constatée d'avance
		/// </summary>
		[DataMember]
		public decimal? MontantCCA { get; set; }

		/// <summary>
		/// Montant des charges de la comptabilité
		/// </summary>
		[DataMember]
		public decimal? MontantChargesComptabilite { get; set; }

		/// <summary>
		/// Montant des charges nettes
		/// </summary>
		[DataMember]
		public decimal? MontantChargesNettes { get; set; }

		/// <summary>
		/// Montant de l'écart
		/// </summary>
		[DataMember]
		public decimal? MontantEcart { get; set; }

		/// <summary>
		/// Montant des loyers de la période
		/// </summary>
		[DataMember]
		public decimal? MontantLoyersPeriode { get; set; }

		/// <summary>
		/// Montant du regroupement de la comptabilité
		/// </summary>
		[DataMember]
		public decimal? MontantRegroupementComptabilite { get; set; }

		/// <summary>
		/// Montant de la TVA sur CAP
		/// </summary>
		[DataMember]
		public decimal? MontantTVAsurCAP { get; set; }

		/// <summary>
		/// Numéro
		/// </summary>
		[DataMember]
		public string Numero { get; set; }

		/// <summary>
		/// Type de Charge
		/// </summary>
		[DataMember]
		public EnumTypeChargeContrat TypeCharge { get; set; }

		/// <summary>
		/// Montant du regroupement du contrat
		/// </summary>
		[DataMember]
		public decimal? MontantRegroupementContrat { get; set; }

		/// <summary>
		/// Montant du regroupement de l'écart
		/// </summary>
		[DataMember]
		public decimal? MontantRegroupementEcart { get; set; }

		/// <summary>
		/// Montant charge constatée d'avance début
		/// </summary>
		[DataMember]
		public decimal? MontantChgeCADebut { get; set; }

		/// <summary>
		/// Montant charge à payer début
		/// </summary>
		[DataMember]
		public decimal? MontantChgeAPDebut { get; set; }

		/// <summary>
		/// Montant charge constatée d'avance préloyer
		/// </summary>
		[DataMember]
		public decimal? MontantChgeLoyerCAPreLoyer { get; set; }
		#endregion

		/// <summary>
		/// Collection des détails de la ligne de la clôture.
		/// </summary>
		[DataMember]
		public List<LigneDetailClotureContrat> Detail { get; set; }
	}
}
