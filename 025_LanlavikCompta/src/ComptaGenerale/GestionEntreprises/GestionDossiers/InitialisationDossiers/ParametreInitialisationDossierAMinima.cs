/*
 * Serializable set of inputs for a minimal dossier initialisation: the initialisation type,
 * company SIREN and code, income category, exercise dates, application, dossier type, country and
 * billing and live flags. Every property is a data member, so all of them travel with the
 * contract.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;
	using System.Runtime.Serialization;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.CFGIP.General.Parametres.Tiers;

	[DataContract()]
	public class ParametreInitialisationDossierAMinima : IParametreInitialisationDossier
	{
		/// <summary>
		/// The one member this class shares with ParametreInitialisationDossierSauvegardePfI, which
		/// implements the same interface.
		/// </summary>
		[DataMember()]
		public TypeInitialisationDossier TypeInitialisationDossier { get; set; }

		[DataMember()]
		public EntrepriseSiren EntrepriseSiren { get; set; }

		[DataMember()]
		public string CodeEntreprise { get; set; }

		[DataMember()]
		public string CategorieRevenu { get; set; }

		/// <summary>
		/// DateTime values are not nullable, so an unset start or end date reads as
		/// DateTime.MinValue.
		/// </summary>
		[DataMember()]
		public DateTime DtDebutExo { get; set; }

		[DataMember()]
		public DateTime DtFinExo { get; set; }

		[DataMember()]
		public Application Application { get; set; }

		[DataMember()]
		public TypeDossier TypeDossier { get; set; }

		[DataMember()]
		public string Pays { get; set; }

		/// <summary>
		/// Permet d'identifier s'il s'agit d'un site de facturation On Line Ou d'un Site de version ou
		/// </summary>
		[DataMember()]
		public Boolean EstEntrepriseFacturante { get; set; }

		[DataMember()]
		public Boolean EstTortaliaLive { get; set; }
	}
}
