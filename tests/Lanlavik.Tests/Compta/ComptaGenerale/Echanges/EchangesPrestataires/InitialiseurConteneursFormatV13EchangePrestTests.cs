/*
 * Checks that containers set up by InitialiserConteneurDeclarationTVA and
 * InitialiserConteneurStockAppro keep several child rows under one parent row. Each test adds a
 * parent row and two child rows whose leading values repeat the parent's key values. It then
 * counts the children that GetChildRowsAsList returns for that parent.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class InitialiseurConteneursFormatV13EchangePrestTests
    {
        // Un acompte dont le règlement est réparti sur deux comptes bancaires garde ses deux
        // lignes de répartition.
        [Fact]
        public void InitialiserConteneurDeclarationTVA_AcompteRepartiSurDeuxComptesBancaires()
        {
            var conteneur = new DataTransferContainer("DeclarationTVA");
            // The container is initialised before any AddRow, and the rows below use the table
            // names of the exchange objects created next.
            new InitialiseurConteneursFormatV13EchangePrest().InitialiserConteneurDeclarationTVA(conteneur, true);
            var declaration = new EchangeDeclTVA();
            var acompte = new EchangeDeclTVAAcompte();
            var repartition = new EchangeDeclTVAAcompteCptBancaire();
            Guid declarationId = Guid.NewGuid();
            Guid acompteId = Guid.NewGuid();

            // The declaration row holds only its id. The acompte row repeats that id and then adds
            // its own.
            conteneur.AddRow(declaration.NomTable, declarationId);
            var ligneAcompte = conteneur.AddRow(acompte.NomTable, declarationId, acompteId);
            // Both repartition rows share the declaration and acompte ids but each has a new bank
            // account id, with amounts of 60 and 40.
            conteneur.AddRow(repartition.NomTable, declarationId, acompteId, Guid.NewGuid(), 60m);
            conteneur.AddRow(repartition.NomTable, declarationId, acompteId, Guid.NewGuid(), 40m);

            // Expecting 2 means neither repartition row is lost or detached from the acompte.
            Assert.Equal(2, conteneur.GetChildRowsAsList(ligneAcompte, repartition.NomTable).Count);
        }

        // Un mouvement libre de stock porte des lignes analytiques sur deux axes avec le même
        // numéro d'ordre : les deux lignes restent rattachées au mouvement.
        [Fact]
        public void InitialiserConteneurStockAppro_MouvementLibreAvecLignesAnalytiquesSurDeuxAxes()
        {
            var conteneur = new DataTransferContainer("StockAppro");
            new InitialiseurConteneursFormatV13EchangePrest().InitialiserConteneurStockAppro(conteneur, true);
            var mouvementLibre = new EchangeMouvementLibreStockAppro();
            var ligneAnalytique = new EchangeAnaLigneAffMvtLibreStockAppro();
            var debutExercice = new DateTime(2024, 1, 1);
            var finExercice = new DateTime(2024, 12, 31);
            Guid mouvementId = Guid.NewGuid();

            // The movement row is keyed by exercise start, exercise end and movement id.
            var ligneMouvement = conteneur.AddRow(mouvementLibre.NomTable, debutExercice, finExercice, mouvementId);
            // The two analytic rows differ only by axis, AXE1 and AXE2, and share order number 1.
            conteneur.AddRow(ligneAnalytique.NomTable, debutExercice, finExercice, mouvementId, "AXE1", 1);
            conteneur.AddRow(ligneAnalytique.NomTable, debutExercice, finExercice, mouvementId, "AXE2", 1);

            // Both rows must come back under the movement, so the same order number on two axes
            // must not merge them.
            Assert.Equal(2, conteneur.GetChildRowsAsList(ligneMouvement, ligneAnalytique.NomTable).Count);
        }
    }
}
