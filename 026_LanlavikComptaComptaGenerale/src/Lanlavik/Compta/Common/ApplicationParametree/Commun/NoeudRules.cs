using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{

    /// <summary>
    /// Helpers for compiled formula nodes: they convert relation nodes into instance nodes, order
    /// instance paths, and manage the manipulations queued on an instance.
    /// </summary>
    public static class NoeudRules
    {
        /// <summary>
        /// A node that is already an instance is returned as is. A class relation or a tuple
        /// relation is wrapped in an instance reached through that relation. Any other node,
        /// including null, gives null.
        /// </summary>
        public static NoeudInstanceClasseOuNuple ObtenirNoeudInstanceClasseOuNupleDepuisExpression(Noeud expressionCompilee)
        {
            var noeudInstanceClasseOuNuple = expressionCompilee as NoeudInstanceClasseOuNuple;
            if (noeudInstanceClasseOuNuple == null)
            {
                // A class relation is tested before a tuple relation, and the variable is reused
                // for the second cast.
                NoeudRelationClasseOuNuple noeudRelationClasseOuNuple = expressionCompilee as NoeudRelationClasseMetier;
                if (noeudRelationClasseOuNuple != null)
                {
                    noeudInstanceClasseOuNuple = new NoeudInstanceClasseParRelation() { NoeudRelation = noeudRelationClasseOuNuple };
                }
                else
                {
                    noeudRelationClasseOuNuple = expressionCompilee as NoeudRelationNuple;
                    if (noeudRelationClasseOuNuple != null)
                    {
                        noeudInstanceClasseOuNuple = new NoeudInstanceNupleParRelation() { NoeudRelation = noeudRelationClasseOuNuple };
                    }
                }
            }

            return noeudInstanceClasseOuNuple;
        }

        /// <summary>
        /// Permet de récupérer les instances issus du cheminInstance transmis, représentées sous forme de pile.
        /// Dans la pile, les instances sont ordonnées de telle sorte que une instance <b>Classe métier E</b> ou <b>Nuple N</b> puisse être l'instance porteuse d'une (plusieurs) relation(s).
        /// <b>Le chemin sera ordonné par ordre croissant : pour accedercompte.tiers.adresse il faut que la pile commence par le noeud tiers puis tiersAdresse et enfin adresse</b>.
        /// </summary>
        /// <param name="cheminInstance">Chemin de l'instance pour laquelle on souhaite construire une pile.</param>
        /// <returns>Pile d'instances.</returns>
        public static List<NoeudInstanceClasseOuNuple> ConstruirePileCompilation(this NoeudInstanceClasseOuNuple cheminInstance)
        {
            var pileSauvegarde = new List<NoeudInstanceClasseOuNuple>();
            // Only instances reached through a relation recurse. A root instance ends the
            // recursion and is the first element of the list.
            var cheminSecondaire = cheminInstance as NoeudInstanceClasseOuNupleParRelation;
            if (cheminSecondaire != null)
            {
                NoeudInstanceClasseOuNuple nextChemin = null;
                if (cheminSecondaire.NoeudRelation != null)
                {
                    // With no relation, the recursion receives null and adds nothing, so the list
                    // then starts at this node.
                    nextChemin = cheminSecondaire.NoeudRelation.InstancePorteuseAbsolue;
                }

                // The carrier path is added before the current node, so the list runs from root to
                // leaf. Example: for compte.tiers.adresse the list is tiers, tiersAdresse,
                // adresse.
                pileSauvegarde.AddRange(ConstruirePileCompilation(nextChemin));
                pileSauvegarde.Add(cheminSecondaire);
            }
            else if (cheminInstance != null)
            {
                pileSauvegarde.Add(cheminInstance);
            }

            return pileSauvegarde;
        }

        public static bool EstFormuleDonneeMappee(this Noeud formuleCalcul)
        {
            return EstFormuleDonneeMappee(formuleCalcul as NoeudUnaire);
        }

        public static bool EstFormuleDonneeMappee(NoeudUnaire formuleCalcul)
        {
            // This relies on the declaration order of EnumOperateurUnaire. Every operator declared
            // between InclusionDonneesNonCalculees and ExclusionDonneesNonCalculees, both
            // included, counts as a mapped data formula.
            return formuleCalcul != null && formuleCalcul.Operateur >= EnumOperateurUnaire.InclusionDonneesNonCalculees && formuleCalcul.Operateur <= EnumOperateurUnaire.ExclusionDonneesNonCalculees;
        }

        /// <summary>
        /// Permet de savoir si le noeud est un type simple (ni classe, ni nuple, ni polymorphisme)
        /// </summary>
        /// <param name="noeud">Noeud à tester</param>
        public static bool EstTypeSimple(Noeud noeud)
        {
            // Unknown is also excluded, so a node whose type is not resolved is never treated as
            // simple.
            return noeud != null && noeud.TypeNoeud != EnumTypeDonnee.InstanceClasseMetier && noeud.TypeNoeud != EnumTypeDonnee.InstanceNuple && noeud.TypeNoeud != EnumTypeDonnee.InstanceClasseMetier && noeud.TypeNoeud != EnumTypeDonnee.Aucun;
        }

        /// <summary>
        /// Utilisé pour la sauvegarde de formule, permet la récupération de l'id de la relation de classe ou 
        /// du nuple selon la relation passée en paramètre
        /// </summary>
        /// <param name="noeudInstanceOuRelation">relation à viser</param>
        /// <param name="obtentionRelationClasseMetier">Méthode permettant de quérier la base pour la récupération de l'id d'une relation classe métier</param>
        /// <param name="obtentionRelationClasseMetierFiltree">Méthode permettant de quérier la base pour la récupération de l'id d'une relation classe métier filtrée</param>
        /// <param name="obtentionRelationNuple">Méthode permettant de quérier la base pour la récupération de l'id d'une relation nuple</param> 
        /// <returns>Id de la classe ou du nuple lié par la relation</returns>
        public static Lanlavik.Data.BusinessResult<Guid?> ObtenirClasseOuNupleId(
             this Noeud noeudInstanceOuRelation,
             Func<Guid, Guid, bool, Lanlavik.Data.BusinessResult<Guid?>> obtentionRelationClasseMetier,
             Func<Guid, Guid, Lanlavik.Data.BusinessResult<Guid?>> obtentionRelationClasseMetierFiltree,
             Func<Guid, Guid, Lanlavik.Data.BusinessResult<Guid?>> obtentionRelationNuple
            )
        {
            var businessResult = new Lanlavik.Data.BusinessResult<Guid?>();

            // noeudInstanceOuRelation must not be null. Any node that is neither a class nor a
            // tuple returns an empty result.
            if (noeudInstanceOuRelation.TypeNoeud == EnumTypeDonnee.InstanceNuple || noeudInstanceOuRelation.TypeNoeud == EnumTypeDonnee.InstanceClasseMetier)
            {
                var noeudInstanceClasseOuNuple = noeudInstanceOuRelation as NoeudInstanceClasseOuNupleParRelation;
                if (noeudInstanceClasseOuNuple != null)
                {
                    // Masquage pour laisser la relation
                    noeudInstanceOuRelation = noeudInstanceClasseOuNuple.NoeudRelation;
                }

                var noeudRelationClasseMetier = noeudInstanceOuRelation as NoeudRelationClasseMetier;
                if (noeudRelationClasseMetier != null)
                {
                    // A filtered relation only uses the filtered delegate and never falls back to
                    // the unfiltered one. If that delegate is null, Value stays null.
                    if (noeudRelationClasseMetier.EstRelationFiltree)
                    {
                        if (obtentionRelationClasseMetierFiltree != null)
                        {
                            businessResult.MergeAll(obtentionRelationClasseMetierFiltree(
                                noeudRelationClasseMetier.InstancePorteuseAbsolue.Id,
                                noeudRelationClasseMetier.Id
                            ));
                        }
                    }
                    else if (obtentionRelationClasseMetier != null)
                    {
                        // Only the unfiltered lookup receives the inverse-relation flag.
                        businessResult.MergeAll(obtentionRelationClasseMetier(
                            noeudRelationClasseMetier.InstancePorteuseAbsolue.Id,
                            noeudRelationClasseMetier.Id,
                            noeudRelationClasseMetier.EstRelationInverse
                        ));
                    }
                }
                else
                {
                    var noeudRelationNuple = noeudInstanceOuRelation as NoeudRelationNuple;
                    if (noeudRelationNuple != null)
                    {
                        if (obtentionRelationNuple != null)
                        {
                            businessResult.MergeAll(obtentionRelationNuple(
                                noeudRelationNuple.InstancePorteuseAbsolue.Id,
                                noeudRelationNuple.Id
                            ));
                        }
                    }
                    else // Cas des noeud à la racine
                    {
                        var noeudRacine = noeudInstanceOuRelation as NoeudInstanceClasseOuNuple;
                        if (noeudRacine != null)
                        {
                            // A root instance needs no query: its own Id is the result.
                            businessResult.Value = noeudRacine.Id;
                        }
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Obtient ou créé la liste des manipulations s'appliquant sur une donnée récupérée sur une instance.
        /// </summary>
        public static List<Noeud> ObtenirListeManipulations(this NoeudInstanceClasseOuNuple noeud)
        {
            // The list is created before the migration below, so AjouterManipulation always has a
            // list to add to.
            if (noeud != null && noeud.ListeManipulationInstances == null)
            {
                noeud.ListeManipulationInstances = new List<Noeud>();
            }

            // Compatibilité propriété obsolète.
            if (noeud?.CritereSelectionInstance != null)
            {
                // The obsolete criterion is turned into a selection filter at the end of the list.
                // It is then cleared, so repeated calls do not add it twice.
                noeud.AjouterManipulation(new NoeudUnaire
                {
                    Fils = noeud.CritereSelectionInstance,
                    Operateur = EnumOperateurUnaire.Filtrer
                });
                noeud.CritereSelectionInstance = null;
            }

            return noeud?.ListeManipulationInstances;
        }

        public static void AjouterManipulation(this NoeudInstanceClasseOuNuple noeud, Noeud manipulation)
        {
            if (manipulation != null)
            {
                // A null manipulation is ignored. If the list has not been created through
                // ObtenirListeManipulations, nothing is added and no exception is thrown.
                noeud.ListeManipulationInstances?.Add(manipulation);
            }
        }
    }
}
