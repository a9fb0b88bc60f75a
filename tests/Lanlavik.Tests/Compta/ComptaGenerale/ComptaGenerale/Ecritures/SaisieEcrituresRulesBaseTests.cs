/*
 * Checks that ControlerModificationCptMvt runs the shared account checks on the proposed account
 * and not on the current one. A RealProxy subclass builds an IFournisseurDonneesSaisieEcriture at
 * runtime and answers only DonnerCompte from an id-keyed dictionary. A subclass of
 * SaisieEcrituresRulesBase overrides the two checks it calls. The shared one records the account
 * number it receives and both return a plain BusinessResult, so the test reads which account
 * reached the shared checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieEcrituresRulesBaseTests
    {
        // Le fournisseur de la saisie : il rend le compte dont on lui donne l'id.
        private class FournisseurComptes : RealProxy
        {
            /// <summary>
            /// Keyed by account id; the test puts in both the current and the proposed account.
            /// </summary>
            public Dictionary<Guid, Compte> Comptes = new Dictionary<Guid, Compte>();

            /// <summary>
            /// Giving the interface type to the base constructor lets the transparent proxy be cast
            /// to IFournisseurDonneesSaisieEcriture.
            /// </summary>
            public FournisseurComptes() : base(typeof(IFournisseurDonneesSaisieEcriture)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                // Any provider call other than DonnerCompte throws, so the test fails if the
                // checked code needs more data.
                if (appel.MethodName != "DonnerCompte")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                // The account id is read from the third argument of the call; an id not in the
                // dictionary makes the indexer throw KeyNotFoundException.
                var resultat = new BusinessResult<Compte> { Value = Comptes[(Guid)appel.GetArg(2)] };
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Les règles de saisie qui notent le compte passé aux règles communes.
        private class SaisieEcrituresRulesNotees : SaisieEcrituresRulesBase
        {
            /// <summary>
            /// Null until ControlerCompteReglesCommunes is called; holds the number of its last
            /// call.
            /// </summary>
            public string NumeroCompteControle;

            public override BusinessResult ControlerCompteReglesCommunes(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, short tailleNoCompte, bool estEcriEnModif, ProvenanceEcriture provenance, bool estCptGC, IFournisseurDonneesSaisieEcriture fournisseur)
            {
                NumeroCompteControle = numeroCompte;
                return new BusinessResult();
            }

            /// <summary>
            /// Overridden only to return a plain result, so the test leaves out whatever the base
            /// class does there.
            /// </summary>
            public override BusinessResult ControlerModificationCptMvtGC(Guid dossierId, Guid exerciceId, Guid compteId, Guid compteProposeId, ProvenanceEcriture provenance, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
            {
                return new BusinessResult();
            }
        }

        // Changement du compte d'un mouvement : les règles communes (confirmation, journal)
        // portent sur le compte proposé, pas sur le compte en cours.
        [Fact]
        public void ControlerModificationCptMvt_ControleLeComptePropose()
        {
            Guid compteId = Guid.NewGuid();
            Guid compteProposeId = Guid.NewGuid();
            var fournisseur = new FournisseurComptes();
            // Distinct account numbers, so the recorded number shows which account was checked.
            fournisseur.Comptes[compteId] = new Compte { CompteInfosBase = new CompteInfosBase { Compte = "401000" } };
            fournisseur.Comptes[compteProposeId] = new Compte { CompteInfosBase = new CompteInfosBase { Compte = "706000" } };
            var regles = new SaisieEcrituresRulesNotees();

            BusinessResult resultat = regles.ControlerModificationCptMvt(Guid.NewGuid(), Guid.NewGuid(), compteId, compteProposeId, Guid.NewGuid(),
                default(ProvenanceEcriture), 6, true, 2, (IFournisseurDonneesSaisieEcriture)fournisseur.GetTransparentProxy());

            Assert.True(resultat.IsSuccess);
            // 706000 is the proposed account's number; 401000 would mean the current account had
            // been checked.
            Assert.Equal("706000", regles.NumeroCompteControle);
        }
    }
}
