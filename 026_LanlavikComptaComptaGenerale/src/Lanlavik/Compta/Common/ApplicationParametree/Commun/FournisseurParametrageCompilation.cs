/*
 * Answers the formula compiler's questions about parametrised classes, nuples, their relations and
 * their data definitions. It reads them from a FournisseurParametrageBase for the one
 * ContextePourFormuleOuValeur given at construction. Lookups by code first ask the base provider
 * for matching ids, then load each distinct id's class or nuple definition and keep the parts that
 * match. Lookups by id load a single definition and pick the entry inside it. Every method builds
 * its own BusinessResult, merges each inner result into it and stops as soon as it no longer
 * reports success, so a list gathered so far can come back alongside a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GOLD;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur de paramétrage à la compilation des formules, lu depuis un fournisseur de paramétrage
    /// (définitions des classes et des n-uples) pour un contexte. Une recherche par code rend toutes les
    /// correspondances, tous périmètres confondus ; un élément inconnu donne une valeur nulle.
    /// </summary>
    public class FournisseurParametrageCompilation : IFournisseurParametrageCompilation
    {
        #region Classes imbriquées

        /// <summary>
        /// Parseur des formules construit depuis la grammaire de l'assemblage, à la première demande.
        /// </summary>
        private sealed class FournisseurParseurGrammaire : FournisseurParseurBase
        {
            /// <summary>
            /// Stays null until Parseur is first read, then holds the parser obtained from
            /// ParseurRules for the rest of this object's life.
            /// </summary>
            private Parser _parseur;

            public override Parser Parseur
            {
                // The null-coalescing assignment builds the parser only on the first read; later
                // reads return the same object, so the grammar is loaded once per
                // FournisseurParseurGrammaire.
                get { return _parseur ?? (_parseur = ParseurRules.ObtenirParseur()); }
            }
        }

        #endregion Classes imbriquées

        #region Attributs

        /// <summary>
        /// Source of every definition and id list; every lookup in this class goes through it and
        /// passes _contexte along.
        /// </summary>
        private readonly FournisseurParametrageBase _fournisseurParametrage;

        /// <summary>
        /// Fixed at construction and passed unchanged to every call on _fournisseurParametrage, so
        /// one instance answers for one context only.
        /// </summary>
        private readonly ContextePourFormuleOuValeur _contexte;

        /// <summary>
        /// Created with each compilation provider, so each instance owns its own lazily built
        /// parser rather than sharing one with other instances.
        /// </summary>
        private readonly FournisseurParseurBase _fournisseurParseur = new FournisseurParseurGrammaire();

        #endregion Attributs

        #region Constructeur

        /// <summary>
        /// Crée le fournisseur de paramétrage à la compilation.
        /// </summary>
        /// <param name="fournisseurParametrage">Le fournisseur des définitions.</param>
        /// <param name="contexte">Le contexte des formules et des valeurs.</param>
        public FournisseurParametrageCompilation(FournisseurParametrageBase fournisseurParametrage, ContextePourFormuleOuValeur contexte)
        {
            // Neither argument is checked here, so a null provider only shows up when a lookup
            // first calls it.
            _fournisseurParametrage = fournisseurParametrage;
            _contexte = contexte;
        }

        #endregion Constructeur

        #region IFournisseurParametrageCompilation

        /// <inheritdoc />
        public FournisseurParseurBase FournisseurParseur
        {
            get { return _fournisseurParseur; }
        }

        /// <inheritdoc />
        public BusinessResult<List<ClasseParametree>> ObtenirListeClasseParametree(string codeClasse)
        {
            // Value starts as an empty list, so callers get an empty list rather than null when no
            // id matches or when the id list comes back null.
            BusinessResult<List<ClasseParametree>> result = new BusinessResult<List<ClasseParametree>> { Value = new List<ClasseParametree>() };
            // Only ids come back here, with null passed as the first argument; the matching
            // definitions are loaded one by one in the loop below.
            BusinessResult<List<Guid>> resultId = _fournisseurParametrage.ObtenirListeClasseMetierId(null, codeClasse, _contexte);
            result.Merge(resultId);
            // A failed id lookup returns the empty list with that failure merged in.
            if (!result.IsSuccess || resultId.Value == null)
                return result;

            // Distinct avoids loading the same definition twice: ids [A, B, A] lead to two
            // definition loads and at most two classes in the list.
            foreach (Guid classeMetierId in resultId.Value.Distinct())
            {
                BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, false, _contexte);
                result.Merge(resultDefinition);
                // Stops at the first failed definition load; classes already added stay in the
                // returned list.
                if (!result.IsSuccess)
                    return result;
                // A missing definition, or one without ClasseMetier, is skipped silently instead
                // of being reported as an error.
                if (resultDefinition.Value?.ClasseMetier != null)
                    result.Value.Add(resultDefinition.Value.ClasseMetier);
            }

            return result;
        }

        /// <inheritdoc />
        public BusinessResult<ClasseParametree> ObtenirClasseParametree(Guid classeId)
        {
            BusinessResult<ClasseParametree> result = new BusinessResult<ClasseParametree>();
            // On success Value is the definition's ClasseMetier, or null when the definition or
            // its ClasseMetier is absent; on failure Value is never assigned.
            BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeId, false, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess)
                result.Value = resultDefinition.Value?.ClasseMetier;
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<NupleParametre> ObtenirNuple(Guid nupleId)
        {
            BusinessResult<NupleParametre> result = new BusinessResult<NupleParametre>();
            // Same pattern as ObtenirClasseParametree, taking the Nuple from the nuple definition.
            BusinessResult<DefinitionNuple> resultDefinition = _fournisseurParametrage.ObtenirDefinitionNuple(nupleId, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess)
                result.Value = resultDefinition.Value?.Nuple;
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<NupleParametre>> ObtenirListeNuple(string codeNuple)
        {
            BusinessResult<List<NupleParametre>> result = new BusinessResult<List<NupleParametre>> { Value = new List<NupleParametre>() };
            // Same two-step pattern as ObtenirListeClasseParametree: matching ids first, then one
            // definition per distinct id.
            BusinessResult<List<Guid>> resultId = _fournisseurParametrage.ObtenirListeNupleId(null, codeNuple, _contexte);
            result.Merge(resultId);
            if (!result.IsSuccess || resultId.Value == null)
                return result;

            foreach (Guid nupleId in resultId.Value.Distinct())
            {
                // Reuses ObtenirNuple, so each id goes through the same definition-to-Nuple
                // extraction; a null Nuple is skipped below rather than added.
                BusinessResult<NupleParametre> resultNuple = ObtenirNuple(nupleId);
                result.Merge(resultNuple);
                if (!result.IsSuccess)
                    return result;
                if (resultNuple.Value != null)
                    result.Value.Add(resultNuple.Value);
            }

            return result;
        }

        /// <inheritdoc />
        public BusinessResult<RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(Guid relationClasseMetierId, Guid? classeMetierParentId, Guid? classeMetierEnfantId)
        {
            BusinessResult<RelationClasseMetierPourUtilisation> result = new BusinessResult<RelationClasseMetierPourUtilisation>();
            // Parent classes whose definitions are searched for the relation; a given parent id
            // takes priority, and the child is used only to find parents when no parent is given.
            List<Guid> listeClasseParentId = new List<Guid>();
            if (classeMetierParentId.HasValue)
            {
                listeClasseParentId.Add(classeMetierParentId.Value);
            }
            else if (classeMetierEnfantId.HasValue)
            {
                // Asks for the parents linked to the child through this relation id, with no code
                // filter.
                BusinessResult<List<Guid>> resultParent = _fournisseurParametrage.ObtenirListeClasseMetierParentId(classeMetierEnfantId.Value, relationClasseMetierId, null, _contexte);
                result.Merge(resultParent);
                if (!result.IsSuccess)
                    return result;
                if (resultParent.Value != null)
                    listeClasseParentId.AddRange(resultParent.Value);
            }

            // Parents are tried in order and the loop stops at the first definition holding the
            // relation, e.g. parents [P1, P2] with the relation only in P2 cost two definition
            // loads. With neither id given the list is empty and Value stays null.
            foreach (Guid classeParentId in listeClasseParentId.Distinct())
            {
                BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeParentId, false, _contexte);
                result.Merge(resultDefinition);
                if (!result.IsSuccess)
                    return result;
                // Value is overwritten on each pass, so it ends null when no parent holds a match;
                // when a child id is given, the relation must also point to that child.
                result.Value = resultDefinition.Value?.ListeRelationClasseMetier?.FirstOrDefault(r => r != null && r.Id == relationClasseMetierId
                                                                                                     && (!classeMetierEnfantId.HasValue || r.ClasseMetierEnfantId == classeMetierEnfantId.Value));
                if (result.Value != null)
                    break;
            }

            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClassePourClasseParent(string codeRelation, Guid classeMetierParentId)
        {
            BusinessResult<List<RelationClasseMetierPourUtilisation>> result = new BusinessResult<List<RelationClasseMetierPourUtilisation>> { Value = new List<RelationClasseMetierPourUtilisation>() };
            // Only the given parent's definition is read. A relation is kept when its parent id
            // equals classeMetierParentId and its Libelle equals codeRelation ignoring case, e.g.
            // "Compte" matches "COMPTE".
            BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeMetierParentId, false, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess && resultDefinition.Value?.ListeRelationClasseMetier != null)
                result.Value.AddRange(resultDefinition.Value.ListeRelationClasseMetier.Where(r => r != null && r.ClasseMetierParentId == classeMetierParentId && EstDuCode(r.Libelle, codeRelation)));
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClassePourClasseEnfant(string codeRelation, Guid classeMetierEnfantId)
        {
            BusinessResult<List<RelationClasseMetierPourUtilisation>> result = new BusinessResult<List<RelationClasseMetierPourUtilisation>> { Value = new List<RelationClasseMetierPourUtilisation>() };
            // Parents of the child are asked for with codeRelation as filter; the Where below
            // still re-checks each relation's child id and Libelle on those parents.
            BusinessResult<List<Guid>> resultParent = _fournisseurParametrage.ObtenirListeClasseMetierParentId(classeMetierEnfantId, null, codeRelation, _contexte);
            result.Merge(resultParent);
            if (!result.IsSuccess || resultParent.Value == null)
                return result;

            // Distinct parent ids keep a relation from being added twice through a repeated
            // parent; a failed load returns what was collected so far.
            foreach (Guid classeParentId in resultParent.Value.Distinct())
            {
                BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeParentId, false, _contexte);
                result.Merge(resultDefinition);
                if (!result.IsSuccess)
                    return result;
                if (resultDefinition.Value?.ListeRelationClasseMetier != null)
                    result.Value.AddRange(resultDefinition.Value.ListeRelationClasseMetier.Where(r => r != null && r.ClasseMetierEnfantId == classeMetierEnfantId && EstDuCode(r.Libelle, codeRelation)));
            }

            return result;
        }

        /// <inheritdoc />
        public BusinessResult<RelationClasseMetierFiltreePourUtilisation> ObtenirRelationClasseMetierFiltree(Guid relationClasseMetierFiltreeId, Guid classeParentId)
        {
            BusinessResult<RelationClasseMetierFiltreePourUtilisation> result = new BusinessResult<RelationClasseMetierFiltreePourUtilisation>();
            // The relation is searched only among the filtered relations of the given parent
            // class; an unknown id leaves Value null.
            BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeParentId, false, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess)
                result.Value = resultDefinition.Value?.ListeRelationClasseMetierFiltree?.FirstOrDefault(r => r != null && r.Id == relationClasseMetierFiltreeId);
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> ObtenirListeRelationClasseMetierFiltreePourClasseParent(string codeRelation, Guid classeMetierParentId)
        {
            BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> result = new BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> { Value = new List<RelationClasseMetierFiltreePourUtilisation>() };
            // Unlike ObtenirListeRelationClassePourClasseParent, relations here are kept on their
            // Libelle alone, with no check on their parent id.
            BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeMetierParentId, false, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess && resultDefinition.Value?.ListeRelationClasseMetierFiltree != null)
                result.Value.AddRange(resultDefinition.Value.ListeRelationClasseMetierFiltree.Where(r => r != null && EstDuCode(r.Libelle, codeRelation)));
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> ObtenirListeRelationClasseMetierFiltreePourClasseEnfant(string codeRelation, Guid classeMetierEnfantId)
        {
            BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> result = new BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> { Value = new List<RelationClasseMetierFiltreePourUtilisation>() };
            // Same parent-then-filter pattern as ObtenirListeRelationClassePourClasseEnfant,
            // applied to the filtered relations of each parent.
            BusinessResult<List<Guid>> resultParent = _fournisseurParametrage.ObtenirListeClasseMetierParentId(classeMetierEnfantId, null, codeRelation, _contexte);
            result.Merge(resultParent);
            if (!result.IsSuccess || resultParent.Value == null)
                return result;

            foreach (Guid classeParentId in resultParent.Value.Distinct())
            {
                BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeParentId, false, _contexte);
                result.Merge(resultDefinition);
                if (!result.IsSuccess)
                    return result;
                if (resultDefinition.Value?.ListeRelationClasseMetierFiltree != null)
                    result.Value.AddRange(resultDefinition.Value.ListeRelationClasseMetierFiltree.Where(r => r != null && r.ClasseMetierEnfantId == classeMetierEnfantId && EstDuCode(r.Libelle, codeRelation)));
            }

            return result;
        }

        /// <inheritdoc />
        public BusinessResult<RelationNuplePourUtilisation> ObtenirRelationNuple(Guid relationNupleId, Guid classeParentId)
        {
            BusinessResult<RelationNuplePourUtilisation> result = new BusinessResult<RelationNuplePourUtilisation>();
            // The nuple relation is picked by id from the given parent's definition; a missing
            // definition or list leaves Value null.
            BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeParentId, false, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess)
                result.Value = resultDefinition.Value?.ListeRelationNuple?.FirstOrDefault(r => r != null && r.Id == relationNupleId);
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<RelationNuplePourUtilisation>> ObtenirListeRelationNuple(string codeRelation, Guid classeParentId)
        {
            // Every nuple relation of the one parent whose Libelle matches codeRelation ignoring
            // case is returned, so several can match.
            BusinessResult<List<RelationNuplePourUtilisation>> result = new BusinessResult<List<RelationNuplePourUtilisation>> { Value = new List<RelationNuplePourUtilisation>() };
            BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeParentId, false, _contexte);
            result.Merge(resultDefinition);
            if (result.IsSuccess && resultDefinition.Value?.ListeRelationNuple != null)
                result.Value.AddRange(resultDefinition.Value.ListeRelationNuple.Where(r => r != null && EstDuCode(r.Libelle, codeRelation)));
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<List<DonneeDefinitionPourUtilisation>> ObtenirListeDonneeDefinitionParCodeMetier(string codeDonnee, Guid? classeId, Guid? nupleId)
        {
            BusinessResult<List<DonneeDefinitionPourUtilisation>> result = new BusinessResult<List<DonneeDefinitionPourUtilisation>> { Value = new List<DonneeDefinitionPourUtilisation>() };
            // Data come from the class when classeId is set, otherwise from the nuple; they are
            // kept when CodeMetier matches codeDonnee ignoring case.
            BusinessResult<IEnumerable<DonneeDefinitionPourUtilisation>> resultDonnees = ObtenirListeDonnee(classeId, nupleId);
            result.Merge(resultDonnees);
            if (result.IsSuccess && resultDonnees.Value != null)
                result.Value.AddRange(resultDonnees.Value.Where(d => d != null && EstDuCode(d.CodeMetier, codeDonnee)));
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<DonneeDefinitionPourUtilisation> ObtenirDonneeDefinition(Guid donneeDefinitionId, Guid? classeId, Guid? nupleId)
        {
            BusinessResult<DonneeDefinitionPourUtilisation> result = new BusinessResult<DonneeDefinitionPourUtilisation>();
            BusinessResult<IEnumerable<DonneeDefinitionPourUtilisation>> resultDonnees = ObtenirListeDonnee(classeId, nupleId);
            result.Merge(resultDonnees);
            // The first data definition with that id wins; with neither id given, or none
            // matching, Value stays null.
            if (result.IsSuccess && resultDonnees.Value != null)
                result.Value = resultDonnees.Value.FirstOrDefault(d => d != null && d.Id == donneeDefinitionId);
            return result;
        }

        /// <inheritdoc />
        public BusinessResult<ElementParametrable> ObtenirCodeCompletClasseOuNuple(Guid? classeId, Guid? nupleId)
        {
            BusinessResult<ElementParametrable> result = new BusinessResult<ElementParametrable>();
            // classeId takes priority: when both ids are set, nupleId is ignored.
            if (classeId.HasValue)
            {
                BusinessResult<ClasseParametree> resultClasse = ObtenirClasseParametree(classeId.Value);
                result.Merge(resultClasse);
                if (result.IsSuccess && resultClasse.Value != null)
                    result.Value = new ElementParametrable(resultClasse.Value.Perimetre, resultClasse.Value.CodeClasse);
            }
            else if (nupleId.HasValue)
            {
                BusinessResult<NupleParametre> resultNuple = ObtenirNuple(nupleId.Value);
                result.Merge(resultNuple);
                if (result.IsSuccess && resultNuple.Value != null)
                    result.Value = new ElementParametrable(resultNuple.Value.Perimetre, resultNuple.Value.Libelle);
            }

            // With neither id given, or no element found, the result is returned with no Value
            // set.
            return result;
        }

        #endregion IFournisseurParametrageCompilation

        #region Méthodes privées

        /// <summary>
        /// Les données d'une classe, ou à défaut d'un n-uple.
        /// </summary>
        private BusinessResult<IEnumerable<DonneeDefinitionPourUtilisation>> ObtenirListeDonnee(Guid? classeId, Guid? nupleId)
        {
            // Hands back the definition's ListeDonnee as it is, possibly null; the callers guard
            // against a null Value and null items.
            BusinessResult<IEnumerable<DonneeDefinitionPourUtilisation>> result = new BusinessResult<IEnumerable<DonneeDefinitionPourUtilisation>>();
            if (classeId.HasValue)
            {
                BusinessResult<DefinitionClasse> resultDefinition = _fournisseurParametrage.ObtenirDefinitionClasse(classeId.Value, false, _contexte);
                result.Merge(resultDefinition);
                if (result.IsSuccess)
                    result.Value = resultDefinition.Value?.ListeDonnee;
            }
            else if (nupleId.HasValue)
            {
                BusinessResult<DefinitionNuple> resultDefinition = _fournisseurParametrage.ObtenirDefinitionNuple(nupleId.Value, _contexte);
                result.Merge(resultDefinition);
                if (result.IsSuccess)
                    result.Value = resultDefinition.Value?.ListeDonnee;
            }

            return result;
        }

        /// <summary>
        /// Compare un code à celui recherché, sans tenir compte de la casse.
        /// </summary>
        private static bool EstDuCode(string code, string codeRecherche)
        {
            // Ordinal comparison ignoring case, independent of culture; two null strings compare
            // equal, so a null code matches elements whose code is null, while null never matches
            // a non-null code.
            return string.Equals(code, codeRecherche, StringComparison.OrdinalIgnoreCase);
        }

        #endregion Méthodes privées
    }
}
