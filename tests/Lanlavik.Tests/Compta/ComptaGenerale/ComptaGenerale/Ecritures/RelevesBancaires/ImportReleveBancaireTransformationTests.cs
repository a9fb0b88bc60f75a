/*
 * Converts one bank-statement operation into an entry representation and back, and checks that
 * analytic allocations survive both ways. A RealProxy subclass builds an
 * IFournisseurDonneesEcriture at runtime. It answers only DonnerListeAxeAnalytique, with a preset
 * list of axes, and throws on any other call, so a test fails if either conversion asks the
 * provider for anything else. The second test uses the representation built by the first
 * conversion and its provider object for the reverse conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class ImportReleveBancaireTransformationTests
    {
        // Le fournisseur des écritures : il rend les axes analytiques du dossier qu'on lui donne.
        private class FournisseurAxes : RealProxy
        {
            /// <summary>
            /// Returned as is in the result's Value, so it stays null if a test leaves it unset.
            /// </summary>
            public List<Axe> Axes;

            /// <summary>
            /// Passing the interface type to the RealProxy constructor is what lets
            /// GetTransparentProxy be cast to IFournisseurDonneesEcriture.
            /// </summary>
            public FournisseurAxes() : base(typeof(IFournisseurDonneesEcriture)) { }

            /// <summary>
            /// Every call made on the transparent proxy arrives here as a message and not as a
            /// typed method call.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                // Calls are matched by name alone, so every overload of DonnerListeAxeAnalytique
                // gets the same axes whatever its arguments.
                if (appel.MethodName != "DonnerListeAxeAnalytique")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var resultat = new BusinessResult<List<Axe>> { Value = Axes };
                // The reply has no out arguments (null, count 0) and carries the caller's logical
                // call context back with it.
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Ligne ventilée d'un relevé portant des affectations sur deux axes : la représentation
        // du mouvement garde les affectations de chacun des axes.
        [Fact]
        public void OperationReleveBancaireVersRepresentationEcriture_LigneAvecAnalytique_GardeSesAffectations()
        {
            // Two axes with distinct ids, so each allocation below can be looked up on its own
            // axis.
            var axe1 = new Axe { Id = Guid.NewGuid() };
            var axe2 = new Axe { Id = Guid.NewGuid() };
            var fournisseur = new FournisseurAxes { Axes = new List<Axe> { axe1, axe2 } };
            // One debit line of 100 with one allocation per axis, each at 100 percent and each
            // with its own new activity id.
            var mouvement = new MouvementReleve
            {
                Id = Guid.NewGuid(),
                CompteId = Guid.NewGuid(),
                MontantDebit = 100m,
                ListeAffectationAnalytique = new List<LigneAffectationAnalytique>
                {
                    new LigneAffectationAnalytique { AxeAnalytiqueId = axe1.Id, ActiviteId = Guid.NewGuid(), Pourcentage = 100m },
                    new LigneAffectationAnalytique { AxeAnalytiqueId = axe2.Id, ActiviteId = Guid.NewGuid(), Pourcentage = 100m }
                }
            };
            var operation = new OperationReleveBancaire
            {
                Id = Guid.NewGuid(),
                ListeLibelle = new List<LibelleReleveBancaire>(),
                ListeMouvement = new List<MouvementReleve> { mouvement }
            };

            RepresentationEcriture representation = ImportReleveBancaireTransformation.OperationReleveBancaireVersRepresentationEcriture(
                operation, Guid.NewGuid(), (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy());

            // Index 0 is the representation of the only movement of the operation.
            IRepresentationMouvement repMouvement = representation.DonnerMouvement(0);
            // Single fails if the axis has no allocation or more than one, so each assertion also
            // checks that the allocations were not duplicated or merged.
            Assert.Equal(mouvement.ListeAffectationAnalytique[0].ActiviteId, repMouvement.DonnerListeAffectationAnalytique(axe1.Id).Single().ActiviteId);
            Assert.Equal(mouvement.ListeAffectationAnalytique[1].ActiviteId, repMouvement.DonnerListeAffectationAnalytique(axe2.Id).Single().ActiviteId);
        }

        // Écriture issue d'un relevé dont l'activité analytique a été changée : la ligne du
        // relevé prend la nouvelle affectation à la place de l'ancienne, et l'écriture garde la
        // sienne.
        [Fact]
        public void ListeRepresentationEcritureVersOperationReleveBancaire_AnalytiqueModifiee_RemplaceLAffectationDuReleve()
        {
            var axe = new Axe { Id = Guid.NewGuid() };
            var fournisseur = new FournisseurAxes { Axes = new List<Axe> { axe } };
            var mouvement = new MouvementReleve
            {
                Id = Guid.NewGuid(),
                CompteId = Guid.NewGuid(),
                MontantDebit = 100m,
                ListeAffectationAnalytique = new List<LigneAffectationAnalytique>
                {
                    new LigneAffectationAnalytique { AxeAnalytiqueId = axe.Id, ActiviteId = Guid.NewGuid(), Pourcentage = 100m }
                }
            };
            var operation = new OperationReleveBancaire
            {
                Id = Guid.NewGuid(),
                ListeLibelle = new List<LibelleReleveBancaire>(),
                ListeMouvement = new List<MouvementReleve> { mouvement }
            };
            // The same provider object serves both conversions below.
            var fournisseurEcriture = (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy();
            RepresentationEcriture representation = ImportReleveBancaireTransformation.OperationReleveBancaireVersRepresentationEcriture(
                operation, Guid.NewGuid(), fournisseurEcriture);
            // The activity is changed on the Mouvement behind the representation, the object the
            // reverse conversion reads.
            Guid nouvelleActiviteId = Guid.NewGuid();
            ((Mouvement)representation.DonnerMouvement(0).DonnerMouvement()).ListeAffectationAnalytique.Single().ActiviteId = nouvelleActiviteId;

            // Both lists hold one item, the representation and the operation it came from.
            ImportReleveBancaireTransformation.ListeRepresentationEcritureVersOperationReleveBancaire(
                new List<IRepresentationEcriture> { representation }, new List<OperationReleveBancaire> { operation }, Guid.NewGuid(), fournisseurEcriture);

            Assert.Equal(nouvelleActiviteId, operation.ListeMouvement.Single().ListeAffectationAnalytique.Single().ActiviteId);
            // Read through the representation after the reverse conversion, to check that the
            // conversion left the entry's new allocation in place.
            Assert.Equal(nouvelleActiviteId, representation.DonnerMouvement(0).DonnerListeAffectationAnalytique(axe.Id).Single().ActiviteId);
        }
    }
}
