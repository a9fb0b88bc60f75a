/*
 * Bundles a client's fiscal and legal information with a list of associates, each of which holds
 * its own per-period list, plus a nullable Identifiant.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Entité : InformationClientAMigrer
	/// </summary>
	public class InformationClientAMigrer : IEntiteDPIdentifiable
	{
		#region propriétés

		public InformationClientFiscales InformationClientFiscales { get; set; }
		public InformationClientJuridiques InformationClientJuridiques { get; set; }

		/// <summary>
		/// Null until assigned; nothing here creates it.
		/// </summary>
		public List<InformationClientAssocies> ListeInformationClientAssocies { get; set; }
		public Guid? Identifiant { get; set; }

		#endregion
	}
}
