/*
 * Flattens one master/detail group into a single list of field values, giving each value a column
 * number that allows for the columns of the balancing segments placed before it. Master values
 * come first, in input order, and the detail line's values come last. The shifted number is
 * written onto the existing value objects, so the caller's lines see it as well as the returned
 * list.
 */
using Lanlavik.Data;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// On reconstitue les valeurs des champs à partir du segment
    /// </summary>
    public class ReconstituerLignesRules : IReconstituerLignesRules
    {
        /// <summary>
        /// Reconstitution de la ligne
        /// </summary>
        /// <param name="lignesMaitre">lignes maitres</param>
        /// <param name="ligneDetail">ligne  de détail</param>
        /// <param name="listeSegment">liste des segments</param>
        public List<ImportValeurChamps> ReconstituerLigne(List<ImportLigne> lignesMaitre, ImportLigne ligneDetail, List<Collaboratif.Segment> listeSegment)
        {
            List<ImportValeurChamps> reconstitution = new List<ImportValeurChamps>();
            foreach (ImportLigne ligneMaitre in lignesMaitre)
            {
                // A master whose segment order is 0 keeps its own column numbers; any other master
                // is shifted.
                if (ligneMaitre.Segment.NoOrdre != 0)
                {
                    int nbColonneAvant = 0;
                    foreach (Collaboratif.Segment segment in listeSegment)
                    {
                        // Only balancing segments with a strictly lower order count. For example,
                        // with balancing segments of order 1 (3 columns) and order 2 (2 columns),
                        // a master in the order-2 segment gets an offset of 3.
                        if (segment.NoOrdre < ligneMaitre.Segment.NoOrdre && segment.TypeSegment == TypeSegment.Equilibrage)
                        {
                            nbColonneAvant += segment.ListeColonne.Count;
                        }
                    }

                    foreach (ImportValeurChamps colonneValeurChamps in ligneMaitre.ListeColonneValeurChamps)
                    {
                        // Continuing the example, column 4 of that master becomes 7.
                        colonneValeurChamps.NumeroColonneApresSegments = colonneValeurChamps.NumeroColonne + nbColonneAvant;
                    }
                    reconstitution.AddRange(ligneMaitre.ListeColonneValeurChamps);
                }
                else
                {
                    foreach (ImportValeurChamps colonneValeurChamps in ligneMaitre.ListeColonneValeurChamps)
                    {
                        colonneValeurChamps.NumeroColonneApresSegments = colonneValeurChamps.NumeroColonne;
                    }
                    reconstitution.AddRange(ligneMaitre.ListeColonneValeurChamps);
                }
            }
            // The detail line is shifted past every balancing column, whatever its order; in the
            // example that is 5, so detail column 1 becomes 6.
            int totalColonnesEquilibrage = listeSegment.Where(item => item.TypeSegment == TypeSegment.Equilibrage).Sum(item => item.ListeColonne.Count);

            foreach (ImportValeurChamps colonneValeurChamps in ligneDetail.ListeColonneValeurChamps)
            {
                colonneValeurChamps.NumeroColonneApresSegments = colonneValeurChamps.NumeroColonne + totalColonnesEquilibrage;
            }

            reconstitution.AddRange(ligneDetail.ListeColonneValeurChamps);
            return reconstitution;
        }
    }
}
