/*
 * Flat record of one participation: identity, address, entry and exit dates, group dates, the
 * Exercice it belongs to, share count and detention percentages.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	public class ParticipationAMigrer : IParticipationAMigrer, IEntiteDPIdentifiable
	{
		#region propriétés

		public string Siren { get; set; }
		public string Nom { get; set; }
		public string CategorieJuridique { get; set; }
		public string Adresse { get; set; }
		public string Complement { get; set; }
		public string CodePostal { get; set; }
		public string Commune { get; set; }
		public string Departement { get; set; }
		public string Pays { get; set; }
		public string DepartementAffiliation { get; set; }
		public DateTime? DateEntree { get; set; }
		public DateTime? DateSortie { get; set; }
		public Exercice Exercice { get; set; }
		public DateTime? DateEntreeGroupe { get; set; }
		public DateTime? DateSortieGroupe { get; set; }
		/// <summary>
		/// Figures and dates are nullable, so null marks a value that was not supplied, unlike the
		/// Decimal fields of DPAssocieExo, which read 0.
		/// </summary>
		public decimal? NbPartsActions { get; set; }
		public decimal? PourcDetentionDirecte { get; set; }
		public decimal? PourcDetentionIndirecte { get; set; }
		public decimal? PourcDetentionIndirecteIntegrationFiscale { get; set; }
		/// <summary>
		/// The perimeter is held as a short id, not as the PerimetreIntegrationFiscale? type used
		/// by InformationClientFiscales.
		/// </summary>
		public short? PerimetreIntegrationFiscaleId { get; set; }
		public Guid? Identifiant { get; set; }

		#endregion
	}
}
