/*
 * Initialisation parameters for restoring a saved dossier: the initialisation type, the dossier id
 * and the billing flag. Unlike ParametreInitialisationDossierAMinima it has no DataContract
 * attributes.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.CFGIP.General.Parametres.Tiers;

	public class ParametreInitialisationDossierSauvegardePfI : IParametreInitialisationDossier
	{
		#region
		public TypeInitialisationDossier TypeInitialisationDossier { get; set; }

		#endregion

		public Guid DossierId { get; set; }

		public bool EstEntrepriseFacturante { get; set; }
	}
}
