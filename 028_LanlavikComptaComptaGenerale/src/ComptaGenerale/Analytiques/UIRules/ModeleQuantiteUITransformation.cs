/*
 * Builds the grid view models used to enter quantities per analytic activity, and turns edited
 * cells back into ActiviteQuantite entities. A model gets its columns (one per quantity and
 * exercise type) first, then its activity lines, each holding one cell per column, followed by
 * optional group totals and a closing global total. ListeModeleQuantiteVersListeModeleQuantiteUI
 * drives the build. It resolves each model's activities through masks, stops on the first failed
 * BusinessResult, and can append an "Autre" model for N activities that no model covers. It then
 * checks that column and cell Ordre values run 0..n-1 in step, and drops models that ended with no
 * line. The reverse path keeps only the modifiable cells of non-total lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    /// <summary>
    /// Créateur des rules UI du modèle quantité
    /// </summary>
    public static class ModeleQuantiteUITransformation
    {
        #region Création des objets de rules UI

        /// <summary>
        /// Crée un modèle quantité UI à partir d'un modèle quantité entities.
        /// </summary>
        /// <param name="modeleQuantite">Modèle quantité à utiliser.</param>
        /// <returns>Le modèle quantité UI créé.</returns>
        public static ModeleQuantiteUI ModeleQuantiteVersModeleQuantiteUI(ModeleQuantite modeleQuantite)
        {
            // Only Code and Libelle are copied from the entity; Ordre keeps its default and no
            // columns or lines are built here.
            ModeleQuantiteUI modeleQuantiteUi = new ModeleQuantiteUI();

            modeleQuantiteUi.Code = modeleQuantite.Code;
            modeleQuantiteUi.Libelle = modeleQuantite.Libelle;

            // The lists are created only if the new instance left them null, so the returned model
            // always has two non-null, possibly empty, lists.
            if (modeleQuantiteUi.ListeColonne == null)
            {
                modeleQuantiteUi.ListeColonne = new List<ColonneQuantiteUI>();
            }

            if (modeleQuantiteUi.ListeLigne == null)
            {
                modeleQuantiteUi.ListeLigne = new List<LigneActiviteUI>();
            }

            return modeleQuantiteUi;
        }

        /// <summary>
        /// Crée une liste de modèles quantité UI à partir d'une liste de modèles quantité entities.
        /// </summary>
        /// <param name="listeModeleQuantite">La liste des modèles quantités à transformer.</param>
        /// <param name="listeAxe">La liste des axes correspondants au modèle quantité.</param>
        /// <param name="listeActiviteN">La liste des activités de l'exercice N correspondants au modèle quantité.</param>
        /// <param name="listeQuantiteN">La liste des quantités de l'exercice N correspondants au modèle quantité.</param>
        /// <param name="listeCorrespondanceExercice">Les exercices de comptabilité correspondants au modèle.</param>
        /// <param name="afficherModeleDynamiqueAutre">True si le modèle dynamique "Autre" doit être affiché.</param>
        /// <returns>La liste des modèles quantité UI créée.</returns>
        public static BusinessResult<List<ModeleQuantiteUI>> ListeModeleQuantiteVersListeModeleQuantiteUI(
            List<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>> listeModeleQuantite,
            IEnumerable<Axe> listeAxe,
            IEnumerable<Activite> listeActiviteN,
            IEnumerable<Quantite> listeQuantiteN,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice,
            bool afficherModeleDynamiqueAutre)
        {
            // Value is set before the loop, so a caller gets a list even when listeModeleQuantite
            // is empty.
            BusinessResult<List<ModeleQuantiteUI>> result = new BusinessResult<List<ModeleQuantiteUI>>();
            result.Value = new List<ModeleQuantiteUI>();

            foreach (Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>> modeleQuantiteComplet in listeModeleQuantite)
            {
                ModeleQuantite modeleQuantite = modeleQuantiteComplet.Item1;
                IEnumerable<Quantite> listeQuantite = modeleQuantiteComplet.Item2;
                IEnumerable<Activite> listeActiviteExProprie = modeleQuantiteComplet.Item3;

                // Models are keyed by Code with an exact, case-sensitive comparison. When a later
                // tuple repeats a code already built, this lookup finds the existing model and the
                // whole build block is skipped, so the quantities and activities of that later
                // tuple are ignored. The first occurrence wins.
                ModeleQuantiteUI modeleQuantiteUi = result.Value.Find(x => string.Equals(x.Code, modeleQuantite.Code));

                if (modeleQuantiteUi == null)
                {
                    modeleQuantiteUi = new ModeleQuantiteUI();
                    modeleQuantiteUi.Code = modeleQuantite.Code;
                    modeleQuantiteUi.Libelle = modeleQuantite.Libelle;
                    modeleQuantiteUi.Ordre = modeleQuantite.Ordre;
                    modeleQuantiteUi.ListeColonne = new List<ColonneQuantiteUI>();
                    modeleQuantiteUi.ListeLigne = new List<LigneActiviteUI>();

                    // Collects the quantity ids linked to any of the model's activities, across
                    // every exercise version those activities carry.
                    List<Quantite> listeQtePourModele = new List<Quantite>();
                    List<Guid> listeQtePourModeleId = new List<Guid>();

                    foreach (Activite activite in listeActiviteExProprie)
                    {
                        listeQtePourModeleId.AddRange(activite.ListeActiviteQuantite.Select(aq => aq.QuantiteId));
                    }

                    // Ids are deduplicated and kept only if Item2 holds a matching quantity, in
                    // order of first appearance. Example: A1 links {q1,q2} and A2 links {q2,q3},
                    // while Item2 holds q1 and q3; the result is [q1,q3].
                    foreach (Guid quantiteId in listeQtePourModeleId.Distinct())
                    {
                        Quantite qteFiltreParExercice = listeQuantite.FirstOrDefault(q => q.Id.Equals(quantiteId));

                        if (qteFiltreParExercice != null)
                        {
                            listeQtePourModele.Add(qteFiltreParExercice);
                        }
                    }

                    // The columns are built only from the quantities actually linked to the
                    // model's activities, so a model column whose quantity no activity uses does
                    // not appear.
                    List<ColonneQuantiteUI> listeColonne = CreationListeColonneUI(modeleQuantite, listeQtePourModele, listeCorrespondanceExercice);
                    modeleQuantiteUi.ListeColonne = ColonneQuantiteUIRules.TrierListeColonneQuantiteUI(listeColonne).ToList();

                    // The unsorted column list is passed here. That does not matter, because the
                    // cell builder orders the columns by Ordre itself.
                    BusinessResult<List<LigneActiviteUI>> resultCreationLigneActivite = CreationListeLigneUI(modeleQuantite, listeColonne, listeAxe, listeActiviteExProprie, listeCorrespondanceExercice);

                    // Merge folds the line-building outcome into the overall result. On failure
                    // the loop stops, the current model is not added (see the IsSuccess check
                    // below), and the remaining tuples are not processed.
                    result.Merge(resultCreationLigneActivite);
                    if (!result.IsSuccess)
                    {
                        break;
                    }

                    modeleQuantiteUi.ListeLigne = LigneActiviteUIRules.TrierListeLigneActiviteUI(resultCreationLigneActivite.Value).ToList();
                }

                // Contains prevents a model found again by code from being added a second time.
                if (result.IsSuccess && !result.Value.Contains(modeleQuantiteUi))
                {
                    result.Value.Add(modeleQuantiteUi);
                }
            }

            if (result.IsSuccess)
            {
                // The dictionary must hold a TypeExercice.N key, because the indexer throws
                // KeyNotFoundException otherwise. A null value for N simply skips the "Autre"
                // model.
                if (afficherModeleDynamiqueAutre)
                {
                    // Récupération de l'exercice N.
                    Exercice exerciceNseul = listeCorrespondanceExercice[TypeExercice.N];
                    if (exerciceNseul != null)
                    {
                        PreparerEtAjouterModeleAutre(result.Value, listeAxe, listeActiviteN, listeQuantiteN, exerciceNseul.Id);
                    }
                }

                // The check runs after the "Autre" model is appended so that model is validated
                // too. It throws InvalidOperationException rather than reporting through the
                // BusinessResult, and the removal that follows also drops an "Autre" model left
                // without lines.
                ControleCoherenceGrappeUI(result.Value);
                RetirerModelesSansLigne(result.Value);
            }

            return result;
        }

        /// <summary>
        /// Walks the list backwards so that removing an entry does not shift the entries still to
        /// visit. A model with a null or empty ListeLigne is removed.
        /// </summary>
        private static void RetirerModelesSansLigne(List<ModeleQuantiteUI> listeModeleQuantiteUI)
        {
            for (int i = listeModeleQuantiteUI.Count - 1; i >= 0; i--)
            {
                ModeleQuantiteUI modeleQuantiteUI = listeModeleQuantiteUI[i];
                if (modeleQuantiteUI.ListeLigne == null || modeleQuantiteUI.ListeLigne.Count == 0)
                {
                    listeModeleQuantiteUI.Remove(modeleQuantiteUI);
                }
            }
        }

        /// <summary>
        /// Gathers the N activities not already covered by another model, then rebuilds the
        /// distinct set of quantities those activities are linked to. Each id appears once, keyed
        /// by quantity id, before the "Autre" model is built from both.
        /// </summary>
        private static void PreparerEtAjouterModeleAutre(
            List<ModeleQuantiteUI> listeModeleUI,
            IEnumerable<Axe> listeAxeN,
            IEnumerable<Activite> listeActiviteN,
            IEnumerable<Quantite> listeQuantiteN,
            Guid exerciceIdN)
        {
            List<Activite> listeActiviteAutre = ConstruireListeActivitePourModeleAutre(listeModeleUI, listeActiviteN, listeQuantiteN, exerciceIdN);

            // Reconstruction de la liste des quantités.
            Dictionary<Guid, Quantite> listeQuantiteAutre = new Dictionary<Guid, Quantite>();
            foreach (Activite activiteAutre in listeActiviteAutre)
            {
                foreach (ActiviteQuantite activiteQuantite in activiteAutre.ListeActiviteQuantite)
                {
                    if (!listeQuantiteAutre.ContainsKey(activiteQuantite.QuantiteId))
                    {
                        // First throws InvalidOperationException if a link refers to a quantity
                        // missing from listeQuantiteN, so every linked quantity must be present in
                        // that list.
                        Quantite quantite = listeQuantiteN.First(q => q.Id.Equals(activiteQuantite.QuantiteId));

                        listeQuantiteAutre.Add(quantite.Id, quantite);
                    }
                }
            }

            // The Select over the dictionary is lazy and is enumerated again by the column and
            // line builders. Both see the same order while the dictionary is unchanged, which
            // keeps cell Ordre aligned with column Ordre.
            AjouterModeleAutre(listeModeleUI, listeAxeN, listeActiviteAutre, listeQuantiteAutre.Select(o => o.Value));
        }

        /// <summary>
        /// Returns the N activities whose fused code has no N-exercise cell, in any existing model
        /// line, linked to a quantity of listeQuantiteN. Example: N activities fuse to "A" and "B",
        /// and model 1 has an "A" line with an N cell for q1, where q1 is in listeQuantiteN. Then
        /// "A" is removed and only the activities coded "B" are returned.
        /// </summary>
        private static List<Activite> ConstruireListeActivitePourModeleAutre(
            List<ModeleQuantiteUI> listeModeleUI,
            IEnumerable<Activite> listeActiviteN,
            IEnumerable<Quantite> listeQuantiteN,
            Guid exerciceIdN)
        {
            // Activity codes are compared in their fused string form, so versions of the same
            // activity share one code.
            List<string> listeCodeFusionactivite =
                listeActiviteN.Select(a => CodeActiviteRules.AssemblerCodeActivite(a.CodeActivite)).ToList();

            // Parcours de chaque code fusion d'activité de la liste.
            for (int indexActivite = listeCodeFusionactivite.Count - 1; indexActivite >= 0; indexActivite--)
            {
                // The list is walked backwards because matching codes are removed from it inside
                // the loop.
                string codeFusion = listeCodeFusionactivite[indexActivite];
                List<Guid> listeQuantiteIdUtilisee = new List<Guid>();

                // Parcours de tous les modèles quantités.
                foreach (ModeleQuantiteUI modele in listeModeleUI)
                {
                    // Parcours des lignes activités dont le code correspond à l'activité en cours.
                    var listeLignesActivite = modele.ListeLigne.Where(l => !l.EstLigneTotal && codeFusion.Equals(CodeActiviteRules.AssemblerCodeActivite(l.CodeActivite)));
                    foreach (LigneActiviteUI ligne in listeLignesActivite)
                    {
                        // Only cells carrying the N exercise id count. Blank cells have no
                        // ExerciceId, so only cells backed by an existing link are gathered.
                        var listeCelluleExerciceN = ligne.ListeCellule.Where(c => c.ExerciceId.Equals(exerciceIdN));
                        foreach (CelluleValeurQuantiteUI cellule in listeCelluleExerciceN)
                        {
                            listeQuantiteIdUtilisee.Add(cellule.QuantiteId);
                        }
                    }
                }

                listeQuantiteIdUtilisee = listeQuantiteIdUtilisee.Distinct().ToList();

                bool aQte = false;
                // aQte becomes true as soon as any quantity of listeQuantiteN is among the
                // gathered ids. Once true it stays true.
                foreach (Quantite quantite in listeQuantiteN)
                {
                    aQte = aQte || listeQuantiteIdUtilisee.Contains(quantite.Id);
                }

                // Suppression des activités non saisissables dans ce modèle.
                if (aQte)
                {
                    // A code already entered in some model is dropped, so its activities do not
                    // reappear in "Autre".
                    listeCodeFusionactivite.Remove(codeFusion);
                }
            }

            // Construction de la liste des activités à utiliser.
            List<Activite> listeActiviteAutre = new List<Activite>();
            // Every N activity whose fused code survived is kept, in listeActiviteN order. Several
            // versions sharing one code are all kept.
            foreach (Activite activite in listeActiviteN)
            {
                if (listeCodeFusionactivite.Contains(CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite)))
                {
                    listeActiviteAutre.Add(activite);
                }
            }

            return listeActiviteAutre;
        }

        /// <summary>
        /// Builds the "Autre" model from resource-provided code and label, adds it to the list, and
        /// then fills its columns and lines.
        /// </summary>
        private static void AjouterModeleAutre(
            List<ModeleQuantiteUI> listeModeleUI,
            IEnumerable<Axe> listeAxeN,
            IEnumerable<Activite> listeActiviteAutre,
            IEnumerable<Quantite> listeQuantiteAutre)
        {
            string code = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.ModeleDynamiqueAutreCode");
            string libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.ModeleDynamiqueAutreLibelle");

            ModeleQuantiteUI modeleQuantiteUiAutre = new ModeleQuantiteUI();
            modeleQuantiteUiAutre.Code = code;
            modeleQuantiteUiAutre.Libelle = libelle;
            // Ordre is the number of models already in the list. For example, it is 3 when three
            // models precede it.
            modeleQuantiteUiAutre.Ordre = listeModeleUI.Count;
            modeleQuantiteUiAutre.ListeColonne = new List<ColonneQuantiteUI>();
            modeleQuantiteUiAutre.ListeLigne = new List<LigneActiviteUI>();

            // The model is added before it is filled. If it ends with no line, the later removal
            // step drops it.
            listeModeleUI.Add(modeleQuantiteUiAutre);

            // Every column of "Autre" is typed N and modifiable, one per collected quantity.
            List<ColonneQuantiteUI> listeColonneUI = CreationListeColonneUI(listeQuantiteAutre, TypeExercice.N);
            modeleQuantiteUiAutre.ListeColonne = ColonneQuantiteUIRules.TrierListeColonneQuantiteUI(listeColonneUI).ToList();

            // true hides activities whose links to these quantities are all auto-cumulated, since
            // nothing could be entered for them.
            List<LigneActiviteUI> listeLigneUI = CreationListeLigneUI(listeAxeN, listeActiviteAutre, listeQuantiteAutre, true);
            modeleQuantiteUiAutre.ListeLigne = LigneActiviteUIRules.TrierListeLigneActiviteUI(listeLigneUI).ToList();
        }

        /// <summary>
        /// Construit le modèle quantité dynamique.
        /// </summary>
        /// <param name="listeAxeN">La liste des axes.</param>
        /// <param name="listeActiviteN">La liste des activités.</param>
        /// <param name="listeQuantiteN">La liste des quantités.</param>
        /// <returns>Le modèle quantité dynamique.</returns>
        public static ModeleQuantiteUI ConstruireModeleDynamique(
            IEnumerable<Axe> listeAxeN,
            IEnumerable<Activite> listeActiviteN,
            IEnumerable<Quantite> listeQuantiteN)
        {
            string code = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.ModeleDynamiqueCode");
            string libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.ModeleDynamiqueLibelle");

            ModeleQuantiteUI modeleDynamique = new ModeleQuantiteUI();
            modeleDynamique.Code = code;
            modeleDynamique.Libelle = libelle;
            modeleDynamique.Ordre = 0;
            modeleDynamique.ListeColonne = new List<ColonneQuantiteUI>();
            modeleDynamique.ListeLigne = new List<LigneActiviteUI>();

            // Columns follow listeQuantiteN enumeration order, as do the cells built below from
            // the same sequence, so their Ordre values match.
            List<ColonneQuantiteUI> listeColonneUI = CreationListeColonneUI(listeQuantiteN, TypeExercice.N);
            modeleDynamique.ListeColonne = ColonneQuantiteUIRules.TrierListeColonneQuantiteUI(listeColonneUI).ToList();

            List<LigneActiviteUI> listeLigneUI = CreationListeLigneUI(listeAxeN, listeActiviteN, listeQuantiteN, false);
            modeleDynamique.ListeLigne = LigneActiviteUIRules.TrierListeLigneActiviteUI(listeLigneUI).ToList();

            return modeleDynamique;
        }

        /// <summary>
        /// Creates one column per model column definition, taken in definition Ordre, for which a
        /// quantity exists. The quantity must have the definition's code and belong to the exercise
        /// mapped from the definition's TypeExercice.
        /// </summary>
        private static List<ColonneQuantiteUI> CreationListeColonneUI(
            ModeleQuantite modele,
            IEnumerable<Quantite> listeQuantite,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            List<ColonneQuantiteUI> result = new List<ColonneQuantiteUI>();

            int countIndexOrdre = 0;
            // The counter below only advances when a column is actually created. Skipped
            // definitions therefore leave no gap, which the consistency check requires. Example:
            // with definitions at Ordre 1, 2 and 3 where the second has no quantity, the columns
            // get Ordre 0 and 1.
            foreach (LigneModeleQuantite modeleColonneQuantite in modele.ListeModeleQuantite.OrderBy(q => q.Ordre))
            {
                // The indexer requires every TypeExercice used by the model to be a key. A null
                // exercise leaves quantity null, so no column is made.
                Exercice exercice = listeCorrespondanceExercice[modeleColonneQuantite.TypeExercice];

                Quantite quantite = null;

                if (exercice != null)
                {
                    quantite = listeQuantite.FirstOrDefault(
                    q => q.Code.Equals(modeleColonneQuantite.QuantiteCode)
                         && q.ExerciceId.Equals(exercice.Id));
                }

                if (quantite != null)
                {
                    ColonneQuantiteUI colonneQuantiteUI = new ColonneQuantiteUI();
                    colonneQuantiteUI.QuantiteId = quantite.Id;
                    colonneQuantiteUI.ExisteLienQuantiteSurDossier = true;
                    colonneQuantiteUI.EstModifieeParForcageUtilisateur = false;
                    // Editability comes from the model definition, while cumulability and format
                    // come from the quantity.
                    colonneQuantiteUI.EstQuantiteModifiable = modeleColonneQuantite.EstModifiable;
                    colonneQuantiteUI.EstQuantiteCalculee = false;
                    colonneQuantiteUI.EstQuantiteCumulable = quantite.EstCumulable;
                    colonneQuantiteUI.Format = quantite.Format;
                    // The column label combines the quantity with the exercise type through
                    // ModeleQuantiteUIRules.
                    colonneQuantiteUI.Libelle = ModeleQuantiteUIRules.ConstruireLibelleColonne(quantite, modeleColonneQuantite.TypeExercice);
                    colonneQuantiteUI.Ordre = countIndexOrdre;
                    colonneQuantiteUI.TypeExercice = modeleColonneQuantite.TypeExercice;

                    result.Add(colonneQuantiteUI);
                    countIndexOrdre++;
                }
            }

            return result;
        }

        /// <summary>
        /// Crée la liste des colonnes UI d'un modèle quantité.
        /// </summary>
        /// <param name="listeQuantite">La liste des quantités.</param>
        /// <param name="typeExercice">Le type d'exercice.</param>
        /// <returns>La liste des colonnes UI.</returns>
        public static List<ColonneQuantiteUI> CreationListeColonneUI(IEnumerable<Quantite> listeQuantite, TypeExercice typeExercice)
        {
            List<ColonneQuantiteUI> result = new List<ColonneQuantiteUI>();

            int countIndexOrdre = 0;
            foreach (Quantite quantite in listeQuantite)
            {
                ColonneQuantiteUI colonneQuantiteUI = new ColonneQuantiteUI();
                colonneQuantiteUI.QuantiteId = quantite.Id;
                colonneQuantiteUI.ExisteLienQuantiteSurDossier = true;
                colonneQuantiteUI.EstModifieeParForcageUtilisateur = false;
                colonneQuantiteUI.EstQuantiteModifiable = true;
                colonneQuantiteUI.EstQuantiteCalculee = false;
                colonneQuantiteUI.EstQuantiteCumulable = quantite.EstCumulable;
                colonneQuantiteUI.Format = quantite.Format;
                colonneQuantiteUI.Libelle = ModeleQuantiteUIRules.ConstruireLibelleColonne(quantite, typeExercice);
                colonneQuantiteUI.Ordre = countIndexOrdre;
                colonneQuantiteUI.TypeExercice = typeExercice;

                result.Add(colonneQuantiteUI);
                countIndexOrdre++;
            }

            return result;
        }

        /// <summary>
        /// Crée la liste des lignes UI d'un modèle quantité.
        /// </summary>
        /// <param name="listeAxe">La liste des axes.</param>
        /// <param name="listeActivite">La liste des activités.</param>
        /// <param name="listeQuantite">La liste des quantités.</param>
        /// <param name="cacherLesActivitesNonSaisissable">True pour cacher les activités non saisissable</param>
        /// <returns>La liste des lignes UI.</returns>
        public static List<LigneActiviteUI> CreationListeLigneUI(
            IEnumerable<Axe> listeAxe,
            IEnumerable<Activite> listeActivite,
            IEnumerable<Quantite> listeQuantite,
            bool cacherLesActivitesNonSaisissable)
        {
            List<LigneActiviteUI> result = new List<LigneActiviteUI>();
            string regroupement = string.Empty;

            foreach (Activite activite in listeActivite)
            {
                bool ajouterActivite = true;

                // With hiding on, an activity is kept only if it has at least one
                // non-auto-cumulated link to a quantity in listeQuantite. Example: an activity
                // links q1 (auto) and q2 (not auto), and listeQuantite holds only q1; that
                // activity is hidden.
                if (cacherLesActivitesNonSaisissable)
                {
                    // Une activité est non saisissable si toutes les quantités de celui-ci sont à cumul auto.
                    bool aUneQuantiteSaisissable = false;

                    // Parcours des quantités pour pouvoir faire une correspondance.
                    foreach (Quantite qte in listeQuantite)
                    {
                        // The flag is reassigned on each quantity, but the break leaves it true on
                        // the first match. With an empty listeQuantite it stays false and every
                        // activity is hidden.
                        aUneQuantiteSaisissable = activite.ListeActiviteQuantite
                                                          .Where(aq => !aq.EstCumulAutoSousActivite)
                                                          .FirstOrDefault(aq => aq.QuantiteId.Equals(qte.Id)) != null;

                        if (aUneQuantiteSaisissable)
                        {
                            break;
                        }
                    }

                    ajouterActivite = aUneQuantiteSaisissable;
                }

                if (ajouterActivite)
                {
                    // The line's axis label is looked up from listeAxe, and the cells are then
                    // sorted by CelluleValeurQuantiteUIRules.
                    LigneActiviteUI ligneActiviteUI = CreerLigneUI(regroupement, activite, listeAxe);
                    ligneActiviteUI.ListeCellule = CreerLigneCellule(activite, listeQuantite);
                    ligneActiviteUI.ListeCellule = CelluleValeurQuantiteUIRules.TrierListeCelluleValeurQuantiteUI(ligneActiviteUI.ListeCellule).ToList();

                    result.Add(ligneActiviteUI);
                }
            }

            if (result.Count > 0)
            {
                LigneActiviteUI ligneActiviteUITotalGlobal = CreerLigneUITotalGlobal();
                // The global total cells take their ExerciceId from each quantity rather than from
                // a column.
                ligneActiviteUITotalGlobal.ListeCellule = CreerLigneTotalGlobalCelluleVierge(listeQuantite);
                ligneActiviteUITotalGlobal.ListeCellule = CelluleValeurQuantiteUIRules.TrierListeCelluleValeurQuantiteUI(ligneActiviteUITotalGlobal.ListeCellule).ToList();

                result.Add(ligneActiviteUITotalGlobal);
            }

            return result;
        }

        /// <summary>
        /// Crée la liste des lignes activités UI d'un modèle quantité.
        /// </summary>
        /// <param name="modeleQuantite">Le modèle quantité.</param>
        /// <param name="listeColonneUI">La liste des colonnes du modèle quantité.</param>
        /// <param name="listeAxe">La liste des axes correspondants au modèle quantité.</param>
        /// <param name="listeActivite">La liste des activités correspondants au modèle quantité.</param>
        /// <param name="listeCorrespondanceExercice">Les exercices de comptabilité correspondants au modèle.</param>
        /// <returns>La liste des lignes activité UI.</returns>
        public static BusinessResult<List<LigneActiviteUI>> CreationListeLigneUI(
            ModeleQuantite modeleQuantite,
            List<ColonneQuantiteUI> listeColonneUI,
            IEnumerable<Axe> listeAxe,
            IEnumerable<Activite> listeActivite,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            BusinessResult<List<LigneActiviteUI>> result = new BusinessResult<List<LigneActiviteUI>>();
            result.Value = new List<LigneActiviteUI>();

            List<string> listeCodeActivite = new List<string>();

            Exercice exerciceN = null;
            // TryGetValue leaves exerciceN null when no N entry exists. In that case the version
            // choice below falls back to the last version.
            listeCorrespondanceExercice.TryGetValue(TypeExercice.N, out exerciceN);

            // On traite dans un premier temps les lignes avec regroupements.
            var listeLignesAvecRegroupement =
                from ligneModele in modeleQuantite.ListeModeleActivite.OrderBy(lma => lma.LibelleRegroupement)
                group ligneModele by ligneModele.LibelleRegroupement into g
                select new
                {
                    Regroupement = g.Key,
                    Masques = from lma in g
                              select lma.CodeActivite
                };

            // Groups with a non-empty label come first, then groups whose label is null or empty.
            listeLignesAvecRegroupement = listeLignesAvecRegroupement.Where(o => !string.IsNullOrEmpty(o.Regroupement)).Union(
                listeLignesAvecRegroupement.Where(o => string.IsNullOrEmpty(o.Regroupement)));

            foreach (var ligneModele in listeLignesAvecRegroupement)
            {
                // This flag turns false once a line is added for the current group. The group
                // total below is emitted only in that case, and only for a labelled group.
                bool hasAtLeastOneActivityAdded = true;

                // Récupération des activités correspondantes à la ligne modèle.
                BusinessResult<IEnumerable<Activite>> resultMasque = MasqueActiviteRules.DonnerListeActivites(ligneModele.Masques, listeActivite);
                result.Merge(resultMasque);

                if (!result.IsSuccess)
                {
                    break;
                }

                // Resolved activities are grouped by fused code, so one group holds the versions
                // of the same activity across exercises.
                var listeActiviteRegroupees = from activite in resultMasque.Value
                                              group activite by CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite) into g
                                              select new
                                              {
                                                  Code = g.Key,
                                                  ListeActiviteTousExercices = g.ToList()
                                              };
                foreach (var activiteParCode in listeActiviteRegroupees)
                {
                    // Récupération de la version du plan analytique la plus adaptée
                    Activite activiteExercice = null;
                    // The N version is preferred. Otherwise the last version in resolved order is
                    // used. Example: if code "601" exists for N-1 and N, the line uses the N
                    // version's label and axis; if it exists only for N-1, that version is used.
                    if (exerciceN != null)
                    {
                        activiteExercice = activiteParCode.ListeActiviteTousExercices.FirstOrDefault(a => a.ExerciceId.Equals(exerciceN.Id));
                    }

                    if (activiteExercice == null)
                    {
                        // Prise de la dernière version de l'activité.
                        activiteExercice = activiteParCode.ListeActiviteTousExercices.Last();
                    }

                    string codeFusion = CodeActiviteRules.AssemblerCodeActivite(activiteExercice.CodeActivite);

                    // A fused code gets only one line per model. When several groups resolve the
                    // same activity, the first group in the order above keeps it and later groups
                    // skip it.
                    if (!listeCodeActivite.Contains(codeFusion))
                    {
                        listeCodeActivite.Add(codeFusion);
                        LigneActiviteUI ligneActiviteUI = CreerLigneUI(ligneModele.Regroupement, activiteExercice, listeAxe);
                        // The cells are built from all versions of the activity, so each column
                        // picks the version matching its own exercise type.
                        ligneActiviteUI.ListeCellule = CreerLigneCellule(listeColonneUI, activiteParCode.ListeActiviteTousExercices, listeCorrespondanceExercice);
                        ligneActiviteUI.ListeCellule = CelluleValeurQuantiteUIRules.TrierListeCelluleValeurQuantiteUI(ligneActiviteUI.ListeCellule).ToList();

                        result.Value.Add(ligneActiviteUI);
                        hasAtLeastOneActivityAdded = false;
                    }
                }

                if (!hasAtLeastOneActivityAdded && !string.IsNullOrEmpty(ligneModele.Regroupement))
                {
                    // The total label is formatted from the group label. Its cells are blank, with
                    // one per column.
                    LigneActiviteUI ligneActiviteUITotal = CreerLigneUITotal(ligneModele.Regroupement);
                    ligneActiviteUITotal.ListeCellule = CreerLigneTotalCelluleVierge(listeColonneUI, listeCorrespondanceExercice);
                    ligneActiviteUITotal.ListeCellule = CelluleValeurQuantiteUIRules.TrierListeCelluleValeurQuantiteUI(ligneActiviteUITotal.ListeCellule).ToList();

                    result.Value.Add(ligneActiviteUITotal);
                }
            }

            if (result.IsSuccess && result.Value.Count > 0)
            {
                // The global total is added only if the build succeeded and produced at least one
                // line.
                LigneActiviteUI ligneActiviteUITotalGlobal = CreerLigneUITotalGlobal();
                ligneActiviteUITotalGlobal.ListeCellule = CreerLigneTotalGlobalCelluleVierge(listeColonneUI, listeCorrespondanceExercice);
                ligneActiviteUITotalGlobal.ListeCellule = CelluleValeurQuantiteUIRules.TrierListeCelluleValeurQuantiteUI(ligneActiviteUITotalGlobal.ListeCellule).ToList();

                result.Value.Add(ligneActiviteUITotalGlobal);
            }

            return result;
        }

        /// <summary>
        /// LibelleAxe uses First, so the activity's AxeAnalytiqueId must be present in listeAxe or
        /// InvalidOperationException is thrown. Cells start empty and are filled by the caller.
        /// </summary>
        private static LigneActiviteUI CreerLigneUI(
            string regroupement,
            Activite activite,
            IEnumerable<Axe> listeAxe)
        {
            return new LigneActiviteUI
            {
                CodeActivite = activite.CodeActivite,
                EstLigneTotal = false,
                LibelleActivite = activite.Libelle,
                ListeCellule = new List<CelluleValeurQuantiteUI>(),
                LibelleAxe = listeAxe.First(axe => axe.Id.Equals(activite.AxeAnalytiqueId)).Libelle,
                Regroupement = regroupement
            };
        }

        /// <summary>
        /// A group total line has no activity code and an empty axis label. Only EstLigneTotal is
        /// set.
        /// </summary>
        private static LigneActiviteUI CreerLigneUITotal(string regroupement)
        {
            string libelle = ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.LibelleTotal",
                regroupement);

            return new LigneActiviteUI
            {
                EstLigneTotal = true,
                LibelleActivite = libelle,
                LibelleAxe = string.Empty,
                ListeCellule = new List<CelluleValeurQuantiteUI>(),
                Regroupement = regroupement
            };
        }

        /// <summary>
        /// The global total sets EstLigneTotalGlobal but leaves EstLigneTotal false. Filters that
        /// test only EstLigneTotal therefore still see this line, which is why the save path tests
        /// both flags.
        /// </summary>
        private static LigneActiviteUI CreerLigneUITotalGlobal()
        {
            string libelle = ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.LibelleTotal",
                string.Empty);

            return new LigneActiviteUI
            {
                EstLigneTotal = false,
                EstLigneTotalGlobal = true,
                LibelleActivite = libelle,
                LibelleAxe = string.Empty,
                ListeCellule = new List<CelluleValeurQuantiteUI>(),
                Regroupement = string.Empty
            };
        }

        /// <summary>
        /// Enforces the grid invariants. Each model's columns, sorted by Ordre, must run 0..n-1.
        /// Every line, totals included, must hold exactly one cell per column. Cells, in their
        /// stored order, must also run 0..n-1, which depends on the cell sort done after each line
        /// is built. The first violation throws InvalidOperationException.
        /// </summary>
        private static void ControleCoherenceGrappeUI(List<ModeleQuantiteUI> listeModeleQuantiteUI)
        {
            foreach (ModeleQuantiteUI modele in listeModeleQuantiteUI)
            {
                int indexColonne = 0;
                foreach (ColonneQuantiteUI colonne in modele.ListeColonne.OrderBy(c => c.Ordre))
                {
                    if (colonne.Ordre != indexColonne)
                    {
                        throw new InvalidOperationException("colonne.Ordre != indexColonne");
                    }

                    indexColonne++;
                }

                foreach (LigneActiviteUI ligne in modele.ListeLigne)
                {
                    if (ligne.ListeCellule.Count != modele.ListeColonne.Count)
                    {
                        throw new InvalidOperationException("ligne.ListeCellule.Count != modele.ListeColonne.Count");
                    }

                    int indexCellule = 0;
                    foreach (CelluleValeurQuantiteUI cellule in ligne.ListeCellule)
                    {
                        if (cellule.Ordre != indexCellule)
                        {
                            throw new InvalidOperationException("cellule.Ordre != indexCellule");
                        }

                        indexCellule++;
                    }
                }
            }
        }

        /// <summary>
        /// Makes one cell per quantity in enumeration order, with Ordre 0..n-1. A quantity without
        /// a link to the activity gets a blank, non-modifiable cell; a linked quantity gets an
        /// active cell.
        /// </summary>
        private static List<CelluleValeurQuantiteUI> CreerLigneCellule(
            Activite activite,
            IEnumerable<Quantite> listeQuantite)
        {
            List<CelluleValeurQuantiteUI> fonctionResult = new List<CelluleValeurQuantiteUI>();

            int indexOrdre = 0;
            foreach (Quantite quantite in listeQuantite)
            {
                // On cherche dans la liste des ActiviteQuantite de l'activité si cette quantité existe déjà ou pas.
                ActiviteQuantite activiteQuantite = activite.ListeActiviteQuantite
                                                        .FirstOrDefault(aq => aq.QuantiteId.Equals(quantite.Id));

                CelluleValeurQuantiteUI celluleValeurQuantiteUI = null;

                if (activiteQuantite == null)
                {
                    // Création d'une cellule vierge.
                    celluleValeurQuantiteUI = CreerCelluleUIVierge(activite.CodeActivite, quantite.Id, indexOrdre);
                }
                else
                {
                    // Création d'une cellule active.
                    celluleValeurQuantiteUI = CreerCelluleUI(activite.CodeActivite, activiteQuantite, activiteQuantite.EstCumulAutoSousActivite, indexOrdre);
                }

                indexOrdre++;
                fonctionResult.Add(celluleValeurQuantiteUI);
            }

            return fonctionResult;
        }

        /// <summary>
        /// Both callers pass a non-null link, so the branch that sets EstModifiable false is not
        /// reached from this class.
        /// </summary>
        private static CelluleValeurQuantiteUI CreerCelluleUI(
            CodeActivite codeActivite,
            ActiviteQuantite activiteQuantite,
            bool estCumulAutoSousActivite,
            int ordre)
        {
            CelluleValeurQuantiteUI celluleValeurQuantiteUI = new CelluleValeurQuantiteUI();

            if (activiteQuantite != null)
            {
                celluleValeurQuantiteUI.DossierId = activiteQuantite.DossierId;
                celluleValeurQuantiteUI.ExerciceId = activiteQuantite.ExerciceId;
                celluleValeurQuantiteUI.ActiviteId = activiteQuantite.ActiviteId;
                celluleValeurQuantiteUI.CodeActivite = codeActivite;
                celluleValeurQuantiteUI.QuantiteId = activiteQuantite.QuantiteId;
                celluleValeurQuantiteUI.AxeId = activiteQuantite.AxeId;
                // The cell is auto-calculated only when both the passed flag and the link's flag
                // are true. From the column-based builder the passed flag is the column's
                // cumulability. Example: a non-cumulable column with an auto-flagged link gives a
                // cell that is not auto-calculated.
                if (estCumulAutoSousActivite)
                {
                    celluleValeurQuantiteUI.EstCalculAutoSousActivite = activiteQuantite.EstCumulAutoSousActivite;
                }
                else
                {
                    celluleValeurQuantiteUI.EstCalculAutoSousActivite = estCumulAutoSousActivite;
                }
                celluleValeurQuantiteUI.EstCelluleTotal = false;
                celluleValeurQuantiteUI.EstModifiable = true;
                // Only a strictly positive value is copied. For zero or a negative value, Valeur
                // keeps its default, and on saving it is written through GetValueOrDefault.
                if (activiteQuantite.Valeur > 0)
                {
                    celluleValeurQuantiteUI.Valeur = activiteQuantite.Valeur;
                }
            }
            else
            {
                celluleValeurQuantiteUI.EstModifiable = false;
            }

            celluleValeurQuantiteUI.Ordre = ordre;

            return celluleValeurQuantiteUI;
        }

        /// <summary>
        /// A blank cell carries no ExerciceId, ActiviteId or DossierId, and is not modifiable. It
        /// is therefore skipped when cells are turned back into entities.
        /// </summary>
        private static CelluleValeurQuantiteUI CreerCelluleUIVierge(CodeActivite codeActivite, Guid quantiteId, int ordre)
        {
            return new CelluleValeurQuantiteUI
            {
                CodeActivite = codeActivite,
                EstModifiable = false,
                QuantiteId = quantiteId,
                Ordre = ordre
            };
        }

        /// <summary>
        /// Makes one cell per column, taken in column Ordre, so cell Ordre matches column Ordre.
        /// </summary>
        private static List<CelluleValeurQuantiteUI> CreerLigneCellule(
            List<ColonneQuantiteUI> listeColonneUI,
            List<Activite> listeActivite,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            List<CelluleValeurQuantiteUI> result = new List<CelluleValeurQuantiteUI>();

            int indexOrdre = 0;

            foreach (ColonneQuantiteUI col in listeColonneUI.OrderBy(c => c.Ordre))
            {
                CodeActivite codeActivite = null;

                // Récupération de l'éventuel lien quantité/activité.
                ActiviteQuantite activiteQuantite = null;

                // The column's exercise type is mapped to an exercise, then to the activity
                // version of that exercise, then to its link for the column's quantity. Example:
                // with columns [quantity N, quantity N-1] and an activity that exists only in N,
                // the N cell is active and the N-1 cell is blank with a null activity code.
                Exercice exercice = listeCorrespondanceExercice[col.TypeExercice];

                if (exercice != null)
                {
                    Activite activite = listeActivite.FirstOrDefault(a => a.ExerciceId.Equals(exercice.Id));

                    if (activite != null)
                    {
                        activiteQuantite = activite.ListeActiviteQuantite
                                                   .Find(x => x.QuantiteId.Equals(col.QuantiteId));

                        codeActivite = activite.CodeActivite;
                    }
                }

                CelluleValeurQuantiteUI celluleValeurQuantiteUI = null;

                if (activiteQuantite == null)
                {
                    // Création d'une cellule vierge.
                    celluleValeurQuantiteUI = CreerCelluleUIVierge(codeActivite, col.QuantiteId, indexOrdre);
                }
                else
                {
                    // Création d'une cellule active.
                    celluleValeurQuantiteUI = CreerCelluleUI(codeActivite, activiteQuantite, col.EstQuantiteCumulable, indexOrdre);
                }

                indexOrdre++;
                result.Add(celluleValeurQuantiteUI);
            }

            return result;
        }

        /// <summary>
        /// Group total cells are blank and non-modifiable, one per column in Ordre. Each carries
        /// the exercise id of its column's exercise type, or null when that exercise is null.
        /// </summary>
        private static List<CelluleValeurQuantiteUI> CreerLigneTotalCelluleVierge(
            List<ColonneQuantiteUI> listeColonneUI,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            List<CelluleValeurQuantiteUI> result = new List<CelluleValeurQuantiteUI>();
            int countIndexOrdre = 0;
            foreach (ColonneQuantiteUI col in listeColonneUI.OrderBy(c => c.Ordre))
            {
                Guid? exerciceId = null;

                Exercice exercice = listeCorrespondanceExercice[col.TypeExercice];
                if (exercice != null)
                {
                    exerciceId = exercice.Id;
                }

                CelluleValeurQuantiteUI celluleValeurQuantite = new CelluleValeurQuantiteUI
                   {
                       EstCelluleTotal = true,
                       EstCelluleTotalGlobal = false,
                       EstModifiable = false,
                       Ordre = countIndexOrdre,
                       QuantiteId = col.QuantiteId,
                       ExerciceId = exerciceId
                   };

                result.Add(celluleValeurQuantite);
                countIndexOrdre++;
            }

            return result;
        }

        /// <summary>
        /// Same as the group total cells, except that EstCelluleTotalGlobal is set instead of
        /// EstCelluleTotal and Valeur is explicitly zero.
        /// </summary>
        private static List<CelluleValeurQuantiteUI> CreerLigneTotalGlobalCelluleVierge(
            List<ColonneQuantiteUI> listeColonneUI,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            List<CelluleValeurQuantiteUI> result = new List<CelluleValeurQuantiteUI>();
            int countIndexOrdre = 0;
            foreach (ColonneQuantiteUI col in listeColonneUI.OrderBy(c => c.Ordre))
            {
                Guid? exerciceId = null;

                Exercice exercice = listeCorrespondanceExercice[col.TypeExercice];
                if (exercice != null)
                {
                    exerciceId = exercice.Id;
                }

                CelluleValeurQuantiteUI celluleValeurQuantite = new CelluleValeurQuantiteUI
                {
                    EstCelluleTotal = false,
                    EstCelluleTotalGlobal = true,
                    EstModifiable = false,
                    Ordre = countIndexOrdre,
                    QuantiteId = col.QuantiteId,
                    ExerciceId = exerciceId,
                    Valeur = default(decimal)
                };

                result.Add(celluleValeurQuantite);
                countIndexOrdre++;
            }

            return result;
        }

        /// <summary>
        /// Global total cells for the quantity-based lines, one per quantity, with the exercise id
        /// taken from the quantity itself.
        /// </summary>
        private static List<CelluleValeurQuantiteUI> CreerLigneTotalGlobalCelluleVierge(IEnumerable<Quantite> listeQuantite)
        {
            List<CelluleValeurQuantiteUI> result = new List<CelluleValeurQuantiteUI>();
            int countIndexOrdre = 0;
            foreach (Quantite col in listeQuantite)
            {
                CelluleValeurQuantiteUI celluleValeurQuantite = new CelluleValeurQuantiteUI
                {
                    EstCelluleTotal = false,
                    EstCelluleTotalGlobal = true,
                    EstModifiable = false,
                    Ordre = countIndexOrdre,
                    QuantiteId = col.Id,
                    ExerciceId = col.ExerciceId,
                    Valeur = default(decimal)
                };

                result.Add(celluleValeurQuantite);
                countIndexOrdre++;
            }

            return result;
        }
        #endregion

        #region Transformation vers les entities

        /// <summary>
        /// Transforme une liste de LigneActivite UI en une liste de ActiviteQuantite
        /// </summary>
        /// <param name="listeActiviteQuantiteUI">La liste des ligneActiviteUI.</param>
        /// <returns>La liste de ActiviteQuantite.</returns>
        public static List<ActiviteQuantite> TransformerActiviteQuantite(List<LigneActiviteUI> listeActiviteQuantiteUI)
        {
            List<ActiviteQuantite> result = new List<ActiviteQuantite>();

            foreach (LigneActiviteUI ligneActiviteUI in listeActiviteQuantiteUI.Where(l => !l.EstLigneTotal && !l.EstLigneTotalGlobal))
            {
                result.AddRange(TransformerActiviteQuantite(ligneActiviteUI.ListeCellule));
            }

            return result;
        }

        /// <summary>
        /// Transforme une liste de CelluleValeurQuantite UI en une liste de ActiviteQuantite.
        /// </summary>
        /// <param name="listeCelluleUI">La liste des celluleValeurQuantiteUI.</param>
        /// <returns>La liste de ActiviteQuantite.</returns>
        public static List<ActiviteQuantite> TransformerActiviteQuantite(List<CelluleValeurQuantiteUI> listeCelluleUI)
        {
            List<ActiviteQuantite> result = new List<ActiviteQuantite>();

            foreach (CelluleValeurQuantiteUI celluleUI in listeCelluleUI.Where(c => c.EstModifiable))
            {
                result.Add(new ActiviteQuantite
                {
                    DossierId = celluleUI.DossierId,
                    ExerciceId = celluleUI.ExerciceId.Value,
                    AxeId = celluleUI.AxeId,
                    QuantiteId = celluleUI.QuantiteId,
                    ActiviteId = celluleUI.ActiviteId,
                    Valeur = celluleUI.Valeur.GetValueOrDefault()
                });
            }

            return result;
        }
        #endregion
    }
}
