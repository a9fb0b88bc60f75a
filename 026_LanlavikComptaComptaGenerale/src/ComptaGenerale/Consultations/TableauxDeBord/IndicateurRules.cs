/*
 * Decides which parts of an indicator to load for a content level, and rewrites an indicator in
 * place so it can be saved as a copy in the current domain. The indicator and each of its
 * calculation and accounting lines receive new identifiers and the current domain. Label, code and
 * perimeter come from the duplication parameters.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	public static class IndicateurRules
	{
		/// <summary>
		/// Comments load at both comment levels, but line details load only at the combined level.
		/// </summary>
		public static bool DoitChargerCommentaire(NiveauContenuIndicateur niveauContenu)
		{
			return niveauContenu.Equals(NiveauContenuIndicateur.Commentaire) || niveauContenu.Equals(NiveauContenuIndicateur.CommentaireEtInfosLignes);
		}

		public static bool DoitChargerInfosLigne(NiveauContenuIndicateur niveauContenu)
		{
			return niveauContenu.Equals(NiveauContenuIndicateur.CommentaireEtInfosLignes);
		}

		public static void MiseAJourValeursIndicateur(Indicateur indicateur, ParamDuplicationIndicateur paramDuplication)
		{
			indicateur.Id = Guid.NewGuid();
			indicateur.DomaineId = paramDuplication.DomaineCourant;
			indicateur.Libelle = paramDuplication.Libelle;
			indicateur.Code = paramDuplication.Code;
			indicateur.PerimetreId = paramDuplication.PerimetreId;
			// A comment object whose text is null or empty gets an empty string, so the copy
			// carries empty text rather than null.
			bool flag = indicateur.Commentaire != null && EnumerableHelper.IsNullOrEmpty(indicateur.Commentaire.Commentaire);
			if (flag)
			{
				indicateur.Commentaire.Commentaire = "";
			}
			bool flag2 = indicateur.ListeLignesIndicateurCalcul != null;
			if (flag2)
			{
				// Each line gets its own new Id so the copied lines do not share keys with the
				// source lines.
				foreach (LigneIndicateurCalcul ligneIndicateurCalcul in indicateur.ListeLignesIndicateurCalcul)
				{
					((LigneIndicateur)ligneIndicateurCalcul).Id = Guid.NewGuid();
					((LigneIndicateur)ligneIndicateurCalcul).DomaineId = paramDuplication.DomaineCourant;
				}
			}
			bool flag3 = indicateur.ListeLignesIndicateurComptable != null;
			if (flag3)
			{
				foreach (LigneIndicateurComptable ligneIndicateurComptable in indicateur.ListeLignesIndicateurComptable)
				{
					((LigneIndicateur)ligneIndicateurComptable).Id = Guid.NewGuid();
					((LigneIndicateur)ligneIndicateurComptable).DomaineId = paramDuplication.DomaineCourant;
				}
			}
		}
	}
}
