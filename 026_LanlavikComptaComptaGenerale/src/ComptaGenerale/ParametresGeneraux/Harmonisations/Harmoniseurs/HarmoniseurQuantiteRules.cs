/*
 * Supports merging one quantity into another in two ways: it filters the quantity code
 * correspondences that can really apply, and it re-points activities from an old quantity to a new
 * one. The public FusionnerQuantitesLiees rewrites the QuantiteId of every matching
 * ActiviteQuantite. It then calls the private overload on each activity it touched, so the several
 * entries now sharing the new quantity collapse into one, with their values summed and the entry
 * orders renumbered.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    public static class HarmoniseurQuantiteRules
    {
        #region Méthodes statiques
        #region Méthodes statiques publiques

        public static IEnumerable<CorrespondanceQuantites> DonnerTableCorrespondancesReelles(IEnumerable<CorrespondanceQuantites> listeCorrespondance, IEnumerable<Quantite> listeQuantite)
        {
            IEnumerable<CorrespondanceQuantites> result = new List<CorrespondanceQuantites>();

            if (!listeCorrespondance.IsNullOrEmpty() && !listeQuantite.IsNullOrEmpty())
            {
                IEnumerable<CorrespondanceQuantites> validCorresp = HarmoniseurConceptRules.PurgerCorrespSansNouveauCodeEtDoublon(listeCorrespondance);

                foreach (CorrespondanceQuantites correspondance in validCorresp)
                {
                    CorrespondanceQuantites correspExistant = result.LastOrDefault(corr =>
                        //On vérifie si le code de la quantité est déjà ancien ou nouveau code
                        corr.AncienCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0 ||
                        corr.NouveauCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0);

                    // This uses the same selection rule as for journals: an entry is kept when its
                    // old code is an existing quantity code or is already the old or new code of
                    // an earlier kept entry, which lets chains such as Q1→Q2 then Q2→Q3 pass.
                    if ((correspExistant == null && listeQuantite.FirstOrDefault(j => j.Code.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0) != null) ||
                        correspExistant != null)
                    {
                        //Concaténation
                        result = result.Concat(new List<CorrespondanceQuantites> { correspondance });
                    }
                }
            }

            return result;
        }

        public static IEnumerable<Activite> FusionnerQuantitesLiees(IEnumerable<Activite> listeActivite, Quantite ancienneQuantite, Quantite nouvelleQuantite)
        {       
            List<Activite> listeActiviteTransfert = new List<Activite>();

            foreach (Activite activite in listeActivite)
            {
                foreach (ActiviteQuantite activiteQTE in activite.ListeActiviteQuantite)
                {
                    if (activiteQTE.QuantiteId.Equals(ancienneQuantite.Id))
                    {
                        //Il y a toujours une ACTIVITE_QTE à transférer
                        activiteQTE.QuantiteId = nouvelleQuantite.Id;
                        // An activity is added once per matching entry, so an activity holding two
                        // entries of the old quantity appears twice; the second merge then finds a
                        // single entry and does nothing.
                        listeActiviteTransfert.Add(activite);
                    }
                }
            }

            if (listeActiviteTransfert.Count > 0)
            {
                listeActiviteTransfert.ForEach(a => FusionnerQuantitesLiees(a, nouvelleQuantite));
                return listeActiviteTransfert;
            }
            else
            {
                // Callers receive null, not an empty list, when no activity used the old quantity.
                return null;
            }            
        }

        #endregion
        #region Méthodes statiques internes
        private static void FusionnerQuantitesLiees(Activite activite, Quantite nouvelleQuantite)
        {
            //On cherche les ACTIVITE_QTE transférées
            List<ActiviteQuantite> listeActiviteQTE = new List<ActiviteQuantite>();
            foreach (ActiviteQuantite activiteQTE in activite.ListeActiviteQuantite)
            {
                if (activiteQTE.QuantiteId.Equals(nouvelleQuantite.Id))
                    listeActiviteQTE.Add(activiteQTE);
            }

            // There is nothing to merge with a single entry; with two or more, the first one found
            // is kept and the others are folded into it.
            if (listeActiviteQTE.Count > 1)
            {
                //Fusion des ACTIVITE_QTE
                ActiviteQuantite activQTEDeRef = listeActiviteQTE.First();
                IEnumerable<ActiviteQuantite> activQTEToAdd = listeActiviteQTE.Skip(1);

                // This is true only if every merged entry had EstCumulAutoSousActivite set, and it
                // is forced back to false when the new quantity is not cumulable; the result is
                // written on the kept entry.
                bool estCumulAutoSousActiv = listeActiviteQTE.FirstOrDefault(aq => aq.EstCumulAutoSousActivite == false) == null;
                if (nouvelleQuantite.EstCumulable == false && estCumulAutoSousActiv)
                    estCumulAutoSousActiv = false;

                foreach (ActiviteQuantite ActivQTE in activQTEToAdd)
                {
                    // The values add up: entries of 10 and 4 leave one entry of 14.
                    activQTEDeRef.Valeur += ActivQTE.Valeur;
                    activQTEDeRef.EstCumulAutoSousActivite = estCumulAutoSousActiv;
                }

                //Suppression des ACTIVITE_QTE
                activite.ListeActiviteQuantite.RemoveRange(activQTEToAdd);

                //Mise à jour des ordres en série sans doublon
                int noOrdreSerie = 1;
                // The remaining entries are renumbered from 1 in their current Ordre order,
                // closing the gaps left by the removals: orders 2, 5, 7 become 1, 2, 3.
                foreach (ActiviteQuantite activQTE in activite.ListeActiviteQuantite.OrderBy(aq => aq.Ordre))
                {
                    activQTE.Ordre = noOrdreSerie;
                    noOrdreSerie++;
                }
            }
        }
        #endregion
        #endregion
    }
}
