using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Spécifications des méthodes disponibles pour la classe ValeurQuantite
    /// </summary>
    public static class ValeurQuantiteRules
    {
        #region OrdonnerListeTypeExercice
        /// <summary>
        /// Permet de trier une liste de type d'exercice sur la priorité <see cref="TypeExercice"/> pour les unités.
        /// </summary>
        /// <param name="listeTypeExercice">La liste à trier.</param>
        /// <returns>La liste triée.</returns>
        public static IEnumerable<TypeExercice> OrdonnerListeTypeExercice(List<TypeExercice> listeTypeExercice)
        {
            // The check runs only when enumeration starts, because this is an iterator and a null
            // list is not reported at the call.
            if (listeTypeExercice == null)
            {
                throw new ArgumentNullException(nameof(listeTypeExercice));
            }

            // The output order is fixed at Prevu, DefinitifAnterieur, Definitif, Simulation,
            // whatever the input order. Duplicates collapse to one entry, and values outside these
            // four are dropped.
            if (listeTypeExercice.Contains(TypeExercice.Nmoins2))
            {
                yield return TypeExercice.Nmoins2;
            }

            if (listeTypeExercice.Contains(TypeExercice.Nmoins1))
            {
                yield return TypeExercice.Nmoins1;
            }

            if (listeTypeExercice.Contains(TypeExercice.N))
            {
                yield return TypeExercice.N;
            }

            if (listeTypeExercice.Contains(TypeExercice.Nplus1))
            {
                yield return TypeExercice.Nplus1;
            }
        }
        #endregion

        #region EstExerciceAnterieur
        /// <summary>
        /// Retourne si l'exercice en cours de traitements est antérieur à l'année d'observation.
        /// </summary>
        /// <param name="typeExercice">Type d'Exercice.</param>
        /// <returns>Retourne si l'exercice en cours de traitements est antérieur à l'année d'observation.</returns>
        public static bool EstExerciceAnterieur(TypeExercice typeExercice)
        {
            // Prevu counts as prior together with DefinitifAnterieur; Definitif and Simulation do
            // not.
            if (typeExercice == TypeExercice.Nmoins1 || typeExercice == TypeExercice.Nmoins2)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region HarmoniserRegroupementVide
        /// <summary>
        /// Permettant d'assigner une chaine vide à chaque répartition ayant pour libelle de regroupement une valeur null
        /// </summary>
        /// <param name="listeModele">Liste des modèles de quantité</param>
        public static void HarmoniserRegroupementVide(IEnumerable<ModeleQuantite> listeModele)
        {
            if (listeModele != null)
            {
                foreach (var modele in listeModele)
                {
                    if (modele.ListeModeleActivite != null)
                    {
                        foreach (var repartition in modele.ListeModeleActivite)
                        {
                            // Null labels and labels made only of whitespace both become an empty
                            // string. For example, "   " becomes "".
                            if (repartition.LibelleRegroupement == null)
                            {
                                repartition.LibelleRegroupement = string.Empty;
                            }
                            else if (string.IsNullOrEmpty(repartition.LibelleRegroupement.Trim()))
                            {
                                repartition.LibelleRegroupement = string.Empty;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region CalculerActivitesCumulees
        /// <summary>
        /// Procédure d'analyse de l'arbre permettant de changer le cumul automatique des sous-activités sur les activités parentes
        /// </summary>
        /// <param name="arbreActivite">Arbre des activités</param>
        /// <param name="listeActiviteQuantiteModifiees">contient uniquement les activiteQuantite qui pourraient entrainer un changement dans l'arbre quand ils sont automatiques</param>
        /// <returns>La liste des activitéQuantité parentes modifiées</returns>
        public static List<ActiviteQuantite> CalculerActivitesCumulees(ArbreActivite arbreActivite, IEnumerable<ActiviteQuantite> listeActiviteQuantiteModifiees)
        {
            List<ActiviteQuantite> listeRetourActiviteQuantite = new List<ActiviteQuantite>();
            foreach (ActiviteQuantite aqModifiee in listeActiviteQuantiteModifiees)
            {
                // Each modified value must already exist on its node for the same exercice and
                // quantite, because the delta is taken against the value still in the tree.
                NoeudActivite noeudActivite = ArbreActiviteRules.RechercherNoeud(aqModifiee.ActiviteId, arbreActivite.Root);
                ActiviteQuantite aqAncien = noeudActivite.ListeActiviteQuantite.Find(aq => GuidHelper.IsEqual(aq.ExerciceId, aqModifiee.ExerciceId) && GuidHelper.IsEqual(aq.QuantiteId, aqModifiee.QuantiteId));

                // Example: if the old value is 10 and the new value is 14, then 4 is added to each
                // parent whose sum is automatic.
                decimal differenceValeur = aqModifiee.Valeur - aqAncien.Valeur;
                IEnumerable<IActivite> listeSurActivite = ArbreActiviteRules.DonnerListeSurActivite(noeudActivite, arbreActivite);
                if (listeSurActivite.Count() > 0)
                {
                    foreach (IActivite surActivite in listeSurActivite)
                    {
                        ActiviteQuantite surActiviteQuantite = surActivite.ListeActiviteQuantite.Find(aq => GuidHelper.IsEqual(aq.ExerciceId, aqModifiee.ExerciceId) && GuidHelper.IsEqual(aq.QuantiteId, aqModifiee.QuantiteId));

                        if (surActiviteQuantite != null && surActiviteQuantite.EstCumulAutoSousActivite)
                        {
                            // When several children change the same parent, the deltas add up on
                            // the single entry already returned. For example, +4 and -1 give +3.
                            ActiviteQuantite aqListeRetour = listeRetourActiviteQuantite.Find(aq => GuidHelper.IsEqual(aq.ActiviteId, surActiviteQuantite.ActiviteId) && GuidHelper.IsEqual(aq.ExerciceId, surActiviteQuantite.ExerciceId) && GuidHelper.IsEqual(aq.QuantiteId, surActiviteQuantite.QuantiteId));
                            if (aqListeRetour != null)
                            {
                                aqListeRetour.Valeur += differenceValeur;
                            }
                            else
                            {
                                // This changes the tree's own parent object, and that same object
                                // is what gets returned.
                                surActiviteQuantite.Valeur = surActiviteQuantite.Valeur + differenceValeur;
                                listeRetourActiviteQuantite.Add(surActiviteQuantite);
                            }
                        }
                    }
                }
            }

            return listeRetourActiviteQuantite;
        }

        /// <summary>
        /// Procédure d'analyse de l'arbre permettant le cumul des activitées sur les parents
        /// </summary>
        /// <param name="arbreActivite">l'arbre contenant les informations</param>
        /// <returns>la liste des activitéQuantité modifiées</returns>
        public static List<ActiviteQuantite> CalculerActivitesCumulees(ArbreActivite arbreActivite)
        {
            List<ActiviteQuantite> listeActiviteModifiees = new List<ActiviteQuantite>();
            if (arbreActivite != null && arbreActivite.Root != null)
            {
                // A new empty list of processed entries is passed so that the walk starts with no
                // exclusions at the root.
                listeActiviteModifiees.AddRange(CalculerActivitesCumuleesNoeudEnfant(arbreActivite.Root, new List<ActiviteQuantite>()));
            }

            return listeActiviteModifiees;
        }

        /// <summary>
        /// Procédure récursive d'analyse de l'arbre
        /// </summary>
        /// <param name="noeud">noeud à analyser</param>
        /// <param name="listeActiviteDejaTraitees">liste des activitéQuantité déjà atteintes</param>
        /// <returns>liste d'activités modifiées</returns>
        public static List<ActiviteQuantite> CalculerActivitesCumuleesNoeudEnfant(NoeudActivite noeud, List<ActiviteQuantite> listeActiviteDejaTraitees)
        {
            List<ActiviteQuantite> listeActiviteModifiees = new List<ActiviteQuantite>();

            if (noeud.ListeActiviteQuantite != null)
            {
                foreach (var activiteQuantite in noeud.ListeActiviteQuantite)
                {
                    // Each node first recomputes its own automatic sums, and then its children are
                    // handled as subtrees.
                    CalculerCumulActiviteQuantite(noeud, activiteQuantite, listeActiviteModifiees);
                }
            }

            foreach (NoeudActivite noeudEnfant in noeud.ListeNoeudEnfant)
            {
                // Each child gets its own copy of the list, so entries marked on one branch never
                // hide entries on a sibling branch.
                var listeActiviteDejaTraiteesEnfants = new List<ActiviteQuantite>(listeActiviteDejaTraitees);
                foreach (ActiviteQuantite activiteQuantiteEnfant in noeudEnfant.ListeActiviteQuantite)
                {
                    // A child value is recomputed here only if no ancestor already handled the
                    // same quantite, exercice, axe and dossier.
                    if (listeActiviteDejaTraitees == null || listeActiviteDejaTraitees.FirstOrDefault(aq => GuidHelper.IsEqual(aq.QuantiteId, activiteQuantiteEnfant.QuantiteId) && GuidHelper.IsEqual(aq.ExerciceId, activiteQuantiteEnfant.ExerciceId) && GuidHelper.IsEqual(aq.AxeId, activiteQuantiteEnfant.AxeId) && GuidHelper.IsEqual(aq.DossierId, activiteQuantiteEnfant.DossierId)) == null)
                    {
                        CalculerCumulActiviteQuantite(noeudEnfant, activiteQuantiteEnfant, listeActiviteModifiees);
                        listeActiviteDejaTraiteesEnfants.Add(activiteQuantiteEnfant);
                    }
                }
                listeActiviteModifiees.AddRange(CalculerActivitesCumuleesNoeudEnfant(noeudEnfant, listeActiviteDejaTraiteesEnfants));
            }
            return listeActiviteModifiees;
        }

        /// <summary>
        /// Procédure permettant le cumul automatique d'une activitéquantité
        /// </summary>
        /// <param name="noeud">Noeud auquel appartient l'activitéquantité</param>
        /// <param name="activiteQuantite">activitéQuantité à cumuler</param>
        /// <param name="listeActivitesModifiees">liste des activités ayant subies une modification</param>
        /// <returns>Le cumul des activitésquantités</returns>
        public static decimal CalculerCumulActiviteQuantite(NoeudActivite noeud, ActiviteQuantite activiteQuantite, List<ActiviteQuantite> listeActivitesModifiees)
        {
            // Children are matched on quantite, exercice, axe and dossier. A node with no children
            // returns 0.
            decimal valeur = 0;
            if (activiteQuantite != null)
            {
                foreach (NoeudActivite noeudEnfant in noeud.ListeNoeudEnfant)
                {
                    ActiviteQuantite aqEnfant = noeudEnfant.ListeActiviteQuantite.FirstOrDefault(aq => GuidHelper.IsEqual(aq.QuantiteId, activiteQuantite.QuantiteId) && GuidHelper.IsEqual(aq.ExerciceId, activiteQuantite.ExerciceId) && GuidHelper.IsEqual(aq.AxeId, activiteQuantite.AxeId) && GuidHelper.IsEqual(aq.DossierId, activiteQuantite.DossierId));
                    if (aqEnfant != null)
                    {
                        // An automatic child adds only its own recomputed sum. A manual child adds
                        // its stored value plus the sum beneath it. For example, a manual child of
                        // 5 with a grandchild of 3 gives 8.
                        if (aqEnfant.EstCumulAutoSousActivite)
                        {
                            valeur += CalculerCumulActiviteQuantite(noeudEnfant, aqEnfant, listeActivitesModifiees);
                        }
                        else
                        {
                            valeur += aqEnfant.Valeur + CalculerCumulActiviteQuantite(noeudEnfant, aqEnfant, listeActivitesModifiees);
                        }
                    }
                }

                // Only automatic values are overwritten, and an entry is added to the list only
                // when the value actually changes. Manual values still return the sum of the
                // children below them.
                if (activiteQuantite.EstCumulAutoSousActivite && activiteQuantite.Valeur != valeur)
                {
                    activiteQuantite.Valeur = valeur;
                    listeActivitesModifiees.Add(activiteQuantite);
                }
            }

            return valeur;
        }
        #endregion
    }
}
