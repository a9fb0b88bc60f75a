using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe de gestion des cardinalités.
    /// </summary>
    public static class EnumCardinaliteHelper
    {
        /// <summary>
        /// Filled once from Enum.GetValues, so the list follows the enum's declaration order and
        /// every "full list" result below is a copy of it; callers may mutate the returned lists
        /// without touching this one.
        /// </summary>
        private static List<EnumCardinalite> _listeCardinaliteComplete = new List<EnumCardinalite>(Enum.GetValues(typeof(EnumCardinalite)).Cast<EnumCardinalite>());

        /// <summary>
        /// Indique si la réalton est de type Unitaire : 01 ou 11.
        /// </summary>
        /// <param name="cardinalite">La cardinalité de la relation</param>
        /// <returns>True ou false</returns>
        public static bool EstUnitaire(this EnumCardinalite cardinalite)
        {
            return cardinalite == EnumCardinalite.ZeroUn || cardinalite == EnumCardinalite.UnUn;
        }

        /// <summary>
        /// Permet de calculer la liste des cardinalités possibles pour les deux enfants d'une relation, en fonction des élements de cardinalité livrés..
        /// </summary>
        /// <param name="cardinalite">La cardinalité déjà livrée de la relation.</param>
        /// <param name="cardinaliteOpposee">La cardinalité déjà livrée de la relation opposée. Null si la relation opposée n'est pas encore renseignée.</param>
        /// <param name="relationEstLivree">Relation livrée ?</param>
        /// <param name="classeMetierOpposeeEstLivree">Classe métier opposé à la relation livrée ?</param>
        /// <returns>La liste des cardinalité possible pour cette relation, après prise en compte des cardinalités éventuellement déjà livrées, 
        /// de la cardinalité éventuellement livrée de la relation opposée et de la cardinalité éventuellement livrée de la classe opposée.</returns>
        public static List<EnumCardinalite> ObtenirCardinalitePossible(EnumCardinalite? cardinalite, 
                                                                       EnumCardinalite? cardinaliteOpposee,
                                                                       bool relationEstLivree,
                                                                       bool classeMetierOpposeeEstLivree)
        {
            var listeRetour = new List<EnumCardinalite>();

            // A relation not yet delivered starts from every cardinality, while a delivered one
            // may only widen from its delivered value, never narrow. Delivered with a null
            // cardinality yields an empty list before the opposite-side filter.
            if (!relationEstLivree)
            {
                listeRetour.AddRange(_listeCardinaliteComplete);  // On commence par toutes les propositions de cardinalité.

                // Once the opposite business class is delivered, a mandatory "1" bound can no
                // longer be imposed on it, so only the optional (zero) forms stay.
                if (classeMetierOpposeeEstLivree)
                {
                    listeRetour.RemoveAll(c => c == EnumCardinalite.UnN || c == EnumCardinalite.UnUn);  //On retire les éventuelles 1 pour le parent, car pas acceptées. En revanche, le 0 reste.
                }
            }
            else if (cardinalite.HasValue)
            {
                switch (cardinalite.Value)
                {
                    // A delivered ZeroUn may only grow to ZeroN, since adding a mandatory bound or
                    // reducing the upper bound would invalidate existing data.
                    case EnumCardinalite.ZeroUn:
                        listeRetour.Add(EnumCardinalite.ZeroUn);
                        listeRetour.Add(EnumCardinalite.ZeroN);
                        break;

                    case EnumCardinalite.ZeroN:
                        listeRetour.Add(EnumCardinalite.ZeroN);
                        break;

                    // UnUn is the most restrictive value, so any other cardinality only relaxes it
                    // and all are allowed.
                    case EnumCardinalite.UnUn:
                        listeRetour.AddRange(_listeCardinaliteComplete);
                        break;

                    // UnN may keep its upper bound N and only drop the lower bound to zero.
                    case EnumCardinalite.UnN:
                        listeRetour.Add(EnumCardinalite.ZeroN);
                        listeRetour.Add(EnumCardinalite.UnN);
                        break;
                }
            }

            // Applied after either branch: two N sides are rejected, so with an opposite N side
            // only ZeroUn or UnUn can remain. Example: delivered UnN facing ZeroN gives an empty
            // list.
            if (cardinaliteOpposee == EnumCardinalite.UnN || cardinaliteOpposee == EnumCardinalite.ZeroN) //Dans ce cas, une cardinalité "N" est impossible
            {
                listeRetour.RemoveAll(c => c == EnumCardinalite.UnN || c == EnumCardinalite.ZeroN);
            }

            return listeRetour;
        }

        /// <summary>
        /// Permet de calculer la liste des cardinalités possibles pour le parent d'une relation liée à des classes métiers, en fonction des élements de cardinalité livrés.
        /// </summary>
        /// <param name="cardinaliteLivree">La cardinalité déjà livrée de la relation</param>
        /// <param name="relationEstLivree">Vrai si la relation est déjà livrée et donc si la cardinalité peut être déjà livrée.</param>
        /// <param name="classeMetierEnfantEstLivree">Indique si la classe métier de l'enfant est déjà livrée.</param>
        /// <returns>La liste des cardinalités possible pour ce parent, après prise en compte des cardinalités éventuellement livrées.</returns>
        public static List<EnumCardinalite> ObtenirCardinaliteParentRelationClasseMetierPossible(EnumCardinalite? cardinaliteLivree,
                                                                                     bool relationEstLivree,
                                                                                     bool classeMetierEnfantEstLivree)
        {
            var listeRetour = new List<EnumCardinalite>();

            // ZeroUn is always offered to the parent, whatever has been delivered.
            listeRetour.Add(EnumCardinalite.ZeroUn);

            if (!relationEstLivree)
            {
                // UnUn is offered only while the child class is not delivered, both for a new
                // relation and for one already delivered as UnUn; a delivered ZeroUn never goes
                // back to UnUn.
                if(!classeMetierEnfantEstLivree)
                {
                    listeRetour.Add(EnumCardinalite.UnUn);
                }
            }
            else if(cardinaliteLivree == EnumCardinalite.UnUn && !classeMetierEnfantEstLivree)
            {
                listeRetour.Add(EnumCardinalite.UnUn);
            }

            return listeRetour;
        }

        /// <summary>
        /// Permet de calculer la liste des cardinalités possibles pour l'enfant d'une relation liée à des classes métiers, en fonction des élements de cardinalité livrés.
        /// </summary>
        /// <param name="cardinaliteLivree">La cardinalité déjà livrée de la relation</param>
        /// <param name="relationEstLivree">Vrai si la relation est déjà livrée et donc si la cardinalité peut être déjà livrée.</param>
        /// <param name="estAutoriseRelation1X"></param>
        /// <param name="estAutoriseRelation0X"></param>
        /// <returns>La liste des cardinalités possible pour cet enfant, après prise en compte des cardinalités éventuellement livrées.</returns>
        public static List<EnumCardinalite> ObtenirCardinaliteEnfantRelationClasseMetierPossible(EnumCardinalite? cardinaliteLivree,
                                                                                                 bool relationEstLivree,
                                                                                                 bool estAutoriseRelation1X,
                                                                                                 bool estAutoriseRelation0X)
        {           
            var listeRetour = new List<EnumCardinalite>();

            // Same widening rules as for the two sides of a generic relation, but the filtering
            // here depends on the caller's permissions instead of the opposite cardinality.
            if (!relationEstLivree)
            {
                listeRetour.AddRange(_listeCardinaliteComplete);
            }
            else if(cardinaliteLivree.HasValue)
            {
                switch (cardinaliteLivree.Value)
                {
                    case EnumCardinalite.ZeroUn:
                        listeRetour.Add(EnumCardinalite.ZeroUn);
                        listeRetour.Add(EnumCardinalite.ZeroN);
                        break;

                    case EnumCardinalite.ZeroN:
                        listeRetour.Add(EnumCardinalite.ZeroN);
                        break;

                    case EnumCardinalite.UnUn:
                        listeRetour.AddRange(_listeCardinaliteComplete);
                        break;

                    case EnumCardinalite.UnN:
                        listeRetour.Add(EnumCardinalite.ZeroN);
                        listeRetour.Add(EnumCardinalite.UnN);
                        break;
                }
            }

            // Runs even for a delivered relation, so a forbidden family is removed from the
            // widened list too; with both flags false the result is always empty.
            FiltrerCardinalitesPourRelationNonLivree(estAutoriseRelation1X, estAutoriseRelation0X, listeRetour);

            return listeRetour;
        }

        private static void FiltrerCardinalitesPourRelationNonLivree(bool estAutoriseRelation1X, bool estAutoriseRelation0X, List<EnumCardinalite> listeCardinalite)
        {
            FiltrerRelations1X(estAutoriseRelation1X, listeCardinalite);
            FiltrerRelations0X(estAutoriseRelation0X, listeCardinalite);
        }

        private static void FiltrerRelations0X(bool estAutoriseRelation0X, List<EnumCardinalite> listeCardinalite)
        {
            if(!estAutoriseRelation0X)
            {
                listeCardinalite.RemoveAll(c => c == EnumCardinalite.ZeroUn || c == EnumCardinalite.ZeroN);
            }
        }

        private static void FiltrerRelations1X(bool estAutoriseRelation1X, List<EnumCardinalite> listeCardinalite)
        {
            if(!estAutoriseRelation1X)
            {
                listeCardinalite.RemoveAll(c => c == EnumCardinalite.UnN || c == EnumCardinalite.UnUn);
            }
        }
    }
}
