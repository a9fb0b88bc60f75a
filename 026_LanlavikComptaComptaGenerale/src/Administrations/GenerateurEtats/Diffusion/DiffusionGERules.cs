namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	using System.Collections.Generic;
	using System.Linq;

	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations;
	using Lanlavik.Data;

	/// <summary>
	/// Classe regroupant les méthodes de mise en commun pour les états et formes
	/// </summary>
	public static class DiffusionGERules
	{
		#region Methodes publiques

		/// <summary>
		/// Transforme un HistoEtatSvgGE en ParamEtat (version sans date ni libelle)
		/// </summary>
		/// <param name="histoEtat">L'état d'historique</param>
		/// <returns>Le paramétrage de l'état</returns>
		public static ParamEtat HistoEtatSvgGEVersParamEtat(HistoEtatSvgGE histoEtat)
		{
			ParamEtat paramEtat = null;
			if (histoEtat != null && !histoEtat.Code.IsNullOrEmpty() && !histoEtat.PerimetreId.IsNullOrEmpty())
			{
				// Only Code, PerimetreId and TypeEtat are copied; the date and label are dropped.
				// Returns null when the entry is null or has an empty code or perimeter, so
				// callers must handle a null result.
				paramEtat = new ParamEtat { Code = histoEtat.Code, PerimetreId = histoEtat.PerimetreId, TypeEtat = histoEtat.TypeEtat };
			}

			return paramEtat;
		}

		/// <summary>
		/// Transforme un HistoFormeSvgGE en ParamForme (version sans date ni libelle)
		/// </summary>
		/// <param name="histoForme">La forme d'historique</param>
		/// <returns>Le paramétrage de la forme</returns>
		public static ParamForme HistoFormeSvgGEVersParamForme(HistoFormeSvgGE histoForme)
		{
			ParamForme paramForme = null;
			if (histoForme != null && !histoForme.Code.IsNullOrEmpty() && !histoForme.PerimetreId.IsNullOrEmpty())
			{
				// This mirrors the state conversion. Only the identity fields are kept, and the
				// result is null when code or perimeter is empty.
				paramForme = new ParamForme { Code = histoForme.Code, PerimetreId = histoForme.PerimetreId, TypeForme = histoForme.TypeForme };
			}

			return paramForme;
		}

		/// <summary>
		/// Détermine si l'histoEtat et l'état sont strictement identiques
		/// </summary>
		/// <param name="histoEtat">L'état d'historique</param>
		/// <param name="etat">L'état</param>
		/// <returns>Si les deux états sont identiques</returns>
		public static bool EstHistoEtatIdentiqueAEtat(HistoEtatSvgGE histoEtat, ParamEtat etat)
		{
			// Two nulls count as identical. If exactly one side is null, the result stays false.
			bool sontIdentiques = histoEtat == null && etat == null;
			if (histoEtat != null && etat != null)
			{
				// Equality ignores date and label. The perimeter is compared with IsEqual, the
				// code without regard to case, and the type exactly. For example, codes "bilan"
				// and "BILAN" with the same perimeter and type count as identical.
				sontIdentiques = histoEtat.PerimetreId.IsEqual(etat.PerimetreId) && histoEtat.Code.EqualsIgnoreCase(etat.Code) && histoEtat.TypeEtat == etat.TypeEtat;
			}

			return sontIdentiques;
		}

		/// <summary>
		/// Détermine si l'histoForme et la forme sont strictement identiques
		/// </summary>
		/// <param name="histoForme">La forme d'historique</param>
		/// <param name="forme">La forme</param>
		/// <returns>Si les deux formes sont identiques</returns>
		public static bool EstHistoFormeIdentiqueAForme(HistoFormeSvgGE histoForme, ParamForme forme)
		{
			// Two nulls count as identical. If exactly one side is null, the result is false.
			bool sontIdentiques = histoForme == null && forme == null;
			if (histoForme != null && forme != null)
			{
				// This uses the same rule as the state comparison: perimeter, case-insensitive
				// code and exact type, with date and label ignored.
				sontIdentiques = histoForme.PerimetreId.IsEqual(forme.PerimetreId) && histoForme.Code.EqualsIgnoreCase(forme.Code) && histoForme.TypeForme == forme.TypeForme;
			}

			return sontIdentiques;
		}

		/// <summary>
		/// Moulinet pour remonter l'ensemble des périmètres utilisés dans l'historique
		/// </summary>
		/// <param name="historique">L'historique SVG</param>
		/// <returns>La liste des périmètres trouvés</returns>
		public static List<System.Guid> RecupererListePerimetreId(HistoSvgGE historique)
		{
			// The HashSet drops duplicates, so a perimeter used by several states and forms
			// appears once. The order of the returned list carries no meaning. historique itself
			// is dereferenced without a null check.
			HashSet<System.Guid> listePerimetreId = new System.Collections.Generic.HashSet<System.Guid>();
			if (!historique.ListeEtat.IsNullOrEmpty())
			{
				foreach (HistoEtatSvgGE histoEtat in historique.ListeEtat)
				{
					// Entries with an empty perimeter are skipped and never reach the result.
					if (!histoEtat.PerimetreId.IsNullOrEmpty())
					{
						listePerimetreId.Add(histoEtat.PerimetreId);
					}
				}
			}

			if (!historique.ListeForme.IsNullOrEmpty())
			{
				foreach (HistoFormeSvgGE histoForme in historique.ListeForme)
				{
					if (!histoForme.PerimetreId.IsNullOrEmpty())
					{
						listePerimetreId.Add(histoForme.PerimetreId);
					}
				}
			}

			return listePerimetreId.ToList();
		}

		/// <summary>
		/// Charge les informations contenues dans l'archive
		/// </summary>
		/// <param name="cheminFichierArchive">Le chemin du fichier archive</param>
		/// <returns>La liste des états et formes contenus dans l'archive</returns>
		public static ListeEtatFormeDiffusion ChargerContenuArchive(string cheminFichierArchive)
		{
			var listeEtatForme = new ListeEtatFormeDiffusion();

			// Recupération de l'état
			string listeEtatString = Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.RulesEchangeBasique.LireFichierArchiveBasique(cheminFichierArchive, Echanges.EchangesRules.NomFichierXMLEtats);
			// If the states file is absent or empty in the archive, ListeEtat keeps whatever value
			// a new ListeEtatFormeDiffusion gives it.
			if (!listeEtatString.IsNullOrEmpty())
			{
				var listeDescEtat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<List<Echanges.EchangesParametrageGE.DescriptionEtatSvgGE>>(listeEtatString);
				if (!listeDescEtat.IsNullOrEmpty())
				{
					// The archive field DtModif feeds DateModification here, but feeds DateModif
					// on forms, because the two target types name it differently.
					listeEtatForme.ListeEtat = listeDescEtat.Select(e => new ParamEtat
					{
						Libelle = e.Libelle,
						PerimetreId = e.PerimetreId,
						Code = e.Code,
						TypeEtat = e.TypeEtat,
						DateModification = e.DtModif
					}).ToList();
				}
			}

			// Recupération de la forme
			string listeFormeString = Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.RulesEchangeBasique.LireFichierArchiveBasique(cheminFichierArchive, Echanges.EchangesRules.NomFichierXMLFormes);
			// The forms file is read independently, so an archive may yield states without forms
			// or forms without states.
			if (!listeFormeString.IsNullOrEmpty())
			{
				var listeDescForme = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<List<Echanges.EchangesParametrageGE.DescriptionFormeSvgGE>>(listeFormeString);
				if (!listeDescForme.IsNullOrEmpty())
				{
					listeEtatForme.ListeForme = listeDescForme.Select(e => new ParamForme
					{
						Libelle = e.Libelle,
						PerimetreId = e.PerimetreId,
						Code = e.Code,
						TypeForme = e.TypeForme,
						DateModif = e.DtModif
					}).ToList();
				}
			}

			return listeEtatForme;
		}

		/// <summary>
		/// Transforme un modèle SVG en panier SVG
		/// </summary>
		/// <param name="modeleATransformer">Le modèle à transformer</param>
		/// <returns>Le panier transformé</returns>
		public static PanierSvgGE ModeleSvgVersPanierSvg(ModeleSvgGE modeleATransformer)
		{
			// The lists and the status collection are assigned directly, not rebuilt, so the
			// basket and the model hold the same instances. modeleATransformer must not be null.
			return new PanierSvgGE
			{
				EstEtatAvecLiens = modeleATransformer.EstEtatAvecLiens,
				EstSauvegardeAvecModifications = modeleATransformer.EstSauvegardeAvecModifications,
				ListeEtatForme = modeleATransformer.ListeEtatForme,
				ListeStatutVersion = modeleATransformer.ListeStatutVersion,
				NomFichier = modeleATransformer.NomFichier
			};
		}

		/// <summary>
		/// Transforme un TypeSvgGE en TreatmentType de rapports
		/// </summary>
		/// <param name="typeSauvegarde">Le type de la sauvegarde</param>
		/// <returns>Le type compréhensible par les rapports</returns>
		public static Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType TypeSvgGEVersEnumTreatmentType(TypeSvgGE typeSauvegarde)
		{
			Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType typeRapport;
			// Every value other than Etat, including any value added to TypeSvgGE later, maps to
			// the form report type.
			if (typeSauvegarde == TypeSvgGE.Etat)
			{
				typeRapport = Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.SauvegardeEtatForme;
			}
			else
			{
				typeRapport = Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.SauvegardeEtatForme;
			}

			return typeRapport;
		}

		/// <summary>
		/// Met à jour le Panier depuis l'historique des états et formes
		/// </summary>
		/// <param name="historique">L'historique d'état et forme</param>
		/// <param name="panierCourant">Panier courant</param>
		/// <returns>L'historique complété</returns>
		public static PanierSvgGE MettreAJourPanierAvecHistoSvgGE(HistoSvgGE historique, PanierSvgGE panierCourant)
		{
			PanierSvgGE panierRetour = null;
			// The result is null when either input is null; no partial basket is built.
			if (historique != null && panierCourant != null)
			{
				panierRetour = new PanierSvgGE();
				panierRetour.ListeEtatForme = new ListeEtatFormeDiffusion();
				panierRetour.ListeEtatForme.ListeEtat = new List<ParamEtat>();
				if (historique.ListeEtat != null)
				{
					foreach (HistoEtatSvgGE histoEtat in historique.ListeEtat)
					{
						// Entries flagged as deleted in the database are left out, and the full
						// conversion keeps date and label for the rest.
						if (histoEtat != null && !histoEtat.EstSupprimeEnBase)
						{
							panierRetour.ListeEtatForme.ListeEtat.Add(HistoEtatSvgGECompletVersParamEtat(histoEtat));
						}
					}
				}

				panierRetour.ListeEtatForme.ListeForme = new List<ParamForme>();
				if (historique.ListeForme != null)
				{
					foreach (HistoFormeSvgGE histoForme in historique.ListeForme)
					{
						if (histoForme != null && !histoForme.EstSupprimeEnBase)
						{
							panierRetour.ListeEtatForme.ListeForme.Add(HistoFormeSvgGECompletVersParamForme(histoForme));
						}
					}
				}

				// Version statuses and the file name come from the history. A null file name
				// becomes empty so the basket never carries null there.
				panierRetour.ListeStatutVersion = historique.ListeStatutVersion;
				panierRetour.NomFichier = historique.NomFichier != null ? historique.NomFichier : string.Empty;
				// The link and modification options come from the current basket, because the
				// history does not supply them.
				panierRetour.EstEtatAvecLiens = panierCourant.EstEtatAvecLiens;
				panierRetour.EstSauvegardeAvecModifications = panierCourant.EstSauvegardeAvecModifications;
			}

			return panierRetour;
		}
		#endregion

		#region Methodes privées

		/// <summary>
		/// Transforme un HistoFormeSvgGE en ParamForme (version complète avec date et libelle)
		/// </summary>
		/// <param name="histoForme">La forme d'historique</param>
		/// <returns>Le paramétrage de la forme</returns>
		private static ParamForme HistoFormeSvgGECompletVersParamForme(HistoFormeSvgGE histoForme)
		{
			ParamForme paramForme = null;
			if (histoForme != null && !histoForme.Code.IsNullOrEmpty() && !histoForme.PerimetreId.IsNullOrEmpty())
			{
				// This full variant also copies DateModif and Libelle, unlike the public
				// conversion. It returns null on empty code or perimeter.
				paramForme = new ParamForme { Code = histoForme.Code, PerimetreId = histoForme.PerimetreId, TypeForme = histoForme.TypeForme, DateModif = histoForme.DateModif, Libelle = histoForme.Libelle };
			}

			return paramForme;
		}

		/// <summary>
		/// Transforme un HistoEtatSvgGE en ParamEtat (version complète avec date et libelle)
		/// </summary>
		/// <param name="histoEtat">L'état d'historique</param>
		/// <returns>Le paramétrage de l'état</returns>
		private static ParamEtat HistoEtatSvgGECompletVersParamEtat(HistoEtatSvgGE histoEtat)
		{
			ParamEtat paramEtat = null;
			if (histoEtat != null && !histoEtat.Code.IsNullOrEmpty() && !histoEtat.PerimetreId.IsNullOrEmpty())
			{
				// This keeps DateModification and Libelle as well. It returns null on empty code
				// or perimeter.
				paramEtat = new ParamEtat { Code = histoEtat.Code, PerimetreId = histoEtat.PerimetreId, TypeEtat = histoEtat.TypeEtat, DateModification = histoEtat.DateModification, Libelle = histoEtat.Libelle };
			}

			return paramEtat;
		}
		#endregion
	}
}
