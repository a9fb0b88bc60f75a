/*
 * Tests the check that a date of an exchanged period falls within the accounting year chosen for a
 * provider exchange, against an in-memory list of years. The stub FournisseurExercices answers
 * ChargerExerciceParDate with the first configured year whose DtDeb to DtFin range contains the
 * date, or a null Value when no range does. The rule receives this provider and a filter, and each
 * test looks only at IsSuccess on the BusinessResult it returns.
 */
using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules
{
    public class EchangePrestUIRulesBaseTests
    {
        /// <summary>
        /// Only the date lookup answers; ChargerExerciceParId throws NotSupportedException.
        /// </summary>
        private sealed class FournisseurExercices : IFournisseurDonneesExercice
        {
            private readonly Exercice[] _exercices;

            public FournisseurExercices(params Exercice[] exercices)
            {
                _exercices = exercices;
            }

            public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
            {
                // Both bounds are inclusive, so 2026-12-31 still matches the 2026 year; if ranges
                // overlapped, the first year in constructor order would win.
                return new BusinessResult<Exercice> { Value = _exercices.FirstOrDefault(e => e.DtDeb <= dateExo && dateExo <= e.DtFin) };
            }

            public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
            {
                throw new NotSupportedException();
            }
        }

        // Échange prestataire : une date de la période échangée doit tomber dans l'exercice choisi
        // (l'exercice qui la contient a les mêmes bornes) ; une date d'un autre exercice ou hors de
        // tout exercice est refusée.
        [Fact]
        public void ControlerDateDansMemeExerciceInterne_WantsTheDateInTheChosenYear()
        {
            var exercice2025 = new Exercice { DtDeb = new DateTime(2025, 1, 1), DtFin = new DateTime(2025, 12, 31) };
            var exercice2026 = new Exercice { DtDeb = new DateTime(2026, 1, 1), DtFin = new DateTime(2026, 12, 31) };
            var fournisseur = new FournisseurExercices(exercice2025, exercice2026);
            var echange = new EchangesPrestUI { CriteresExercice = new CriteresExerciceEchangesPrestUI() };
            // The chosen year is a separate instance that only copies the bounds of exercice2026,
            // so the test expects the match to be made on bounds rather than on object reference.
            var choisi = new Exercice { DtDeb = exercice2026.DtDeb, DtFin = exercice2026.DtFin };

            // Every argument except the date is fixed, so each assertion varies only the date
            // checked.
            BusinessResult Controler(DateTime date) => EchangePrestUIRulesBase.ControlerDateDansMemeExerciceInterne(echange, choisi, TypeDateControlee.DateDebut1, date, fournisseur, new FiltreExercice());

            Assert.True(Controler(new DateTime(2026, 6, 30)).IsSuccess);
            Assert.True(Controler(new DateTime(2026, 12, 31)).IsSuccess);
            // 2025-12-31 belongs to exercice2025, a different year from the chosen one.
            Assert.False(Controler(new DateTime(2025, 12, 31)).IsSuccess);
            // 2027-01-01 falls in no configured year, so the provider returns a null Value.
            Assert.False(Controler(new DateTime(2027, 1, 1)).IsSuccess);
        }

        // Sans exercice de contrôle (chargement échoué ou aucun exercice trouvé), une date qui tombe
        // dans un exercice du dossier est refusée par une erreur, sans exception.
        [Fact]
        public void ControlerDateDansMemeExerciceInterne_SansExercice_RendUneErreur()
        {
            var fournisseur = new FournisseurExercices(new Exercice { DtDeb = new DateTime(2026, 1, 1), DtFin = new DateTime(2026, 12, 31) });
            var echange = new EchangesPrestUI { CriteresExercice = new CriteresExerciceEchangesPrestUI() };

            // null stands for the missing control year, while the provider still finds the 2026
            // year for 2026-06-30.
            var resultat = EchangePrestUIRulesBase.ControlerDateDansMemeExerciceInterne(echange, null, TypeDateControlee.DateDebut1, new DateTime(2026, 6, 30), fournisseur, new FiltreExercice());

            Assert.False(resultat.IsSuccess);
        }
    }
}
