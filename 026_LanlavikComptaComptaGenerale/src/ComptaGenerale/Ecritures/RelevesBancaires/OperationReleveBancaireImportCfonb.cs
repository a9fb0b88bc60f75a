/*
 * Carries one statement operation read from a CFONB import and presents its label and movement
 * lists to the operation interface. Unlike the other import operation, its validity is fixed
 * rather than stored.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	#region Using Directives
	using System;
	using System.Collections.Generic;

	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
	#endregion
	
	public sealed class OperationReleveBancaireImportCfonb : IOperationReleveBancaire
	{
		#region IOperationReleveBancaire Members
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
		public string CodeOperation
		{
			get;
			set;
		}
		public string LibelleEnTete
		{
			get;
			set;
		}
		public string NumeroPiece
		{
			get;
			set;
		}
		public Guid Id
		{
			get;
			set;
		}
		/// <summary>
		/// Reads through to ListeLibelleRB, so labels are filled through that typed list, and this
		/// returns null while it is unset.
		/// </summary>
		public IEnumerable<ILibelleReleveBancaire> ListeLibelle { get { return ListeLibelleRB; } }
		public List<LibelleReleveBancaireImportCfonb> ListeLibelleRB
		{
			get;
			set;
		}

		public DateTime? DateFacture
		{
			get;
			set;
		}

		IEnumerable<IMouvementReleveBancaireImport> IOperationReleveBancaire.ListeMouvement
		{
			get { return ListeMouvement; }
		}
		/// <summary>
		/// Being internal, this list can only be filled inside this assembly. Outside code reaches
		/// the movements through the explicit interface member above.
		/// </summary>
		internal List<MouvementReleveBancaireImportCfonb> ListeMouvement
		{
			get;
			set;
		}

		public string Identifiant
		{
			get;
			set;
		}

		/// <summary>
		/// Has no setter and returns false for every instance.
		/// </summary>
		public bool EstValide
		{
			get
			{
				return false;
			}
		}

		public int Ordre 
		{
			get;
			set;
		}

		public string DeviseId
		{
			get;
			set;
		}
		
		public int NbDecimalMontant
		{
			get;
			set;
		}
		#endregion
	}
}
