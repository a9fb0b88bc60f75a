/*
 * Holds a CFONB-imported bank statement: the account identification codes, the old and new
 * balances split into credit and debit with their dates, and the operation list presented to the
 * statement interface.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	#region Using Directives
	using System;
	using System.Collections.Generic;

	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
	#endregion
	
	public sealed class ReleveBancaireImportCfonb : IReleveBancaire
	{
		#region IReleveBancaire Members
		/// <summary>
		/// Returns the ListeOperationRB instance itself, so operations are added through the typed
		/// list, and this is null until that list is assigned.
		/// </summary>
		public IEnumerable<IOperationReleveBancaire> ListeOperationReleveBancaire { get { return ListeOperationRB; } }
		public List<OperationReleveBancaireImportCfonb> ListeOperationRB
		{
			get;
			set;
		}
		public decimal? AncienSoldeCredit
		{
			get;
			set;
		}
		public decimal? AncienSoldeDebit
		{
			get;
			set;
		}
		public string CodeEtablissement
		{
			get;
			set;
		}
		public string CodeGuichet
		{
			get;
			set;
		}
		public DateTime? DateAncienSolde
		{
			get;
			set;
		}
		public decimal? NouveauSoldeCredit
		{
			get;
			set;
		}
		public decimal? NouveauSoldeDebit
		{
			get;
			set;
		}
		public string NumeroCompte
		{
			get;
			set;
		}
		public DateTime? DateNouveauSolde
		{
			get;
			set;
		}

		/// <summary>
		/// Each balance keeps its own decimal count. These counts are only stored here and are not
		/// applied to the amounts.
		/// </summary>
		public int NbDecimalNouveauSolde
		{
			get;
			set;
		}

		public int NbDecimalAncienSolde
		{
			get;
			set;
		}
		#endregion
	}
}
