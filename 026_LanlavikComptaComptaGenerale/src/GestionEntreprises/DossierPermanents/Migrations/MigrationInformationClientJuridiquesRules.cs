/*
 * Migrates a client's legal information from keyed dictionaries of legacy values into a new
 * InformationClientJuridiques entity. AffecterValeurs is the entry point: it replaces Entite and
 * fills the company-wide dates, procedure, dismemberment flag, creation data and lifespan. It then
 * loops over Exercices, creating or reusing a periodic record keyed on each fiscal year's start
 * date before filling parts, part values, share capital, voting rights and partner counts. Each
 * periodic setter finds its record by that start date and writes nothing when none matches. The
 * two overrides name the dictionaries read once per client and those read per fiscal year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Migration des informations pour client Juridiques
    /// </summary>
    public class MigrationInformationClientJuridiquesRules : MigrationInformationClientRulesBase<InformationClientJuridiques>
    {
        /// <summary>
        /// Used only to fetch the client's income category, which decides whether partner title
        /// counts come from ASSCI or SIMPA.
        /// </summary>
        private readonly IFournisseurMigrateurDPDossierInformationClient _fournisseurDPDossierInformationClient;
        /// <summary>
        /// Its start date is the last-resort value for both the activity start date and the
        /// creation date. It is separate from the base class's ExerciceActifLePlusAncien, which
        /// drives the procedure, liquidation and dismemberment lookups.
        /// </summary>
        private readonly Exercice _exerciceLePlusAncien;

        #region Dictionnaire DOISA
        /// <summary>
        /// Each region pairs one dictionary code with the variable codes read from it. DOISA and
        /// DDISA are returned by ObtenirListeDictionnairePermanents and are always queried with a
        /// null fiscal year.
        /// </summary>
        private const string DOISA = "DOISA";
        private const string DOISA_DATDAC = "DATDAC";
        private const string DOISA_DATFAC = "DATFAC";
        #endregion

        #region Dictionnaire ASSPO
        /// <summary>
        /// ASSPO yields a list of entries for a fiscal year. NBREPART and POURDET are summed across
        /// that list rather than read as a single value.
        /// </summary>
        private const string ASSPO = "ASSPO";
        private const string ASSPO_NBREPART = "NBREPART";
        private const string ASSPO_POURDET = "POURDET";
        #endregion

        #region Dictionnaire SIMPA
        /// <summary>
        /// SIMPA and ASSCI supply the same pair of counts for the dismemberment flag. ASSCI is used
        /// when the dossier's income category is "RFONC", SIMPA otherwise.
        /// </summary>
        private const string SIMPA = "SIMPA";
        private const string SIMPA_NBPARTN = "NBPARTN";
        private const string SIMPA_NBPARTU = "NBPARTU";
        #endregion

        #region Dictionnaire ASSCI
        private const string ASSCI = "ASSCI";
        private const string ASSCI_NBTITUS = "NBTITUS";
        private const string ASSCI_NBTITNP = "NBTITNP";
        #endregion

        #region Dictionnaire DDISA
        /// <summary>
        /// Read without a fiscal year. FSDC is a date, FSMPS is copied as text, DURSTE is parsed as
        /// an integer, and FSCAPI and FSCAP are the fallback opening and closing share capital.
        /// </summary>
        private const string DDISA = "DDISA";
        private const string DDISA_FSDC = "FSDC";
        private const string DDISA_FSMPS = "FSMPS";
        private const string DDISA_DURSTE = "DURSTE";
        private const string DDISA_FSCAPI = "FSCAPI";
        private const string DDISA_FSCAP = "FSCAP";
        #endregion

        #region Dictionnaire DVISA
        private const string DVISA = "DVISA";
        private const string DVISA_NBPARTT = "NBPARTT";
        private const string DVISA_NBPARTI = "NBPARTI";
        private const string DVISA_VALPARTT = "VALPARTT";
        private const string DVISA_VALPARTI = "VALPARTI";
        #endregion

        #region Dictionnaire OGVCO
        /// <summary>
        /// OUVPCOL is converted to a procedure nature and feeds three setters. DTCESS is used only
        /// as the liquidation date.
        /// </summary>
        private const string OGVCO = "OGVCO";
        private const string OGVCO_OUVPCOL = "OUVPCOL";
        private const string OGVCO_DTCESS = "DTCESS";
        #endregion

        #region Dictionnaire SICPE
        private const string SICPE = "SICPE";
        /// <summary>
        /// NBVOIX of the previous fiscal year gives the opening voting rights, and that of the
        /// current one gives the closing rights. LANES follows the same pattern for partner counts.
        /// </summary>
        private const string SICPE_NBVOIX = "NBVOIX";
        #endregion

        #region Dictionnaire LANES
        private const string LANES = "LANES";
        private const string LANES_NASSPH = "NASSPH";
        private const string LANES_NASSPM = "NASSPM";
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="exercices">Liste des exercices a traiter</param>
        /// <param name="exerciceLePlusAncien">Exercice le plus ancien existant</param>
        /// <param name="fournisseur">Fournisseur permettant l'accès aux données</param>
        public MigrationInformationClientJuridiquesRules(List<Exercice> exercices, Exercice exerciceLePlusAncien, IFournisseurMigrateurDPDossierInformationClient fournisseur)
            : base(exercices)
        {
            // Not checked for null here. It is dereferenced only when both dictionary dates are
            // missing in AffecterDateDebutActivite or AffecterDateCreation.
            _exerciceLePlusAncien = exerciceLePlusAncien;

            // Only the provider is guarded, before assignment, so a null provider fails at
            // construction rather than at the first income-category lookup.
            Lanlavik.Requires.NotNull(fournisseur, nameof(fournisseur));
            this._fournisseurDPDossierInformationClient = fournisseur;
        }
        #endregion

        #region Methodes privées
        /// <summary>
        /// Affecter la date de debut activite
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDateDebutActivite(Dictionary<string, Dictionnaire> dicos)
        {
            // Priority chain: DOISA DATDAC, then DDISA FSDC, then the start of
            // _exerciceLePlusAncien. At each step a missing, unparsable or Delphi-minimum date
            // counts as absent, so the property is always assigned.
            var valeur = this.ObtenirValeurVariableDate(dicos, DOISA, DOISA_DATDAC);
            if (valeur != null && !Equals(valeur, MigrationsHelper.MIN_DATE_DELPHI))
            {
                this.Entite.DateDebutActivite = valeur;
            }
            else
            {
                // The literals equal DDISA and DDISA_FSDC. AffecterDateCreation reads the same two
                // sources in the opposite order.
                valeur = this.ObtenirValeurVariableDate(dicos, "DDISA", "FSDC");
                if (valeur != null && !Equals(valeur, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    this.Entite.DateDebutActivite = valeur;
                }
                else
                {
                    this.Entite.DateDebutActivite = _exerciceLePlusAncien.DtDeb;
                }
            }
        }

        /// <summary>
        /// Affecter la date de fin activite
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDateFinActivite(Dictionary<string, Dictionnaire> dicos)
        {
            // Left unset when DATFAC is missing, unparsable or equal to the Delphi minimum date;
            // no fallback applies. AffecterDateCession reads the same variable.
            var valeur = this.ObtenirValeurVariableDate(dicos, DOISA, DOISA_DATFAC);
            if (valeur != null && !Equals(valeur, MigrationsHelper.MIN_DATE_DELPHI))
            {
                this.Entite.DateFinActivite = valeur;
            }
        }

        /// <summary>
        /// Affecter la valeur nombre de part deb exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <param name="exercicePrecedent">L'exercice précédent</param>
        private void AffecterNombrePartsDebutExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice, Exercice exercicePrecedent)
        {
            // Opening part count: DVISA NBPARTI for this fiscal year if it parses to a nonzero
            // decimal, otherwise the ASSPO part sum of the previous fiscal year.
            var nombrePartsDebutExercice = this.ObtenirValeurDico(dicos, DVISA, DVISA_NBPARTI, exercice);

            // The record is created earlier in the same loop iteration by
            // AffecterEntiteListeInformationClientJuridiquesPeriodique. Without it nothing is
            // written.
            var entite = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
            if (entite != null)
            {
                decimal valeurNum;

                // Zero is treated like a missing value. NBPARTI "0" falls through to the computed
                // value, which may itself be null and then leaves the property null.
                if (nombrePartsDebutExercice != null && nombrePartsDebutExercice.Valeur != null &&
                    DecimalHelper.TryConvertToDecimal(nombrePartsDebutExercice.Valeur, out valeurNum) && valeurNum != 0)
                {
                    entite.NombrePartsDebutExercice = valeurNum;
                }
                else
                {
                    // Uses the previous fiscal year's ASSPO entries. With a null previous fiscal
                    // year, CalculerNombrePartsExercice returns null.
                    entite.NombrePartsDebutExercice = this.CalculerNombrePartsExercice(dicos, exercicePrecedent);
                }
            }
        }

        /// <summary>
        /// Affecter la valeur nombre de part de fin exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterNombrePartsFinExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {

            // Closing counterpart of the opening count, read from NBPARTT.
            var nombrePartsFinExercice = this.ObtenirValeurDico(dicos, DVISA, DVISA_NBPARTT, exercice);

            var entite = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
            if (entite != null)
            {
                decimal valeurNum;

                // Same zero-as-missing rule as the opening count.
                if (nombrePartsFinExercice != null && nombrePartsFinExercice.Valeur != null &&
                    DecimalHelper.TryConvertToDecimal(nombrePartsFinExercice.Valeur, out valeurNum) && valeurNum != 0)
                {
                    entite.NombrePartsFinExercice = valeurNum;
                }
                else
                {
                    // Unlike the opening count, this fallback sums the ASSPO parts of the current
                    // fiscal year, not the previous one.
                    entite.NombrePartsFinExercice = this.CalculerNombrePartsExercice(dicos, exercice);
                }
            }

        }

        /// <summary>
        /// Permet de calcul le nombre de part de l'exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <returns>le resultat du calcul de nombre de part</returns>
        private decimal? CalculerNombrePartsExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {

            // Returns null when the fiscal year is null, when the partner percentages do not round
            // to 100, or when ASSPO gives no NBREPART list. Otherwise it returns the sum of every
            // parsable NBREPART entry: "50", "abc" and "30" give 80, with the unparsable entry
            // skipped.
            decimal? resultat = null;

            if (exercice != null)
            {
                // The part sum is computed only when the POURDET percentages total 100 after
                // rounding.
                if (this.EstCalculNbPartsExerciceARealiser(dicos, exercice) )
                {
                    var nbPartASSPO = this.ObtenirListeValeurDico(dicos, ASSPO, ASSPO_NBREPART, exercice);
                    if (nbPartASSPO != null)
                    {
                        // Starting at 0 means a list with no parsable entry yields 0, not null.
                        decimal? somme = 0;
                        foreach (var assemblage in nbPartASSPO)
                        {
                            decimal valeurCourante;
                            if (DecimalHelper.TryConvertToDecimal(assemblage.Valeur, out valeurCourante))
                            {
                                somme = somme + valeurCourante;
                            }
                        }
                        resultat = somme;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de savoir si le calcul du nb des parts doit toujours etre realise
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <returns>oui/non</returns>
        private bool EstCalculNbPartsExerciceARealiser(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // True only when a POURDET sum exists and rounds to 100 at zero decimals. For example,
            // 60 and 40 give 100, so true; 60 and 30 give 90, so false; no POURDET list gives
            // null, so false.
            bool resultat = false;
            var sommePourDet = this.CalculerSommePourDetAssocies(dicos, exercice);
            // The rounding compares whole percentages only, so fractional shares still pass when
            // their rounded total is 100.
            if (sommePourDet != null && Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, sommePourDet.Value, 0) == 100)
            {
                resultat = true;
            }
            return resultat;
        }

        /// <summary>
        /// Calcul le pourcentage de tous les associes de cet exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <returns>La somme du pourcentage de tous les associes de cet exercice</returns>
        private decimal? CalculerSommePourDetAssocies(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Null only when ASSPO gives no POURDET list. An empty list, or one with no parsable
            // value, sums to 0. Unparsable entries are ignored, so "60", "n/a" and "40" still sum
            // to 100.
            decimal? resultat = null;
            var pourcentAssocies = this.ObtenirListeValeurDico(dicos, ASSPO, ASSPO_POURDET, exercice);
            if (pourcentAssocies != null)
            {
                decimal? somme = 0;
                foreach (var assemblage in pourcentAssocies)
                {
                    decimal valeurCourante;
                    if (DecimalHelper.TryConvertToDecimal(assemblage.Valeur, out valeurCourante))
                    {
                        somme = somme + valeurCourante;
                    }
                }
                resultat = somme;
            }
            return resultat;
        }

        /// <summary>
        /// Affecter la valeur de part de debut exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterValeurPartDebutExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Opening part value from DVISA VALPARTI. Unlike the part count, zero is accepted
            // here, and nothing is computed when the value is missing.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DVISA, DVISA_VALPARTI, exercice);

            var entite = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
            decimal valeurPart;
            if (entite != null && valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null &&
                DecimalHelper.TryConvertToDecimal(valeurVariableDicoCourant.Valeur, out valeurPart))
            {
                entite.ValeurPartDebutExercice = valeurPart;
            }
        }

        /// <summary>
        /// Affecter la valeur de part de fin exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterValeurPartFinExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {

            // Closing part value from VALPARTT. The property keeps its current state when the
            // value is missing or unparsable.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DVISA, DVISA_VALPARTT, exercice);

            var entite = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
            decimal valeurPart;
            if (entite != null && valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null &&
                DecimalHelper.TryConvertToDecimal(valeurVariableDicoCourant.Valeur, out valeurPart))
            {
                entite.ValeurPartFinExercice = valeurPart;
            }

        }

        /// <summary>
        /// Affecter le capital social de fin exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterCapitalSocialFinExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Must run after the part counts and values of this fiscal year are set, since it
            // reads them back from the periodic record.
            var entite = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
            if (entite != null)
            {
                // Count times value is preferred only when both are present and nonzero. Otherwise
                // DDISA FSCAP is used, which has no fiscal year, so every year lacking both
                // figures gets the same capital.
                if (entite.NombrePartsFinExercice != null && entite.NombrePartsFinExercice != 0 &&
                    entite.ValeurPartFinExercice != null && entite.ValeurPartFinExercice != 0)
                {
                    // Example: 1000 parts at 15.24 give 15240.
                    entite.CapitalSocialFinExercice = CalculerCapitalSocial(entite.NombrePartsFinExercice.Value, entite.ValeurPartFinExercice.Value);
                }
                else
                {
                    // When FSCAP is missing or unparsable, CapitalSocialFinExercice keeps its
                    // current value.
                    ValeurVariableDico valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DDISA, DDISA_FSCAP, null);
                    decimal valeurPart;
                    if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null &&
                        DecimalHelper.TryConvertToDecimal(valeurVariableDicoCourant.Valeur, out valeurPart))
                    {
                        entite.CapitalSocialFinExercice = valeurPart;
                    }
                }
            }
        }

        /// <summary>
        /// Affecter le capital social de debut exercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterCapitalSocialDebutExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Same rule as the closing capital, using the opening count and value and falling back
            // to DDISA FSCAPI.
            var entite = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
            if (entite != null)
            {
                if (entite.NombrePartsDebutExercice != null && entite.NombrePartsDebutExercice != 0 &&
                    entite.ValeurPartDebutExercice != null && entite.ValeurPartDebutExercice != 0)
                {
                    entite.CapitalSocialDebutExercice = CalculerCapitalSocial(entite.NombrePartsDebutExercice.Value, entite.ValeurPartDebutExercice.Value);
                }
                else
                {
                    ValeurVariableDico valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DDISA, DDISA_FSCAPI, null);
                    decimal valeurPart;
                    if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null &&
                        DecimalHelper.TryConvertToDecimal(valeurVariableDicoCourant.Valeur, out valeurPart))
                    {
                        entite.CapitalSocialDebutExercice = valeurPart;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the product rounded down to four decimals. Example: 3 parts at 0.33333 give
        /// 0.99999, stored as 0.9999. Callers pass only values they have already checked to be
        /// nonzero.
        /// </summary>
        private static decimal? CalculerCapitalSocial(decimal nbPart, decimal valeurPart)
        {
            return Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundDown, nbPart * valeurPart, 4);
        }

        /// <summary>
        /// Affecter la date d'ouverture de la procedure
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDateOuvertureProcedure(Dictionary<string, Dictionnaire> dicos)
        {
            // OUVPCOL only gates the assignment. When it converts to a procedure nature, the
            // stored date is the end of ExerciceActifLePlusAncien, not a date read from the
            // dictionary.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, OGVCO, OGVCO_OUVPCOL, this.ExerciceActifLePlusAncien);
            if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null)
            {
                var natureProcedure = MigrationsHelper.ConvertirStringEnNatureProcedure(valeurVariableDicoCourant.Valeur.ToString());
                if (natureProcedure != null)
                {
                    this.Entite.DateOuvertureProcedure = this.ExerciceActifLePlusAncien.DtFin;
                }
            }

        }

        /// <summary>
        /// Affecter la nature de procedure
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterNatureProcedure(Dictionary<string, Dictionnaire> dicos)
        {
            // Stores whatever the conversion returns, including null when OUVPCOL maps to no
            // nature. AffecterDateOuvertureProcedure applies the same conversion to the same
            // value.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, OGVCO, OGVCO_OUVPCOL, this.ExerciceActifLePlusAncien);
            if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null)
            {
                this.Entite.NatureProcedure = MigrationsHelper.ConvertirStringEnNatureProcedure(valeurVariableDicoCourant.Valeur.ToString());
            }

        }

        /// <summary>
        /// Affecter la valeur NombreDroitsVoteDebutExercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <param name="exercicePrecedent">L'exercice precedent</param>
        private void AffecterNombreDroitsVoteDebutExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice, Exercice exercicePrecedent)
        {
            // Opening voting rights are the previous fiscal year's NBVOIX. Without a previous
            // fiscal year nothing is written.
            if (exercicePrecedent != null)
            {
                var pieces = this.ObtenirValeurDico(dicos, SICPE, SICPE_NBVOIX, exercicePrecedent);
                if (pieces != null)
                {
                    var entiteInfo = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                    decimal champ;
                    // A value that does not convert to a decimal leaves the property unset.
                    if (entiteInfo != null && DecimalHelper.TryConvertToDecimal(pieces.Valeur, out champ))
                    {
                        entiteInfo.NombreDroitsVoteDebutExercice = champ;
                    }
                }
            }
        }

        /// <summary>
        /// Affecter la valeur NombreDroitsVoteFinExercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant </param>
        private void AffecterNombreDroitsVoteFinExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Closing voting rights come from the current fiscal year's NBVOIX.
            var pieces = this.ObtenirValeurDico(dicos, SICPE, SICPE_NBVOIX, exercice);
            if (pieces != null)
            {
                var entiteInfo = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                decimal champ;
                if (entiteInfo != null && DecimalHelper.TryConvertToDecimal(pieces.Valeur, out champ))
                {
                    entiteInfo.NombreDroitsVoteFinExercice = champ;
                }
            }
        }

        /// <summary>
        /// Affecter la valeur NombreAssociesPersonnesMoralesDebutExercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <param name="exercicePrecedent">L'exercice precedent</param>
        private void AffecterNombreAssociesPersonnesMoralesDebutExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice, Exercice exercicePrecedent)
        {
            // Opening partner counts come from the previous fiscal year's LANES values, NASSPM
            // here and NASSPH in the next setter, converted to int. A failed conversion or a
            // missing previous fiscal year leaves them unset.
            if (exercicePrecedent != null)
            {
                var entiteInfo = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                if (entiteInfo != null)
                {
                    var valeurEnumerationCourante = this.ObtenirValeurDico(dicos, LANES, LANES_NASSPM, exercicePrecedent);
                    int champ;
                    // Conversion goes through Int32Helper, so a decimal-looking value may fail and
                    // leave the count unset.
                    if (valeurEnumerationCourante != null && Lanlavik.Int32Helper.TryConvertToInt(valeurEnumerationCourante.Valeur, out champ))
                    {
                        entiteInfo.NombreAssociesPersonnesMoralesDebutExercice = champ;
                    }
                }
            }
        }

        /// <summary>
        /// Affecter la valeur NombreAssociesPersonnesPhysiquesDebutExercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        /// <param name="exercicePrecedent">L'exercice precedent</param>
        private void AffecterNombreAssociesPersonnesPhysiquesDebutExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice, Exercice exercicePrecedent)
        {
            if (exercicePrecedent != null)
            {
                var pieces = this.ObtenirValeurDico(dicos, LANES, LANES_NASSPH, exercicePrecedent);
                if (pieces != null)
                {
                    var entiteInfo = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                    int champ;
                    if (entiteInfo != null && Lanlavik.Int32Helper.TryConvertToInt(pieces.Valeur, out champ))
                    {
                        entiteInfo.NombreAssociesPersonnesPhysiquesDebutExercice = champ;
                    }
                }
            }
        }

        /// <summary>
        /// Affecter la valeur NombreAssociesPersonnesMoralesFinExercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterNombreAssociesPersonnesMoralesFinExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Closing counts read LANES for the current fiscal year. The two closing setters
            // differ only in the variable code they read.
            var valeurEnumerationCourante = this.ObtenirValeurDico(dicos, LANES, LANES_NASSPM, exercice);
            if (valeurEnumerationCourante != null)
            {
                var entiteInfo = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                int champ;
                if (entiteInfo != null && Lanlavik.Int32Helper.TryConvertToInt(valeurEnumerationCourante.Valeur, out champ))
                {
                    entiteInfo.NombreAssociesPersonnesMoralesFinExercice = champ;
                }
            }
        }

        /// <summary>
        /// Affecter la valeur NombreAssociesPersonnesPhysiquesFinExercice
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterNombreAssociesPersonnesPhysiquesFinExercice(Dictionary<string, Dictionnaire> dicos, Exercice exercice)
        {
            // Same as the closing legal-person count, using NASSPH.
            var notaire = this.ObtenirValeurDico(dicos, LANES, LANES_NASSPH, exercice);
            if (notaire != null)
            {
                var entiteInfo = this.Entite.ListeInformationClientJuridiquesPeriodique.Find(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb));
                int champ;
                if (entiteInfo != null && Lanlavik.Int32Helper.TryConvertToInt(notaire.Valeur, out champ))
                {
                    entiteInfo.NombreAssociesPersonnesPhysiquesFinExercice = champ;
                }
            }
        }

        /// <summary>
        /// Sums the parsable values of the NBPARTN/NBTITNP list and the NBPARTU/NBTITUS list for
        /// ExerciceActifLePlusAncien, then sets the flag from the combined total. Example: N
        /// entries "0" and "0" plus a U entry "10" give 10, so the flag is true. Missing lists or
        /// all-zero values give 0, so false.
        /// </summary>
        private void AffecterDemembrementPartsSociales(Dictionary<string, Dictionnaire> dicos)
        {
            var listeNbpartu = ObtenirListeNbpartuOuNbtitus(dicos);
            var listeNbpartn = ObtenirListeNbpartnOuNbtitnp(dicos);
            decimal? somme = 0;
            decimal? sommeToutUsu = 0;

            if (listeNbpartn != null)
            {
                foreach (var nbpart in listeNbpartn)
                {
                    decimal champ;
                    if (DecimalHelper.TryConvertToDecimal(nbpart.Valeur, out champ))
                    {
                        somme = somme + champ;
                    }
                }
            }

            if (listeNbpartu != null)
            {
                foreach (var nbpart in listeNbpartu)
                {
                    decimal champ;
                    if (DecimalHelper.TryConvertToDecimal(nbpart.Valeur, out champ))
                    {
                        sommeToutUsu = sommeToutUsu + champ;
                    }
                }
            }

            // Reset to false first so the flag is always assigned. It becomes true for any nonzero
            // total, including a negative one, while entries that cancel out (5 and -5) leave it
            // false.
            this.Entite.EstPartsSocialesDemembrees = false;
            var resultat = sommeToutUsu + somme;
            if (resultat != 0)
            {
                this.Entite.EstPartsSocialesDemembrees = true;
            }
        }

        /// <summary>
        /// Both list getters ask the provider for the income category of
        /// ExerciceActifLePlusAncien's dossier, so one dismemberment pass queries it twice.
        /// </summary>
        private List<ValeurVariableDico> ObtenirListeNbpartuOuNbtitus(Dictionary<string, Dictionnaire> dicos)
        {
            List<ValeurVariableDico> listeNbpartu;
            if (EstDossierRevenuFoncier(this.ExerciceActifLePlusAncien.DossierId))
            {
                listeNbpartu = this.ObtenirListeValeurDico(dicos, ASSCI, ASSCI_NBTITUS, this.ExerciceActifLePlusAncien);
            }
            else
            {
                listeNbpartu = this.ObtenirListeValeurDico(dicos, SIMPA, SIMPA_NBPARTU, this.ExerciceActifLePlusAncien);
            }

            return listeNbpartu;
        }

        private List<ValeurVariableDico> ObtenirListeNbpartnOuNbtitnp(Dictionary<string, Dictionnaire> dicos)
        {
            List<ValeurVariableDico> listeNbpartn;
            if (EstDossierRevenuFoncier(this.ExerciceActifLePlusAncien.DossierId))
            {
                listeNbpartn = this.ObtenirListeValeurDico(dicos, ASSCI, ASSCI_NBTITNP, this.ExerciceActifLePlusAncien);
            }
            else
            {
                listeNbpartn = this.ObtenirListeValeurDico(dicos, SIMPA, SIMPA_NBPARTN, this.ExerciceActifLePlusAncien);
            }

            return listeNbpartn;
        }

        /// <summary>
        /// Case-sensitive ordinal match on "RFONC". Any other category, including null, returns
        /// false and selects SIMPA.
        /// </summary>
        private bool EstDossierRevenuFoncier(Guid dossierId)
        {
            var categorieRevenu = this._fournisseurDPDossierInformationClient.ObtenirCategorieRevenu(dossierId);

            return string.Equals(categorieRevenu, "RFONC", StringComparison.Ordinal);
        }

        /// <summary>
        /// Affecter la date de cession
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDateCession(Dictionary<string, Dictionnaire> dicos)
        {
            // DATFAC is parsed directly here, so a missing, unparsable or Delphi-minimum value
            // leaves DateCession unset. The same value also sets DateFinActivite.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DOISA, DOISA_DATFAC, null);
            DateTime champ;
            if (valeurVariableDicoCourant != null && DateTimeHelper.TryConvertToDateTime(valeurVariableDicoCourant.Valeur, out champ) && !DateTime.Equals(champ, MigrationsHelper.MIN_DATE_DELPHI))
            {
                this.Entite.DateCession = champ;
            }
        }

        /// <summary>
        /// Affecter la date de liquidation
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDateLiquidation(Dictionary<string, Dictionnaire> dicos)
        {
            // Both variables are read for ExerciceActifLePlusAncien. The date is set only when
            // OUVPCOL converts to LiquidationJudiciaire and DTCESS parses to a date other than the
            // Delphi minimum. Any other procedure nature leaves it unset.
            var varLiquidation = this.ObtenirValeurDico(dicos, OGVCO, OGVCO_OUVPCOL, this.ExerciceActifLePlusAncien);
            var varCessation = this.ObtenirValeurDico(dicos, OGVCO, OGVCO_DTCESS, this.ExerciceActifLePlusAncien);
            if (varLiquidation != null && varLiquidation.Valeur != null && varCessation != null)
            {
                DateTime champ;
                if (MigrationsHelper.ConvertirStringEnNatureProcedure(varLiquidation.Valeur.ToString()) == Lanlavik.CFGIP.General.Parametres.Tiers.NatureProcedure.LiquidationJudiciaire
                    && DateTimeHelper.TryConvertToDateTime(varCessation.Valeur, out champ) && !DateTime.Equals(champ, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    this.Entite.DateLiquidation = champ;
                }
            }
        }

        /// <summary>
        /// Affecter L'entite InformationClientJuridiquesPeriodique
        /// </summary>
        /// <param name="exercice">L'exercice courant</param>
        private void AffecterEntiteListeInformationClientJuridiquesPeriodique(Exercice exercice)
        {
            // Keeps one periodic record per fiscal-year start date. An existing record with an
            // equal start date is reused, so a repeated fiscal year in Exercices does not add a
            // second record.
            if (this.Entite.ListeInformationClientJuridiquesPeriodique == null)
            {
                this.Entite.ListeInformationClientJuridiquesPeriodique = new List<InformationClientJuridiquesPeriodique>();
            }

            if (!this.Entite.ListeInformationClientJuridiquesPeriodique.Any(x => DatesEgales(x.DateDebutExercice, exercice.DtDeb)))
            {
                // Only the start date is set; every other periodic value is filled by the setters
                // that follow in the loop.
                this.Entite.ListeInformationClientJuridiquesPeriodique.Add(new InformationClientJuridiquesPeriodique
                {
                    DateDebutExercice = exercice.DtDeb,
                });
            }
        }

        /// <summary>
        /// Affecter la valeur DateCreation
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDateCreation(Dictionary<string, Dictionnaire> dicos)
        {
            // Reverse priority of the activity start date: DDISA FSDC first, then DOISA DATDAC,
            // then the start of _exerciceLePlusAncien. When both dates exist and differ,
            // DateCreation and DateDebutActivite get different values.
            var champ = this.ObtenirValeurVariableDate(dicos, DDISA, DDISA_FSDC);
            if (champ != null && !Equals(champ, MigrationsHelper.MIN_DATE_DELPHI))
            {
                this.Entite.DateCreation = champ;
            }
            else
            {
                champ = this.ObtenirValeurVariableDate(dicos, DOISA, DOISA_DATDAC);
                if (champ != null && !Equals(champ, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    this.Entite.DateCreation = champ;
                }
                else
                {
                    this.Entite.DateCreation = _exerciceLePlusAncien.DtDeb;
                }
            }
        }

        /// <summary>
        /// Affecter la valeur MotifCreation
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterMotifCreation(Dictionary<string, Dictionnaire> dicos)
        {
            // Copied as text via ToString with no conversion. A null value leaves MotifCreation
            // unset.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DDISA, DDISA_FSMPS, null);
            if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null)
            {
                this.Entite.MotifCreation = valeurVariableDicoCourant.Valeur.ToString();
            }
        }

        /// <summary>
        /// Affecter la valeur DureeVieSociete
        /// </summary>
        /// <param name="dicos">les dictionnaires</param>
        private void AffecterDureeVieSociete(Dictionary<string, Dictionnaire> dicos)
        {
            // Parsed with int.TryParse on the text form, so "99" gives 99 while "99.5" or an empty
            // value leaves DureeVieSociete unset.
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, DDISA, DDISA_DURSTE, null);
            int duree;
            if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null && int.TryParse(valeurVariableDicoCourant.Valeur.ToString(), out duree))
            {
                this.Entite.DureeVieSociete = duree;
            }
        }

        /// <summary>
        /// Permet de recuperer la valeur de la variable comme une date a partir des dictionnaires
        /// </summary>
        /// <param name="dicos">Le dictionnaire contenant la variable recherche</param>
        /// <param name="dictionnaire">Le nom du dictionnaire a recuperer dans les dictionnaire donnees en parametre</param>
        /// <param name="variable">Le nom de la variable</param>
        /// <returns>la valeur de la date</returns>
        private DateTime? ObtenirValeurVariableDate(Dictionary<string, Dictionnaire> dicos, string dictionnaire, string variable)
        {
            // Always queries with a null fiscal year, so it fits only the permanent dictionaries
            // DOISA and DDISA. It returns null when the variable is missing or unparsable; the
            // Delphi-minimum check is left to its callers.
            DateTime? valeur = null;
            var valeurVariableDicoCourant = this.ObtenirValeurDico(dicos, dictionnaire, variable, null);
            DateTime champ;
            if (valeurVariableDicoCourant != null && valeurVariableDicoCourant.Valeur != null &&
                DateTimeHelper.TryConvertToDateTime(valeurVariableDicoCourant.Valeur, out champ))
            {
                valeur = champ;
            }

            return valeur;
        }
        #endregion

        /// <summary>
        /// Builds a new entity on each call. Non-periodic setters run first. Within the loop, part
        /// counts and part values must precede capital, which reads them back from the periodic
        /// record.
        /// </summary>
        protected override void AffecterValeurs(Dictionary<string, Dictionnaire> dicos)
        {
            this.Entite = new InformationClientJuridiques();

            //ENREGISTREMENT DES VALEURS NON PERIODIQUES
            this.AffecterDateDebutActivite(dicos);
            this.AffecterDateFinActivite(dicos);

            //Date d'ouverture de la procedure
            this.AffecterDateOuvertureProcedure(dicos);

            //Nature de la procedure
            this.AffecterNatureProcedure(dicos);

            //Demembrement parts sociales
            this.AffecterDemembrementPartsSociales(dicos);

            //Date de cession
            this.AffecterDateCession(dicos);

            //Date de liquidation
            this.AffecterDateLiquidation(dicos);

            //Date de creation
            this.AffecterDateCreation(dicos);

            //Motif de creation
            this.AffecterMotifCreation(dicos);

            //Duree de vie de la societe
            this.AffecterDureeVieSociete(dicos);

            // Each fiscal year's values depend only on the dictionaries for that year and for the
            // year returned by ObtenirExercicePrecedent, not on records filled in earlier
            // iterations.
            foreach (var exercice in this.Exercices)
            {
                // On crée ou récupère les périodiques correspondants.
                this.AffecterEntiteListeInformationClientJuridiquesPeriodique(exercice);
                
                // May be null. The opening voting-rights and partner-count setters then skip, and
                // the computed opening part count becomes null.
                var exercicePrecedent = this.ObtenirExercicePrecedent(exercice);
                //Nombre parts
                this.AffecterNombrePartsDebutExercice(dicos, exercice, exercicePrecedent);
                this.AffecterNombrePartsFinExercice(dicos, exercice);

                //Valeur parts
                this.AffecterValeurPartDebutExercice(dicos, exercice);
                this.AffecterValeurPartFinExercice(dicos, exercice);

                //Capital social
                this.AffecterCapitalSocialFinExercice(dicos, exercice);
                this.AffecterCapitalSocialDebutExercice(dicos, exercice);

                //Nombre de droit de vote
                this.AffecterNombreDroitsVoteDebutExercice(dicos, exercice, exercicePrecedent);
                this.AffecterNombreDroitsVoteFinExercice(dicos, exercice);

                //PersonnesMorales et Physiques
                this.AffecterNombreAssociesPersonnesMoralesDebutExercice(dicos, exercice, exercicePrecedent);
                this.AffecterNombreAssociesPersonnesPhysiquesDebutExercice(dicos, exercice, exercicePrecedent);
                this.AffecterNombreAssociesPersonnesMoralesFinExercice(dicos, exercice);
                this.AffecterNombreAssociesPersonnesPhysiquesFinExercice(dicos, exercice);
            }
        }

        /// <summary>
        /// Dictionaries read without a fiscal year, matching the null-exercice lookups on DOISA and
        /// DDISA above.
        /// </summary>
        public override List<Dictionnaire> ObtenirListeDictionnairePermanents()
        {
            return new List<Dictionnaire>
            {
                new Dictionnaire {Code = DOISA},
                new Dictionnaire {Code = "DDISA"},
            };
        }

        /// <summary>
        /// Dictionaries looked up per fiscal year. SIMPA and ASSCI are both listed because the one
        /// used is chosen at run time from the income category.
        /// </summary>
        public override List<Dictionnaire> ObtenirListeDictionnaireLiesExercice()
        {
            return new List<Dictionnaire>
            {
                new Dictionnaire {Code = OGVCO},
                new Dictionnaire {Code = SICPE},
                new Dictionnaire {Code = LANES},
                new Dictionnaire {Code = ASSPO},
                new Dictionnaire {Code = DVISA},
                new Dictionnaire {Code = SIMPA},
                new Dictionnaire {Code = ASSCI},
            };
        }
    }
}
