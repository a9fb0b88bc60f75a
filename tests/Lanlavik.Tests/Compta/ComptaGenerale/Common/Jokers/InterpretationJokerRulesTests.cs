using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Compta.ComptaGenerale.Common.Jokers;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common.Jokers
{
    public class InterpretationJokerRulesTests
    {
        // Chemin d'une édition : chaque joker est remplacé par la valeur du dossier (nettoyée des
        // caractères interdits dans un chemin, sans toucher l'objet de l'appelant), la date en année,
        // année-mois ou année-mois-jour selon le joker ; un joker exclu est retiré avec un avertissement.
        [Fact]
        public void InterpreterJokers_RemplaceChaqueJoker_EtRetireLesJokersExclus()
        {
            var valeurs = new ValeurJokers { CodeDossier = "DOS/1", NomDossier = "Dupont", DateFinExo = new DateTime(2023, 12, 31) };
            string modele = Path.Combine(Path.GetTempPath(), "CodeDossier", "DateFinExoYMD_DateFinExoYM_DateFinExoY");

            BusinessResult<string> resultat = InterpretationJokerRules.InterpreterJokers(modele, valeurs);
            Assert.True(resultat.IsSuccess);
            Assert.Equal(Path.Combine(Path.GetTempPath(), "DOS_1", "20231231_202312_2023"), resultat.Value);
            Assert.Equal("DOS/1", valeurs.CodeDossier);

            resultat = InterpretationJokerRules.InterpreterJokers(Path.Combine(Path.GetTempPath(), "NomDossierCodeDossier"), valeurs,
                new List<TypeJokerCheminFichier> { TypeJokerCheminFichier.NomDossier });
            Assert.Equal(Path.Combine(Path.GetTempPath(), "DOS_1"), resultat.Value);
            Assert.Single(resultat.AllWarnings());
        }
    }
}
