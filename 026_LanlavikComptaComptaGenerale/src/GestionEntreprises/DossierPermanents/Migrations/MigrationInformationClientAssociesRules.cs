/*
 * Rebuilds a list of per-associate client records from coded dictionaries, as one concrete rule
 * set for MigrationInformationClientRulesBase. AffecterValeurs drives the work: it starts from an
 * empty list, creates one record per associate id found in the ASSPE dictionary, then runs one
 * pass per field. Each pass reads the values of one dictionary variable and writes to the record
 * whose Id matches the value's Associe. Family, marriage, date and affiliation fields are set once
 * per associate, while share counts, voting rights, bare ownership and usufruct go into a periodic
 * sub-list keyed by each exercise's start date. The two ObtenirListeDictionnaire overrides name
 * the dictionary codes the base treats as permanent or tied to an exercise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Entite is the list being built; the constants below are dictionary codes and, grouped under
    /// each, the variable codes read from it.
    /// </summary>
    public class MigrationInformationClientAssociesRules : MigrationInformationClientRulesBase<List<InformationClientAssocies>>
    {
        /// <summary>
        /// MSRAE is read only for DTRETRAITE, whose date is written to DateDeces.
        /// </summary>
        private const string MSRAE = "MSRAE"; 
        private const string MSRAE_DTRETRAITE = "DTRETRAITE";

        /// <summary>
        /// ASSPO supplies the start date of professional activity and, per exercise, the number of
        /// parts or shares.
        /// </summary>
        private const string ASSPO = "ASSPO"; 
        private const string ASSPO_DINST = "DINST";
        private const string ASSPO_NBREPART = "NBREPART";

        /// <summary>
        /// SIMPA supplies voting rights for every dossier, and bare ownership and usufruct counts
        /// when the dossier's income category is not RFONC.
        /// </summary>
        private const string SIMPA = "SIMPA"; 
        private const string SIMPA_NBVOIX = "NBVOIX";
        private const string SIMPA_NBPARTN = "NBPARTN";
        private const string SIMPA_NBPARTU = "NBPARTU";

        /// <summary>
        /// ASSPE is the only dictionary whose values create associate records; values in other
        /// dictionaries for an associate absent here are dropped, because the record lookup returns
        /// null.
        /// </summary>
        private const string ASSPE = "ASSPE"; 
        private const string ASSPE_SITFA = "SITFA";
        private const string ASSPE_MARIAGE = "MARIAGE";
        private const string ASSPE_EXPLOIT = "EXPLOIT";
        private const string ASSPE_WCONJOINT = "WCONJOINT";
        private const string ASSPE_REGSOC = "REGSOC";

        /// <summary>
        /// MSRAP only fills a spouse status that ASSPE left unset.
        /// </summary>
        private const string MSRAP = "MSRAP"; 
        private const string MSRAP_STATUTCONJ = "STATUTCONJ";

        /// <summary>
        /// ASSCI replaces SIMPA as the source of bare ownership and usufruct when the dossier's
        /// income category is RFONC.
        /// </summary>
        private const string ASSCI = "ASSCI";
        private const string ASSCI_NBTITUS = "NBTITUS";
        private const string ASSCI_NBTITNP = "NBTITNP";

        /// <summary>
        /// Used only to fetch a dossier's income category, once for each exercise in each of the
        /// bare ownership and usufruct passes.
        /// </summary>
        private readonly IFournisseurMigrateurDPDossierInformationClient _fournisseurDPDossierInformationClient;

        /// <summary>
        /// The exercises go to the base, which exposes them as Exercices for the per-exercise
        /// passes; a null supplier is rejected by the Requires.NotNull check.
        /// </summary>
        public MigrationInformationClientAssociesRules(List<Exercice> exercices, IFournisseurMigrateurDPDossierInformationClient fournisseur) : base(exercices)
        {
            Lanlavik.Requires.NotNull(fournisseur, "fournisseur");
            _fournisseurDPDossierInformationClient = fournisseur;
        }

        /// <summary>
        /// Values whose text does not convert to a family situation are skipped; when one associate
        /// has several convertible values, the last one in list order overwrites the others.
        /// </summary>
        private void AffecterSituationFamille(Dictionary<string, Dictionnaire> dicos)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, ASSPE, ASSPE_SITFA);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    if (valeur.Valeur != null)
                    {
                        var situationFamiliale = MigrationsHelper.ConvertirStringEnSituationFamiliale(valeur.Valeur.ToString());
                        if (situationFamiliale.HasValue)
                        {
                            // Unlike the other passes, this lookup matches ids with object.Equals
                            // on the boxed values.
                            var InformationClientAssocies = this.Entite.Find(x => object.Equals(x.Id, valeur.Associe));
                            if (InformationClientAssocies != null)
                                InformationClientAssocies.SituationFamille = situationFamiliale.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the family situation pass, for the ASSPE MARIAGE variable: null or
        /// unconvertible values are skipped and the last convertible value per associate wins.
        /// </summary>
        private void AffecterRegimeMatrimoniale(Dictionary<string, Dictionnaire> dicos)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, ASSPE, ASSPE_MARIAGE);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    if (valeur.Valeur != null)
                    {
                        var regimeMatrimonial = MigrationsHelper.ConvertirStringEnRegimeMatrimonial(valeur.Valeur.ToString());
                        if (regimeMatrimonial.HasValue)
                        {
                            var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                            if (InformationClientAssocies != null)
                                InformationClientAssocies.RegimeMatrimonial = regimeMatrimonial.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A value that does not convert to a DateTime is skipped, and so is a date equal to
        /// MigrationsHelper.MIN_DATE_DELPHI, so DateDeces keeps its default instead of taking that
        /// value.
        /// </summary>
        private void AffecterDateDeces(Dictionary<string, Dictionnaire> dicos)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, MSRAE, MSRAE_DTRETRAITE);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    DateTime dateRetraite;
                    // No null check precedes this call; a null Valeur reaches the helper directly.
                    if (System.DateTimeHelper.TryConvertToDateTime(valeur.Valeur, out dateRetraite))
                    {
                        if (!DateTime.Equals(dateRetraite, MigrationsHelper.MIN_DATE_DELPHI))
                        {
                            var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                            if (InformationClientAssocies != null)
                                InformationClientAssocies.DateDeces = dateRetraite;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ConvertirOuiNonEnBooleanNullable yields a nullable bool; only a result with a value is
        /// stored, so an unrecognised answer leaves ParticipeAExploitation unset rather than false.
        /// </summary>
        private void AffecterParticipeAExploitation(Dictionary<string, Dictionnaire> dicos)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, ASSPE, ASSPE_EXPLOIT);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    if (valeur.Valeur != null)
                    {
                        var participeAExploitation = MigrationsHelper.ConvertirOuiNonEnBooleanNullable(valeur.Valeur.ToString());
                        if (participeAExploitation.HasValue)
                        {
                            var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                            if (InformationClientAssocies != null)
                                InformationClientAssocies.ParticipeAExploitation = participeAExploitation;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the ASSPO DINST date without an exercise filter, applying the same skip rules as
        /// the DateDeces pass: unconvertible values and MIN_DATE_DELPHI are ignored.
        /// </summary>
        private void AffecterDateDebutActiviteProfessionnelle(Dictionary<string, Dictionnaire> dicos)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, ASSPO, ASSPO_DINST);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    DateTime dateDeDeb;
                    if (System.DateTimeHelper.TryConvertToDateTime(valeur.Valeur, out dateDeDeb))
                    {
                        if (!DateTime.Equals(dateDeDeb, MigrationsHelper.MIN_DATE_DELPHI))
                        {
                            var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                            if (InformationClientAssocies != null)
                                InformationClientAssocies.DateDebutActiviteProfessionnelle = dateDeDeb;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters inside this pair: ASSPE WCONJOINT values are applied first and overwrite,
        /// then MSRAP STATUTCONJ only fills associates still without a status, so a convertible
        /// ASSPE value always prevails.
        /// </summary>
        private void AffecterStatutConjoint(Dictionary<string, Dictionnaire> dicos)
        {
            AffecterListeStatutConjointSelonAsspe(dicos);
            AffecterListeStatutConjointSelonMsrap(dicos);
        }

        /// <summary>
        /// Walks every MSRAP STATUTCONJ value; a missing variable yields null and the pass does
        /// nothing.
        /// </summary>
        private void AffecterListeStatutConjointSelonMsrap(Dictionary<string, Dictionnaire> dicos)
        {
            var listeValeur = ObtenirListeValeurDico(dicos, MSRAP, MSRAP_STATUTCONJ);
            if (listeValeur != null)
            {
                foreach (var valeur in listeValeur)
                {
                    AffecterStatutConjointSelonMsrap(valeur);
                }
            }
        }

        /// <summary>
        /// Because of the HasValue guard, when several MSRAP values convert for one associate, the
        /// first one is kept, the opposite of the ASSPE pass.
        /// </summary>
        private void AffecterStatutConjointSelonMsrap(ValeurVariableDico valeur)
        {
            if (valeur.Valeur != null)
            {
                var statutConjoint = MigrationsHelper.ConvertirStringEnStatutConjoint(valeur.Valeur.ToString());
                if (statutConjoint.HasValue)
                {
                    var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                    if (InformationClientAssocies != null)
                    {
                        // Skipping when a status exists keeps the value set earlier from ASSPE, or
                        // from an earlier MSRAP value.
                        if (!InformationClientAssocies.StatutConjoint.HasValue)
                        {
                            InformationClientAssocies.StatutConjoint = statutConjoint.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every ASSPE WCONJOINT value; this pass must run before the MSRAP pass for the
        /// precedence described above.
        /// </summary>
        private void AffecterListeStatutConjointSelonAsspe(Dictionary<string, Dictionnaire> dicos)
        {
            var listeValeur = ObtenirListeValeurDico(dicos, ASSPE, ASSPE_WCONJOINT);
            if (listeValeur != null)
            {
                foreach (var valeur in listeValeur)
                {
                    AffecterStatutConjointSelonAsspe(valeur);
                }
            }
        }

        /// <summary>
        /// Assigns unconditionally, so among several convertible ASSPE values for one associate the
        /// last one wins.
        /// </summary>
        private void AffecterStatutConjointSelonAsspe(ValeurVariableDico valeur)
        {
            if (valeur.Valeur != null)
            {
                var statutConjoint = MigrationsHelper.ConvertirStringEnStatutConjoint(valeur.Valeur.ToString());
                if (statutConjoint.HasValue)
                {
                    var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                    if (InformationClientAssocies != null)
                        InformationClientAssocies.StatutConjoint = statutConjoint.Value;
                }
            }
        }

        /// <summary>
        /// Reads ASSPE REGSOC and stores the converted affiliation type; unconvertible or null
        /// values are skipped and the last convertible value per associate wins.
        /// </summary>
        private void AffecterTypeAffiliation(Dictionary<string, Dictionnaire> dicos)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, ASSPE, ASSPE_REGSOC);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    if (valeur.Valeur != null)
                    {
                        var typaAffiliation = MigrationsHelper.ConvertirStringEnTypeAffiliation(valeur.Valeur.ToString());
                        if (typaAffiliation.HasValue)
                        {
                            var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                            if (InformationClientAssocies != null)
                                InformationClientAssocies.TypeAffiliation = typaAffiliation.Value;
                        }
                    }
                }
            }
        }       

        /// <summary>
        /// The base overload taking the exercise supplies the values; each convertible decimal is
        /// written to the periodic entry whose start date equals the exercise's DtDeb. With two
        /// exercises and a value for each, one associate ends up with two periodic entries, each
        /// holding its own count.
        /// </summary>
        private void AffecterNombrePartsActions(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, ASSPO, ASSPO_NBREPART, exercice);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    decimal nombreDeParts;
                    if (System.DecimalHelper.TryConvertToDecimal(valeur.Valeur, out nombreDeParts))
                    {
                        var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                        if (InformationClientAssocies != null && exercice != null)
                        {
                            // Creates the periodic list and the entry for this exercise when
                            // missing, so the Find below locates it; without this step the value
                            // would be lost for a new associate.
                            AjouterCodeExerciceAListeInformationClientAssociesPeriodique(exercice, InformationClientAssocies);
                            var informationClientAssociesPeriodique = InformationClientAssocies.ListeInformationClientAssociesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                            if (informationClientAssociesPeriodique != null)
                                informationClientAssociesPeriodique.NombrePartsActions = nombreDeParts;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the parts pass, writing the SIMPA NBVOIX count to NombreDroitsVote of the
        /// matching periodic entry.
        /// </summary>
        private void AffecterNombreDroitsVote(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            var valeursDico = ObtenirListeValeurDico(dicos, SIMPA, SIMPA_NBVOIX, exercice);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    decimal nombreVoie;
                    if(System.DecimalHelper.TryConvertToDecimal(valeur.Valeur, out nombreVoie))
                    {
                        var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                        if (InformationClientAssocies != null)
                        {
                            AjouterCodeExerciceAListeInformationClientAssociesPeriodique(exercice, InformationClientAssocies);
                            var informationClientAssociesPeriodique = InformationClientAssocies.ListeInformationClientAssociesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                            if (informationClientAssociesPeriodique != null)
                                informationClientAssociesPeriodique.NombreDroitsVote = nombreVoie;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow again, but the source variable depends on the dossier's income category,
        /// chosen by DefinirListeValeurVariableDicoPourNuePropriete.
        /// </summary>
        private void AffecterNuePropriete(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            var valeursDico = DefinirListeValeurVariableDicoPourNuePropriete(dicos, exercice);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    decimal nombreNuePropriete;
                    if (System.DecimalHelper.TryConvertToDecimal(valeur.Valeur, out nombreNuePropriete))
                    {
                        var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                        if (InformationClientAssocies != null)
                        {
                            AjouterCodeExerciceAListeInformationClientAssociesPeriodique(exercice, InformationClientAssocies);
                            var informationClientAssociesPeriodique = InformationClientAssocies.ListeInformationClientAssociesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                            if (informationClientAssociesPeriodique != null)
                                informationClientAssociesPeriodique.NuePropriete = nombreNuePropriete;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RFONC dossiers read ASSCI NBTITNP, every other category reads SIMPA NBPARTN;
        /// exercise.DossierId is dereferenced, so a null exercise fails here.
        /// </summary>
        private List<ValeurVariableDico> DefinirListeValeurVariableDicoPourNuePropriete(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            if (EstDossierRevenuFoncier(exercice.DossierId))
            {
                return ObtenirListeValeurDico(dicos, ASSCI, ASSCI_NBTITNP, exercice);
            }
            else
            {
                return ObtenirListeValeurDico(dicos, SIMPA, SIMPA_NBPARTN, exercice);
            }
        }

        /// <summary>
        /// Mirrors the bare ownership pass for usufruct, writing the converted decimal to Usufruit
        /// of the periodic entry for this exercise.
        /// </summary>
        private void AffecterUsufruit(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            var valeursDico = DefinriListeValeurVariableDicoPourUsufruit(dicos, exercice);

            if (valeursDico != null)
            {
                foreach (ValeurVariableDico valeur in valeursDico)
                {
                    decimal usufruit;
                    if (System.DecimalHelper.TryConvertToDecimal(valeur.Valeur, out usufruit))
                    {
                        var InformationClientAssocies = this.Entite.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, valeur.Associe));
                        if (InformationClientAssocies != null)
                        {
                            AjouterCodeExerciceAListeInformationClientAssociesPeriodique(exercice, InformationClientAssocies);
                            var informationClientAssociesPeriodique = InformationClientAssocies.ListeInformationClientAssociesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));

                            if (informationClientAssociesPeriodique != null)
                                informationClientAssociesPeriodique.Usufruit = usufruit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RFONC dossiers read ASSCI NBTITUS, every other category reads SIMPA NBPARTU.
        /// </summary>
        private List<ValeurVariableDico> DefinriListeValeurVariableDicoPourUsufruit(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            if (this.EstDossierRevenuFoncier(exercice.DossierId))
            {
                return ObtenirListeValeurDico(dicos, ASSCI, ASSCI_NBTITUS, exercice);
            }
            else
            {
                return ObtenirListeValeurDico(dicos, SIMPA, SIMPA_NBPARTU, exercice);
            }
        }

        /// <summary>
        /// Ordinal comparison is case-sensitive, so a category differing from RFONC only in case,
        /// or a null category, counts as not RFONC and selects SIMPA.
        /// </summary>
        private bool EstDossierRevenuFoncier(Guid dossierId)
        {
            return string.Equals(_fournisseurDPDossierInformationClient.ObtenirCategorieRevenu(dossierId), "RFONC", StringComparison.Ordinal);
        }

        /// <summary>
        /// Guarantees that the associate has exactly one periodic entry per exercise start date:
        /// the Any check stops a second entry when several passes touch the same exercise.
        /// </summary>
        private static void AjouterCodeExerciceAListeInformationClientAssociesPeriodique(
            Exercice exercice,
            InformationClientAssocies informationClientAssocies)
        {
            if (informationClientAssocies.ListeInformationClientAssociesPeriodique == null)
            {
                informationClientAssocies.ListeInformationClientAssociesPeriodique = new List<InformationClientAssociesPeriodique>();
            }

            if (!informationClientAssocies.ListeInformationClientAssociesPeriodique.Any(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb)))
            {
                // The new entry carries only the start date; the calling pass sets its own field
                // on it right after.
                informationClientAssocies.ListeInformationClientAssociesPeriodique.Add(
                    new InformationClientAssociesPeriodique
                    {
                        DateDebutExercice = exercice.DtDeb
                    });
            }
        }

        /// <summary>
        /// Adds one record per distinct associate id seen in any ASSPE variable; an associate
        /// listed under SITFA and MARIAGE still gets a single record thanks to the Exists check,
        /// and values with no Associe are ignored.
        /// </summary>
        private void AffecterListeInformationClientAssocieAEntite(Dictionnaire dicoAsspe)
        {
            if (dicoAsspe != null && dicoAsspe.ListeVariables != null && dicoAsspe.ListeVariables.Count > 0)
            {
                foreach (var variable in dicoAsspe.ListeVariables)
                {
                    foreach (ValeurVariableDico valeur in variable.ListeValeurs)
                    {
                        if (valeur.Associe.HasValue && !this.Entite.Exists(e => object.Equals(e.Id, valeur.Associe.Value)))
                        {
                            this.Entite.Add(new InformationClientAssocies { Id = valeur.Associe.Value });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entite is replaced on every call, so records never carry over between runs. Without an
        /// ASSPE dictionary the list stays empty and no other dictionary is read. The
        /// record-creation step must come first, because every later pass only updates existing
        /// records.
        /// </summary>
        protected override void AffecterValeurs(Dictionary<string, Dictionnaire> dicos)
        {
            Entite = new List<InformationClientAssocies>();
            if (dicos.ContainsKey(ASSPE))
            {
                AffecterListeInformationClientAssocieAEntite(dicos[ASSPE]);

                AffecterSituationFamille(dicos);
                AffecterRegimeMatrimoniale(dicos);
                AffecterDateDeces(dicos);
                AffecterParticipeAExploitation(dicos);
                AffecterDateDebutActiviteProfessionnelle(dicos);
                AffecterStatutConjoint(dicos);
                AffecterTypeAffiliation(dicos);

                // Per-exercise passes run after the permanent ones; each exercise adds or updates
                // its own periodic entry per associate.
                foreach (var exercice in this.Exercices)
                {
                    AffecterNombrePartsActions(dicos, exercice);
                    AffecterNombreDroitsVote(dicos, exercice);
                    AffecterNuePropriete(dicos, exercice);
                    AffecterUsufruit(dicos, exercice);
                }
            }
        }
               
        /// <summary>
        /// ASSPE and MSRAP are read without an exercise; only the Code is set, and a new list is
        /// built on each call.
        /// </summary>
        public override List<Dictionnaire> ObtenirListeDictionnairePermanents()
        {
            return new List<Dictionnaire>
            {
                new Dictionnaire { Code = ASSPE},
                new Dictionnaire { Code = MSRAP}
            };
        }

        /// <summary>
        /// MSRAE, ASSPO, SIMPA and ASSCI are declared as exercise-linked; only the Code is set, and
        /// a new list is built on each call.
        /// </summary>
        public override List<Dictionnaire> ObtenirListeDictionnaireLiesExercice()
        {
            return new List<Dictionnaire>
            {
                new Dictionnaire { Code = MSRAE },
                new Dictionnaire { Code = ASSPO },
                new Dictionnaire { Code = SIMPA },
                new Dictionnaire { Code = ASSCI }
            };
        }
    }
}
