using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    /// <summary>
    /// Classe contenant les règles d'harmonisation des activités.
    /// </summary>
    public static class HarmoniseurActiviteRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Renvoi les correspondances sans masque de code activité réellement utilisables par le service d'harmonisation.
        /// Cette méthode exécute toutes les règles d'harmonisation liées aux activités.
        /// </summary>
        /// <param name="listeCorrespondance">Liste des correspondances d'harmonisation d'activité de l'utilisateur.</param>
        /// <param name="listeActivite">Liste d'activités du dossier.</param>
        /// <param name="dossierGereDecoupe">Indique si le dossier utilise les découpes d'activité.</param>
        /// <returns>Le résultat métier avec la liste de correspondances d'activité utilisables par le service d'harmonisation.</returns>
        public static BusinessResult<List<CorrespondanceActivites>> DonnerTableCorrespondancesReelles(IEnumerable<CorrespondanceActivites> listeCorrespondance,
                                                                                                      IEnumerable<Activite> listeActivite,
                                                                                                      bool dossierGereDecoupe)
        {
            var resultat = new BusinessResult<List<CorrespondanceActivites>>();
            if (listeActivite.IsNullOrEmpty())
            {
                // When the file has no activities there is nothing to map, so a successful result
                // with no value is returned.
                return resultat;
            }
            //Tri des activités par ancien code activité.
            listeActivite = ActiviteRules.TrierListeActivites(listeActivite);

            var listeCorrespondanceUnMasque = new List<CorrespondanceActivites>();
            var listeResultat = new List<CorrespondanceActivites>();
            // Purging happens first, then sorting. Masked mappings are expanded against the file's
            // activities in that sorted order, and unmasked mappings are checked against them.
            foreach (var correspondance in HarmoniseurConceptRules.ObtenirListeCorrespondanceComptesOuActivitesTriee(PurgerCorrespondances(listeCorrespondance, dossierGereDecoupe)))
            {
                if (HarmoniseurConceptRules.EstCodeMasque(correspondance.AncienCode))
                {
                    var resultatConstruction = ObtenirListeCorrespondanceSansMasque(correspondance, listeActivite);
                    resultat.Merge(resultatConstruction);
                    if (!resultat.IsSuccess)
                    {
                        // The first failed mask expansion stops the loop. The mappings gathered so
                        // far are then dropped, because the final step below runs only on success.
                        break;
                    }
                    listeCorrespondanceUnMasque.AddRange(resultatConstruction.Value);
                    continue;
                }

                var ancienCodeActivite = CodeActiviteRules.DecouperCodeActivite(correspondance.AncienCode);
                // An unmasked mapping is kept only when its old code matches an activity of the
                // file. The one exception is a split of "99", which is kept even when no activity
                // matches.
                if (!string.Equals(ancienCodeActivite.Decoupe, "99", StringComparison.Ordinal) &&
                    listeActivite.FirstOrDefault(activite => CodeActiviteRules.AreEquals(activite.CodeActivite, ancienCodeActivite)) != null)
                {
                    listeCorrespondanceUnMasque.Add(correspondance);
                }
                else if (string.Equals(ancienCodeActivite.Decoupe, "99", StringComparison.Ordinal))
                {
                    // Spécificités du code activité pour les dossiers getion de journées.
                    listeCorrespondanceUnMasque.Add(correspondance);
                }
            }

            if (!listeCorrespondanceUnMasque.IsNullOrEmpty())
            {
                listeCorrespondanceUnMasque.ForEach(c => HarmoniseurConceptRules.AjouterCorrespondance(listeResultat, c));
            }

            // Redundancies are resolved only after every mapping has been expanded. Resultat.Value
            // is set only when that step succeeds, so a failure leaves Value unset.
            if (resultat.IsSuccess && !listeResultat.IsNullOrEmpty())
            {
                var resultatRedondance = HarmoniseurConceptRules.ObtenirListeCorrespondanceReelleSansRedondances(listeResultat);
                resultat.Merge(resultatRedondance);
                if (resultat.IsSuccess)
                {
                    resultat.Value = resultatRedondance.Value;
                }
            }
            return resultat;
        }
        #endregion

        #region Méthodes privés

        /// <summary>
        /// Purger les correspondances pour récupérer uniquement les correspondances valides pour le dossier.
        /// </summary>
        /// <param name="listeCorrespondance">Liste de correspondance à traiter.</param>
        /// <param name="dossierGereDecoupe">Indique si le dossier utilise les découpes d'activité.</param>
        /// <returns>La liste de correspondances valides pour le dossier.</returns>
        private static List<CorrespondanceActivites> PurgerCorrespondances(IEnumerable<CorrespondanceActivites> listeCorrespondance, bool dossierGereDecoupe)
        {
            var listeSansMasque = HarmoniseurConceptRules.PurgerCorrespondanceSansNouveauCode(listeCorrespondance)
                                                     .ToList();

            // A file that handles splits keeps every mapping. Otherwise, any mapping whose old or
            // new code carries a split is removed.
            if (listeSansMasque.IsNullOrEmpty() || dossierGereDecoupe)
            {
                return listeSansMasque;
            }

            // The loop runs backwards so that RemoveAt does not shift the indexes that are still
            // to be visited.
            for (var i = listeSansMasque.Count - 1; i >= 0; i--)
            {
                var correspondance = listeSansMasque[i];
                var ancienAvecDecoupe = !correspondance.AncienCode
                                                     .DecouperCodeActivite()
                                                     .Decoupe
                                                     .IsNullOrEmpty();
                var nouveauAvecDecoupe = !correspondance.NouveauCode
                                                        .DecouperCodeActivite()
                                                        .Decoupe
                                                        .IsNullOrEmpty();
                // Both sides are always evaluated, and a split on either side is enough to drop
                // the mapping.
                if (ancienAvecDecoupe | nouveauAvecDecoupe)
                {
                    listeSansMasque.RemoveAt(i);
                }
            }

            return listeSansMasque;
        }

        /// <summary>
        /// Renvoi la liste des correspondances sans masque pour la correspondance en entrée.
        /// </summary>
        /// <param name="correspondanceActivitesAvecMasque">Correspondance activités avec masque.</param>
        /// <param name="listeActivite">La liste d'activités du dossier</param>
        /// <returns>La liste des correspondances sans masque.</returns>
        private static BusinessResult<List<CorrespondanceActivites>> ObtenirListeCorrespondanceSansMasque(CorrespondanceActivites correspondanceActivitesAvecMasque,
                                                                                                           IEnumerable<Activite> listeActivite)
        {
            var resultat = new BusinessResult<List<CorrespondanceActivites>>();
            resultat.Value = new List<CorrespondanceActivites>();
            //On transforme le masque de code activité en liste d'activité possible.
            var resultatListeActiviteMasque = MasqueActiviteRules.DonnerListeActivites(CodeActiviteRules.DecouperCodeActivite(correspondanceActivitesAvecMasque.AncienCode), listeActivite);
            resultat.Merge(resultatListeActiviteMasque);
            if (resultat.IsSuccess)
            {
                // Expanded pairs are added only when the mask resolution succeeded. On failure the
                // returned list stays empty.
                resultat.Value.AddRange(ConstruireCorrespondanceSelonNouveauCode(correspondanceActivitesAvecMasque, resultatListeActiviteMasque.Value));
            }
            return resultat;
        }

        /// <summary>
        /// Construit une liste de correspondance d'activité sans masque en fonction du nouveau code activité.
        /// </summary>
        /// <param name="correspondanceActivites">Donnée de correspondance d'activité en entrée à dupliquer.</param>
        /// <param name="listeActiviteFiltreAncienCode">Liste d'activité filtré sur l'ancien code activité.</param>
        /// <returns>La liste des correspondances sans masque.</returns>
        private static List<CorrespondanceActivites> ConstruireCorrespondanceSelonNouveauCode(CorrespondanceActivites correspondanceActivites,
                                                                                              IEnumerable<Activite> listeActiviteFiltreAncienCode)
        {
            var listeResultatDuplicationCorrespondance = new List<CorrespondanceActivites>();
            var codeActiviteAncien = CodeActiviteRules.DecouperCodeActivite(correspondanceActivites.AncienCode);
            var codeActiviteNouveau = CodeActiviteRules.DecouperCodeActivite(correspondanceActivites.NouveauCode);
            var estNouveauMasque = HarmoniseurConceptRules.EstCodeMasque(correspondanceActivites.NouveauCode);

            if (estNouveauMasque)
            {
                //Extraction des racines
                var racineNouveauCode = HarmoniseurConceptRules.ObtenirRacine(codeActiviteNouveau.Code);
                var racineNouveauDecoupe = HarmoniseurConceptRules.ObtenirRacine(codeActiviteNouveau.Decoupe);
                var racineAncienCode = HarmoniseurConceptRules.ObtenirRacine(codeActiviteAncien.Code);
                var racineAncienDecoupe = HarmoniseurConceptRules.ObtenirRacine(codeActiviteAncien.Decoupe);

                foreach (var activite in listeActiviteFiltreAncienCode)
                {
                    var codeActivite = new CodeActivite();

                    if (codeActiviteNouveau.Decoupe.IsNullOrEmpty())
                    {
                        // Il n'y a pas de découpe en activité.
                        // Dans ce cas, on ne prend pas les sous découpages
                        if (!string.Equals(activite.CodeActivite.Decoupe, codeActiviteAncien.Decoupe))
                        {
                            // The loop stops at the first activity whose split differs from the
                            // old split, so every activity after it is skipped as well. This
                            // relies on the input list being sorted by old code.
                            break; // Si il y a au moins une itération insérée, alors le break est inutile, un activité est forcément en découpage pur.
                        }
                        // Only activities whose split equals the old code's split are kept, so no
                        // sub-splits are picked up. The part of the code after the old root is
                        // appended to the new root. Example: old root "28", new root "31",
                        // activity code "2805" gives "3105".
                        codeActivite.Code = racineNouveauCode + activite.CodeActivite.Code.Substring(racineAncienCode.Length, activite.CodeActivite.Code.Length - racineAncienCode.Length);
                    }
                    else
                    {
                        codeActivite.Code = racineNouveauCode + activite.CodeActivite.Code.Substring(racineAncienCode.Length, activite.CodeActivite.Code.Length - racineAncienCode.Length);
                        if (!racineNouveauDecoupe.IsNullOrEmpty() && !activite.CodeActivite.Decoupe.IsNullOrEmpty())
                        {
                            // The split is rebuilt in the same way as the code: the new split root
                            // is followed by the part of the split after the old split root. When
                            // either the new split root or the activity's split is empty, the
                            // activity's split is kept as it is.
                            codeActivite.Decoupe = racineNouveauDecoupe + activite.CodeActivite.Decoupe.Substring(racineAncienDecoupe.Length, activite.CodeActivite.Decoupe.Length - racineAncienDecoupe.Length);
                        }
                        else
                        {
                            codeActivite.Decoupe = activite.CodeActivite.Decoupe;
                        }
                    }

                    // An empty built code yields no pair, so the activity is silently left out of
                    // the result.
                    if (!string.IsNullOrEmpty(codeActivite.Code))
                    {
                        // Vérification de la taille du code.
                        if (codeActivite.Code.Length > CodeActiviteRules.TAILLECODE)
                        {
                            // Grafting a longer root can push the code past its allowed size, so
                            // it is truncated to CodeActiviteRules.TAILLECODE characters. Any
                            // characters past that length are lost, which can make two different
                            // activities produce the same new code.
                            codeActivite.Code = codeActivite.Code.Substring(0, CodeActiviteRules.TAILLECODE);
                        }
                        if (!string.IsNullOrEmpty(codeActivite.Decoupe) && codeActivite.Decoupe.Length > CodeActiviteRules.TAILLEDECOUPE)
                        {
                            codeActivite.Decoupe = codeActivite.Decoupe.Substring(0, CodeActiviteRules.TAILLEDECOUPE);
                        }
                        listeResultatDuplicationCorrespondance.Add(DupliquerCorrespondanceActivites(correspondanceActivites,
                                                                                                    CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite),
                                                                                                    CodeActiviteRules.AssemblerCodeActivite(codeActivite)));
                    }
                }
            }
            else
            {
                // When the new code is not masked, every matching old activity is mapped to the
                // same new code.
                foreach (var activite in listeActiviteFiltreAncienCode)
                {
                    var correspondance = DupliquerCorrespondanceActivites(correspondanceActivites,
                                                                          CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite),
                                                                          correspondanceActivites.NouveauCode);
                    listeResultatDuplicationCorrespondance.Add(correspondance);
                }
            }
            return listeResultatDuplicationCorrespondance;
        }

        /// <summary>
        /// Duplique une correspondance.
        /// </summary>
        /// <param name="correspondanceActivites">Correspondance à dupliquer.</param>
        /// <param name="ancienNumero">Ancien Code activite à choisir pour remplacer l'ancien code de la correspondance à dupliquer, nul si utilisation de celui de la correspondance a dupliquer.</param>
        /// <param name="nouveauNumero">Nouveau Code activite à choisir pour remplacer l'ancien code de la correspondance à dupliquer, nul si utilisation de celui de la correspondance a dupliquer.</param>
        /// <returns>Retourne correspondance dupliquée.</returns>
        public static CorrespondanceActivites DupliquerCorrespondanceActivites(CorrespondanceActivites correspondanceActivites, string ancienNumero, string nouveauNumero)
        {
            var correspondance = new CorrespondanceActivites();
            // An empty or null number falls back to the source mapping's code. Every other option,
            // including Ordre, is copied unchanged.
            correspondance.AncienCode = !string.IsNullOrEmpty(ancienNumero) ? ancienNumero : correspondanceActivites.AncienCode;
            correspondance.NouveauCode = !string.IsNullOrEmpty(nouveauNumero) ? nouveauNumero : correspondanceActivites.NouveauCode;
            correspondance.CodeAxe = correspondanceActivites.CodeAxe;
            correspondance.EstRepriseQuantitesInexistantes = correspondanceActivites.EstRepriseQuantitesInexistantes;
            correspondance.EstSupprimerAncienCode = correspondanceActivites.EstSupprimerAncienCode;
            correspondance.Ordre = correspondanceActivites.Ordre;
            return correspondance;
        }

        /// <summary>
        /// Contrôle que l'ancienne activité appartient bien au même axe que l'activité avec laquelle elle fusionne.
        /// </summary>
        /// <param name="ancienneActivite">L'activité à fusionner.</param>
        /// <param name="nouvelleActivite">L'activité en base avec laquelle on fusionne.</param>
        /// <param name="axeAncienneActivite">L'axe analytique de l'ancienne activité.</param>
        /// <returns>Un résultat de traitement métier.</returns>
        public static BusinessResult ControlerAxeNouvelleActivite(Activite ancienneActivite,
                                                                  Activite nouvelleActivite,
                                                                  Axe axeAncienneActivite)
        {
            var resultat = new BusinessResult();
            // A merge across two different analytic axes is refused with an error. The message
            // names both codes and the old axis.
            if (!ancienneActivite.AxeAnalytiqueId.Equals(nouvelleActivite.AxeAnalytiqueId))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                  "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmoActiviteImpossibleAxeDifferent",
                                  CodeActiviteRules.AssemblerCodeActivite(ancienneActivite.CodeActivite),
                                  CodeActiviteRules.AssemblerCodeActivite(nouvelleActivite.CodeActivite),
                                  axeAncienneActivite.Code);
            }
            return resultat;
        }

        /// <summary>
        /// Met à jour les listes de groupes et des quantités liées de la nouvelle activité. Cela suit des règles de traitements.
        /// </summary>
        /// <param name="correspondance">La correspondance contenant le parametrage de l'action de fusion.</param>
        /// <param name="ancienneActivite">Ancienne activité, celle à supprimer.</param>
        /// <param name="nouvelleActivite">Activite en base avec laquelle l'ancienne fusionne.</param>
        /// <param name="listeActivite">La liste complète des activités du dossier.</param>
        /// <returns>La liste des activités à ré-enregistrer, ou sinon un résultat métier avec les erreurs/avertissements rencontrés.</returns>
        public static BusinessResult<List<Activite>> ModifierLiensGroupeEtQuantitesLiees(CorrespondanceActivites correspondance,
                                                                                         Activite ancienneActivite,
                                                                                         Activite nouvelleActivite,
                                                                                         IEnumerable<Activite> listeActivite)
        {
            var resultat = new BusinessResult<List<Activite>>();
            var listeActiviteModifiee = new List<Activite>();

            // Group lines of the target activity are cleaned before links from other activities
            // are redirected to it.
            if (ActiviteRules.EstGroupe(nouvelleActivite))
            {
                resultat.Merge(ModifierGroupe(nouvelleActivite, listeActiviteModifiee));
            }

            if (resultat.IsSuccess)
            {
                // This selects the activities whose group lines point to the activity being
                // removed.
                var listeActiviteLieeAGroupe = listeActivite.Where(a => a.ListeLigneGroupeActivite.Any(lg => lg.ActiviteId.Equals(ancienneActivite.Id)));
                if (!listeActiviteLieeAGroupe.IsNullOrEmpty())
                {
                    resultat.Merge(ModifierLiensGroupe(ancienneActivite, nouvelleActivite, listeActiviteLieeAGroupe, listeActiviteModifiee));
                }
            }

            if (resultat.IsSuccess)
            {
                var resultatQte = ModifierQuantitesLiees(correspondance, ancienneActivite, nouvelleActivite);
                resultat.Merge(resultatQte);
                // The target is added only when a quantity actually changed, and only if it is not
                // already in the list, so it is never saved twice.
                if (resultat.IsSuccess && resultatQte.Value && !listeActiviteModifiee.Contains(nouvelleActivite))
                {
                    listeActiviteModifiee.Add(nouvelleActivite);
                }
            }
            if (resultat.IsSuccess)
            {
                resultat.Value = listeActiviteModifiee;
            }
            return resultat;
        }

        /// <summary>
        /// Applique les règles de traitement de groupe aux activités.
        /// </summary>
        /// <param name="nouvelleActivite">Nouvelle activité.</param>
        /// <param name="listeActiviteModifiee">Liste des activités impactées par le traitement.</param>
        /// <returns>Un résultat de traitement métier.</returns>
        private static BusinessResult ModifierGroupe(Activite nouvelleActivite, List<Activite> listeActiviteModifiee)
        {
            var resultat = new BusinessResult();

            Activite activiteLigneGroupe = null;

            // Gestion des liaisons dans le groupe
            // NB: On vide les liaisons sur l'activité suppérieure ou égale à la nouvelle activité
            // NB : On ne supprime pas du groupe une activité par un découpage associé, c'est dû à des modifications de code activité.
            // Ex : 2800 --> 2800-05 ; 2800 --> 280-00 ; 2800-01 --> 2801
            for (var i = nouvelleActivite.ListeLigneGroupeActivite.Count - 1; i >= 0; i--)
            {
                activiteLigneGroupe = new Activite
                {
                    CodeActivite = nouvelleActivite.ListeLigneGroupeActivite[i].RadicalCodeActivite
                };

                // A line pointing to a parent or child of the target activity is removed, with a
                // warning, because an activity cannot be grouped with its own parent or child.
                if (ActiviteRules.EstSurOuSousActivite(activiteLigneGroupe, nouvelleActivite))
                {
                    nouvelleActivite.ListeLigneGroupeActivite.RemoveAt(i);
                    resultat.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle,
                                        "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmoActiviteSuppressionLigneGroupe",
                                        CodeActiviteRules.AssemblerCodeActivite(activiteLigneGroupe.CodeActivite),
                                        CodeActiviteRules.AssemblerCodeActivite(nouvelleActivite.CodeActivite));
                }
            }

            // The target is marked as modified only when a line was removed. Each removal adds a
            // warning, so HasViolations is true exactly in that case.
            if (resultat.IsSuccess && resultat.HasViolations())
            {
                listeActiviteModifiee.Add(nouvelleActivite);
            }
            return resultat;
        }

        /// <summary>
        /// Applique les règles de traitement de liens de groupe aux activités.
        /// </summary>
        /// <param name="ancienneActivite">Ancienne activité, celle à supprimer.</param>
        /// <param name="nouvelleActivite">Nouvelle activité en base avec laquelle l'ancienne fusionne.</param>
        /// <param name="listeActiviteATraiter">Liste d'activités ayant un lien de groupe vers l'ancienne activité.</param>
        /// <param name="listeActiviteModifiee">Liste des activités impactées par le traitement.</param>
        /// <returns>Un résultat de traitement métier.</returns>
        private static BusinessResult ModifierLiensGroupe(Activite ancienneActivite, Activite nouvelleActivite, IEnumerable<Activite> listeActiviteATraiter, List<Activite> listeActiviteModifiee)
        {
            var resultat = new BusinessResult();
            // Mise à jour des activités qui sont liées avec l'ancienne activité
            foreach (var activite in listeActiviteATraiter)
            {
                LigneGroupeActivite lgCourant = null;
                for (int i = activite.ListeLigneGroupeActivite.Count - 1; i >= 0; i--)
                {
                    lgCourant = activite.ListeLigneGroupeActivite[i];
                    // Lines pointing to the old activity are redirected to the target activity, or
                    // removed when the linking activity is a parent or child of the target.
                    if (lgCourant.ActiviteId.IsEqual(ancienneActivite.Id))
                    {
                        if (ActiviteRules.EstSurOuSousActivite(activite, nouvelleActivite))
                        {
                            // Division impossible (sur ou sous activite), Le lien de groupe doit être supprimé
                            activite.ListeLigneGroupeActivite.RemoveAt(i);
                            resultat.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle,
                                                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmoActiviteSuppressionLigneGroupe",
                                                CodeActiviteRules.AssemblerCodeActivite(lgCourant.RadicalCodeActivite),
                                                CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite));
                        }
                        else
                        {
                            // Si il existe déjà un lien de groupe vers la nouvelle activité, alors on cumule les pourcentages et on supprime le lien existant.
                            var lignePourPourcentageCumule = activite.ListeLigneGroupeActivite
                                                                     .FirstOrDefault(l => l.ActiviteId.Equals(nouvelleActivite.Id));
                            if (lignePourPourcentageCumule != null)
                            {
                                // If the activity already has a line to the target, the two
                                // percentages are merged into the redirected line and capped at
                                // 100. Example: 60 + 50 gives 100.
                                activite.ListeLigneGroupeActivite.Remove(lignePourPourcentageCumule);
                                lgCourant.Pourcentage += lignePourPourcentageCumule.Pourcentage;
                                if (lgCourant.Pourcentage > 100)
                                {
                                    lgCourant.Pourcentage = 100;
                                }
                            }
                            // Simple mise à jour du lien de groupe.
                            lgCourant.ActiviteId = nouvelleActivite.Id;
                            lgCourant.RadicalCodeActivite = nouvelleActivite.CodeActivite;
                        }
                        // The list is checked before adding, so an activity is added at most once.
                        if (!listeActiviteModifiee.Contains(activite))
                        {
                            listeActiviteModifiee.Add(activite);
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Applique les règles de traitement des liens de quantité aux activités.
        /// </summary>
        /// <param name="correspondance">Correspondance à traiter ayant les options de fusion.</param>
        /// <param name="ancienneActivite">Ancienne activité, celle à supprimer.</param>
        /// <param name="nouvelleActivite">Nouvelle activité en base avec laquelle l'ancienne fusionne.</param>
        /// <returns>Un résultat de traitement métier.</returns>
        private static BusinessResult<bool> ModifierQuantitesLiees(CorrespondanceActivites correspondance, Activite ancienneActivite, Activite nouvelleActivite)
        {
            var resultat = new BusinessResult<bool>() 
            { 
                Value = false 
            };
            // On parcourt les quantités sur l'ordre pour avoir l'ordre parfaitement respecté à la création.
            foreach (var qteA in ancienneActivite.ListeActiviteQuantite.OrderBy(actQ => actQ.Ordre))
            {
                // Si la quantité de l'ancienne activité n'existe pas sur la nouvelle, elle doit être ajoutée si la reprise est activée.
                // On prend alors l'ordre suivant, on change l'id d'activité avant d'insérer la nouvelle ligne.
                var qteNouvelleActivite = nouvelleActivite.ListeActiviteQuantite.Find(q => q.QuantiteId.IsEqual(qteA.QuantiteId));
                if (qteNouvelleActivite == null)
                {
                    // A quantity missing on the target is taken over only when
                    // EstRepriseQuantitesInexistantes is set. Otherwise it is dropped.
                    if (correspondance.EstRepriseQuantitesInexistantes)
                    {
                        // The copy is a deep one, so the old activity's line is never handed over
                        // to the target. Its ActiviteId is then repointed to the target.
                        var qte = qteA.DeepCopy();
                        // Vérification de la présence de doublon d'ordre dans la liste des quantités
                        if (nouvelleActivite.ListeActiviteQuantite.Count > 0)
                        {
                            // A copied quantity gets the next order after the target's current
                            // maximum, or 1 when the target has no quantities, so no two
                            // quantities share an order.
                            qte.Ordre = nouvelleActivite.ListeActiviteQuantite.Max(q => q.Ordre) + 1;
                        }
                        else
                        {
                            qte.Ordre = 1;
                        }
                        qte.ActiviteId = nouvelleActivite.Id;
                        nouvelleActivite.ListeActiviteQuantite.Add(qte);
                        resultat.Value = true;
                    }
                }
                else
                {
                    // Sinon on cumule les valeurs
                    qteNouvelleActivite.Valeur += qteA.Valeur;
                    resultat.Value = true;
                }
            }
            return resultat;
        }
        #endregion
    }
}
