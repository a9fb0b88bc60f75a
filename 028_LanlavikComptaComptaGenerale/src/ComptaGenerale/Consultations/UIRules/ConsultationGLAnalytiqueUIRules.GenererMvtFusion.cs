namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Lanlavik;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
	using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
	using Lanlavik.Data;


	/// <summary>
	/// A class containing helper methods for the consultation GL analytique.
	/// </summary>
	public partial class ConsultationGLAnalytiqueUIRules
	{
		/// <summary>
		/// Gets the dictionary libelle for code activite from axe.
		/// </summary>
		/// <param name="axeRegroupement">The axe regroupement.</param>
		/// <param name="listeActivite">The liste activite.</param>
		/// <returns>A dictionary of code activite and the libelle.</returns>
		private static Dictionary<string, string> ObtenirCodeActiviteLibelle(Axe axeRegroupement, IEnumerable<IActivite> listeActivite)
		{
			// ToDictionary throws if two activities on the grouping axis share an assembled code.
			// The loop below does not throw, because it skips codes already present.
			Dictionary<string, string> dicoLibelleActi = listeActivite.Where(a => GuidHelper.IsEqual(a.AxeAnalytiqueId, axeRegroupement.Id)).ToDictionary(a => CodeActiviteRules.AssemblerCodeActivite(a.CodeActivite), a => a.Libelle);

			// Force le libelle "non affecté"
			foreach (IActivite activite in listeActivite)
			{
				// Activities from other axes are added only when their code is new, so a label
				// from the grouping axis always wins over one from another axis.
				string codeActi = CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite);
				if (!dicoLibelleActi.ContainsKey(codeActi))
				{
					dicoLibelleActi.Add(codeActi, activite.Libelle);
				}
			}

			return dicoLibelleActi;
		}

		/// <summary>
		/// Recherches the affectations analytiques mvt ui.
		/// </summary>
		/// <param name="typeMouvementStockAppro">The type mouvement stock appro.</param>
		/// <param name="ligneMvtUI">The ligne mvt ui.</param>
		/// <param name="axeRecherche">The axe recherche.</param>
		/// <returns>A list of aff analytique.</returns>
		private static IEnumerable<ILigneAffectationAnalytique> RechercherAffectationsAnalytiquesMvtUI(TypeMouvementStockAppro? typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUI, Axe axeRecherche)
		{
			IEnumerable<ILigneAffectationAnalytique> affectation = null;
			AffectationAnalytiqueMvtUI affectMvtUI = ObtenirAffectationsAnalytiquesMvtUI(typeMouvementStockAppro, ligneMvtUI, axeRecherche);
			// When there is no affectation for this type, null is returned, not an empty list.
			if (affectMvtUI != null)
			{
				affectation = affectMvtUI.ListeAffectations;
			}

			return affectation;
		}

		/// <summary>
		/// Recherches the affect ana en magasin.
		/// </summary>
		/// <param name="ligneMvtUI">The ligne MVT ui.</param>
		/// <param name="axeRecherche">The axe recherche.</param>
		/// <returns>A list of ILigneAffectationAnalytique.</returns>
		public static IEnumerable<ILigneAffectationAnalytique> RechercherAffectAnaEnMagasin(LigneConsultationMvtUI ligneMvtUI, Axe axeRecherche)
		{
			return RechercherAffectationsAnalytiquesMvtUI(TypeMouvementStockAppro.EnMagasin, ligneMvtUI, axeRecherche);
		}

		/// <summary>
		/// Recherches the affect ana en cours.
		/// </summary>
		/// <param name="ligneMvtUI">The ligne MVT ui.</param>
		/// <param name="axeRecherche">The axe recherche.</param>
		/// <returns>A list of ILigneAffectationAnalytique.</returns>
		public static IEnumerable<ILigneAffectationAnalytique> RechercherAffectAnaEnCours(LigneConsultationMvtUI ligneMvtUI, Axe axeRecherche)
		{
			return RechercherAffectationsAnalytiquesMvtUI(TypeMouvementStockAppro.EnCours, ligneMvtUI, axeRecherche);
		}

		/// <summary>
		/// Generates the mvt fusion.
		/// </summary>
		/// <param name="listeLigneConsultationMvtUI">The liste ligne consultation MVT UI.</param>
		/// <param name="sensNormalCompte">The sens normal compte.</param>
		/// <param name="consultationMvtUITransformationEcri">The consultation MVT UI transformation ecri.</param>
		/// <returns>Business result.</returns>
		public static BusinessResult GenererMvtFusion(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, SensMontant sensNormalCompte, IConsultationMvtUIIntegration consultationMvtUITransformationEcri)
		{
			BusinessResult result = new BusinessResult();
			// The snapshot made by ToList is needed because the loop body adds to and removes from
			// listeLigneConsultationMvtUI. Each master id is merged once.
			foreach (Guid mvtMaitreId in listeLigneConsultationMvtUI.Where(l => l.MvtMaitreId.HasValue).Select(l => l.MvtMaitreId.Value).Distinct().ToList())
			{
				// SingleOrDefault throws if two lines share the master id. When the master itself
				// is absent from the list, its followers are left unmerged.
				LigneConsultationMvtUI mvtMaitreOverLimit = listeLigneConsultationMvtUI.Where(l => GuidHelper.IsEqual(l.Id, mvtMaitreId)).SingleOrDefault();
				if (mvtMaitreOverLimit != null)
				{
					EcritureConsultationMvtUI ecritureOverLimit = consultationMvtUITransformationEcri.ObtenirEcritureUI(mvtMaitreOverLimit.EcritureId);
					List<LigneConsultationMvtUI> listeLigneMvtFusion = listeLigneConsultationMvtUI.Where(l => GuidHelper.IsEqual(l.Id, mvtMaitreId) || GuidHelper.IsEqual(l.MvtMaitreId, mvtMaitreId)).ToList();
					BusinessResult<LigneConsultationMvtUI> result2 = CreerLigneConsultationMvtFusion(listeLigneMvtFusion, mvtMaitreOverLimit, ecritureOverLimit, sensNormalCompte, consultationMvtUITransformationEcri);
					result.Merge(result2);
					// The first failure, or a null merged line, stops the whole loop. Earlier
					// groups stay merged in the list.
					if (!result.IsSuccess || result2.Value == null)
					{
						break;
					}

					result.Merge(consultationMvtUITransformationEcri.CompleterLigneConsultationUI(result2.Value));

					// On valorise ici les données propres à la période de consultation que l'on recalcule en permanence
					if (result.IsSuccess)
					{
						ConsultationMvtUITransformation.ValoriserDonneesPeriodeConsultation(result2.Value);
						listeLigneConsultationMvtUI.Add(result2.Value);
						// The merged line is added before its source lines are removed. The source
						// lines remain reachable through the merged line's ListeLigneFusionnee.
						listeLigneConsultationMvtUI.RemoveRange(listeLigneMvtFusion);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Gets the classe ecriture fusion.
		/// </summary>
		/// <param name="listeLigneConsultationMvtUI">The liste ligne consultation MVT UI.</param>
		/// <returns>Charge ou produit en cours.</returns>
		public static ClasseEcriture? ObtenirClasseEcritureFusion(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI)
		{
			// Distinct keeps the first-seen order. With two classes, Autre gives way to the other
			// class. Three or more classes, or two that are neither Autre, return null and the
			// caller keeps the master's class.
			List<ClasseEcriture> listeClasseEcriture = listeLigneConsultationMvtUI.Select(l => l.ClasseEcriture).Distinct().ToList();
			if (listeClasseEcriture.Count == 1)
			{
				return listeClasseEcriture[0];
			}

			if (listeClasseEcriture.Count == 2)
			{
				if (listeClasseEcriture[0] == ClasseEcriture.Autre)
				{
					return listeClasseEcriture[1];
				}

				if (listeClasseEcriture[1] == ClasseEcriture.Autre)
				{
					return listeClasseEcriture[0];
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the ligne consultation mvt fusion maitre.
		/// </summary>
		/// <param name="ligneConsultationMvtUI">The ligne consultation MVT UI.</param>
		/// <returns>A LigneConsultationMvtUI.</returns>
		public static LigneConsultationMvtUI ObtenirLigneConsultationMvtFusionMaitre(LigneConsultationMvtUI ligneConsultationMvtUI)
		{
			if (ligneConsultationMvtUI.Etat.HasValue && ligneConsultationMvtUI.Etat.Value == Etat.Fusion)
			{
				// A merged line shares its Id with its master line, so the master is found in
				// ListeLigneFusionnee by Id. The result is null if the master is missing, and
				// SingleOrDefault throws on duplicates.
				return ligneConsultationMvtUI.ListeLigneFusionnee.Where(l => GuidHelper.IsEqual(l.Id, ligneConsultationMvtUI.Id)).SingleOrDefault();
			}

			return ligneConsultationMvtUI;
		}

		/// <summary>
		/// Gets the liste ligne consultation mvt fusion.
		/// </summary>
		/// <param name="listeLigneConsultationMvtUI">The liste ligne consultation MVT UI.</param>
		/// <returns>A liste de lignes.</returns>
		public static List<LigneConsultationMvtUI> ObtenirListeLigneConsultationMvtFusion(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI)
		{
			List<LigneConsultationMvtUI> listeFusion = new List<LigneConsultationMvtUI>();
			foreach (LigneConsultationMvtUI ligneConsultationMvtUI in listeLigneConsultationMvtUI)
			{
				if (ligneConsultationMvtUI.Etat.HasValue && ligneConsultationMvtUI.Etat.Value == Etat.Fusion)
				{
					// Merged lines are expanded into their source lines, so the result holds no
					// merged line at the top level.
					listeFusion.AddRange(ligneConsultationMvtUI.ListeLigneFusionnee);
				}
				else
				{
					listeFusion.Add(ligneConsultationMvtUI);
				}
			}

			return listeFusion;
		}

		/// <summary>
		/// Initialiser le parametre de sélection des lignes fusionées.
		/// </summary>
		/// <param name="listeLigneConsultationMvtUI">Liste de lignes sélectionnées</param>
		/// <param name="paramAffichage">paramètres graphiques de l'écran</param>
		/// <param name="formatPU">format PU</param>
		/// <returns>Le parmètre instancié</returns>
		public static ParametreSelectionLigneMaitreFusionUI InitialiserParametreSelectionLigneMaitreFusion(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, ParamVisuelConsultationMvtUI paramAffichage, string formatPU)
		{
			ParametreSelectionLigneMaitreFusionUI param = new ParametreSelectionLigneMaitreFusionUI { ParamAffichage = paramAffichage, ListeLigneConsultationMvtUI = new List<LigneConsultationMvtUI>() };
			param.ListeLigneConsultationMvtUI.AddRange(listeLigneConsultationMvtUI);
			param.FormatPU = formatPU;

			return param;
		}

		/// <summary>
		/// Creer la ligne de consultation maitre dont les autres ligne disparaitront au profit d'elle
		/// </summary>
		/// <param name="listeLigneConsultationMvtUI">Liste des lignes de consultation mouvement ti UI</param>
		/// <param name="ligneConsultationMvtUIMaitre">La ligne maitre de consultation mouvement ti UI choisi</param>
		/// <param name="ecritureConsultationMvtUIMaitre">L'écriture de consultation mouvement ti UI maitre</param>
		/// <param name="sensNormalCompteConsulte">le sens normal du compte consulté</param>
		/// <param name="consultationMvtUIIntegration">La consultation mouvement ti UI integration </param>
		/// <returns>Le resultat de l'operation</returns>
		public static BusinessResult<LigneConsultationMvtUI> CreerLigneConsultationMvtFusion(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, LigneConsultationMvtUI ligneConsultationMvtUIMaitre, EcritureConsultationMvtUI ecritureConsultationMvtUIMaitre, SensMontant sensNormalCompteConsulte, IConsultationMvtUIIntegration consultationMvtUIIntegration)
		{
			// Le retour de la méthode
			BusinessResult<LigneConsultationMvtUI> result = new BusinessResult<LigneConsultationMvtUI>();

			EcritureConsultationMvtUI ecritureConsultationUp = null;

			// On génère la ligne de consultation fusion à partir de la ligne maitre
			LigneConsultationMvtUI ligneMvtFusion = InitialiserLigneConsultationMvtFusion(ligneConsultationMvtUIMaitre, ecritureConsultationMvtUIMaitre, consultationMvtUIIntegration, out ecritureConsultationUp);
			// The master must be in this list. ObtenirLigneConsultationMvtFusionMaitre finds it
			// here by Id.
			ligneMvtFusion.ListeLigneFusionnee = listeLigneConsultationMvtUI;

			// Calcul de la classe écriture
			ClasseEcriture? classeEcritureFusion = ObtenirClasseEcritureFusion(listeLigneConsultationMvtUI);
			if (classeEcritureFusion.HasValue)
			{
				ligneMvtFusion.ClasseEcriture = classeEcritureFusion.Value;
			}

			// Calcul des quantites avec le bon signe
			IntervalleCompte intervalleCompte1, intervalleCompte2;
			// Quantity intervals must load before the data is computed. On failure, the line is
			// still returned without computed data or affectations.
			result.Merge(ObtenirIntervallePourQuantiteSigne(ecritureConsultationMvtUIMaitre.DossierId, consultationMvtUIIntegration, out intervalleCompte1, out intervalleCompte2));

			if (result.IsSuccess)
			{
				result.Merge(CalculerDonneesLigneConsultationMvtFusion(ligneMvtFusion, sensNormalCompteConsulte, intervalleCompte1, intervalleCompte2, consultationMvtUIIntegration));
				if (result.IsSuccess)
				{
					// Valorisation des affectations sur les codes d'activite
					BusinessResult<IEnumerable<Activite>> resListeActiv = consultationMvtUIIntegration.ChargerListeActivite(ecritureConsultationUp.DossierId, ecritureConsultationUp.ExerciceId, ligneConsultationMvtUIMaitre.InfosMvtStockAppro.AffectationAnalytiqueConsomme.AxeId);
					result.Merge(resListeActiv);
					if (result.IsSuccess)
					{
						// The value 5 is the number of decimals used to round the percentages.
						result.Merge(ValoriserAffectationsFusion(ligneMvtFusion, ligneConsultationMvtUIMaitre.InfosMvtStockAppro.AffectationAnalytiqueConsomme.AxeId, resListeActiv.Value, 5));
					}
				}
			}

			result.Value = ligneMvtFusion;
			return result;
		}

		/// <summary>
		/// Valorisations the affectations fusion.
		/// </summary>
		/// <param name="ligneMvtFusion">The ligne mvt fusion.</param>
		/// <param name="axeStockApprosId">The axe stock appros id.</param>
		/// <param name="listeActivitesAffectables">The liste activities affectables.</param>
		/// <param name="nbDecimalesArrondiMontant">The nb decimales arrondi montant.</param>
		/// <returns>Business result.</returns>
		public static BusinessResult ValoriserAffectationsFusion(LigneConsultationMvtUI ligneMvtFusion, Guid axeStockApprosId, IEnumerable<Activite> listeActivitesAffectables, int nbDecimalesArrondiMontant)
		{
			BusinessResult result = new BusinessResult();
			BusinessResult<List<LigneAffectationAnalytique>> resultAffectation;

			List<InfosMvtStockApproUI> listeInfosMvtStockApproFusion = ligneMvtFusion.ListeLigneFusionnee.Select(l => l.InfosMvtStockAppro).ToList();

			// Affectations de consommation
			resultAffectation = CalculerAffectationFusion(listeInfosMvtStockApproFusion, axeStockApprosId, TypeMouvementStockAppro.Consomme, listeActivitesAffectables, nbDecimalesArrondiMontant);
			result.Merge(resultAffectation);
			if (result.IsSuccess)
			{
				ligneMvtFusion.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations = resultAffectation.Value;
			}

			// Each later movement type runs only if the earlier ones succeeded. A failure leaves
			// the remaining types of the merged line unchanged.
			if (result.IsSuccess)
			{
				// Affectations de stock en magasin
				resultAffectation = CalculerAffectationFusion(listeInfosMvtStockApproFusion, axeStockApprosId, TypeMouvementStockAppro.EnMagasin, listeActivitesAffectables, nbDecimalesArrondiMontant);
				result.Merge(resultAffectation);
				if (result.IsSuccess)
				{
					ligneMvtFusion.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations = resultAffectation.Value;
				}
			}

			if (result.IsSuccess)
			{
				// Affectations de stock en cours
				resultAffectation = CalculerAffectationFusion(listeInfosMvtStockApproFusion, axeStockApprosId, TypeMouvementStockAppro.EnCours, listeActivitesAffectables, nbDecimalesArrondiMontant);
				result.Merge(resultAffectation);
				if (result.IsSuccess)
				{
					ligneMvtFusion.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations = resultAffectation.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Calculer l'affectation par type de mvt stock appro pour une fusion de ligne de consultation
		/// </summary>
		/// <param name="ligneInfosMvtFusion">Liste des informations de mvt stock appro pour les fusions</param>
		/// <param name="axeStockApprosId">L'identifiant de l'axe du stock appro</param>
		/// <param name="typeMvtStockAppros">Le type de mvt stock appro</param>
		/// <param name="listeActivites">La liste des activités à répartir</param>
		/// <param name="nbDecimalesArrondiMontant">Le nombre de décimales pour l'arrondi des pourcentages</param>
		/// <returns>Le resultat de l'operation avec la liste des affectation de la ligne mouvement ti les activités répartis en pourcentages</returns>
		public static BusinessResult<List<LigneAffectationAnalytique>> CalculerAffectationFusion(List<InfosMvtStockApproUI> ligneInfosMvtFusion, Guid axeStockApprosId, TypeMouvementStockAppro typeMvtStockAppros, IEnumerable<Activite> listeActivites, int nbDecimalesArrondiMontant)
		{
			BusinessResult<List<LigneAffectationAnalytique>> result = new BusinessResult<List<LigneAffectationAnalytique>>();

			// Initialisation de la liste des affectations pour la ligne fusion
			result.Value = new List<LigneAffectationAnalytique>();

			List<InfosMvtStockApproUI> listeInfosMvtFusionPourCalculAffectation = new List<InfosMvtStockApproUI>();

			// Les ID des activités de la liste des affectations d'origines
			List<Guid?> listeActiviteId = new List<Guid?>();

			foreach (InfosMvtStockApproUI inffosMvtApproUI in ligneInfosMvtFusion)
			{
				// On travaillera toujours avec la copie de InfosMvtStockApproUIRules pur ne pas altérer la liste passée en paramètre
				InfosMvtStockApproUI copieInfosMvtApproUI = inffosMvtApproUI.DeepCopy();
				listeInfosMvtFusionPourCalculAffectation.Add(copieInfosMvtApproUI);

				// Recuperation de la liste des affectations par type de mvt stock appro
				List<LigneAffectationAnalytique> listAffectation = copieInfosMvtApproUI.DonnerListeAffectationsPourTypeMvtStock(typeMvtStockAppros);
				{
					// Generation des lignes des affectations en pourcentage
					BusinessResult<List<LigneAffectationAnalytique>> resultAffect = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeStockApprosId, listeActivites, listAffectation, nbDecimalesArrondiMontant);
					result.Merge(resultAffect);
					// On failure the loop stops and no merged percentages are computed. The result
					// keeps an empty list.
					if (!result.IsSuccess)
					{
						break;
					}

					List<LigneAffectationAnalytique> listeAffectationAna = resultAffect.Value;

					// Dans la boucle copieInfosMvtApproUI changera à chaque fois, il faut que les affectations soient sauvegardées en dehors de la boucle
					listAffectation.Clear();
					listAffectation.AddRange(listeAffectationAna);

					// Sauvegarde des activités traitées
					listeActiviteId.AddRange(listeAffectationAna.Select(aff => aff.ActiviteId));
				}
			}

			if (result.IsSuccess)
			{
				// Récupération de la liste des activités concernées sans doublon pour faire le calcul
				listeActiviteId = listeActiviteId.Distinct().ToList();

				// Filtrage et trie des activités selon l'ordre de parametrage
				IEnumerable<Activite> listeActivitesTraitees = ActiviteRules.TrierListeActivites<Activite>(listeActivites.Where(act => listeActiviteId.Contains(act.Id)));

				// Au moment de la liste des affectations en pourcentage de la ligne fusion on manipulera les données mouvemetn ti stock appro d'origines
				int compteur = 0;
				foreach (IActivite activite in listeActivitesTraitees)
				{
					decimal numerateur = 0, denominateur = 0, pourcentageAffecte = 0;
					foreach (InfosMvtStockApproUI mvtStockApproUI in listeInfosMvtFusionPourCalculAffectation)
					{
						// Recherche de l'affectation d'origine suivant l'activité
						LigneAffectationAnalytique affectation = mvtStockApproUI.DonnerListeAffectationsPourTypeMvtStock(typeMvtStockAppros).FirstOrDefault(aff => GuidHelper.IsEqual(aff.ActiviteId, activite.Id));
						if (affectation != null)
						{
							// Calcul du pourcentage selon la formule en pj  
							// Pourcentage = ( ("Montant HT1" * "Pourcentage Ventilation" / 100) + ("Montant HT2" * "Pourcentage Ventilation" / 100) +  ...) / ("Assiette de ventilation 1" + "Assiette de ventilation 2" + ...) * 100
							numerateur += mvtStockApproUI.DonnerAssiettePourTypeMvtStock(typeMvtStockAppros).GetValueOrDefault() * affectation.Pourcentage.GetValueOrDefault() / 100;
						}

						// The denominator adds every merged movement, including those with no
						// affectation on this activity, so each activity's share is measured
						// against the whole base of the merged line. The numerator uses the
						// per-type assiette while the denominator uses AssietteVentilation times
						// the per-type percentage.
						denominateur += mvtStockApproUI.AssietteVentilation.GetValueOrDefault() * mvtStockApproUI.DonnerPourcentagePourTypeMvtStock(typeMvtStockAppros).GetValueOrDefault() / 100;
					}

					// Calcul du pourcentage arrondi de l'activité
					if (denominateur != decimal.Zero)
					{
						// When the denominator is zero the percentage stays 0 and the activity is
						// still added, so the line is never skipped. Worked example: 1000 at 60%
						// plus 500 at 20% gives a numerator of 700; with a denominator of 1500
						// that is 46.67 after rounding.
						pourcentageAffecte = (numerateur / denominateur * 100).ArrondirPourcentage(nbDecimalesArrondiMontant);
					}

					result.Value.Add(new LigneAffectationAnalytique
					{
						Ordre = compteur++,
						AxeAnalytiqueId = axeStockApprosId,
						ActiviteId = activite.Id,
						RadicalCodeActivite = activite.CodeActivite,
						Pourcentage = pourcentageAffecte
					});
				}

				// Formatage du dernier pourcentage si nécessaire
				if (result.Value.Count > 0)
				{
					decimal totalPourcentageActivite = result.Value.Sum(aff => aff.Pourcentage.GetValueOrDefault());
					// Absorbs only rounding residue: the gap goes onto the last activity only when
					// the total is not exactly 100 but rounds to 100 at zero decimals. For
					// example, 33.33 + 33.33 + 33.33 = 99.99 rounds to 100, so the last line
					// becomes 33.34. A total like 80 (an activity left out or a zero denominator)
					// is left as is.
					if (totalPourcentageActivite != 100 && totalPourcentageActivite.ArrondirPourcentage(0) == 100)
					{
						result.Value[result.Value.Count - 1].Pourcentage += 100 - totalPourcentageActivite;
					}
				}
			}

			return result;
		}
	}
}
