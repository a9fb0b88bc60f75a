/*
 * Covers two regulatory-archive rules: cleaning a label for export, and passing on a load failure
 * during archive generation. A stub factory gives GenerateurArchivageReglementaire a concept whose
 * ChargerDonnees always fails. The generator writes to a temporary directory named with a new
 * Guid, and the test deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    public class ArchivageReglementaireTests
    {
        private sealed class Param : IParamArchivageReglementaire
        {
            public string RepertoireDestination { get; set; }
            public string NomFichier => "FEC.txt";
            public string DeviseParDefaut => "EUR";
        }

        private sealed class ConceptEnErreur : ConceptArchivageReglementaireBase
        {
            public ConceptEnErreur(IParamArchivageReglementaire param) : base(param) { }
            protected override string NomConcept => "FEC";
            public override BusinessResult ChargerDonnees()
            {
                var resultat = new BusinessResult();
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "chargement impossible");
                return resultat;
            }
            public override BusinessResult AlimenterFluxDonnees(Stream flux) => new BusinessResult();
            public override List<string> ObtenirStructureConcept() => new List<string>();
        }

        private sealed class Factory : IFactoryArchivageReglementaire
        {
            /// <summary>
            /// Ignores enumConcept, so every concept the generator asks for is the failing one.
            /// </summary>
            public ConceptArchivageReglementaireBase DonnerConcept(EnumConcept enumConcept, IParamArchivageReglementaire param) => new ConceptEnErreur(param);
        }

        // Les pipes et tabulations d'un libellé exporté deviennent des espaces, sans altérer le texte.
        [Fact]
        public void NettoyerLibelle_RemplacePipeEtTabulationParEspace()
        {
            // Each pipe or tab becomes exactly one space and the other characters stay as they
            // are: "A|B\tC" becomes "A B C".
            Assert.Equal("Achat A B C", ArchivageReglementaireRules.NettoyerLibelle("Achat A|B\tC"));
        }

        // Un concept dont le chargement échoue fait échouer la génération de l'archive.
        [Fact]
        public void GenererArchive_RemonteLErreurDeChargement()
        {
            string repertoire = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repertoire);
            try
            {
                var param = new Param { RepertoireDestination = repertoire };
                // GenererArchive receives null, so the only source of failure the test sets up is
                // the concept's ChargerDonnees error.
                var resultat = new GenerateurArchivageReglementaire(new Factory(), param).GenererArchive(null);

                Assert.False(resultat.IsSuccess);
            }
            finally
            {
                // The recursive delete also removes any file the generator created before it
                // failed.
                Directory.Delete(repertoire, true);
            }
        }
    }
}
