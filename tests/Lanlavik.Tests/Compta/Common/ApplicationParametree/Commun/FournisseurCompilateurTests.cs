/*
 * Parametrage is an in-memory FournisseurParametrageBase backed by a dictionary of
 * DefinitionClasse keyed by class id. Only two of its overrides give an answer; each of the others
 * throws NotImplementedException, so the test fails if the lookup calls any of them. The test
 * wraps this fake in FournisseurParametrageCompilation and then in FournisseurCompilateur. It
 * checks that a filtered relation declared on the parent class is found by name from the child
 * class id. It also checks that the parent-side lookup, given the same id, returns no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Xunit;
using InstanceNuple = Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceNuple;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class FournisseurCompilateurTests
    {
        private class Parametrage : FournisseurParametrageBase
        {
            /// <summary>
            /// The key is the class id, which matches ClasseMetier.Id in the Definition helper. The
            /// test fills this dictionary before it builds the provider.
            /// </summary>
            public readonly Dictionary<Guid, DefinitionClasse> Definitions = new Dictionary<Guid, DefinitionClasse>();

            protected override BusinessResult<List<DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappeInternal(IEnumerable<Guid> listeClasseMetierId, EnumProfondeurChargement profondeurChargement, ContextePourFormuleOuValeur contexte)
            {
                // Ids missing from the dictionary are skipped instead of causing an error: for ids
                // {parent, unknown}, the list holds only the parent's definition.
                return new BusinessResult<List<DefinitionClasse>> { Value = listeClasseMetierId.Where(Definitions.ContainsKey).Select(id => Definitions[id]).ToList() };
            }
            protected override BusinessResult<List<Guid>> ObtenirListeClasseMetierParentIdInternal(Guid classeMetierEnfantId, Guid? relationClasseMetierId, string nomRelation, ContextePourFormuleOuValeur contexte)
            {
                // Scans every definition for a filtered relation whose ClasseMetierEnfantId and
                // Libelle both match, and returns the ClasseMetier.Id of each such definition. The
                // relationClasseMetierId argument is not used. For example, classeEnfant with
                // "LignesActives" gives [classeParente].
                return new BusinessResult<List<Guid>> { Value = Definitions.Values.Where(d => d.ListeRelationClasseMetierFiltree.Any(r => r.ClasseMetierEnfantId == classeMetierEnfantId && r.Libelle == nomRelation)).Select(d => d.ClasseMetier.Id).ToList() };
            }
            protected override BusinessResult<List<Guid>> ObtenirListeClasseMetierIdInternal(string perimetre, string codeClasse, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<Guid> ObtenirNupleEnfantIdInternal(Guid relationNupleId, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<bool> VerifierExistenceParentObligatoireInternal(Guid classeMetierEnfantId, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<Dictionary<Guid, ProcessusPourUtilisation>> ObtenirProcessusPourListeClasseInternal(IEnumerable<Guid> listeClasseMetierId, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<List<ParametrageDonnee>> ObtenirListeParametrageDonneeInternal(Guid classeMetierId, IEnumerable<Guid> listeDonneeDefinitionId, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleInternal(Guid nupleId, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<List<Guid>> ObtenirListeNupleIdInternal(string perimetre, string codeNuple, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<List<DefinitionNuple>> ObtenirListeDefinitionNupleInternal(Guid nupleId, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
            protected override BusinessResult<List<AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenementInternal(EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? ecranId, Guid? arbreId, ContextePourFormuleOuValeur contexte) { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Builds a permanent class whose code is "C" followed by the first four hex digits of its
        /// Guid. Its data and relation lists are empty; only the filtered relations differ between
        /// calls.
        /// </summary>
        private static DefinitionClasse Definition(Guid classeId, params RelationClasseMetierFiltreePourUtilisation[] relationsFiltrees)
        {
            return new DefinitionClasse
            {
                ClasseMetier = new ClasseParametree { Id = classeId, CodeClasse = "C" + classeId.ToString("N").Substring(0, 4), Periodicite = EnumTypeDateApplication.Permanente },
                ListeDonnee = new List<DonneeDefinitionPourUtilisation>(),
                ListeRelationClasseMetier = new List<RelationClasseMetierPourUtilisation>(),
                ListeRelationNuple = new List<RelationNuplePourUtilisation>(),
                ListeRelationClasseMetierFiltree = relationsFiltrees.ToList()
            };
        }

        // Une relation filtrée portée par la classe parente se retrouve depuis sa classe enfant, ce qui
        // permet au compilateur de signaler son parcours inverse.
        [Fact]
        public void ObtenirRelationClasseMetierFiltreePourClasseEnfant_TrouveLaRelationDeLaClasseParente()
        {
            Guid classeParente = Guid.NewGuid(), classeEnfant = Guid.NewGuid();
            // The relation stores both class ids, but it is attached only to the parent's
            // definition.
            var relationFiltree = new RelationClasseMetierFiltreePourUtilisation { Id = Guid.NewGuid(), Libelle = "LignesActives", ClasseMetierParentId = classeParente, ClasseMetierEnfantId = classeEnfant };
            var parametrage = new Parametrage();
            parametrage.Definitions.Add(classeParente, Definition(classeParente, relationFiltree));
            parametrage.Definitions.Add(classeEnfant, Definition(classeEnfant));
            // The compiler provider reaches the fake through FournisseurParametrageCompilation,
            // using a new empty context.
            var fournisseur = new FournisseurCompilateur(new FournisseurParametrageCompilation(parametrage, new ContextePourFormuleOuValeur()));

            // The first argument is null, so the lookup uses only the name "LignesActives" and the
            // child class id.
            BusinessResult<RelationClasseMetierFiltreePourUtilisation> br = fournisseur.ObtenirRelationClasseMetierFiltreePourClasseEnfant(null, "LignesActives", classeEnfant);

            Assert.True(br.IsSuccess);
            // Assert.Same requires the very instance stored in the parent's definition, not a copy
            // of it.
            Assert.Same(relationFiltree, br.Value);
            // Here classeEnfant is passed on the parent side; its own definition has no filtered
            // relation, and the resulting Value is null.
            Assert.Null(fournisseur.ObtenirRelationClasseMetierFiltreePourClasseParent(null, "LignesActives", classeEnfant).Value);
        }
    }
}
