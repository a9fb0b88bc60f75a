/*
 * Flat record of one establishment's identity, activity label and address as plain strings, with
 * no serialization or mapping attributes.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	public class EtablissementAMigrer : IEtablissementAMigrer, IEntiteDPIdentifiable
	{
		#region propriétés

		public string Siret { get; set; }
		public string Nic { get; set; }
		public string Nom { get; set; }
		public string LibelleActivite { get; set; }
		public string Adresse { get; set; }
		public string CodePostal { get; set; }
		public string Commune { get; set; }
		public string CodeInseeCommune { get; set; }
		public string Departement { get; set; }
		/// <summary>
		/// Nullable, so null means no identifier has been set. The same property appears on the
		/// other IEntiteDPIdentifiable classes here.
		/// </summary>
		public Guid? Identifiant { get; set; }


		#endregion
	}
}
