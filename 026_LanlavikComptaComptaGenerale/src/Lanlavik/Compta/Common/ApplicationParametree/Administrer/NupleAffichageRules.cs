/*
 * Checks a display formula for a nuple and finds the single class or nuple it returns. First, the
 * compiled root node must be a class or nuple instance. Then the formula's output nodes are
 * listed, and each one is resolved to a class or nuple id through caller-supplied relation
 * lookups. Filtered relations are resolved through their underlying relation. Errors build up in a
 * BusinessResult, and each stage returns early once the result has failed.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;

    /// <summary>
    /// Méthodes métiers pour un <see cref="NupleAffichage"/>.
    /// </summary>
    public static class NupleAffichageRules
    {
        /// <summary>
        /// Vérifie la formule d'affichage.
        /// </summary>
        /// <param name="formule">Formule à vérifier.</param>
        /// <param name="formuleAffichage">Formule d'affichage.</param>
        /// <param name="methodeObtetionRelationClasseMetier">Methode d'obtention de <see cref="RelationClasseMetier"/>.</param>
        /// <param name="methodeObtetionRelationClasseMetierFiltree">Methode d'obtention de <see cref="RelationClasseMetierFiltree"/>.</param>
        /// <returns>Type Classe ou Nuple retournée par la formule d'affichage.</returns>
        public static BusinessResult<Guid?> VerificationFormuleAffichage(Noeud formule, DonneeFormule formuleAffichage, Func<Guid, BusinessResult<RelationClasseMetier>> methodeObtetionRelationClasseMetier, Func<Guid, BusinessResult<RelationClasseMetierFiltree>> methodeObtetionRelationClasseMetierFiltree)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            // Vérification du type de la formule
            result.Merge(VerificationTypeFormuleAffichage(formule, formuleAffichage));
            // Later stages need a class or nuple root, so a type error is returned at once and the
            // output analysis never runs.
            if (!result.IsSuccess)
            {
                return result;
            }

            // Sortie de formule: Liste des classeId ou nupleId
            BusinessResult<List<Noeud>> listeSortie = AnalyseurSortieFormule.ObtenirListeSortieFormule(formule);
            result.Merge(listeSortie);
            // Without an output list there is nothing to resolve, so the analysis errors are
            // returned as they are.
            if (!result.IsSuccess)
            {
                return result;
            }

            // The set keeps ids distinct, so several outputs of the same class count once. Only
            // truly different ids trigger the divergence error below.
            HashSet<Guid> listeClasseOuNupleIdUnquie = new HashSet<Guid>();
            foreach (Noeud noeud in listeSortie.Value)
            {
                // Both callbacks ignore the class id argument. A plain relation resolves to its
                // parent or child class, depending on the inverse flag. A filtered relation
                // resolves through its base relation.
                BusinessResult<Guid?> classeOuNupleId = NoeudRules.ObtenirClasseOuNupleId(noeud, (classeId, relationClasseMetierId, estRelationInverse) => ObtentionRelationClasseMetier(relationClasseMetierId, estRelationInverse, methodeObtetionRelationClasseMetier), (classeId, relationFiltreeClasseId) => ObtentionRelationClasseMetierFiltree(relationFiltreeClasseId, methodeObtetionRelationClasseMetier, methodeObtetionRelationClasseMetierFiltree), null);
                result.Merge(classeOuNupleId);
                if (!result.IsSuccess)
                {
                    // The first failing resolution ends the loop. The result then stays failed and
                    // is never given a value.
                    break;
                }

                // Outputs that resolve to null or Guid.Empty are skipped, so they never count as a
                // divergent type.
                if (!GuidHelper.IsNullOrEmpty(classeOuNupleId.Value))
                {
                    listeClasseOuNupleIdUnquie.Add((Guid)classeOuNupleId.Value);
                }
            }

            // Vérification des divergences de classe
            if (result.IsSuccess && listeClasseOuNupleIdUnquie.Count > 1)
            {
                // For example, outputs resolving to classes A, A and B give two distinct ids and
                // raise this error, while A and A alone pass.
                result.AddError(
                    BusinessErrorKindsApplicationParametree.PlusieursTypeclasseOuNupleRetour,
                    BusinessErrorResApplicationParametree.NupleAffichage.PlusieursTypeclasseOuNupleRetour);
            }

            if (result.IsSuccess)
            {
                // When the set is empty, FirstOrDefault gives Guid.Empty. A successful check with
                // no resolvable output therefore carries Guid.Empty rather than null.
                result.Value = listeClasseOuNupleIdUnquie.FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Vérifie qu'une formule d'affichage possède un type correct.
        /// </summary>
        /// <param name="noeud">Noeud de formule d'affichage à vérifier.</param>
        /// <param name="formule">Formule d'affichage à vérifier.</param>
        /// <returns>Le résultat de l'analyse.</returns>
        public static BusinessResult VerificationTypeFormuleAffichage(Noeud noeud, DonneeFormule formule)
        {
            BusinessResult result = new BusinessResult();
            switch (noeud.TypeNoeud)
            {
                case EnumTypeDonnee.InstanceClasseMetier:
                case EnumTypeDonnee.InstanceNuple:
                    // OK
                    break;
                // Every other node type, for instance Bool or Condition, is rejected and reported
                // against the formula's business expression.
                default:
                    result.AddError<string>(
                        () => formule.ExpressionMetier,
                        BusinessErrorKindsApplicationParametree.TypeRetourFormule,
                        BusinessErrorResApplicationParametree.Parseur.TypeClasseOuNupleAttendu);
                    break;
            }

            return result;
        }

        private static BusinessResult<Guid?> ObtentionRelationClasseMetier(Guid relationClasseId, bool estRelationInverse, Func<Guid, BusinessResult<RelationClasseMetier>> methodeObtetionRelationClasseMetier)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            BusinessResult<RelationClasseMetier> relationClasseMetierResult = methodeObtetionRelationClasseMetier(relationClasseId);
            result.Merge(relationClasseMetierResult);
            if (result.IsSuccess && relationClasseMetierResult.Value != null)
            {
                // Inverse navigation goes from child to parent, so the parent class is the target.
                // Forward navigation targets the child class. A successful lookup that returns
                // null leaves Value null.
                result.Value = estRelationInverse
                    ? relationClasseMetierResult.Value.ClasseMetierParentId
                    : relationClasseMetierResult.Value.ClasseMetierEnfantId;
            }

            return result;
        }

        private static BusinessResult<Guid?> ObtentionRelationClasseMetierFiltree(Guid relationFiltreeClasseId, Func<Guid, BusinessResult<RelationClasseMetier>> methodeObtetionRelationClasseMetier, Func<Guid, BusinessResult<RelationClasseMetierFiltree>> methodeObtetionRelationClasseMetierFiltree)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            BusinessResult<RelationClasseMetierFiltree> relationClasseMetierFiltreeResult = methodeObtetionRelationClasseMetierFiltree(relationFiltreeClasseId);
            result.Merge(relationClasseMetierFiltreeResult);
            if (result.IsSuccess && relationClasseMetierFiltreeResult.Value != null)
            {
                // A filtered relation is resolved through its base relation, always in the forward
                // direction, so the child class is looked up. That lookup's outcome is merged into
                // this result.
                result.MergeAll(ObtentionRelationClasseMetier(relationClasseMetierFiltreeResult.Value.RelationClasseMetierId, false, methodeObtetionRelationClasseMetier));
            }

            return result;
        }
    }
}
