/*
 * Maps the values of one import line (account, contra account, journal, activity with découpe,
 * payment mode and VAT code) through the dossier's correspondence tables, then normalises each
 * result: uppercase, disallowed characters removed, length capped and numeric general accounts
 * right-padded with zeros. InitialiserCorrespondanceCommune splits each table into '*' masks,
 * longest first, and other entries, alphabetical; AppliquerCorrespondances and
 * AppliquerCorrespondanceTVA then apply them per line. Every lookup goes through
 * DeterminerCorrespondanceAAppliquer, which tries the non-'*' entries before the '*' masks and
 * returns a per-line copy of the winner. Journal mapping also fills a shared list of applied
 * correspondences and calls the injected journal rules.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    ///     Contient les rï¿½gles qui appliquent les correspondances que ce soit pour les comptes, les journaux, les codes tva, ou les codes activitï¿½s
    /// </summary>
    public class ApplicationCorrespondancesRules : IApplicationCorrespondancesRules
    {
        /// <summary>
        /// Collaborator used by AppartientIntervale14 to convert the configured intervals and by
        /// AppliquerCorrespondanceJournal to feed the rupture lists; being readonly, it is set once
        /// by whichever constructor runs.
        /// </summary>
        private readonly IConstituerEcritureComptableJournalRules _constituerEcritureComptableJournalRules;
        /// <summary>
        ///     Taille maximale du code journal
        /// </summary>
        private readonly int tailleMaxCodeJournal = 2;
        /// <summary>
        ///     Taille maximale du code activitï¿½
        /// </summary>
        private readonly int tailleMaxCodeActivite = 6;
        /// <summary>
        ///     Taille maximale du code tva
        /// </summary>
        private readonly int tailleMaxCodeTva = 2;
        /// <summary>
        ///     Taille maximale du mode de rï¿½glement
        /// </summary>
        private readonly int tailleMaxModeReglement = 10;
        /// <summary>
        ///     Taille maximale du code dï¿½coupe
        /// </summary>
        private readonly int tailleMaxCodeDecoupe = 2;
        /// <summary>
        ///     Caractï¿½res autorisï¿½s pour le compte
        /// </summary>
        private readonly string caracteresAutorisesCompte = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!\"#$%&'()*+,-./:;<>=?@[\\]^_{|}";
        /// <summary>
        ///     Caractï¿½res autorisï¿½s pour les codes
        /// </summary>
        private readonly string caracteresAutorisesCode = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        /// <summary>
        ///     Caractï¿½res autorisï¿½s pour le code activitï¿½
        /// </summary>
        private readonly string caracteresAutorisesCodeActivite = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.";

        /// <summary>
        ///     Initialiser une nouvelle instance de la classe <see cref="ApplicationCorrespondancesRules"/>
        /// </summary>
        public ApplicationCorrespondancesRules(IConstituerEcritureComptableJournalRules constituerEcritureComptableJournalRules)
        {
            // The injected rules object is stored as is; AppartientIntervale14 and
            // AppliquerCorrespondanceJournal call it, so it must not be null when those methods
            // run.
            _constituerEcritureComptableJournalRules = constituerEcritureComptableJournalRules;
        }

        /// <summary>
        ///     Initialiser une nouvelle instance de la classe <see cref="ApplicationCorrespondancesRules"/>
        /// </summary>
        public ApplicationCorrespondancesRules()
        {
            // Without an injected object a concrete ConstituerEcritureComptableJournalRules is
            // created here, so the instance works with the default journal rules.
            _constituerEcritureComptableJournalRules = new ConstituerEcritureComptableJournalRules();
        }

        /// <summary>
        ///     Spï¿½cifie comment supprimer les caractï¿½res non autorisï¿½s pour le compte
        /// </summary>
        /// <param name="compte">numï¿½ro de compte</param>
        /// <param name="longueurCompteDossier">longueur du compte du dossier</param>
        /// <param name="typeCompte">type du compte</param>
        /// <returns>le compte sans des caractï¿½res interdits</returns>
        private string SupprimerCaracteresInterditCompte(string compte, int longueurCompteDossier, TypeCompte typeCompte)
        {
            // Starts empty so that a null account comes out as an empty string, which the padding
            // below then turns into a run of zeros of the dossier length.
            var compteAvecCaracSupprimes = String.Empty;
            if (compte != null)
            {
                var sb = new StringBuilder(String.Empty);
                foreach (var c in compte)
                {
                    // The test is per character against caracteresAutorisesCompte, which holds
                    // only uppercase letters, digits and some punctuation: lowercase letters,
                    // accented letters and spaces are dropped, so '411 abc' becomes '411'.
                    if (caracteresAutorisesCompte.Contains(c.ToString()))
                    {
                        sb.Append(c);
                    }
                }
                compteAvecCaracSupprimes = sb.ToString();
            }
            // Padding happens only when the input was null, or when filtering removed something
            // from a non-auxiliary account; an unchanged account is returned as is. With a dossier
            // length of 8, '40 1' becomes '401' and then '40100000', while a null account becomes
            // '00000000' because an empty string counts as all digits for CompleterParDesZeros.
            if (compte == null || (!compte.Equals(compteAvecCaracSupprimes) && typeCompte != TypeCompte.Auxiliaire))
            {
                compteAvecCaracSupprimes = CompleterParDesZeros(compteAvecCaracSupprimes, longueurCompteDossier);
            }
            return compteAvecCaracSupprimes;
        }

        /// <summary>
        ///     Spï¿½cifie comment supprimer les caractï¿½res non autorisï¿½s pour le code
        /// </summary>
        /// <param name="code">code</param>
        /// <param name="caracteresAutorises">caractï¿½res autorisï¿½s</param>
        /// <returns>le code sans des caractï¿½res interdits</returns>
        private static string SupprimerCaracteresInterdit(string code, string caracteresAutorises)
        {
            // Null and empty codes are handed back unchanged, which lets callers pass a
            // DecoupeCorrespondance that was never set.
            if (code.IsNullOrEmpty())
            {
                return code;
            }            

            var sb = new StringBuilder(String.Empty);
            foreach (var c in code)
            {
                // The test is case-sensitive and keeps the original order, so with
                // caracteresAutorisesCode (A to Z and 0 to 9) a lowercase letter or a dash is
                // removed: 'TVA-20' gives 'TVA20'.
                if (caracteresAutorises.Contains(c.ToString()))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        ///     Spï¿½cifie comment affecter les codes tvas
        /// </summary>
        /// <param name="importDossierLigne">ligne du fichier</param>
        /// <param name="paramConstituerEtControler">paramï¿½tres pour la construction et le contrï¿½le des ï¿½critures</param>
        /// <param name="importDossier">ligne du fichier a_importer</param>
        /// <param name="dicoEtatControleCompte">liste des comptes controles</param>
        public void AffecterCodesTVA(ImportLigneInfoStructurees importDossierLigne, ParamConstituerEtControlerEcriture paramConstituerEtControler, ImportDossier importDossier,
            Dictionary<string, EtatControleCompteV1> dicoEtatControleCompte)
        {
            // Keyed by the mapped account, so the account step of AppliquerCorrespondances has to
            // run first; CptCorrespondance must also be non-null, since Dictionary.ContainsKey
            // rejects a null key. Accounts absent from the dictionary leave the VAT fields
            // untouched.
            if (dicoEtatControleCompte.ContainsKey(importDossierLigne.CptCorrespondance))
            {
                // The VAT code stored on the account's control state is searched in
                // ListeTvaEtTvaEtalon with an ordinal, case-sensitive comparison; the first equal
                // Code wins and no match leaves the line unchanged.
                var tvaCorrespondante = paramConstituerEtControler.ListeTvaEtTvaEtalon.FirstOrDefault(tva => string.Equals(tva.Code, dicoEtatControleCompte[importDossierLigne.CptCorrespondance].CodeTVA, StringComparison.Ordinal));
                if (tvaCorrespondante != null)
                {
                    // Both the line's VAT code and its mapped VAT code are overwritten, so the
                    // account's VAT replaces whatever the file or the VAT correspondence had
                    // given.
                    importDossierLigne.CodeTva = tvaCorrespondante.Code;
                    importDossierLigne.CodeTvaCorrespondance = tvaCorrespondante.Code;
                    // The rate is looked up only when the piece has a date, because
                    // AlimenterTauxTva casts DatePiece to DateTime.
                    if (importDossierLigne.DatePiece != null)
                        AlimenterTauxTva(importDossierLigne, tvaCorrespondante);
                }
            }
        }

        /// <inheritdoc/>
        public void AlimenterTauxTva(ImportLigneInfoStructurees importDossierLigne, TVAIpaV1 tva)
        {
            // Every rate period is tested and each match overwrites TauxTva, so when periods
            // overlap the last matching entry of ListeValeurTaux wins; with no match TauxTva keeps
            // its previous value. DatePiece must be non-null, since it is cast below.
            foreach (var valeurTaux in tva.ListeValeurTaux)
            {
                // A period with both bounds is tested through DateHelper.IsBetween.
                if (valeurTaux.DateDebut != null && valeurTaux.DateFin != null)
                {
                    if (DateHelper.IsBetween((DateTime)importDossierLigne.DatePiece, valeurTaux.DateDebut, valeurTaux.DateFin))
                    {
                        importDossierLigne.TauxTva = valeurTaux.Taux;
                    }
                }
                else
                {
                    // Reached when at least one bound is missing. A period with only a start
                    // applies to any piece dated on or after that start; if the start is set but
                    // the piece is earlier, the end test below cannot pass either, because the end
                    // is null.
                    if (valeurTaux.DateDebut != null && DateHelper.IsGreaterThanOrEqualTo((DateTime)importDossierLigne.DatePiece, (DateTime)valeurTaux.DateDebut))
                    {
                        importDossierLigne.TauxTva = valeurTaux.Taux;
                    }
                    else
                    {
                        // A period with only an end applies to pieces dated on or before it; a
                        // period with neither bound never matches.
                        if (valeurTaux.DateFin != null && DateHelper.IsLessThanOrEqualTo((DateTime)importDossierLigne.DatePiece, (DateTime)valeurTaux.DateFin))
                        {
                            importDossierLigne.TauxTva = valeurTaux.Taux;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Spï¿½cifie comment dï¿½finir si le compte appartient ou non ï¿½ l'intervalle 14 Et 15
        /// </summary>
        /// <param name="importDossierLigne">ligne du fichier</param>
        /// <param name="paramConstituerEtControler">paramï¿½tres pour la construction et le contrï¿½le des ï¿½critures</param>
        /// <returns>vrai si le compte appartient ou non ï¿½ l'intervalle 14 et 15</returns>
        public bool AppartientIntervale14(ImportLigneInfoStructurees importDossierLigne, ParamConstituerEtControlerEcriture paramConstituerEtControler)
        {
            long compteEntier;
            // The configured Intervalle14 bounds are converted by the journal rules against
            // TailleCompte, giving numeric DebutEntier and FinEntier bounds that can be compared
            // with the parsed account.
            var intervalleConvertie = _constituerEcritureComptableJournalRules.TronquerEtConvertirIntervalles(paramConstituerEtControler.Intervalle14, paramConstituerEtControler.TailleCompte);
            var appartientAuxIntervalles = false;
            // Only accounts that parse as a 64-bit integer with the invariant culture can match;
            // an account containing letters, such as an auxiliary account, yields false.
            if (Int64.TryParse(importDossierLigne.CptCorrespondance, NumberStyles.Integer, CultureInfo.InvariantCulture, out compteEntier))
            {
                // Both bounds are inclusive and one interval is enough: if a converted interval
                // ran from 14000000 to 15999999, account 14100000 would belong to it and 16000000
                // would not.
                appartientAuxIntervalles = intervalleConvertie.Value.Any(inter => compteEntier >= inter.DebutEntier && compteEntier <= inter.FinEntier);
            }
            return appartientAuxIntervalles;
        }

        /// <summary>
        ///     Applique une correspondance
        /// </summary>
        /// <param name="importDossierLigne">ligne du fichier</param>
        /// <param name="listesCorrespondance">listes de correspondances</param>
        /// <param name="longueurCompteDossier">longueur du compte du dossier</param>
        /// <param name="estDecoupeRecuperee">indique si les dï¿½coupes sont rï¿½cupï¿½rï¿½es</param>
        /// <param name="listeJournaux">liste des journaux</param>
        public void AppliquerCorrespondances(ImportLigneInfoStructurees importDossierLigne, ParamListeCorrespondanceCommunes listesCorrespondance,
            int longueurCompteDossier, bool estDecoupeRecuperee, List<JournalIpaV1> listeJournaux)
        {
            #region Compte & Compte auxilaire

            // The account step runs only when the line carries a raw account; the mapped account
            // is then the key AffecterCodesTVA reads.
            if (!importDossierLigne.Compte.IsNullOrEmpty())
            {
                // Auxiliary tables are tried first. Even without a match this call writes
                // CptCorrespondance (the uppercased raw account, cut to 10 characters) and marks
                // it auxiliary; the general call, made only when this one returns false,
                // overwrites both from the raw account.
                if (!AppliquerCorrespondanceCptOuCptAuxiliaire(importDossierLigne, listesCorrespondance.ListeCorrCompteAuxAvecMasque, listesCorrespondance.ListeCorrCompteAuxSansMasque,
                    true, longueurCompteDossier))
                {
                    AppliquerCorrespondanceCptOuCptAuxiliaire(importDossierLigne, listesCorrespondance.ListeCorrCompteAvecMasque,
                        listesCorrespondance.ListeCorrCompteSansMasque, false, longueurCompteDossier);
                }
                // The final character filter uses the type chosen by the call above, so an
                // auxiliary account is not padded with zeros here, while a general account that
                // lost characters is padded back to the dossier length.
                importDossierLigne.CptCorrespondance = SupprimerCaracteresInterditCompte(importDossierLigne.CptCorrespondance, longueurCompteDossier,
                    importDossierLigne.TypeCptCorrespondanceId);
            }

            #endregion

            #region Compte contrepartie

            // The contra account is looked up in the general account tables only; auxiliary
            // correspondences never apply to it.
            if (!importDossierLigne.CptContrepartie.IsNullOrEmpty())
            {
                AppliquerCorrespondanceCompteContrepartie(importDossierLigne, listesCorrespondance.ListeCorrCompteAvecMasque, listesCorrespondance.ListeCorrCompteSansMasque,
                    longueurCompteDossier);
            }

            #endregion

            #region Journal

            // The journal step runs after the contra account step, so when the matched journal
            // correspondence defines its own contra account, that value replaces the one computed
            // above as written in the table, with no filtering, truncation or padding.
            if (!importDossierLigne.CodeJnl.IsNullOrEmpty())
            {
                /* 0156013 : Paramï¿½trable import journal - DEBUT */
                AppliquerCorrespondanceJournal(importDossierLigne, listesCorrespondance.ListeCorrJournalAvecMasque, listesCorrespondance.ListeCorrJournalSansMasque,
                    listesCorrespondance.ListeCorrJournalTrouvees, listeJournaux);
                /* 0156013 : Paramï¿½trable import journal - FIN */
            }

            #endregion

            #region Activite

            // Activity mapping also receives whether a découpe column is imported, which decides
            // whether the line's découpe is joined to the activity code before lookup.
            if (!importDossierLigne.CodeActivite.IsNullOrEmpty())
            {
                AppliquerCorrespondanceActivite(importDossierLigne, listesCorrespondance.ListeCorrActiviteAvecMasque, listesCorrespondance.ListeCorrActiviteSansMasque,
                    estDecoupeRecuperee);
            }

            #endregion

            #region Mode de rï¿½glement

            // Payment mode is mapped last; VAT is not part of this method,
            // AppliquerCorrespondanceTVA maps it.
            if (!importDossierLigne.ModeReglement.IsNullOrEmpty())
            {
                AppliquerCorrespondanceModeReglement(importDossierLigne, listesCorrespondance.ListeCorrModeReglementAvecMasque, listesCorrespondance.ListeCorrModeReglementSansMasque);
            }

            #endregion
        }
        /// <summary>
        ///     Crï¿½er les correspondance TVA une par une
        /// </summary>
        /// <param name="importDossierLigne">ligne du fichier</param>
        /// <param name="listesCorrespondance">listes de correspondances</param>
        public void AppliquerCorrespondanceTVA(ImportLigneInfoStructurees importDossierLigne, ParamListeCorrespondanceCommunes listesCorrespondance)
        {
            #region TVA

            // Lines without a VAT code keep their CodeTvaCorrespondance untouched; otherwise the
            // three-argument overload does the lookup with the VAT mask lists.
            if (!importDossierLigne.CodeTva.IsNullOrEmpty())
            {
                AppliquerCorrespondanceTVA(importDossierLigne, listesCorrespondance.ListeCorrTvaAvecMasque, listesCorrespondance.ListeCorrTvaSansMasque);
            }

            #endregion
        }

        /// <inheritdoc/>
        public void AppliquerCorrespondanceModeReglement(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker)
        {
            CorrespondanceCommune resultatCorrespondance = null;
            // Plain lookup without the account-only trailing-zero equivalence.
            resultatCorrespondance = DeterminerCorrespondanceAAppliquer(importDossierLigne.ModeReglement, listeCorrAvecJoker, listeCorrSansJoker);
            if (resultatCorrespondance != null)
            {
                // ValeurSortie of the returned copy is already uppercased by
                // CreeCorrespondanceCommune, so both branches give uppercase text before
                // filtering.
                importDossierLigne.ModeRgltCorrespondance = resultatCorrespondance.ValeurSortie;
            }
            else
            {
                // Without a match the raw payment mode is kept, uppercased with the invariant
                // culture so that the letter filter below does not drop its letters.
                importDossierLigne.ModeRgltCorrespondance = importDossierLigne.ModeReglement.ToUpper(CultureInfo.InvariantCulture);
            }
            // Only A to Z and 0 to 9 survive: unmapped 'chèque-12' becomes 'CHÈQUE-12' and then
            // 'CHQUE12', because 'È' and '-' are not allowed.
            importDossierLigne.ModeRgltCorrespondance = SupprimerCaracteresInterdit(importDossierLigne.ModeRgltCorrespondance, caracteresAutorisesCode);
            // The cleaned value is cut to its first 10 characters (tailleMaxModeReglement);
            // shorter values are left alone.
            if (importDossierLigne.ModeRgltCorrespondance.Length > tailleMaxModeReglement)
            {
                importDossierLigne.ModeRgltCorrespondance = importDossierLigne.ModeRgltCorrespondance.Substring(0, tailleMaxModeReglement);
            }
        }

        /// <inheritdoc/>
        public void AppliquerCorrespondanceActivite(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker,
            List<CorrespondanceCommune> listeCorrSansJoker, bool estDecoupeRecuperee)
        {
            CorrespondanceCommune resultatCorrespondance = null;
            // Working value for the lookup; it starts as the raw activity code and may receive the
            // découpe below.
            var concatDecoupe = importDossierLigne.CodeActivite;

            // The découpe is joined only when the parametrage imports a découpe column and the
            // line has one: 'VIT' with découpe 'A1' gives 'VIT.A1', 'VIT.' gives 'VIT.A1', and a
            // code already holding a dot elsewhere, such as 'VIT.B2', is left unchanged.
            if (estDecoupeRecuperee && !importDossierLigne.Decoupe.IsNullOrEmpty())
            {
                if (!concatDecoupe.Contains("."))
                {
                    concatDecoupe = concatDecoupe + @"." + importDossierLigne.Decoupe;
                }
                else if (concatDecoupe.LastIndexOf(".", StringComparison.OrdinalIgnoreCase) == (concatDecoupe.Length - 1))
                {
                    concatDecoupe += importDossierLigne.Decoupe;
                }
            }

            // The lookup uses the combined 'code.découpe' string, so activity correspondences can
            // target a specific pair as well as a bare code.
            resultatCorrespondance = DeterminerCorrespondanceAAppliquer(concatDecoupe, listeCorrAvecJoker, listeCorrSansJoker);
            if (resultatCorrespondance != null)
            {
                // On a match DecoupeCorrespondance is not set here; it is derived below from the
                // dot in the mapped output, if any.
                importDossierLigne.CodeActiviteCorrespondance = resultatCorrespondance.ValeurSortie;
            }
            else
            {
                // Without a match the combined value is kept in uppercase, and the raw découpe,
                // when present, is copied even if no découpe column is imported.
                importDossierLigne.CodeActiviteCorrespondance = concatDecoupe.ToUpper(CultureInfo.InvariantCulture);
                if (!importDossierLigne.Decoupe.IsNullOrEmpty())
                {
                    importDossierLigne.DecoupeCorrespondance = importDossierLigne.Decoupe.ToUpper(CultureInfo.InvariantCulture);
                }
            }
            // Activity filtering keeps the dot, which the split below relies on; the découpe keeps
            // only A to Z and 0 to 9, and a null découpe stays null.
            importDossierLigne.CodeActiviteCorrespondance = SupprimerCaracteresInterdit(importDossierLigne.CodeActiviteCorrespondance, caracteresAutorisesCodeActivite);
            importDossierLigne.DecoupeCorrespondance = SupprimerCaracteresInterdit(importDossierLigne.DecoupeCorrespondance, caracteresAutorisesCode);
            // When the value holds a dot it is split at the first one into activity and découpe,
            // replacing any découpe set above: 'VIT.A1' gives 'VIT' and 'A1'.
            if (importDossierLigne.CodeActiviteCorrespondance.Contains("."))
            {
                AlimenterCorrespondanceActiviteDecoupe(importDossierLigne, importDossierLigne.CodeActiviteCorrespondance);
            }
            // A découpe without an activity code is dropped, so '.A1' ends as an empty activity
            // and a null découpe.
            if (importDossierLigne.CodeActiviteCorrespondance.IsNullOrEmpty() && importDossierLigne.DecoupeCorrespondance.IsNotNullOrEmpty())
            {
                importDossierLigne.DecoupeCorrespondance = null;
            }
            // The activity part is cut to 6 characters (tailleMaxCodeActivite), independently of
            // the découpe.
            if (importDossierLigne.CodeActiviteCorrespondance.Length > tailleMaxCodeActivite)
            {
                importDossierLigne.CodeActiviteCorrespondance = importDossierLigne.CodeActiviteCorrespondance.Substring(0, tailleMaxCodeActivite);
            }
            // A null or empty découpe is skipped; a real one longer than 2 characters
            // (tailleMaxCodeDecoupe) is cut.
            if (!importDossierLigne.DecoupeCorrespondance.IsNullOrEmpty() && importDossierLigne.DecoupeCorrespondance.Length > tailleMaxCodeDecoupe)
            {
                importDossierLigne.DecoupeCorrespondance = importDossierLigne.DecoupeCorrespondance.Substring(0, tailleMaxCodeDecoupe);
            }

            // The parts are joined back with a dot, so CodeActiviteCorrespondance ends holding
            // both: unmapped 'viticulture' with découpe 'abc' gives 'VITICULTURE.ABC', then
            // 'VITICULTURE' and 'ABC', then 'VITICU' and 'AB', and finally 'VITICU.AB'.
            if (importDossierLigne.DecoupeCorrespondance.IsNotNullOrEmpty())
            {
                importDossierLigne.CodeActiviteCorrespondance = importDossierLigne.CodeActiviteCorrespondance + @"." + importDossierLigne.DecoupeCorrespondance;
            }
        }

        /// <inheritdoc/>
        public void AppliquerCorrespondanceTVA(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker)
        {
            // Same pattern as the payment mode: mapped output or uppercased raw code, then A to Z
            // and 0 to 9 only, then a length cap.
            CorrespondanceCommune resultatCorrespondance = DeterminerCorrespondanceAAppliquer(importDossierLigne.CodeTva, listeCorrAvecJoker, listeCorrSansJoker);
            if (resultatCorrespondance != null)
            {
                importDossierLigne.CodeTvaCorrespondance = resultatCorrespondance.ValeurSortie;
            }
            else
            {
                importDossierLigne.CodeTvaCorrespondance = importDossierLigne.CodeTva.ToUpper(CultureInfo.InvariantCulture);
            }
            importDossierLigne.CodeTvaCorrespondance = SupprimerCaracteresInterdit(importDossierLigne.CodeTvaCorrespondance, caracteresAutorisesCode);

            // The VAT code is capped at 2 characters (tailleMaxCodeTva), so unmapped 'tva20' ends
            // as 'TV'.
            if (importDossierLigne.CodeTvaCorrespondance.Length > tailleMaxCodeTva)
            {
                importDossierLigne.CodeTvaCorrespondance = importDossierLigne.CodeTvaCorrespondance.Substring(0, tailleMaxCodeTva);
            }
        }

        /* 0156013 : Paramï¿½trable import journal - DEBUT */
        /// <summary>
        ///     Applique la correspondance journal
        /// </summary>
        /// <param name="importDossierLigne">ligne du fichier</param>
        /// <param name="listeCorrAvecJoker">liste des correspondance journaux avec '*'</param>
        /// <param name="listeCorrSansJoker">liste des correspondance journaux sans '*'</param>
        /// <param name="listeCorrespondanceAppliquees">liste des correspondances journaux appliquï¿½es</param>
        /// <param name="listeJournaux">liste des journaux</param>
        public void AppliquerCorrespondanceJournal(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker, List<CorrespondanceCommune> listeCorrespondanceAppliquees, List<JournalIpaV1> listeJournaux)
        {
            // Journal lookup on the raw code, without the account-only trailing-zero rule.
            CorrespondanceCommune resultatCorrespondance = DeterminerCorrespondanceAAppliquer(importDossierLigne.CodeJnl, listeCorrAvecJoker, listeCorrSansJoker);
            if (resultatCorrespondance != null)
            {
                // Copies the mapped code and, when the table defines one, its contra account onto
                // the line; an empty mapped code leaves CodeJnlCorrespondance as it was.
                AlimenterCorrespondanceJournal(importDossierLigne, resultatCorrespondance);
                // An excluded journal is still mapped, but the line gets an anomaly of gravity
                // HorsLimite naming the 'Journal Destination' field and the raw journal code.
                if (resultatCorrespondance.EstJournalExclu.GetValueOrDefault())
                {
                    var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(importDossierLigne);
                    anomalie.Champ = "Journal Destination";
                    anomalie.Parametre = importDossierLigne.CodeJnl;
                    anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.JournalExcluParCorrespondance;
                    anomalie.IpaAnomalieGravite = AnomalieGravite.HorsLimite;
                    importDossierLigne.ListeImportAnomalie.Add(anomalie);
                }
                // Records each applied correspondence once per entry and output pair in the shared
                // list. The copy holds the line's own code as ValeurEntree, not the table mask, so
                // one '*' rule that matches codes 'VE1' and 'VE2' is recorded twice.
                if (!listeCorrespondanceAppliquees.Any(p => p.ValeurEntree.Equals(resultatCorrespondance.ValeurEntree) && p.ValeurSortie.Equals(resultatCorrespondance.ValeurSortie)))
                {
                    listeCorrespondanceAppliquees.Add(resultatCorrespondance);
                }
            }
            else
            {
                // With no correspondence EstRuptureDefaut is set and the raw code is kept in
                // uppercase.
                importDossierLigne.EstRuptureDefaut = true;
                importDossierLigne.CodeJnlCorrespondance = importDossierLigne.CodeJnl.ToUpper(CultureInfo.InvariantCulture);
            }
            // Only A to Z and 0 to 9 are kept; the null check before truncation covers a match
            // whose empty output left CodeJnlCorrespondance unset, since filtering hands null back
            // unchanged.
            importDossierLigne.CodeJnlCorrespondance = SupprimerCaracteresInterdit(importDossierLigne.CodeJnlCorrespondance, caracteresAutorisesCode);
            // The code is capped at 2 characters (tailleMaxCodeJournal): unmapped 'ventes' ends as
            // 'VE'.
            if (!importDossierLigne.CodeJnlCorrespondance.IsNullOrEmpty() && importDossierLigne.CodeJnlCorrespondance.Length > tailleMaxCodeJournal)
            {
                importDossierLigne.CodeJnlCorrespondance = importDossierLigne.CodeJnlCorrespondance.Substring(0, tailleMaxCodeJournal);
            }

            // Called in both branches, with a null correspondence when nothing matched, and only
            // after the journal code has been filtered and truncated.
            _constituerEcritureComptableJournalRules.AlimenterListeRuptures(importDossierLigne, resultatCorrespondance, listeJournaux);
        }
        /* 0156013 : Paramï¿½trable import journal - FIN */
        /// <summary>
        ///     Applique la correspondance compte contrepartie
        /// </summary>
        /// <param name="importDossierLigneCompte">ligne du fichier</param>
        /// <param name="listeCorrAvecJoker">liste des correspondance comptes avec '*'</param>
        /// <param name="listeCorrSansJoker">liste des correspondance comptes sans '*'</param>
        /// <param name="longueurCompteDossier">longueur du compte du dossier</param>
        public void AppliquerCorrespondanceCompteContrepartie(ImportLigneInfoStructurees importDossierLigneCompte, List<CorrespondanceCommune> listeCorrAvecJoker,
            List<CorrespondanceCommune> listeCorrSansJoker, int longueurCompteDossier)
        {
            // Account lookup: the true flag lets a table entry equal to the contra account
            // followed by zeros match, such as entry '40100000' for '401'.
            CorrespondanceCommune resultatCorrespondance = DeterminerCorrespondanceAAppliquer(importDossierLigneCompte.CptContrepartie, listeCorrAvecJoker, listeCorrSansJoker, true);
            if (resultatCorrespondance != null)
            {
                // Only a non-empty output replaces the contra account; an empty output leaves
                // CptContrepartieCorrespondance as it stood.
                AlimenterCorrespondanceNumeroCompteContrepartie(importDossierLigneCompte, resultatCorrespondance);
            }
            else
            {
                // Without a match the raw contra account is kept in uppercase.
                importDossierLigneCompte.CptContrepartieCorrespondance = importDossierLigneCompte.CptContrepartie.ToUpper(CultureInfo.InvariantCulture);
            }
            // Cleaned as a general account, then cut and padded to the dossier length: with length
            // 8, '4011234567' becomes '40112345' and '401' becomes '40100000', while '401ABC'
            // stays as it is, since letters send it to the 10-character auxiliary rule and block
            // padding.
            importDossierLigneCompte.CptContrepartieCorrespondance = SupprimerCaracteresInterditCompte(importDossierLigneCompte.CptContrepartieCorrespondance, longueurCompteDossier, TypeCompte.General);
            importDossierLigneCompte.CptContrepartieCorrespondance = TronquerCompte(importDossierLigneCompte.CptContrepartieCorrespondance, longueurCompteDossier);
            importDossierLigneCompte.CptContrepartieCorrespondance = CompleterParDesZeros(importDossierLigneCompte.CptContrepartieCorrespondance, longueurCompteDossier);
            // The contra account is typed general whatever the table or the value.
            importDossierLigneCompte.TypeCptContrepartieId = TypeCompte.General;
        }

        /// <summary>
        ///     Applique la correspondance compte ou du compte auxiliaire
        /// </summary>
        /// <param name="importDossierLigneCompte">ligne du fichier</param>
        /// <param name="listeCorrAvecJoker">liste des correspondance comptes (auxiliaire ou non) avec '*'</param>
        /// <param name="listeCorrSansJoker">liste des correspondance comptes (auxiliaire ou non) sans '*'</param>
        /// <param name="estCompteAuxiliaire">compte auxilaire ou non</param>
        /// <param name="longueurCompteDossier">longueur du compte du dossier</param>
        /// <returns>vrai si une correspondance a ï¿½tï¿½ appliquï¿½e</returns>
        public bool AppliquerCorrespondanceCptOuCptAuxiliaire(ImportLigneInfoStructurees importDossierLigneCompte,
            List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker, bool estCompteAuxiliaire, int longueurCompteDossier)
        {
            // Account lookup with the trailing-zero rule; which tables are searched is decided by
            // the caller through the two lists.
            CorrespondanceCommune resultatCorrespondance = DeterminerCorrespondanceAAppliquer(importDossierLigneCompte.Compte, listeCorrAvecJoker, listeCorrSansJoker, true);
            if (resultatCorrespondance != null)
            {
                // Account and label come from the correspondence; the label falls back to the
                // line's own label when the table gives none.
                AlimenterCorrespondanceNumeroCompteEtLibelle(importDossierLigneCompte, resultatCorrespondance);
                // The auxiliary flag on the matched entry overrides the parameter, so an entry
                // tagged ComptesAuxiliaires is handled as auxiliary even in a general call; its
                // centralising account, when not blank, is copied to the line.
                if ((resultatCorrespondance.TypeTableCorrespondance & TypeTableCorrespondance.ComptesAuxiliaires) == TypeTableCorrespondance.ComptesAuxiliaires)
                {
                    estCompteAuxiliaire = true;
                    if (!string.IsNullOrWhiteSpace(resultatCorrespondance.CompteCentralisateur))
                        importDossierLigneCompte.CptCentralisateur = resultatCorrespondance.CompteCentralisateur;
                }
            }
            else
            {
                // No match: the raw account is uppercased and the line's own label kept, and the
                // account type is then decided by the estCompteAuxiliaire parameter alone.
                importDossierLigneCompte.CptCorrespondance = importDossierLigneCompte.Compte.ToUpper(CultureInfo.InvariantCulture);
                importDossierLigneCompte.LibelleCptCorrespondance = importDossierLigneCompte.LibelleCpt;
            }
            // General accounts are cut and then padded to the dossier length, so with length 8
            // '4011234567' gives '40112345' and '411' gives '41100000'.
            if (!estCompteAuxiliaire)
            {
                importDossierLigneCompte.CptCorrespondance = TronquerCompte(importDossierLigneCompte.CptCorrespondance, longueurCompteDossier);
                importDossierLigneCompte.CptCorrespondance = CompleterParDesZeros(importDossierLigneCompte.CptCorrespondance, longueurCompteDossier);
                importDossierLigneCompte.TypeCptCorrespondanceId = TypeCompte.General;
            }
            else
            {
                // Auxiliary accounts are not padded. With a match, the 10-character limit depends
                // on the entry's end-truncation flag and on the '*' position in its output, and is
                // skipped when the output is empty; without a match the first 10 characters are
                // kept.
                importDossierLigneCompte.TypeCptCorrespondanceId = TypeCompte.Auxiliaire;
                if (resultatCorrespondance != null)
                {
                    if (!resultatCorrespondance.ValeurSortie.IsNullOrEmpty())
                        importDossierLigneCompte.CptCorrespondance = TronquerCompteAuxiliaire(importDossierLigneCompte.CptCorrespondance, true, resultatCorrespondance.EstTrancatureFin, resultatCorrespondance.IndiceEtoile);
                }
                else
                {
                    importDossierLigneCompte.CptCorrespondance = TronquerCompteAuxiliaire(importDossierLigneCompte.CptCorrespondance, false, null, null);
                }
            }
            // The result tells whether a table entry matched, not whether the account ended
            // auxiliary; AppliquerCorrespondances uses it to decide whether to try the general
            // tables.
            return resultatCorrespondance != null;
        }

        /// <summary>
        /// Dï¿½termine si un compte est composï¿½ de dï¿½cimales, de "?" ou de "*"
        /// </summary>
        /// <param name="compte">compte</param>
        /// <returns>compte composï¿½ de dï¿½cimales, de "?" ou de "*"</returns>
        private static bool EstComposeDeDecimalOuAsteriskOuInterro(string compte)
        {
            // An empty string returns true because the loop never runs, which lets
            // CompleterParDesZeros turn an empty account into zeros; the value must not be null.
            // char.IsDigit also accepts non-ASCII decimal digits.
            foreach (char c in compte)
            {
                if (!char.IsDigit(c) && (c != '?') && (c != '*'))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Complï¿½te un compte ayant des dï¿½cimales ou "?" ou "*" par des zï¿½ros
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="longueurCompteDossier">longueur du compte du dossier</param>
        /// <returns>compte complï¿½tï¿½</returns>
        public static string CompleterParDesZeros(string compte, int longueurCompteDossier)
        {
            // Padding happens only when every character is a digit, '?' or '*': with length 8,
            // '401' gives '40100000' and '41?' gives '41?00000', while '401A' is returned
            // unchanged. Longer values are not cut here.
            if (EstComposeDeDecimalOuAsteriskOuInterro(compte))
            {
                while (compte.Length < longueurCompteDossier)
                    compte += '0';
            }
            return compte;
        }

        /// <summary>
        ///     Tronque un compte auxiliaire de longueur supï¿½rieure ï¿½ 10
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="estCompteExisteCorrCptAuxiliaire">compte existant dans les correspondances de type compte auxiliare</param>
        /// <param name="estTrancatureFin">si true : on tronque par la fin sinon par le dï¿½but</param>
        /// <param name="indiceEtoile">indice de l'ï¿½toile</param>
        /// <returns>compte auxiliaire tronquï¿½</returns>
        public static string TronquerCompteAuxiliaire(string compte, bool estCompteExisteCorrCptAuxiliaire, bool? estTrancatureFin, int? indiceEtoile)
        {
            // Values of 10 characters or fewer are returned untouched, whatever the flags.
            if (compte.Length > 10)
            {
                // Without a matching auxiliary correspondence the first 10 characters are kept.
                if (!estCompteExisteCorrCptAuxiliaire)
                {
                    //tronquer par le dï¿½but
                    compte = compte.Substring(0, 10);
                }
                else
                {
                    //si le compte existe dans la correspondance
                    if (estTrancatureFin != null && (bool)estTrancatureFin)
                    {
                        // With the end-truncation flag set the first 10 characters are kept as
                        // well, so the surplus is taken from the end.
                        compte = compte.Substring(0, 10);//tronquer par la fin
                    }
                    else
                    {
                        //0111898 Correspondances comptable - DEBUT
                        if (indiceEtoile != null && indiceEtoile < 10 && indiceEtoile > 0)//tronquer a partir du x ï¿½me ï¿½toile si inï¿½ichï¿½
                        {
                            // Otherwise, with a '*' position from 1 to 9, the surplus Length minus
                            // 10 characters is removed starting at that position, keeping the
                            // prefix and the end: 'FOURNABCDEFGH' (13 characters) with position 4
                            // loses 'NAB' and becomes 'FOURCDEFGH'. Any other position, including
                            // null or 0, leaves the value longer than 10.
                            compte = compte.Remove((int)indiceEtoile, compte.Length - 10);
                        }
                        //0111898 Correspondances comptable - FIN
                    }
                }
            }
            return compte;
        }

        /// <summary>
        ///     Tronque un compte
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="longueurCompteDossier">longueur du compte du dossier</param>
        /// <returns>compte tronquï¿½</returns>
        public static string TronquerCompte(string compte, int longueurCompteDossier)
        {
            // Values made of digits, '?' and '*' are cut to the dossier length; others follow the
            // unmatched auxiliary rule and are cut to 10 characters. With length 8, '4011234567'
            // gives '40112345' and 'ABCDEFGHIJKL' gives 'ABCDEFGHIJ'.
            if (EstComposeDeDecimalOuAsteriskOuInterro(compte))
            {
                if (compte.Length <= longueurCompteDossier)
                {
                    return compte;
                }
                return compte.Substring(0, longueurCompteDossier);
            }
            return TronquerCompteAuxiliaire(compte, false, null, null);
        }

        /// <summary>
        ///     Alimente le correspondance compte en dï¿½tail d'un importDossierLigne
        /// </summary>
        /// <param name="importLigneCompte">ligne du fichier de compte</param>
        /// <param name="correspondance">correspondance comptabilitï¿½ correspondante</param>
        public static void AlimenterCorrespondanceNumeroCompteEtLibelle(ImportLigneInfoStructurees importLigneCompte, CorrespondanceCommune correspondance)
        {
            //0111898 Correspondances comptable - DEBUT
            if (!correspondance.ValeurSortie.IsNullOrEmpty())
            {
                // An empty output keeps the account already on the line.
                importLigneCompte.CptCorrespondance = correspondance.ValeurSortie;
            }
            // The table label wins when present; otherwise the line's own label is carried over,
            // so LibelleCptCorrespondance is set in both cases.
            if (correspondance.CorrespondanceLibelle.IsNullOrEmpty())
            {
                importLigneCompte.LibelleCptCorrespondance = importLigneCompte.LibelleCpt;
            }
            else
            {
                importLigneCompte.LibelleCptCorrespondance = correspondance.CorrespondanceLibelle;
            }
            //0111898 Correspondances comptable - FIN
        }

        /// <summary>
        ///     Alimente le correspondance journal d'un importDossierLigne
        /// </summary>
        /// <param name="importLigneJournal">ligne du fichier de journal</param>
        /// <param name="correspondance">correspondance comptabilitï¿½ correspondante</param>
        public static void AlimenterCorrespondanceJournal(ImportLigneInfoStructurees importLigneJournal, CorrespondanceCommune correspondance)
        {
            // Each field is copied only when non-empty, so a correspondence without output code or
            // without contra account leaves the line's current value.
            if (!correspondance.ValeurSortie.IsNullOrEmpty())
            {
                importLigneJournal.CodeJnlCorrespondance = correspondance.ValeurSortie;
            }
            if (!correspondance.CompteContrepartieJournal.IsNullOrEmpty())
            {
                importLigneJournal.CptContrepartieCorrespondance = correspondance.CompteContrepartieJournal;
            }
        }

        /// <summary>
        ///     Alimente le code activitï¿½ et le code dï¿½coupe d'un importDossierLigne
        /// </summary>
        /// <param name="importLigneJournal">ligne du fichier</param>
        /// <param name="correspondance">code activitï¿½ dï¿½coupe</param>
        public static void AlimenterCorrespondanceActiviteDecoupe(ImportLigneInfoStructurees importLigneJournal, string correspondance)
        {
            // The caller passes only values containing a dot; without one IndexOf would return -1
            // and Substring would throw. Everything after the first dot goes to the découpe:
            // 'VIT.A1' gives 'VIT' and 'A1', 'VIT.' gives 'VIT' and an empty découpe.
            if (correspondance.IsNotNullOrEmpty())
            {
                var posPoint = correspondance.IndexOf(".", StringComparison.Ordinal);
                importLigneJournal.CodeActiviteCorrespondance = correspondance.Substring(0, posPoint);
                importLigneJournal.DecoupeCorrespondance = correspondance.Substring(posPoint + 1, correspondance.Length - posPoint - 1);
            }
        }

        /// <summary>
        ///     Alimente le correspondance compte en dï¿½tail d'un importDossierLigne
        /// </summary>
        /// <param name="importLigneCompte">ligne du fichier de compte</param>
        /// <param name="correspondance">correspondance comptabilitï¿½ correspondante</param>
        public static void AlimenterCorrespondanceNumeroCompteContrepartie(ImportLigneInfoStructurees importLigneCompte, CorrespondanceCommune correspondance)
        {
            // An empty output leaves the contra account already on the line.
            if (!correspondance.ValeurSortie.IsNullOrEmpty())
            {
                importLigneCompte.CptContrepartieCorrespondance = correspondance.ValeurSortie;
            }
        }

        /// <summary>
        ///     Dï¿½termine la valeur de l'entrï¿½e de la correspondance ï¿½ appliquer sur une ligne
        /// </summary>
        /// <param name="valeurEntreeLigne">valeur d'entrï¿½e sur la ligne du fichier</param>
        /// <param name="listeCorrAvecJoker">liste des correspondances avec '*'</param>
        /// <param name="listeCorrSansJoker">liste de correspondances sans '*'</param>
        /// <returns>la correspondance appliquï¿½e, null si pas de correspondance appliquï¿½e</returns>
        public static CorrespondanceCommune DeterminerCorrespondanceAAppliquer(string valeurEntreeLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker)
        {
            // Non-account lookups go through here, which turns off the trailing-zero equivalence
            // of the full overload.
            return DeterminerCorrespondanceAAppliquer(valeurEntreeLigne, listeCorrAvecJoker, listeCorrSansJoker, false);
        }

        /// <summary>
        ///     Dï¿½termine la valeur de l'entrï¿½e de la correspondance ï¿½ appliquer sur une ligne
        /// </summary>
        /// <param name="valeurEntreeLigne">valeur d'entrï¿½e sur la ligne du fichier</param>
        /// <param name="listeCorrAvecJoker">liste des correspondances avec '*'</param>
        /// <param name="listeCorrSansJoker">liste de correspondances sans '*'</param>
        /// <param name="EstCorrespondanceCompte">true si la correspondance est un compte</param>
        /// <returns>la correspondance appliquï¿½e, null si pas de correspondance appliquï¿½e</returns>
        public static CorrespondanceCommune DeterminerCorrespondanceAAppliquer(string valeurEntreeLigne, List<CorrespondanceCommune> listeCorrAvecJoker,
            List<CorrespondanceCommune> listeCorrSansJoker, bool EstCorrespondanceCompte)
        {
            // Stays null unless a pass finds an entry; valeurCorrespondance, not this result,
            // decides below whether the '*' pass runs.
            CorrespondanceCommune resultatCorrespondance = null;
            var valeurCorrespondance = "";
            var valeurEntreeLigneTmp = "";
            // The line value is trimmed before any comparison, so ' 401 ' matches entry '401', and
            // the returned copy carries the trimmed value; it must not be null.
            valeurEntreeLigne = valeurEntreeLigne.Trim();
            // First pass over entries without '*', in list order, which
            // InitialiserCorrespondanceCommune makes alphabetical; the first match ends the
            // search.
            foreach (var correspondance in listeCorrSansJoker)
            {
                valeurEntreeLigneTmp = "";

                // 22086 Correspondance Comptable
                var listeIndexPointInterrEntree = new List<int>();
                var listeIndexPointInterrSortie = new List<int>();

                // Collects the '?' positions of the entry and of the output; an entry without '?'
                // is compared literally below.
                DeterminerIndexPointInterrogation(listeIndexPointInterrEntree, listeIndexPointInterrSortie, correspondance);

                // A '?' entry matches when the line is at most one character shorter than the
                // mask, its prefix before the first '?' is equal (ordinal, case-sensitive) and the
                // rebuilt mask equals the line. Entry '41?' matches '415' and also '41', since a
                // trailing '?' may match nothing.
                if (listeIndexPointInterrEntree.Count > 0) // 22086
                {
                    var valeurEntreeCorrespondance = correspondance.ValeurEntree.Substring(0, listeIndexPointInterrEntree[0]);
                    if (valeurEntreeLigne.Length >= correspondance.ValeurEntree.Length - 1)
                    {
                        if (valeurEntreeLigne.Substring(0, listeIndexPointInterrEntree[0]).Equals(valeurEntreeCorrespondance))
                            valeurEntreeLigneTmp = ReconstituerCorrespondanceMasqueEntree(listeIndexPointInterrEntree, valeurEntreeLigne, correspondance.ValeurEntree, false);
                    }
                    if (valeurEntreeLigneTmp.Equals(valeurEntreeLigne))
                    {
                        // With '?' in the output the line's characters are carried into it: entry
                        // '41?' with output '40?' turns line '415' into '405'. Without '?' the
                        // output is used as written, uppercased.
                        if (listeIndexPointInterrSortie.Count > 0)
                        {
                            valeurCorrespondance = ReconstituerCorrespondanceMasqueSortie(listeIndexPointInterrEntree, listeIndexPointInterrSortie, valeurEntreeLigne, correspondance, false)
                                .ToUpper(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            valeurCorrespondance = correspondance.ValeurSortie.ToUpper(CultureInfo.InvariantCulture);
                        }
                        // The copy records the line value and no '*' position, so an auxiliary
                        // account matched here is cut to 10 characters only when the entry's
                        // end-truncation flag is set.
                        resultatCorrespondance = CreeCorrespondanceCommune(correspondance, valeurEntreeLigne, valeurCorrespondance, null);
                        break;
                    }
                }
                else // 22086
                {
                    // Without '?' the entry must equal the line ignoring case, unlike the '?' and
                    // '*' tests, which are case-sensitive.
                    if (correspondance.ValeurEntree.Equals(valeurEntreeLigne, StringComparison.OrdinalIgnoreCase))
                    {
                        valeurCorrespondance = correspondance.ValeurSortie.ToUpper(CultureInfo.InvariantCulture);
                        resultatCorrespondance = CreeCorrespondanceCommune(correspondance, valeurEntreeLigne, valeurCorrespondance, null);
                        break;
                    }
                    // Accounts only: entry '40100000' matches line '401' because the extra
                    // characters are all zeros; '40100001' would not.
                    if (EstCorrespondanceCompte && EstCorrespondanceIdentiqueAvecZeros(correspondance.ValeurEntree, valeurEntreeLigne))
                    {
                        valeurCorrespondance = correspondance.ValeurSortie.ToUpper(CultureInfo.InvariantCulture);
                        resultatCorrespondance = CreeCorrespondanceCommune(correspondance, valeurEntreeLigne, valeurCorrespondance, null);
                        break;
                    }
                }
            }
            // The '*' pass runs whenever no non-empty output was produced, so a first-pass match
            // with an empty output can still be replaced by a '*' entry.
            if (valeurCorrespondance.IsNullOrEmpty())
            {
                // Masks are tried longest first, so '411*' is tested before '41*', and a lone '*'
                // is tried after every longer mask.
                foreach (var correspondance in listeCorrAvecJoker)
                {
                    // First '*' positions; the output position is -1 when the output has no '*',
                    // which selects the fixed-output branches below.
                    var indexAsterixEntree = correspondance.ValeurEntree.IndexOf("*", StringComparison.Ordinal);
                    var indexAsterixSortie = correspondance.ValeurSortie.IndexOf("*", StringComparison.Ordinal);
                    valeurEntreeLigneTmp = "";

                    // 22086 Correspondance Comptable Multi-Asterix
                    var listeIndexPointInterrEntree = new List<int>();
                    var listeIndexPointInterrSortie = new List<int>();

                    DeterminerIndexPointInterrogation(listeIndexPointInterrEntree, listeIndexPointInterrSortie, correspondance);

                    // A mask with '?' is checked as in the first pass, but its rebuild leaves out
                    // the mask's last character, the trailing '*' of a mask ending with one.
                    if (listeIndexPointInterrEntree.Count > 0) // 22086
                    {
                        var valeurEntreeCorrespondance = correspondance.ValeurEntree.Substring(0, listeIndexPointInterrEntree[0]);
                        if (valeurEntreeLigne.Length >= correspondance.ValeurEntree.Length - 1)
                        {
                            if (valeurEntreeLigne.Substring(0, listeIndexPointInterrEntree[0]).Equals(valeurEntreeCorrespondance))
                                valeurEntreeLigneTmp = ReconstituerCorrespondanceMasqueEntree(listeIndexPointInterrEntree, valeurEntreeLigne, correspondance.ValeurEntree, true);
                        }
                    }
                    else
                    {
                        // Without '?', the literal part before the first '*' is what the line must
                        // start with: '411*' gives '411', and '*' alone gives an empty prefix,
                        // handled further down.
                        valeurEntreeLigneTmp = correspondance.ValeurEntree.Remove(indexAsterixEntree, correspondance.ValeurEntree.Length - indexAsterixEntree);
                    }

                    // The prefix test is ordinal and case-sensitive; an empty prefix never passes
                    // here.
                    if (valeurEntreeLigne.StartsWith(valeurEntreeLigneTmp, StringComparison.Ordinal) && !valeurEntreeLigneTmp.IsNullOrEmpty())
                    {
                        var valeurRetirerSortie = "";
                        // When the output has a '*' after its first character, the output's own
                        // prefix replaces the first occurrence of the entry prefix in the line:
                        // entry '411*', output '9*' and line '411ABC' give '9ABC'.
                        if (indexAsterixSortie > 0)
                        {
                            if (listeIndexPointInterrSortie.Count > 0)
                            {
                                valeurRetirerSortie = ReconstituerCorrespondanceMasqueSortie(listeIndexPointInterrEntree, listeIndexPointInterrSortie, valeurEntreeLigne, correspondance, true);
                            }
                            else
                            {
                                valeurRetirerSortie = correspondance.ValeurSortie.Remove(indexAsterixSortie, correspondance.ValeurSortie.Length - indexAsterixSortie);
                            }
                            valeurCorrespondance = RemplacerPremiereOccurence(valeurEntreeLigne, valeurEntreeLigneTmp, valeurRetirerSortie).ToUpper(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Output without '*', or starting with one: the output is used as
                            // written, or rebuilt from the line when it contains '?'.
                            if (listeIndexPointInterrSortie.Count > 0)
                            {
                                valeurCorrespondance = ReconstituerCorrespondanceMasqueSortie(listeIndexPointInterrEntree, listeIndexPointInterrSortie, valeurEntreeLigne, correspondance, true)
                                    .ToUpper(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                valeurCorrespondance = correspondance.ValeurSortie.ToUpper(CultureInfo.InvariantCulture);
                            }
                        }
                        // The output's '*' position travels with the copy as IndiceEtoile, which
                        // TronquerCompteAuxiliaire later uses for long auxiliary accounts.
                        resultatCorrespondance = CreeCorrespondanceCommune(correspondance, valeurEntreeLigne, valeurCorrespondance, indexAsterixSortie);
                        break; // 22086
                    }

                    // Catch-all masks beginning with '*': the output's prefix before its '*' is
                    // put in front of the whole line, or the output is used as written when it has
                    // no '*'. Entry '*', output 'C*' and line 'abc' give 'Cabc', which
                    // CreeCorrespondanceCommune uppercases to 'CABC'.
                    if (valeurEntreeLigneTmp.IsNullOrEmpty() && indexAsterixEntree == 0)
                    {
                        if (indexAsterixSortie >= 0)
                        {
                            valeurCorrespondance = correspondance.ValeurSortie.Substring(0, indexAsterixSortie) + valeurEntreeLigne;
                        }
                        else
                        {
                            valeurCorrespondance = correspondance.ValeurSortie;
                        }
                        resultatCorrespondance = CreeCorrespondanceCommune(correspondance, valeurEntreeLigne, valeurCorrespondance, indexAsterixSortie);
                        break;
                    }
                }
            }
            // Null when neither pass found an entry.
            return resultatCorrespondance;
        }

        /// <summary>
        ///     Vï¿½rifie si l'entï¿½e de la correspondance est un compte avec ou sans 0 final pour le traitement du journal des NoUsed
        /// </summary>
        /// <param name="valeurCorrespondance">compte de la correspondance</param>
        /// <param name="valeurFichier">compte de la ligne</param>
        /// <returns>true si la correspondance est identique ou identique a un 0 prï¿½s</returns>
        private static bool EstCorrespondanceIdentiqueAvecZeros(string valeurCorrespondance, string valeurFichier)
        {
            // True only when the entry is strictly longer, starts with the line value ignoring
            // case and its extra tail is all zeros: '4010' and '40100000' match '401', while an
            // entry of equal length does not, that case being left to the exact test.
            var resultat = false;
            if (valeurCorrespondance.Length > valeurFichier.Length && valeurCorrespondance.StartsWith(valeurFichier, StringComparison.OrdinalIgnoreCase))
            {
                var chainDeZero = new String('0', valeurCorrespondance.Length - valeurFichier.Length);
                if (valeurCorrespondance.EndsWith(chainDeZero, StringComparison.OrdinalIgnoreCase))
                {
                    resultat = true;
                }
            }
            return resultat;
        }
        /// <summary>
        ///     Crï¿½er une correspondance commune a partir d'une correspondance
        /// </summary>
        /// <param name="correspondance">compte de la correspondance</param>
        /// <param name="valeurEntreeLigne">valeur d'entrï¿½e sur la ligne</param>
        /// <param name="valeurSortieLigne">valeur de sortie sur la ligne</param>
        /// <param name="indiceAsterixSortie">indice astï¿½rix en sortie</param>
        /// <returns>la correspondance commune crï¿½ï¿½e</returns>
        private static CorrespondanceCommune CreeCorrespondanceCommune(CorrespondanceCommune correspondance, string valeurEntreeLigne, string valeurSortieLigne, int? indiceAsterixSortie)
        {
            // A new object is built for each match, so the table lists are not modified; its entry
            // is the line's value, its output is uppercased and IndiceEtoile takes the '*'
            // position passed by the caller.
            return new CorrespondanceCommune()
            {
                ValeurSortie = valeurSortieLigne.ToUpper(CultureInfo.InvariantCulture),
                ValeurEntree = valeurEntreeLigne,
                Id = correspondance.Id,
                CorrespondanceLibelle = correspondance.CorrespondanceLibelle,
                TypeTableCorrespondance = correspondance.TypeTableCorrespondance,
                EstTrancatureFin = correspondance.EstTrancatureFin,
                IndiceEtoile = indiceAsterixSortie,
                EstJournalExclu = correspondance.EstJournalExclu,
                CompteContrepartieJournal = correspondance.CompteContrepartieJournal,
                Rupture1Id = correspondance.Rupture1Id,
                Rupture2Id = correspondance.Rupture2Id,
                Rupture3Id = correspondance.Rupture3Id,
                Rupture4Id = correspondance.Rupture4Id,
                CompteCentralisateur = correspondance.CompteCentralisateur
            };
        }

        /// <summary>
        ///     Dï¿½termine les Index des Points d'interrogations dans les Valeurs d'Entrï¿½e et de sortie d'une Correspondance
        /// </summary>
        /// <param name="listeIndexPointInterrEntree">Liste des Index des points d'Interrogations dans l'Entrï¿½e de Correspondance</param>
        /// <param name="listeIndexPointInterrSortie">Liste des Index des points d'Interrogations dans la Sortie de Correspondance</param>
        /// <param name="correspondance">Correspondance ï¿½ Appliquer</param>
        public static void DeterminerIndexPointInterrogation(List<int> listeIndexPointInterrEntree, List<int> listeIndexPointInterrSortie, CorrespondanceCommune correspondance)
        {
            // Each round finds the next '?' in the entry and the next '?' in the output, so the
            // k-th positions line up; rounds stop once the entry has no more '?', or one round
            // after the output runs out. Entry '4??' with output '5??' gives [1,2] and [1,2];
            // entry '411' with output '9?' gives [] and [1].
            var compteur = 0;
            int indexPointInterrEntree = 0;
            do
            {
                if (listeIndexPointInterrEntree.Count >= compteur)
                {
                    // The search restarts just after the previous entry '?', so each one is found
                    // once.
                    indexPointInterrEntree = correspondance.ValeurEntree.IndexOf(@"?", listeIndexPointInterrEntree.Count == 0 ? 0 : listeIndexPointInterrEntree[compteur - 1] + 1,
                        StringComparison.Ordinal);
                    if (indexPointInterrEntree >= 0)
                    {
                        listeIndexPointInterrEntree.Add(indexPointInterrEntree);
                    }
                }
                if (listeIndexPointInterrSortie.Count < compteur)
                {
                    break;
                }
                var indexPointInterrSortie = correspondance.ValeurSortie.IndexOf(@"?", listeIndexPointInterrSortie.Count == 0 ? 0 : listeIndexPointInterrSortie[compteur - 1] + 1,
                    StringComparison.Ordinal);
                if (indexPointInterrSortie >= 0)
                {
                    listeIndexPointInterrSortie.Add(indexPointInterrSortie);
                }
                compteur++;
            } while (indexPointInterrEntree >= 0);
        }

        /// <summary>
        ///     Reconstitue la valeur de sortie de la correspondance ï¿½ appliquer sur une ligne avec ses points d'interrogations
        /// </summary>
        /// <param name="listeIndexPointInterrEntree">Liste des Index des points d'Interrogations dans l'Entrï¿½e de Correspondance</param>
        /// <param name="listeIndexPointInterrSortie">Liste des Index des points d'Interrogations dans la Sortie de Correspondance</param>
        /// <param name="valeurEntree">valeur d'entrï¿½e sur la ligne du fichier</param>
        /// <param name="correspondance">correspondance</param>
        /// <param name="estAvecJoker">Si Correspondance Masque Avec Joker</param>
        /// <returns>Valeur de sortie reconstituï¿½</returns>
        public static string ReconstituerCorrespondanceMasqueSortie(List<int> listeIndexPointInterrEntree, List<int> listeIndexPointInterrSortie, string valeurEntree, CorrespondanceCommune correspondance, bool estAvecJoker)
        {
            var reconstituerCorrespondance = "";
            // Holds the position of the output's first '*', not an entry position; a value above 0
            // makes the trailing literal leave out the output's last character.
            var indexPointInterrEntree = correspondance.ValeurSortie.IndexOf("*", StringComparison.Ordinal);

            // Several output '?': for each one, the output literal since the previous '?' is
            // appended, then the line character at the matching entry '?' position, so at least as
            // many entry '?' are needed. Entry '4??', output '5??' and line '412' give '5' and
            // '1', then '2': '512'.
            if (listeIndexPointInterrSortie.Count > 1)
            {
                for (int i = 0; i < listeIndexPointInterrSortie.Count; i++)
                {
                    // A '?' in first position of the output copies the line's first character.
                    if (i == 0 && listeIndexPointInterrSortie[i] == 0)
                    {
                        reconstituerCorrespondance = reconstituerCorrespondance + valeurEntree[0];
                    }
                    else if (i == 0)
                    {
                        var sousChaineCorrespondanceAvantPointInter = correspondance.ValeurSortie.Substring(0, listeIndexPointInterrSortie[i]);
                        var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                        reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceAvantPointInter + crctrPointInter;
                    }
                    else
                    {
                        // When the last '?' closes the output, or sits just before the final '*'
                        // of a '*' mask, no literal follows it and the loop moves on.
                        if (i == listeIndexPointInterrSortie.Count - 1)
                        {
                            if (listeIndexPointInterrSortie[i] == (correspondance.ValeurSortie.Length - (estAvecJoker ? 2 : 1)))
                            {
                                var sousChaineCorrespondanceEntrePointInter = correspondance.ValeurSortie.Substring(listeIndexPointInterrSortie[i - 1] + 1, listeIndexPointInterrSortie[i] - listeIndexPointInterrSortie[i - 1] - 1);
                                var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                                reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceEntrePointInter + crctrPointInter;
                                continue;
                            }
                        }
                        // Otherwise the literal after the last '?' is appended too, less the
                        // output's last character for '*' masks.
                        if (i == listeIndexPointInterrSortie.Count - 1)
                        {
                            var sousChaineCorrespondanceEntrePointInter = correspondance.ValeurSortie.Substring(listeIndexPointInterrSortie[i - 1] + 1, listeIndexPointInterrSortie[i] - listeIndexPointInterrSortie[i - 1] - 1);
                            var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                            var sousChaineCorrespondanceApresPointInter = correspondance.ValeurSortie.Substring(listeIndexPointInterrSortie[i] + 1, correspondance.ValeurSortie.Length - listeIndexPointInterrSortie[i] - (estAvecJoker ? 2 : 1));
                            reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceEntrePointInter + crctrPointInter + sousChaineCorrespondanceApresPointInter;
                        }
                        else
                        {
                            var sousChaineCorrespondanceEntrePointInter = correspondance.ValeurSortie.Substring(listeIndexPointInterrSortie[i - 1] + 1, listeIndexPointInterrSortie[i] - listeIndexPointInterrSortie[i - 1] - 1);
                            var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                            reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceEntrePointInter + crctrPointInter;
                        }
                    }
                }
            }
            else
            {
                // Single output '?': the literal before it, the line character, then the literal
                // after it. Entry '41?', output '40?' and line '415' give '40', '5' and '' for
                // '405'; line '41' has no character there and gives '40'.
                var sousChaineCorrespondanceAvantPointInter = correspondance.ValeurSortie.Substring(0, listeIndexPointInterrSortie[0]);
                string sousChaineCorrespondanceApresPointInter = "";
                // In the single-'?' case, the line character is read at the output's '?' position;
                // a line too short to have it gives nothing, as in the entry mask.
                var crctrPointInter = valeurEntree.Length > listeIndexPointInterrSortie[0] ? valeurEntree[listeIndexPointInterrSortie[0]].ToString() : "";

                // A '*' after the first output character is left out of the trailing literal.
                if (indexPointInterrEntree > 0) // 22086
                {
                    sousChaineCorrespondanceApresPointInter = correspondance.ValeurSortie.Substring(listeIndexPointInterrSortie[0] + 1, correspondance.ValeurSortie.Length - listeIndexPointInterrSortie[0] - 2);
                }
                else
                {
                    sousChaineCorrespondanceApresPointInter = correspondance.ValeurSortie.Substring(listeIndexPointInterrSortie[0] + 1, correspondance.ValeurSortie.Length - listeIndexPointInterrSortie[0] - 1);
                }
                reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceAvantPointInter + crctrPointInter + sousChaineCorrespondanceApresPointInter;
            }

            // When the entry has more '?' than the output and the line is at least as long as the
            // output, the line's characters beyond the output length are appended: entry '4??',
            // output '5?' and line '412' give '51', then '512'.
            if (
                listeIndexPointInterrSortie.Count < listeIndexPointInterrEntree.Count && // Si nombre point d'interrogatin plus grand dans l'ï¿½logue que dans la correspondance

                valeurEntree.Length >= correspondance.ValeurSortie.Length)
            {
                // With a '*' in the output the tail starts one character earlier, since the
                // output's length counts that '*'.
                if (indexPointInterrEntree > 0) // 22086
                {
                    reconstituerCorrespondance = reconstituerCorrespondance + valeurEntree.Substring(correspondance.ValeurSortie.Length - 1, valeurEntree.Length - correspondance.ValeurSortie.Length + 1);
                }
                else
                {
                    reconstituerCorrespondance = reconstituerCorrespondance + valeurEntree.Substring(correspondance.ValeurSortie.Length, valeurEntree.Length - correspondance.ValeurSortie.Length);
                }
            }

            return reconstituerCorrespondance;
        }

        /// <summary>
        ///     Reconstitue la valeur d'entrï¿½e de la correspondance ï¿½ appliquer sur une ligne avec ses points d'interrogations
        /// </summary>
        /// <param name="listeIndexPointInterrEntree">Liste des Index des points d'Interrogations dans l'Entrï¿½e de Correspondance</param>
        /// <param name="valeurEntree">valeur d'entrï¿½e sur la ligne du fichier</param>
        /// <param name="correspondance">Valeur d'entrï¿½e de la correspondance</param>
        /// <param name="estAvecJoker">Si Correspondance Masque Avec Joker</param>
        /// <returns>Valeur d'entrï¿½e reconstituï¿½ de la correspondance</returns>
        public static string ReconstituerCorrespondanceMasqueEntree(List<int> listeIndexPointInterrEntree, string valeurEntree, string correspondance, bool estAvecJoker)
        {
            // Rebuilds the mask with the line's characters at the '?' positions, so the result
            // equals the line exactly when the line agrees with every literal part of the mask;
            // the caller compares it with the line.
            var reconstituerCorrespondance = "";

            // Several '?': literals between them come from the mask and each '?' takes the line's
            // character at the same position. Mask '4?1?' with line '4518' rebuilds '4518' and
            // matches; with line '4528' it rebuilds '4518' and fails.
            if (listeIndexPointInterrEntree.Count > 1)
            {
                for (int i = 0; i < listeIndexPointInterrEntree.Count; i++)
                {
                    if (i == 0 && listeIndexPointInterrEntree[i] == 0)
                    {
                        reconstituerCorrespondance = reconstituerCorrespondance + valeurEntree[0];
                    }
                    else if (i == 0)
                    {
                        var sousChaineCorrespondanceAvantPointInter = correspondance.Substring(0, listeIndexPointInterrEntree[i]);
                        var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                        reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceAvantPointInter + crctrPointInter;
                    }
                    else
                    {
                        if (i == listeIndexPointInterrEntree.Count - 1)
                        {
                            // A last '?' at the end of the mask, or before the final '*' of a '*'
                            // mask, takes a character only if the line has one, so mask '4?1?'
                            // also matches line '451'.
                            if (listeIndexPointInterrEntree[i] == (correspondance.Length - (estAvecJoker ? 2 : 1)))
                            {
                                var sousChaineCorrespondanceEntrePointInter = correspondance.Substring(listeIndexPointInterrEntree[i - 1] + 1, listeIndexPointInterrEntree[i] - listeIndexPointInterrEntree[i - 1] - 1);
                                reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceEntrePointInter;
                                if (valeurEntree.Length > listeIndexPointInterrEntree[i])
                                {
                                    var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                                    reconstituerCorrespondance = reconstituerCorrespondance + crctrPointInter;
                                }
                                continue;
                            }
                        }
                        // A last '?' followed by more mask text appends that text as well, less
                        // the final character for '*' masks.
                        if (i == listeIndexPointInterrEntree.Count - 1)
                        {
                            var sousChaineCorrespondanceEntrePointInter = correspondance.Substring(listeIndexPointInterrEntree[i - 1] + 1, listeIndexPointInterrEntree[i] - listeIndexPointInterrEntree[i - 1] - 1);
                            var sousChaineCorrespondanceApresPointInter = correspondance.Substring(listeIndexPointInterrEntree[i] + 1, correspondance.Length - listeIndexPointInterrEntree[i] - (estAvecJoker ? 2 : 1));
                            var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                            reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceEntrePointInter + crctrPointInter + sousChaineCorrespondanceApresPointInter;
                        }
                        else
                        {
                            var sousChaineCorrespondanceEntrePointInter = correspondance.Substring(listeIndexPointInterrEntree[i - 1] + 1, listeIndexPointInterrEntree[i] - listeIndexPointInterrEntree[i - 1] - 1);
                            var crctrPointInter = valeurEntree[listeIndexPointInterrEntree[i]];
                            reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceEntrePointInter + crctrPointInter;
                        }
                    }
                }
            }
            else
            {
                // Single '?': literal before, line character (empty when the line is too short),
                // literal after; mask '41?' rebuilds '415' from line '415' and '41' from line
                // '41'.
                var sousChaineCorrespondanceAvantPointInter = correspondance.Substring(0, listeIndexPointInterrEntree[0]);
                var sousChaineCorrespondanceApresPointInter = correspondance.Substring(listeIndexPointInterrEntree[0] + 1, correspondance.Length - listeIndexPointInterrEntree[0] - (estAvecJoker ? 2 : 1));
                var crctrPointInter = valeurEntree.Length > listeIndexPointInterrEntree[0] ? valeurEntree[listeIndexPointInterrEntree[0]].ToString() : "";
                reconstituerCorrespondance = reconstituerCorrespondance + sousChaineCorrespondanceAvantPointInter + crctrPointInter + sousChaineCorrespondanceApresPointInter;
            }

            return reconstituerCorrespondance;
        }

        /// <summary>
        ///     Remplace la premiï¿½re occurrence d'une chaï¿½ne par une autre
        /// </summary>
        /// <param name="chaineEntree">Valeur initiale</param>
        /// <param name="chaineARemplacer">Valeur a remplacer</param>
        /// <param name="chaineDeRemplacement">Valeur de remplacement</param>
        /// <returns>Chaï¿½ne avec premiï¿½re occurrence remplacï¿½e</returns>
        public static string RemplacerPremiereOccurence(string chaineEntree, string chaineARemplacer, string chaineDeRemplacement)
        {
            var chain = "";
            // Ordinal search; when the text is absent the input comes back unchanged. An empty
            // search string would be found at index 0 and put the replacement in front, which the
            // '*' pass avoids by rejecting an empty prefix first.
            var index = chaineEntree.IndexOf(chaineARemplacer, StringComparison.Ordinal);
            if (index < 0)
                return chaineEntree;

            // Only the first occurrence changes: '411ABC' with '411' replaced by '9' gives '9ABC',
            // and '411411' gives '9411'.
            chain = chaineEntree.Substring(0, index) + chaineDeRemplacement + chaineEntree.Substring(index + chaineARemplacer.Length);
            return chain;
        }

        /// <summary>
        ///     Dï¿½termine le type de correspondance que nous allons appliquer sur la ligne (Compte, Compte aux..., Activitï¿½, Mode rï¿½glement, TVA, Journal)
        /// </summary>
        /// <param name="importDossierLigne">ligne du fichier</param>
        /// <returns>les types de correspondances ï¿½ lequel nous allons appliquer</returns>
        public static TypeTableCorrespondance DeterminerTypeTableCorrespondanceAAppliquer(ImportLigneInfoStructurees importDossierLigne)
        {
            // Flags accumulate with bitwise OR; a line with none of the six fields returns Aucun.
            var cptCorrespondanceAutoAgricoleIco = TypeTableCorrespondance.Aucun;
            if (!importDossierLigne.Compte.IsNullOrEmpty())
            {
                int y;
                // An account that parses as a 32-bit integer with the current culture counts as
                // general, anything else as auxiliary: '41100000' is general, while 'CLIENT1' and
                // '4011234567', above 2147483647, are auxiliary.
                if (int.TryParse(importDossierLigne.Compte, out y))
                {
                    cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.ComptesGeneraux;
                }
                else
                {
                    cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.ComptesAuxiliaires;
                }
            }
            // The other fields only need to be non-empty to add their flag; their content is not
            // examined.
            if (!importDossierLigne.CptContrepartie.IsNullOrEmpty())
            {
                cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.CompteContrepartie;
            }
            if (!importDossierLigne.CodeJnl.IsNullOrEmpty())
            {
                cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.Journaux;
            }
            if (!importDossierLigne.CodeTva.IsNullOrEmpty())
            {
                cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.Tva;
            }
            if (!importDossierLigne.CodeActivite.IsNullOrEmpty())
            {
                cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.Activite;
            }
            if (!importDossierLigne.ModeReglement.IsNullOrEmpty())
            {
                cptCorrespondanceAutoAgricoleIco |= TypeTableCorrespondance.ModeRglt;
            }
            return cptCorrespondanceAutoAgricoleIco;
        }

        /// <inheritdoc/>
        public ParamListeCorrespondanceCommunes InitialiserCorrespondanceCommune(InterfaceDossier interfaceDossier)
        {
            // Reads the six correspondence tables of the dossier; each table and every
            // ValeurEntree in it must be non-null for the filters below.
            var listeCorrCompteAux = interfaceDossier.ListeCorrespondancCptAuxilaire;
            var listeCorrCompte = interfaceDossier.ListeCorrespondancCompte;
            var listeCorrJournal = interfaceDossier.ListeCorrespondancJnl;
            var listeCorrActivite = interfaceDossier.ListeCorrespondanceDossierActivite;
            var listeCorrTva = interfaceDossier.ListeCorrespondancTVA;
            var listeCorrModeReglement = interfaceDossier.ListeCorrespondancModeRglt;
            // Each table is split in two, entries containing '*' and all others; since the matcher
            // returns the first hit, the ordering given here decides which entry wins.
            var paramListeCorrespondance = new ParamListeCorrespondanceCommunes();

            // '*' masks are ordered by descending entry length, then by entry value, so the most
            // specific mask is tried first: '411*' before '41*' before '*'.
            paramListeCorrespondance.ListeCorrCompteAuxAvecMasque.AddRange(
                listeCorrCompteAux.Where(p => p.ValeurEntree.Contains('*')).OrderByDescending(p => p.ValeurEntree.Length).ThenBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    CorrespondanceLibelle = p.LibCptSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.ComptesAuxiliaires,
                    EstTrancatureFin = p.EstTroncatureFin,
                    CompteCentralisateur = p.CptCentralisateur,
                }).ToList());
            // Entries without '*', which may still contain '?', are only sorted by entry value;
            // auxiliary ones carry the end-truncation flag and the centralising account read by
            // AppliquerCorrespondanceCptOuCptAuxiliaire.
            paramListeCorrespondance.ListeCorrCompteAuxSansMasque.AddRange(
                listeCorrCompteAux.Where(p => !p.ValeurEntree.Contains('*')).OrderBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    CorrespondanceLibelle = p.LibCptSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.ComptesAuxiliaires,
                    EstTrancatureFin = p.EstTroncatureFin,
                    CompteCentralisateur = p.CptCentralisateur,
                }).ToList());
            // General account entries carry a label but no truncation flag or centralising
            // account, and are tagged ComptesGeneraux, so a match from them leaves the auxiliary
            // decision to the caller.
            paramListeCorrespondance.ListeCorrCompteAvecMasque.AddRange(
                listeCorrCompte.Where(p => p.ValeurEntree.Contains('*')).OrderByDescending(p => p.ValeurEntree.Length).ThenBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    CorrespondanceLibelle = p.LibCptSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.ComptesGeneraux,
                }).ToList());
            paramListeCorrespondance.ListeCorrCompteSansMasque.AddRange(
                listeCorrCompte.Where(p => !p.ValeurEntree.Contains('*')).OrderBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    CorrespondanceLibelle = p.LibCptSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.ComptesGeneraux,
                }).ToList());
            // Journal entries carry the exclusion flag, the contra account and the four rupture
            // ids that AppliquerCorrespondanceJournal and the journal rules read.
            paramListeCorrespondance.ListeCorrJournalAvecMasque.AddRange(
                listeCorrJournal.Where(p => p.ValeurEntree.Contains('*')).OrderByDescending(p => p.ValeurEntree.Length).ThenBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.Journaux,
                    EstJournalExclu = p.EstJnlExclu,
                    CompteContrepartieJournal = p.CptContrepartie,
                    Rupture1Id = p.Rupture1Id,
                    Rupture2Id = p.Rupture2Id,
                    Rupture3Id = p.Rupture3Id,
                    Rupture4Id = p.Rupture4Id,
                }).ToList());
            paramListeCorrespondance.ListeCorrJournalSansMasque.AddRange(
                listeCorrJournal.Where(p => !p.ValeurEntree.Contains('*')).OrderBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.Journaux,
                    EstJournalExclu = p.EstJnlExclu,
                    CompteContrepartieJournal = p.CptContrepartie,
                    Rupture1Id = p.Rupture1Id,
                    Rupture2Id = p.Rupture2Id,
                    Rupture3Id = p.Rupture3Id,
                    Rupture4Id = p.Rupture4Id,
                }).ToList());
            // Activity, VAT and payment mode entries carry only the entry, the output and their
            // table type.
            paramListeCorrespondance.ListeCorrActiviteAvecMasque.AddRange(
                listeCorrActivite.Where(p => p.ValeurEntree.Contains('*')).OrderByDescending(p => p.ValeurEntree.Length).ThenBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.Activite,
                }).ToList());
            paramListeCorrespondance.ListeCorrActiviteSansMasque.AddRange(
                listeCorrActivite.Where(p => !p.ValeurEntree.Contains('*')).OrderBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.Activite,
                }).ToList());
            paramListeCorrespondance.ListeCorrTvaAvecMasque.AddRange(
                listeCorrTva.Where(p => p.ValeurEntree.Contains('*')).OrderByDescending(p => p.ValeurEntree.Length).ThenBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.Tva,
                }).ToList());
            paramListeCorrespondance.ListeCorrTvaSansMasque.AddRange(
                listeCorrTva.Where(p => !p.ValeurEntree.Contains('*')).OrderBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.Tva,
                }).ToList());
            paramListeCorrespondance.ListeCorrModeReglementAvecMasque.AddRange(
                listeCorrModeReglement.Where(p => p.ValeurEntree.Contains('*')).OrderByDescending(p => p.ValeurEntree.Length).ThenBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.ModeRglt,
                }).ToList());
            paramListeCorrespondance.ListeCorrModeReglementSansMasque.AddRange(
                listeCorrModeReglement.Where(p => !p.ValeurEntree.Contains('*')).OrderBy(p => p.ValeurEntree).Select(p => new CorrespondanceCommune
                {
                    Id = p.Id,
                    ValeurEntree = p.ValeurEntree,
                    ValeurSortie = p.ValeurSortie,
                    TypeTableCorrespondance = TypeTableCorrespondance.ModeRglt,
                }).ToList());
            // Apart from ListeCorrJournalTrouvees, which AppliquerCorrespondanceJournal appends
            // to, the methods of this class only read these lists.
            return paramListeCorrespondance;
        }

        /// <inheritdoc/>
        public bool EstDecoupeRecuperee(Collaboratif.InterfaceParametrage interfaceParametrage)
        {
            // True as soon as one segment has a column of type Decoupe, and the loop stops there;
            // no segments, or none with such a column, gives false.
            var estDecoupeRecupere = false;
            foreach (var segment in interfaceParametrage.ListeSegment)
            {
                if (segment.ListeColonne.Any(p => p.TypeCol.EnumColonne == EnumTypeColonne.Decoupe))
                {
                    estDecoupeRecupere = true;
                    break;
                }
            }
            return estDecoupeRecupere;
        }

        
    }
}
