using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
	/// <summary>
	/// Fabrique de <see cref="IFusionneurDossierCompteBancaire"/> pour produire les fusionneurs de comptes bancaires à fusionner.
	/// </summary>
	public class FabriqueFusionneurDossierCompteBancaire : IFabriqueFusionneurDossierCompteBancaire
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur initialisant un nouvel objet de type <see cref="FabriqueFusionneurDossierCompteBancaire"/>.
		/// </summary>
		public FabriqueFusionneurDossierCompteBancaire()
		{
		}
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Fabrique la liste des fusionneurs de dossier avec comptes bancaires étant donné la configuration du dossier et de la plateforme.
		/// </summary>
		public List<IFusionneurDossierCompteBancaire> FabriquerFusionneurDossierCompteBancaire()
		{
			List<IFusionneurDossierCompteBancaire> listeFusionneurs = new List<IFusionneurDossierCompteBancaire>();
			// The internal management merger is added only when the application runs with internal
			// management, and it is then always first in the list.
			if(ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AvecGestionInterne)
			{
				listeFusionneurs.Add(new FusionneurDossierCompteBancaireGI());
			}
			// Order matters because the caller stops at the first merger that fails: internal
			// management, then accounting data, then the shared base.
			listeFusionneurs.Add(new FusionneurDossierCompteBancaireCompta());
			listeFusionneurs.Add(new FusionneurDossierCompteBancaireCFGIP());
			return listeFusionneurs;
		}
		#endregion
	}
}
