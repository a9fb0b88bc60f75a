namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contient les règles de gestion liées aux paramétrages de l'application.
    /// </summary>
    public static class RelationClasseMetierRules
    {
        /// <summary>
        /// Verifie si une relation declare une reference a une classe métier,
        /// qui elle appel cette meme relation.
        /// </summary>
        /// <param name="classeMetierId">Identifiant de la classe métier.</param>
        /// <param name="relationClasseMetierId">Identifiant de la relation que l'on veut vérifier.</param>
        /// <param name="element">Élément concerné par la vérification (Version, Ecran ou RelationClasseMetier).</param>
        /// <param name="listeDefinitionClasse">Liste des classes métiers.</param>
        /// <returns>Une liste remplie ...</returns>
        public static BusinessResult<List<VerificationParametrage>> VerifierReferenceCirculaire(Guid classeMetierId, Guid relationClasseMetierId, VersionElement element, List<DefinitionClasse> listeDefinitionClasse)
        {
            // Starts the check with no extra relations to test beyond those declared on the
            // classes.
            return VerifierReferenceCirculaire(classeMetierId, relationClasseMetierId, element, listeDefinitionClasse, new HashSet<RelationClasseMetierPourUtilisation>());
        }

        /// <summary>
        /// Verifie si une relation declare une reference a une classe métier,
        /// qui elle appel cette meme relation.
        /// </summary>
        /// <param name="classeMetierId">Identifiant de la classe métier.</param>
        /// <param name="relationClasseMetierId">Identifiant de la relation que l'on veut vérifier.</param>
        /// <param name="element">Élément concerné par la vérification (Version, Ecran ou RelationClasseMetier).</param>
        /// <param name="listeDefinitionClasse">Liste des classes métiers.</param>
        /// <param name="listeRelationComplementaireATester">Liste des relations à tester.</param>
        /// <returns>Une liste remplie ...</returns>
        public static BusinessResult<List<VerificationParametrage>> VerifierReferenceCirculaire(Guid classeMetierId, Guid relationClasseMetierId, VersionElement element, List<DefinitionClasse> listeDefinitionClasse, HashSet<RelationClasseMetierPourUtilisation> listeRelationComplementaireATester)
        {
            Stack<RelationClasseMetierPourUtilisation> pileRelationParcourues = new Stack<RelationClasseMetierPourUtilisation>();
            // First throws if the class or the relation is absent from listeDefinitionClasse, so
            // both must be present in it.
            var relation = listeDefinitionClasse.First(d => GuidHelper.IsEqual(d.ClasseMetier.Id, classeMetierId)).ListeRelationClasseMetier.First(r => GuidHelper.IsEqual(r.Id, relationClasseMetierId));
            return VerifierReferenceCirculaire(classeMetierId, relation, element, listeDefinitionClasse, listeRelationComplementaireATester, pileRelationParcourues);
        }

        private static BusinessResult<List<VerificationParametrage>> VerifierReferenceCirculaire(Guid classeMetierId, RelationClasseMetierPourUtilisation relation, VersionElement element, List<DefinitionClasse> listeDefinitionClasse, HashSet<RelationClasseMetierPourUtilisation> listeRelationComplementaireATester, Stack<RelationClasseMetierPourUtilisation> pileRelationDejaTraite)
        {
            var result = new BusinessResult<List<VerificationParametrage>>() { Value = new List<VerificationParametrage>() };
            if (pileRelationDejaTraite == null)
            {
                pileRelationDejaTraite = new Stack<RelationClasseMetierPourUtilisation>();
            }

            // The stack holds the current path from the starting relation. Meeting a relation
            // already on it means the path loops back, so the error is reported with that path.
            if (pileRelationDejaTraite.Any(r => GuidHelper.IsEqual(r.Id, relation.Id)))
            {
                result.Value.Add(new VerificationParametrage(element, EnumEtatValidation.Erreur, ObtenirMessageReferenceCirculaire(classeMetierId, pileRelationDejaTraite, listeDefinitionClasse)));
                return result;
            }

            // Pushed before descending and popped by the caller after each child call, so the
            // stack only ever holds the current path.
            pileRelationDejaTraite.Push(relation);

            // Only relations with a unitary child cardinality are followed, plus the extra
            // relations whose parent is this child class. First throws if the child class is not
            // in the list.
            var listeRelationATraiter = listeDefinitionClasse.First(d => GuidHelper.IsEqual(d.ClasseMetier.Id, relation.ClasseMetierEnfantId)).ListeRelationClasseMetier.Where(r => EnumCardinaliteHelper.EstUnitaire(r.CardinaliteEnfant)).Concat(listeRelationComplementaireATester.Where(r => Equals(r.ClasseMetierParentId, relation.ClasseMetierEnfantId)));

            foreach (var relationATraiter in listeRelationATraiter)
            {
                result.MergeAndAddRange(VerifierReferenceCirculaire(classeMetierId, relationATraiter, element, listeDefinitionClasse, listeRelationComplementaireATester, pileRelationDejaTraite));
                // Pops the relation the child call pushed. When the child call found a loop and
                // returned early, it pushed nothing, so this pops the current relation instead;
                // the break right after stops any further use of the stack.
                pileRelationDejaTraite.Pop();

                // Stops at the first failure or the first loop found, so at most one circular
                // reference message is produced.
                if (!result.IsSuccess)
                {
                    break;
                }

                // On s'arrete si l'on a une erreur
                if (result.Value.Count > 0)
                {
                    break;
                }
            }

            return result;
        }

        private static string ObtenirMessageReferenceCirculaire(Guid classeMetierId, Stack<RelationClasseMetierPourUtilisation> pileRelationParcourues, List<DefinitionClasse> listeDefinitionClasse)
        {
            var classeMetier = listeDefinitionClasse.First(d => GuidHelper.IsEqual(d.ClasseMetier.Id, classeMetierId));
            var strClasseMetierBoucle = classeMetier.ClasseMetier.Perimetre + "-" + classeMetier.ClasseMetier.CodeClasse;

            // Enumerating a stack gives top first; copying it into a new stack flips the order, so
            // the path reads from the first relation to the last. For example, with A pushed
            // before B the message shows "Perimetre-CodeClasse.A.B".
            Stack<RelationClasseMetierPourUtilisation> pileRelationParcouruesReverse = new Stack<RelationClasseMetierPourUtilisation>(pileRelationParcourues);

            List<string> listeElementPile = new List<string>();
            listeElementPile.Add(strClasseMetierBoucle);
            listeElementPile.AddRange(pileRelationParcouruesReverse.Select(r => r.Libelle));

            var chaineRepresentantPile = string.Join(".", listeElementPile);

            return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageValidationVersion.InfoReferenceCirculaire", strClasseMetierBoucle, chaineRepresentantPile);
        }
    }
}
