/*
 * Carries one imported statement operation as plain settable values and presents it through the
 * operation interface. The two lists are typed concretely here and handed to the interface as
 * read-only sequences.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	#region Using Directives
	using System;
	using System.Collections.Generic;

	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
	#endregion
	
	public sealed class OperationReleveBancaireImportBan : IOperationReleveBancaire
	{
		#region IOperationReleveBancaire Members
		public string CodeOperation
		{
			get;
			set;
		}
		public DateTime DateOperation
		{
			get;
			set;
		}
		public DateTime? DateValeur
		{
			get;
			set;
		}
		public string LibelleEnTete
		{
			get;
			set;
		}
		/// <summary>
		/// Returns the concrete list itself rather than a copy, so callers see later changes to it,
		/// and get null if ListeLibelle was never set.
		/// </summary>
		IEnumerable<ILibelleReleveBancaire> IOperationReleveBancaire.ListeLibelle { get { return ListeLibelle; } }
		public decimal? MontantCredit
		{
			get;
			set;
		}
		public decimal? MontantDebit
		{
			get;
			set;
		}
		public string NumeroPiece
		{
			get;
			set;
		}
		public List<LibelleReleveBancaire> ListeLibelle
		{
			get;
			set;
		}
		public Guid Id
		{
			get;
			set;
		}
		public List<MouvementReleveBancaireImportBan> ListeMouvement
		{
			get;
			set;
		}
		/// <summary>
		/// The movements pass through the same way: this getter returns the ListeMouvement instance
		/// itself, which is null until it is assigned.
		/// </summary>
		IEnumerable<IMouvementReleveBancaireImport> IOperationReleveBancaire.ListeMouvement
		{
			get { return ListeMouvement; }
		}
		public string Identifiant
		{
			get;
			set;
		}
		public DateTime? DateFacture
		{
			get;
			set;
		}

		public bool EstValide { get; set; }

		public int Ordre { get; set; }

		public string DeviseId { get; set; }
		public int NbDecimalMontant { get; set; }
		#endregion
	}
}
