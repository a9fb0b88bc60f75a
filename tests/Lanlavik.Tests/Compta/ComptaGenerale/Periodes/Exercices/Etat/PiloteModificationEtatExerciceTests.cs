/*
 * Runs PiloteModificationEtatExercice against in-memory implementations of its two interfaces: a
 * validator that always accepts, and a manager holding one folder and a list of years. The single
 * test closes the folder's default year, which is also its latest open year. It then checks that
 * the year's state changed and that the default moved to the earlier open year. The manager
 * changes the very objects the test holds, so the asserts read state straight from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
    public class PiloteModificationEtatExerciceTests
    {
        /// <summary>
        /// Accepts every change, so the test exercises only the steering logic, not validation.
        /// </summary>
        private class Validateur : IValidateurModificationEtatExercice
        {
            public BusinessResult<bool> ControlerModificationEtatExercice(Dossier dossier, Exercice exercice)
            {
                return new BusinessResult<bool> { Value = true };
            }
        }

        private class Gestionnaire : IGestionnaireModificationEtatExercice
        {
            public Dossier Dossier;
            /// <summary>
            /// Years are looked up by identifier with Single, so each Id must appear exactly once
            /// or the lookup throws.
            /// </summary>
            public readonly List<Exercice> Exercices = new List<Exercice>();

            public BusinessResult<Exercice> ChargerExercice(Guid idDossier, Guid idExercice)
            {
                return new BusinessResult<Exercice> { Value = Exercices.Single(e => e.Id == idExercice) };
            }

            public BusinessResult<Dossier> ChargerDossier(Guid idDossier)
            {
                return new BusinessResult<Dossier> { Value = Dossier };
            }

            public BusinessResult ModifierEtatExercice(Guid idDossier, Guid idExercice, EtatExercice etat)
            {
                // Writes the new state onto the held Exercice itself, which is why the later
                // assert on dernier sees Clos.
                Exercices.Single(e => e.Id == idExercice).EtatExerciceId = etat;
                return new BusinessResult();
            }

            public BusinessResult<Exercice> ObtenirExerciceOuvertLePlusRecent(Guid idDossier)
            {
                // Picks the open year with the latest end date, or null when none is open; once
                // dernier is closed this yields precedent.
                return new BusinessResult<Exercice> { Value = Exercices.Where(e => e.EtatExerciceId == EtatExercice.Ouvert).OrderByDescending(e => e.DtFin).FirstOrDefault() };
            }

            public BusinessResult MettreAJourExerciceParDefaut(Guid idDossier, Exercice exercice)
            {
                // Records the new default on the shared Dossier, which the final assert reads.
                Dossier.ExoDefaultSaisieId = exercice.Id;
                return new BusinessResult();
            }
        }

        // Clore l'exercice par défaut du dossier, qui est aussi son exercice ouvert le plus récent,
        // reporte l'exercice par défaut sur l'exercice ouvert qui le précède.
        [Fact]
        public void ModifierEtatExercice_ExerciceParDefautClos_DefautPasseAuDernierExerciceEncoreOuvert()
        {
            var precedent = new Exercice { Id = Guid.NewGuid(), DtDeb = new DateTime(2023, 1, 1), DtFin = new DateTime(2023, 12, 31), EtatExerciceId = EtatExercice.Ouvert };
            var dernier = new Exercice { Id = Guid.NewGuid(), DtDeb = new DateTime(2024, 1, 1), DtFin = new DateTime(2024, 12, 31), EtatExerciceId = EtatExercice.Ouvert };
            var gestionnaire = new Gestionnaire { Dossier = new Dossier { Id = Guid.NewGuid(), ExoDefaultSaisieId = dernier.Id } };
            gestionnaire.Exercices.Add(precedent);
            gestionnaire.Exercices.Add(dernier);
            var pilote = new PiloteModificationEtatExercice(new ParametragesModificationEtatExercice { Validateur = new Validateur(), Gestionnaire = gestionnaire });

            BusinessResult resultat = pilote.ModifierEtatExercice(gestionnaire.Dossier.Id, dernier.Id, EtatExercice.Clos);

            Assert.True(resultat.IsSuccess);
            Assert.Equal(EtatExercice.Clos, dernier.EtatExerciceId);
            Assert.Equal(precedent.Id, gestionnaire.Dossier.ExoDefaultSaisieId);
        }
    }
}
