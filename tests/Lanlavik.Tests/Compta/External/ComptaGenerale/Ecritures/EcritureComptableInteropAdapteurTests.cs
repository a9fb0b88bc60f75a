/*
 * Builds an interop accounting entry with two movements and round-trips it through
 * SerializeHelper, as it would arrive from the native side. It then converts the entry with the
 * adapter and checks the journal, the piece number, the order and direction of the movements, the
 * absence of due dates, and that null in gives null out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop;
using Lanlavik.Runtime.InteropServices.Serialization;
using Xunit;

namespace Lanlavik.Tests.Compta.External.ComptaGenerale.Ecritures
{
    public class EcritureComptableInteropAdapteurTests
    {
        // Une écriture envoyée par le monde natif (flux XML) devient l'écriture comptable remise à la
        // génération, avec ses mouvements dans l'ordre et sans TVA tiers, échéance ni analytique.
        [Fact]
        public void EcritureInteropVersEcritureComptable_KeepsTheEntryAndItsMovements()
        {
            EcritureComptableInterop envoi = new EcritureComptableInterop
            {
                Journal = "AC",
                CodeExercice = 2026,
                DatePiece = new DateTime(2026, 3, 31),
                NoPiece = "F125",
                Mouvements = new List<MouvementComptableInterop>
                {
                    new MouvementComptableInterop { Compte = "607000", SensMontant = SensMontantV1.Debit, Montant = 100m },
                    new MouvementComptableInterop { Compte = "401000", SensMontant = SensMontantV1.Credit, Montant = 100m }
                }
            };
            // The adapter is given the deserialized object, not the one built above, so the test
            // covers the shape the serializer rebuilds.
            EcritureComptableInterop recue = SerializeHelper.Deserialize<EcritureComptableInterop>(SerializeHelper.Serialize(envoi));

            IEcritureComptableV1 ecriture = EcritureComptableInteropAdapteur.EcritureInteropVersEcritureComptable(recue);

            Assert.Equal("AC", ecriture.Journal);
            Assert.Equal("F125", ecriture.NoPiece);
            // Order is kept: 607000 debit first, then 401000 credit.
            Assert.Equal(new[] { "607000", "401000" }, ecriture.Mouvements.Select(m => m.Compte));
            Assert.Equal(SensMontantV1.Credit, ecriture.Mouvements.Last().SensMontant);
            // Assert.Empty also fails on null, so Echeances must be an existing empty collection.
            Assert.Empty(ecriture.Mouvements.First().Echeances);
            Assert.Null(EcritureComptableInteropAdapteur.EcritureInteropVersEcritureComptable(null));
        }
    }
}
