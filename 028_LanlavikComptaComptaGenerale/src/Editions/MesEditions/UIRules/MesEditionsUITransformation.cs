using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules
{
	/// <summary>
	/// Converts custom report trees between stored chapters and screen tree nodes; chapters are the
	/// top-level nodes and reports are their children.
	/// </summary>
	public static class MesEditionsUITransformation
	{
		/// <summary>
		/// Converti les Mes Editions pour les utiliser dans l'arbre
		/// </summary>
		/// <param name="personnalisation">MesEditionsPersonnalisation</param>
		/// <param name="etatsGenerables">Etats généralbes</param>
		/// <returns>Liste des Noeud de l'arbre à afficher</returns>
		public static List<MesEditionsNoeudArbreUI> PersonnalisationVersNoeudArbreUI(this MesEditionsPersonnalisation personnalisation, List<Etat> etatsGenerables)
		{
			// Each chapter is checked against the reports that can be generated, so every child
			// node has a current EstGenerable flag.
			List<MesEditionsNoeudArbreUI> listeNoeudUI = new List<MesEditionsNoeudArbreUI>();
			foreach (MesEditionsChapitre chapitre in personnalisation.ListeChapitre)
				listeNoeudUI.Add(ChapitreVersNoeudArbreUI(chapitre, true, etatsGenerables));
			return listeNoeudUI;
		}

		/// <summary>
		/// Convertit un noeud de l'arbre en chapitre
		/// </summary>
		public static MesEditionsChapitre NoeudArbreUIVersChapitre(MesEditionsNoeudArbreUI noeudChapitre)
		{
			// Child order and content come straight from the node list; a child with no Etat gives
			// a null entry in ListeEtat.
			return new MesEditionsChapitre()
			{
				Id = noeudChapitre.Id,
				Libelle = noeudChapitre.Libelle,
				NoOrdre = noeudChapitre.NoOrdre,
				EstFavoriDossier = noeudChapitre.EstFavoriDossier,
                EstRepriseParamEtalon = noeudChapitre.EstRepriseParamEtalon,
				ListeEtat = noeudChapitre.ListeNoeudEnfant.Select(noeud => noeud.Etat).ToList()
			};
		}

		/// <summary>
		/// Converti une liste de noeud d'arbre en liste de chapitre
		/// </summary>
		public static List<MesEditionsChapitre> ListeNoeudArbreUIVersListeChapitre(List<MesEditionsNoeudArbreUI> listeNoeuds)
		{
			// Keeps the order of the tree, so chapter order on save matches the order on screen.
			List<MesEditionsChapitre> listeChapitre = new List<MesEditionsChapitre>();
			foreach (MesEditionsNoeudArbreUI noeudChapitre in listeNoeuds)
				listeChapitre.Add(NoeudArbreUIVersChapitre(noeudChapitre));
			return listeChapitre;
		}
        #region Mes Editions
		/// <summary>
		/// Conversion d'un Mes Editions Chapitre en Noeud d'arbre pour la fenêtre
		/// </summary>
		/// <param name="testerGenerabilite">true si on spécifié qu'on doit vérifier la générabilité</param>
		/// <param name="etatsGenerables">Etats généralbes à comparer</param>
		/// <returns>Le noeud</returns>
		public static MesEditionsNoeudArbreUI ChapitreVersNoeudArbreUI(MesEditionsChapitre chapitre, bool testerGenerabilite, List<Etat> etatsGenerables)
		{
			MesEditionsNoeudArbreUI noeudChapitre = new MesEditionsNoeudArbreUI();
			noeudChapitre.EstFavoriDossier = chapitre.EstFavoriDossier;
			noeudChapitre.Id = chapitre.Id;
			noeudChapitre.Libelle = chapitre.Libelle;
			noeudChapitre.NoOrdre = chapitre.NoOrdre;
			noeudChapitre.EstEtat = false;
			noeudChapitre.ListeNoeudEnfant = new List<MesEditionsNoeudArbreUI>();
            noeudChapitre.EstRepriseParamEtalon = chapitre.EstRepriseParamEtalon;

            // Each report's EstGenerable flag is changed on the chapter's own objects before the
            // report is copied into a node.
            foreach (MesEditionsEtat etat in chapitre.ListeEtat)
            {
                // A report can be generated only if one match has the same code, the same scope id
                // and the same report type. With no list, or when the check is off, the stored
                // flag stays as it is.
                if (testerGenerabilite && etatsGenerables != null)
                    etat.EstGenerable = etatsGenerables.Exists(e => string.Equals(e.Code, etat.EtatCode) && GuidHelper.IsEqual(e.PerimetreId, etat.PerimetreId) && e.TypeEtat == etat.TypeEtat);
                noeudChapitre.ListeNoeudEnfant.Add(EtatVersNoeudArbreUI(etat));

			}
            return noeudChapitre;
        }
		/// <summary>
		/// Conversion d'un Mes Editions Chapitre en Noeud d'arbre
		/// </summary>
		/// <param name="chapitre">Chapitre a convertir</param>
		/// <returns>Le noeud</returns>
		public static MesEditionsNoeudArbreUI ChapitreVersNoeudArbreUI(MesEditionsChapitre chapitre)
		{
			// Skips the generation check, so the stored EstGenerable flags are kept.
			return ChapitreVersNoeudArbreUI(chapitre: chapitre, testerGenerabilite: false, etatsGenerables: null);
		}
		/// <summary>
		/// Convertit une édition en noeud
		/// </summary>
		public static MesEditionsNoeudArbreUI EtatVersNoeudArbreUI(MesEditionsEtat edition)
		{
			// The node holds a deep copy, so edits in the tree do not change the source report
			// until it is saved.
			return new MesEditionsNoeudArbreUI()
			{
				Id = edition.Id,
				Libelle = edition.Libelle,
				NoOrdre = edition.NoOrdre,
				EstGenerable = edition.EstGenerable,
				EstEtat = true,
				Etat = edition.DeepCopy()
			};
		}
		#endregion
	}
}
