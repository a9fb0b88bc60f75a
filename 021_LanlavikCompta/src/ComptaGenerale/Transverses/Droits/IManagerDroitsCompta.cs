using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	/// <summary>
	/// Contrat d'interface du ManagerDroitsCompta
	/// </summary>
	public interface IManagerDroitsCompta
	{
		/// <summary>
		/// Appelle les Managers Droits Gene et ComptaGene pour calculer les différents droits à appliquer suivant le dossier sélectionné.
		/// </summary>
		void MettreAJourDroits(IObjectProvider contexte);

		/// <summary>
		/// Recupère la liste complete des fonctionnalités utilisées pour les droits
		/// </summary>
		/// <param name="br">Resultat de la récupération</param>
		List<Fonctionnalite> DonneArbreFonctionnalitesComplete(out BusinessResult br);

		/// <summary>
		/// Récupère la liste des fonctionnalités auxquelles l'utilisateur courant a droit
		/// </summary>
		/// <param name="br">Résultat de la récupération</param>
		List<Fonctionnalite> DonneListeFonctionnalitesAyantDroit(out BusinessResult br);

		/// <summary>
		/// Récupère la liste des fonctionnalités auxquelles un utilisateur donné a droit
		/// </summary>
		/// <param name="utilisateur">Utilisateur pour lequel on souhaite connaître les droits</param>
		/// <param name="entrepriseId">Entreprise pour laquelle on souhaite récupérer les droits (null = enterprise par défaut)</param>
		/// <param name="br">Résultat de la récupération</param>
		List<Fonctionnalite> DonneListeFonctionnalitesAyantDroit(string utilisateur, Guid? entrepriseId, out BusinessResult br);
	}
}
