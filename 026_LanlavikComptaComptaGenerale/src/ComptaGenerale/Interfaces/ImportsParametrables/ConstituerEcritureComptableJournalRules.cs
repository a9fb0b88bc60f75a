/*
 * Validates imported accounting lines, builds each line's break key, and groups lines into journal
 * entries, adding VAT lines and splitting entries that balance progressively. Per-line processing
 * runs first: mandatory-field checks, date checks, VAT code checks, then the break key, which is
 * computed from the break types already set on the line by AlimenterListeRuptures.
 * TrierLignesEtAjouterLignesTVAEtTraiterSoldeProgressif then groups lines by that key. For each
 * group it assigns VAT codes, numbers the movements, inserts generated VAT lines and cuts off
 * sub-entries whose running balance returns to zero. SupprimerCodeTVASiIncoherenceEcriture finally
 * removes VAT codes that no line of the entry backs up.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ConstituerEcritureComptableJournalRules : Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable.IConstituerEcritureComptableJournalRules
    {

        /// <summary>
        /// Static generator for the random break-key suffixes, shared by every instance and
        /// replaced by each new instance's constructor.
        /// </summary>
        private static Random _aleatoire;
        /// <summary>
        /// Correspondence rules are built with a reference back to this instance, so the two
        /// objects call into each other.
        /// </summary>
        private readonly Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable.IApplicationCorrespondancesRules _applicationCorrespondancesRules;

        public ConstituerEcritureComptableJournalRules()
        {
            _aleatoire = new Random();
            _applicationCorrespondancesRules = new ApplicationCorrespondancesRules(this);
        }

        /// <summary>
        /// Builds the key that decides which lines end up in the same entry: the journal code
        /// first, then one fixed-width segment per break type, in list order. Example with breaks
        /// Jour then Piece, journal "VT", piece "123": "VT" + the invariant-culture text of the
        /// date + "     123". Values longer than their width are appended whole, not truncated.
        /// </summary>
        private static void CalculCleRupture(ImportLigneInfoStructurees ligne)
        {
            ligne.CleRupture = AjouterEspacesPourConstruireCleRupture(ligne.CodeJnl, 2);

            foreach (TypeRupture typeRupture in ligne.ListeRupture)
            {
                switch (typeRupture)
                {
                    // Year and month are concatenated without padding, so March 2024 gives
                    // "20243".
                    case TypeRupture.Mois:
                        if (ligne.DatePiece.HasValue)
                        {
                            ligne.CleRupture += ligne.DatePiece.Value.Year.ToString(CultureInfo.InvariantCulture)
                            + ligne.DatePiece.Value.Month.ToString(CultureInfo.InvariantCulture);
                        }
                        break;

                    case TypeRupture.Jour:
                        if (ligne.DatePiece.HasValue)
                        {
                            // The time part is removed by Date, so every line of the same day
                            // yields the same text.
                            ligne.CleRupture += ligne.DatePiece.Value.Date.ToString(CultureInfo.InvariantCulture);
                        }
                        break;

                    case TypeRupture.Devise:
                        ligne.CleRupture += AjouterEspacesPourConstruireCleRupture(ligne.CodeDevise, 5);
                        break;

                    case TypeRupture.Libelle:
                        ligne.CleRupture += AjouterEspacesPourConstruireCleRupture(ligne.LibelleEcriture, 30);
                        break;

                    case TypeRupture.Numero:
                        ligne.CleRupture += AjouterEspacesPourConstruireCleRupture(ligne.Numero, 8);
                        break;

                    case TypeRupture.Piece:
                        // Piece numbers are right-aligned, so "12" becomes "      12".
                        ligne.CleRupture += AjouterEspacesPourConstruireCleRupture(ligne.NoPiece, 8, true);
                        break;
                }
            }

            // Handled after the loop so that it always ends the key. The right-aligned source line
            // number plus a random five-character suffix gives each such line a key of its own.
            if (ligne.ListeRupture.Contains(TypeRupture.Solde))
            {
                ligne.CleRupture += AjouterEspacesPourConstruireCleRupture(ligne.NumeroLigneOrigine.ToString(), 10, true) + GenererChainePourRupture();
            }
        }

        /// <summary>
        /// Pads a value to a fixed width with spaces, on the right by default or on the left when
        /// cadreADroite is set; null becomes an empty string first. Example: ("AB", 5) gives "AB
        /// ", ("AB", 5, true) gives "   AB". A value already longer than the width is returned
        /// unchanged.
        /// </summary>
        private static string AjouterEspacesPourConstruireCleRupture(string valeur, int taille, bool cadreADroite = false)
        {
            string valeurNonNulle = valeur ?? "";

            if (taille >= valeurNonNulle.Length)
            {
                if (cadreADroite)
                {
                    valeurNonNulle = new string(' ', taille - valeurNonNulle.Length) + valeurNonNulle;
                }
                else
                {
                    valeurNonNulle += new string(' ', taille - valeurNonNulle.Length);
                }
            }

            return valeurNonNulle;
        }

        /// <summary>
        /// Returns five characters drawn from the 62 digits and letters; used to make new break
        /// keys that are distinct from the key they derive from.
        /// </summary>
        private static string GenererChainePourRupture()
        {
            int taille = 5;
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            var result = new System.Text.StringBuilder(taille);

            for (int i = 0; i < taille; i++)
            {
                result.Append(chars[_aleatoire.Next(chars.Length)]);
            }

            return result.ToString();
        }

        /// <summary>
        /// True when some VAT entry with this exact code has an account that, once normalised to
        /// the file's account length, is among the given accounts. Several VAT entries may share a
        /// code, hence Any rather than a single lookup.
        /// </summary>
        private static bool CompteTvaExiste(string codeTva, List<string> listeComptes, List<TVAIpaV1> listeTva, int tailleCompte)
        {
            return listeTva.Any(tva => string.Equals(tva.Code, codeTva, StringComparison.Ordinal)
                && listeComptes.Contains(NormaliserTailleComptes(tva.Compte, tailleCompte)));
        }

        /// <summary>
        /// Keeps the non-empty break types of a correspondence, in slot order 1 to 4; the order
        /// matters because CalculCleRupture appends segments in list order.
        /// </summary>
        private static List<TypeRupture> RuptureCorrespondanceToRuptureList(CorrespondanceCommune ligneCorres)
        {
            var listeRupture = new List<TypeRupture>();
            if (ligneCorres.Rupture1Id != TypeRupture.Aucune)
            {
                listeRupture.Add(ligneCorres.Rupture1Id);
            }
            if (ligneCorres.Rupture2Id != TypeRupture.Aucune)
            {
                listeRupture.Add(ligneCorres.Rupture2Id);
            }
            if (ligneCorres.Rupture3Id != TypeRupture.Aucune)
            {
                listeRupture.Add(ligneCorres.Rupture3Id);
            }
            if (ligneCorres.Rupture4Id != TypeRupture.Aucune)
            {
                listeRupture.Add(ligneCorres.Rupture4Id);
            }
            return listeRupture;
        }

        /// <summary>
        /// A currency break is needed as soon as any segment of the interface layout declares a
        /// currency column.
        /// </summary>
        public bool EstAlimenterRuptureDevise(InterfaceDossier interfaceDossier)
        {
            return interfaceDossier.InterfaceParametrage.ListeSegment.Any(
            p => p.ListeColonne.Any(k => k.TypeCol.EnumColonne == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.Devise));
        }

        /// <summary>
        /// Exact equality with the start date of one of the exercises; a null import start date
        /// never matches.
        /// </summary>
        public bool EstDebutExercice(List<Exercice> listeExercices, ImportDossier importDossier)
        {
            return listeExercices.Select(exercice => exercice.DtDeb).Any(dt => importDossier.JnlDateDebut.Equals(dt));
        }

        public void AlimenterNumeroLigneMouvement(ImportLigneInfoStructurees ligne, int numeroOrdre)
        {
            ligne.NoLigneMvt = numeroOrdre;
        }

        /// <summary>
        /// Must run after AlimenterListeRuptures has filled ListeRupture. Calling it twice on the
        /// same line would append Devise twice and repeat the currency segment in the key.
        /// </summary>
        public void TraiterRuptureDeviseEtDefinitionDesRuptures(ImportLigneInfoStructurees ligne, bool estAlimenterRuptureDevise)
        {
            if (estAlimenterRuptureDevise)
            {
                ligne.ListeRupture.Add(TypeRupture.Devise);
            }
            CalculCleRupture(ligne);
        }

        /// <summary>
        /// Applies the date rules to one line: shift or reject dates outside the exercise, and
        /// reject dates at or before the collaborative revision date for external users. Lines
        /// found invalid get movement number 0. Anomalies are appended, so a line can collect both
        /// date anomalies.
        /// </summary>
        public void TraiterLigneIgnoree(ImportLigneInfoStructurees ligne, ImportDossier importDossier,
        ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture,
        List<TypeCol> listeTypeColonne)
        {
            // The date shift below only applies to lines whose mapped journal is of type AN.
            var estDateControleeActive = paramConstituerEtControlerEcriture.ListeJournaux.Any(jnl =>
                string.Equals(jnl.Code, ligne.CodeJnlCorrespondance, StringComparison.Ordinal) && jnl.TypeJournal == TypeJournalV1.AN);

            if (ligne.DatePiece.HasValue)
            {
                // Cas du premier exercice : si la date de pièce est antérieure 
                // à celle saisie en début d'exercice, 
                // la pièce est reprise en mettant la date début à la date de l'exercice actif
                if (estDateControleeActive
                    && paramConstituerEtControlerEcriture.EstDebutExercice
                    && DateHelper.IsLessThan(ligne.DatePiece, importDossier.JnlDateDebut))
                {
                    // Keeps the date read from the file before it is replaced, so the source value
                    // stays available.
                    ligne.DateOrigine = ligne.DatePieceOrigine;
                    ligne.DatePiece = importDossier.JnlDateDebut;
                }
                //En fonction de si c'est un import en saisie de traitements ou un import comptable
                // Dans le cas d'un import en saisie de traitements, 
                // il n'existe pas de contrôle de dates sur les pièces (pour pouvoir reprogrammer en accès expert).
                else
                {
                    // Initialisation de la date de la pièce d'origine lors de l'import comptable
                    ligne.DateOrigine = null;
                    // On ne fait ce traitement que s'il s'agit d'un import comptable (dateDebut != null)
                    if (importDossier.JnlDateDebut.HasValue
                        && (ligne.DatePiece < importDossier.JnlDateDebut
                            || ligne.DatePiece > importDossier.JnlDateFin))
                    {
                        // Si la date de pièce est antérieur au début de l'exercice comptable, la ligne est rejetée.
                        // Si la date de pièce est postérieure à la date de fin de l'exercice comptable, la ligne est rejetée.
                        ligne.EtatLigne = EtatLigne.Invalide;
                        ligne.ListeImportAnomalie.Add(
                            ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne, AnomalieGravite.Bloquante,
                            ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.DatePiece, listeTypeColonne), DescriptionAnomalie.ControleCompriseExerciceComptable, string.Empty));
                    }
                }
            }

            // Applies to every line with a date, whatever its journal. Example: revision date
            // 31/12, external user, line dated 31/12 is rejected because the comparison includes
            // equality.
            if (paramConstituerEtControlerEcriture.DateRevisionCollaboratif.HasValue && paramConstituerEtControlerEcriture.EstUtilisateurExterne
                && ligne.DatePiece.HasValue && DateHelper.IsLessThanOrEqualTo(ligne.DatePiece, paramConstituerEtControlerEcriture.DateRevisionCollaboratif))
            {
                ligne.EtatLigne = EtatLigne.Invalide;
                ligne.ListeImportAnomalie.Add(
                ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne, AnomalieGravite.Bloquante,
                ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.DatePiece, listeTypeColonne),
                DescriptionAnomalie.DateAnterieureDerniereCloture, string.Empty));
            }

            // Movement number 0 marks invalid lines; valid lines are numbered later in
            // AjouterLigneTva.
            if (ligne.EtatLigne == EtatLigne.Invalide)
            {
                AlimenterNumeroLigneMouvement(ligne, 0);
            }
        }

        /// <summary>
        /// Checks the line's mapped VAT code against the VAT table. An unknown code, or a code
        /// whose account differs from the line's own account when that account lies in the VAT
        /// range, yields a non-blocking warning and clears the code. Lines without a mapped code
        /// are left untouched.
        /// </summary>
        public void TraiterLigneTva(ImportLigneInfoStructurees ligne, ImportDossier importDossier,
            List<TVAIpaV1> codesTva, string intervalle, int tailleCompteDossier, List<TypeCol> listeTypeColonne)
        {
            if (!EnumerableHelper.IsNullOrEmpty(ligne.CodeTvaCorrespondance))
            {
                var codeTvaRecherche = codesTva.FirstOrDefault(tva => string.Equals(tva.Code, ligne.CodeTvaCorrespondance, StringComparison.Ordinal));
                if (codeTvaRecherche == null)
                {
                    CreerAnomalieTVA(ligne, AnomalieGravite.NonBloquante,
                    ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.CodeTva, listeTypeColonne),
                    DescriptionAnomalie.CodeTvaAbsentDuPlan, EtatLigne.Avertissement);
                }
                else
                {
                    // The comparison is done on accounts normalised to the file's account length,
                    // so "4457" and "44570000" compare equal for a length of 8.
                    if (EstCompteTva(NormaliserTailleComptes(ligne.CptCorrespondance, tailleCompteDossier), ligne.TypeCptCorrespondanceId,
                        intervalle, tailleCompteDossier) && !string.Equals(NormaliserTailleComptes(codeTvaRecherche.Compte, tailleCompteDossier),
                        NormaliserTailleComptes(ligne.CptCorrespondance, tailleCompteDossier), StringComparison.Ordinal))
                    {
                        CreerAnomalieTVA(ligne, AnomalieGravite.NonBloquante,
                        ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.CodeTva, listeTypeColonne),
                        DescriptionAnomalie.CodeTvaIncoherentAvecCompte, EtatLigne.Avertissement, ligne.CodeTvaCorrespondance);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the VAT code and rate, records the anomaly and sets the target state, except that
        /// a line already invalid stays invalid.
        /// </summary>
        private static void CreerAnomalieTVA(ImportLigneInfoStructurees ligne, AnomalieGravite gravite,
            string libelleChamp, DescriptionAnomalie descriptionAnomalie, EtatLigne etatLigneCible, string parametre = null)
        {
            ligne.CodeTvaCorrespondance = null;
            ligne.TauxTva = null;
            EtatLigne? etatLigne = ligne.EtatLigne;

            // Si les codes TVA sont déjà en anomalies, il ne faut pas modifier l'état de la ligne
            if (etatLigne != EtatLigne.Invalide)
            {
                ligne.EtatLigne = etatLigneCible;
            }
            ligne.ListeImportAnomalie.Add(CreerAnomalie(ligne, gravite, libelleChamp, descriptionAnomalie, parametre));
        }

        /// <summary>
        /// Cuts or right-pads with '0' to the file's account length. Example with length 8: "4457"
        /// gives "44570000" and "4110000012" gives "41100000".
        /// </summary>
        private static string NormaliserTailleComptes(string compte, int tailleCompteDossier)
        {
            if (compte.Length > tailleCompteDossier)
            {
                return compte.Substring(0, tailleCompteDossier);
            }
            else if (compte.Length < tailleCompteDossier)
            {
                return compte + new string('0', tailleCompteDossier - compte.Length);
            }
            else
            {
                return compte;
            }
        }

        /// <summary>
        /// Tells whether an account falls within one of the configured VAT account ranges, bounds
        /// included. If the range text cannot be converted, or the account is not numeric, the
        /// answer is false.
        /// </summary>
        public bool EstCompteTva(string compte, TypeCompte? type, string intervalle, int tailleCompteDossier)
        {
            var resultatIntervalles = TronquerEtConvertirIntervalles(intervalle, tailleCompteDossier);
            var compteATester = compte;

            if (resultatIntervalles.IsSuccess)
            {
                // For general accounts only the first three digits count: with length 8,
                // "44571000" is tested as "44500000". Callers passing a null type test the full
                // account.
                if (type == TypeCompte.General)
                {
                    compteATester = compteATester.Substring(0, 3);
                    var tailleChiffresErases = tailleCompteDossier - compteATester.Length;
                    compteATester += new string('0', tailleChiffresErases);
                }

                long compteEntier;
                if (long.TryParse(compteATester, NumberStyles.Integer, CultureInfo.InvariantCulture, out compteEntier))
                {
                    return resultatIntervalles.Value.Any(inter => compteEntier >= inter.DebutEntier && compteEntier <= inter.FinEntier);
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the break types of a line from its correspondence, or a default when none result.
        /// IndicateurSolde marks the line for the progressive balance split done in
        /// TraiterSoldeProgressif.
        /// </summary>
        public void AlimenterListeRuptures(ImportLigneInfoStructurees ligne, CorrespondanceCommune correspondance, List<JournalIpaV1> listeJournaux)
        {
            ligne.ListeRupture = new List<TypeRupture>();
            if (correspondance != null)
            {
                ligne.ListeRupture = RuptureCorrespondanceToRuptureList(correspondance);

                if (ligne.ListeRupture.Contains(TypeRupture.IndicateurSolde))
                {
                    ligne.EstRuptureSolde = true;
                }
            }

            // Default grouping is by day and piece; for a journal of type AN the piece is left
            // out, so all its lines of a day form one entry.
            if (ligne.ListeRupture.IsEmpty())
            {
                ligne.ListeRupture.Add(TypeRupture.Jour);
                if (!listeJournaux.Any(jnl => string.Equals(jnl.Code, ligne.CodeJnlCorrespondance, StringComparison.Ordinal) && jnl.TypeJournal == TypeJournalV1.AN))
                {
                    ligne.ListeRupture.Add(TypeRupture.Piece);
                }
            }
        }

        /// <summary>
        /// Groups all lines by break key and processes the groups in sorted key order. It adds VAT
        /// lines into each group and splits balanced sub-entries into new keys. The returned
        /// dictionary maps each entry key to its lines in the order they will be written.
        /// </summary>
        public Dictionary<string, List<ImportLigneInfoStructurees>> TrierLignesEtAjouterLignesTVAEtTraiterSoldeProgressif
        (ImportDossier importDossier,
        ParamConstituerEtControlerEcriture paramConstitutionEcriture,
        InterfaceDossier interfaceDossier,
        List<TypeCol> listeTypeColonne)
        {

            // Sorting by source line number before grouping keeps each group's lines in file
            // order; a null key is grouped under the empty string.
            var dictionnaireCleRuptureLignes = importDossier.ListeImportLigne.OrderBy(ligne => ligne.NumeroLigneOrigine).GroupBy(ligne => ligne.CleRupture ?? "").ToDictionary(ligne => ligne.Key, ligne => ligne.ToList());
            // Keys are copied to a separate list because the dictionary is changed inside the
            // loop.
            var listeClefRuptures = dictionnaireCleRuptureLignes.Keys.ToList();
            listeClefRuptures.Sort();
            // The movement counter is carried across groups, so movement numbers run on from one
            // entry to the next.
            int cpt = 1;
            foreach (var cleRupture in listeClefRuptures)
            {
                string nouvelId;
                Dictionary<int, ImportLigneInfoStructurees> indexLigne = new Dictionary<int, ImportLigneInfoStructurees>();
                cpt = AjouterLigneTva(dictionnaireCleRuptureLignes, cleRupture, paramConstitutionEcriture, cpt, indexLigne, importDossier, interfaceDossier, listeTypeColonne);
                var cptr = 0;
                // Each insertion shifts later positions by one, which cptr compensates. Example:
                // new lines recorded after positions 2 and 5 are inserted at 3, then at 5 + 1 + 1
                // = 7.
                foreach (var index in indexLigne.Keys)
                {
                    dictionnaireCleRuptureLignes[cleRupture].Insert(index + 1 + cptr, indexLigne[index]);
                    cptr++;
                }

                List<ImportLigneInfoStructurees> nouvelleEcritureSolde = new List<ImportLigneInfoStructurees>();
                Dictionary<string, List<ImportLigneInfoStructurees>> ecrituresAAjouter = new Dictionary<string, List<ImportLigneInfoStructurees>>();
                string clefRuptureCourante = "";
                nouvelleEcritureSolde = TraiterSoldeProgressif(dictionnaireCleRuptureLignes, cleRupture, nouvelleEcritureSolde, ecrituresAAjouter, clefRuptureCourante);

                // Lines left over after the last zero balance still form their own entry under a
                // fresh key.
                if (!nouvelleEcritureSolde.IsEmpty())
                {
                    nouvelId = nouvelleEcritureSolde[0].CleRupture + GenererChainePourRupture();
                    ecrituresAAjouter[nouvelId] = new List<ImportLigneInfoStructurees>();
                    nouvelleEcritureSolde.ForEach(x =>
                    {
                        x.CleRupture = nouvelId;
                        ecrituresAAjouter[nouvelId].Add(x);
                    });
                }

                // The group is replaced by the entries cut from it; the new keys all extend the
                // old one with a random suffix.
                if (!ecrituresAAjouter.IsEmpty())
                {
                    dictionnaireCleRuptureLignes.Remove(cleRupture);
                    foreach (KeyValuePair<string, List<ImportLigneInfoStructurees>> entry in ecrituresAAjouter)
                    {
                        dictionnaireCleRuptureLignes.Add(entry.Key, entry.Value);
                    }
                }
            }

            return dictionnaireCleRuptureLignes;
        }


        /// <summary>
        /// Runs the VAT-code consistency check on each entry separately, since a code is only
        /// backed up by lines of its own entry.
        /// </summary>
        public void SupprimerCodeTVASiIncoherenceEcriture(Dictionary<string, List<ImportLigneInfoStructurees>> dictCleRuptureLignes,
            ParamConstituerEtControlerEcriture paramConstitutionEcriture, List<TypeCol> listeTypeColonne)
        {
            foreach (string cleRupture in dictCleRuptureLignes.Keys)
            {
                SupprimerCodeTVASiIncoherenceEcriture(dictCleRuptureLignes[cleRupture], paramConstitutionEcriture, listeTypeColonne);
            }
        }

        /// <summary>
        /// Lines posted to an account in the VAT range are recorded as (account, code) pairs. Lines
        /// with a known VAT code are grouped by the normalised VAT account and then by code,
        /// leaving out reverse-charge and zero-rate codes. A code is then removed, with a warning,
        /// from its lines when no recorded pair backs it. Invalid lines take no part in either
        /// list.
        /// </summary>
        private void SupprimerCodeTVASiIncoherenceEcriture(List<ImportLigneInfoStructurees> listImportLigne, ParamConstituerEtControlerEcriture paramConstitutionEcriture, List<TypeCol> listeTypeColonne)
        {
            var lignesTVAsousComptePypass = new Dictionary<string, Dictionary<string, List<ImportLigneInfoStructurees>>>();
            var comptesPypass = new List<Tuple<string, string>>();
            foreach (var ligne in listImportLigne)
            {
                if (ligne.EtatLigne != EtatLigne.Invalide)
                {
                    var compteCorresp = NormaliserTailleComptes(ligne.CptCorrespondance, paramConstitutionEcriture.TailleCompte);
                    if (EstCompteTva(compteCorresp, null, paramConstitutionEcriture.Intervalle, paramConstitutionEcriture.TailleCompte))
                    {
                        // A VAT-account line without a code is recorded with an empty code, so it
                        // can still back the single-code case below, which compares the account
                        // alone.
                        var codeTVACorresp = ligne.CodeTvaCorrespondance ?? string.Empty;
                        if (!comptesPypass.Any(t => t.Item1.Equals(compteCorresp, StringComparison.OrdinalIgnoreCase) &&
                        t.Item2.Equals(codeTVACorresp, StringComparison.OrdinalIgnoreCase)))
                        {
                            comptesPypass.Add(new Tuple<string, string>(compteCorresp, codeTVACorresp));
                        }
                    }
                    else if (!EnumerableHelper.IsNullOrEmpty(ligne.CodeTvaCorrespondance))
                    {
                        var tva = paramConstitutionEcriture.ListeTvaEtTvaEtalon.FirstOrDefault(e => e.Code.Equals(ligne.CodeTvaCorrespondance, StringComparison.Ordinal));
                        if (tva != null && !tva.EstRattacheCodeTvaAutoLiquidation && !tva.EstTVA0)
                        {
                            var compteTva = NormaliserTailleComptes(tva.Compte, paramConstitutionEcriture.TailleCompte);
                            Dictionary<string, List<ImportLigneInfoStructurees>> uneListeTVA;
                            if (lignesTVAsousComptePypass.ContainsKey(compteTva))
                            {
                                uneListeTVA = lignesTVAsousComptePypass[compteTva];
                                if (!uneListeTVA.ContainsKey(ligne.CodeTvaCorrespondance))
                                {
                                    uneListeTVA.Add(ligne.CodeTvaCorrespondance, new List<ImportLigneInfoStructurees>());

                                }
                            }
                            else
                            {
                                uneListeTVA = new Dictionary<string, List<ImportLigneInfoStructurees>>();
                                lignesTVAsousComptePypass.Add(compteTva, uneListeTVA);
                                uneListeTVA.Add(ligne.CodeTvaCorrespondance, new List<ImportLigneInfoStructurees>());
                            }
                            uneListeTVA[ligne.CodeTvaCorrespondance].Add(ligne);
                        }
                    }
                }
            }
            foreach (var item in lignesTVAsousComptePypass)
            {
                var compteTVA = item.Key;

                // One code on the VAT account: any line posted to that account is enough to keep
                // it.
                if (item.Value.Count == 1)
                {
                    if (!comptesPypass.Any(t => t.Item1.Equals(compteTVA, StringComparison.OrdinalIgnoreCase)))
                    {
                        //un seul code tva pour le compte donc plus de pypass pour ce code tva (il n'y a plus que le compte que l'on a tapé en import et pas par pypass code tva.
                        //on supprime le code tva. 
                        foreach (var tvaItem in item.Value)
                        {
                            SupprimerCodeEtCreerAnomalieTVA(tvaItem, tvaItem.Key, listeTypeColonne);
                        }
                    }
                }
                else
                {
                    // Several codes share the VAT account: each code needs a line with both the
                    // account and that code. Example: codes T1 and T2 both map to 44571000 and
                    // only (44571000, T1) was recorded, so the lines coded T2 lose their code.
                    foreach (var lignesTvaCode in item.Value)
                    {
                        var codeTVA = lignesTvaCode.Key;
                        if (!comptesPypass.Any(t => t.Item1.Equals(compteTVA, StringComparison.OrdinalIgnoreCase) &&
                            t.Item2.Equals(codeTVA, StringComparison.OrdinalIgnoreCase)))
                        {
                            SupprimerCodeEtCreerAnomalieTVA(lignesTvaCode, codeTVA, listeTypeColonne);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every line of the group loses its VAT code and gets a non-blocking incoherence warning
        /// naming the code.
        /// </summary>
        private static void SupprimerCodeEtCreerAnomalieTVA(KeyValuePair<string, List<ImportLigneInfoStructurees>> lignesTVA, string codeTVA, List<TypeCol> listeTypeColonne)
        {
            foreach (var ligne in lignesTVA.Value)
            {
                //on supprime le code tva. 
                CreerAnomalieTVA(ligne, AnomalieGravite.NonBloquante,
                ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.CodeTva, listeTypeColonne),
                DescriptionAnomalie.IncoherenceEntreCodeTvaEtCompte, EtatLigne.Avertissement, codeTVA);
            }
        }

        /// <summary>
        /// Walks the lines of one entry that are valid and marked for progressive balance, summing
        /// debit minus credit. Each time the running total returns to zero, the lines gathered so
        /// far move into ecrituresAAjouter under a new key. Example: debit 100, credit 60, credit
        /// 40 gives totals 100, 40, 0, so the three lines become one entry. Lines gathered after
        /// the last zero are returned to the caller.
        /// </summary>
        private static List<ImportLigneInfoStructurees> TraiterSoldeProgressif(Dictionary<string, List<ImportLigneInfoStructurees>> dictCleRuptureLignes, string cleRupture, List<ImportLigneInfoStructurees> nouvelleEcritureSolde, Dictionary<string, List<ImportLigneInfoStructurees>> ecrituresAAjouter, string clefRuptureCourante)
        {
            decimal montantCourant = 0;
            foreach (var ligne in dictCleRuptureLignes[cleRupture])
            {
                if (ligne.EtatLigne != EtatLigne.Invalide && ligne.EstRuptureSolde)
                {
                    // An empty current key means a new sub-entry starts; the line's amount then
                    // restarts the total.
                    if (!EnumerableHelper.IsNullOrEmpty(clefRuptureCourante) && clefRuptureCourante.Equals(ligne.CleRupture))
                    {
                        montantCourant += ligne.MontantDebit.GetValueOrDefault() - ligne.MontantCredit.GetValueOrDefault();
                        nouvelleEcritureSolde.Add(ligne);
                        if (montantCourant == 0)
                        {
                            // The random suffix keeps each balanced sub-entry under its own key
                            // even though they all start from the same break key.
                            var nouvelId = ligne.CleRupture + GenererChainePourRupture();
                            ecrituresAAjouter[nouvelId] = new List<ImportLigneInfoStructurees>();
                            nouvelleEcritureSolde.ForEach(x =>
                            {
                                x.CleRupture = nouvelId;
                                ecrituresAAjouter[nouvelId].Add(x);
                            });
                            nouvelleEcritureSolde = new List<ImportLigneInfoStructurees>();
                            clefRuptureCourante = "";
                        }
                    }
                    else
                    {
                        montantCourant = ligne.MontantDebit.GetValueOrDefault() - ligne.MontantCredit.GetValueOrDefault();
                        clefRuptureCourante = ligne.CleRupture;
                        nouvelleEcritureSolde.Add(ligne);
                    }
                }
            }

            return nouvelleEcritureSolde;
        }

        /// <summary>
        /// Automatic VAT code assignment is limited to journal interfaces with assignment enabled
        /// and to lines the correspondence rules place in their range.
        /// </summary>
        private void AffectationCodeTva(ImportLigneInfoStructurees ligne, InterfaceDossier interfaceDossier,
        ImportDossier importDossier, ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture)
        {
            if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.JOURNAL
                && interfaceDossier.EstAffectationCodesTVA
                && _applicationCorrespondancesRules.AppartientIntervale14(ligne, paramConstituerEtControlerEcriture))
            {
                _applicationCorrespondancesRules.AffecterCodesTVA(ligne, paramConstituerEtControlerEcriture,
                importDossier, paramConstituerEtControlerEcriture.ListeEtatControle);
            }
        }

        /// <summary>
        /// For one entry, assigns and checks VAT codes, gives each valid line its movement number
        /// from cpt, and records in indexLigne the VAT lines to insert after their source line. It
        /// returns the next free movement number. VAT lines are only generated for codes whose
        /// account does not already appear among the entry's accounts.
        /// </summary>
        private int AjouterLigneTva(Dictionary<string, List<ImportLigneInfoStructurees>> dictCleRuptureLignes, string cleRupture, ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture, int cpt, Dictionary<int, ImportLigneInfoStructurees> indexLigne, ImportDossier importDossier, InterfaceDossier interfaceDossier, List<TypeCol> listeTypeColonne)
        {
            var paramListeCorrespondanceCommunes = _applicationCorrespondancesRules.InitialiserCorrespondanceCommune(interfaceDossier);
            var dictionnaireCompteLigneTva = new Dictionary<string, List<ImportLigneInfoStructurees>>();
            List<ImportLigneInfoStructurees> lignes = dictCleRuptureLignes[cleRupture]
                .Where(l => l.EtatLigne != EtatLigne.Invalide).ToList();
            // The distinct normalised accounts of the entry, taken before any VAT line is added,
            // decide whether a VAT line is still needed.
            var listeCompteCorresp = lignes.Select(l => NormaliserTailleComptes(l.CptCorrespondance, paramConstituerEtControlerEcriture.TailleCompte)).Distinct().ToList();


            foreach (var ligne in lignes)
            {
                AffectationCodeTva(ligne, interfaceDossier, importDossier, paramConstituerEtControlerEcriture);
                _applicationCorrespondancesRules.AppliquerCorrespondanceTVA(ligne, paramListeCorrespondanceCommunes);

                TraiterLigneTva(ligne, importDossier, paramConstituerEtControlerEcriture.ListeTvaEtTvaEtalon,
                    paramConstituerEtControlerEcriture.Intervalle, paramConstituerEtControlerEcriture.TailleCompte, listeTypeColonne);

                AlimenterNumeroLigneMouvement(ligne, cpt);

                cpt++;

                if (!EnumerableHelper.IsNullOrEmpty(ligne.CodeTvaCorrespondance))
                {
                    var tva = paramConstituerEtControlerEcriture.ListeTvaEtTvaEtalon.FirstOrDefault(e => e.Code.Equals(ligne.CodeTvaCorrespondance, StringComparison.Ordinal));
                    // Reverse-charge and zero-rate codes never produce a VAT line, nor does a code
                    // whose VAT account the entry already uses.
                    if (tva != null && !tva.EstTVA0 && !tva.EstRattacheCodeTvaAutoLiquidation && !listeCompteCorresp.Contains(NormaliserTailleComptes(tva.Compte, paramConstituerEtControlerEcriture.TailleCompte)))
                    {
                        // Without a VAT amount no line can be built, so the code is dropped with a
                        // warning instead.
                        if (ligne.MontantTva == null)
                        {
                            ligne.ListeImportAnomalie.Add(
                            ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne, AnomalieGravite.NonBloquante,
                            ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.CodeTva, listeTypeColonne),
                            DescriptionAnomalie.CodeTvaIncoherentAvecCompte, EnumerableHelper.IsNullOrEmpty(ligne.CodeTvaCorrespondance) ? ligne.CodeTva : ligne.CodeTvaCorrespondance));

                            ligne.EtatLigne = EtatLigne.Avertissement;
                            ligne.TauxTva = null;
                            ligne.CodeTvaCorrespondance = null;
                        }
                        else
                        {
                            if (!dictionnaireCompteLigneTva.ContainsKey(ligne.CodeTvaCorrespondance))
                            {
                                dictionnaireCompteLigneTva[ligne.CodeTvaCorrespondance] = new List<ImportLigneInfoStructurees>();
                            }
                            dictionnaireCompteLigneTva[ligne.CodeTvaCorrespondance].Add(ligne);
                        }
                    }
                }

                // This pass runs again after each line of the entry. indexLigne is keyed by the
                // source line's position, so a later pass replaces the entry for the same position
                // and at most one VAT line follows each source line.
                foreach (var codeTva in dictionnaireCompteLigneTva.Keys)
                {
                    foreach (var ligneTva in dictionnaireCompteLigneTva[codeTva])
                    {
                        var contientCodeTVAnonLie = paramConstituerEtControlerEcriture.ListeTvaEtTvaEtalon.Any(tva => tva.Code.Equals(codeTva, StringComparison.Ordinal));
                        var compteTvaExiste = CompteTvaExiste(codeTva, listeCompteCorresp, paramConstituerEtControlerEcriture.ListeTvaEtTvaEtalon, paramConstituerEtControlerEcriture.TailleCompte);
                        if (contientCodeTVAnonLie && !compteTvaExiste)
                        {
                            var importLigneCorrespondante = ligneTva;
                            var unTva = paramConstituerEtControlerEcriture.ListeTvaEtTvaEtalon.FirstOrDefault(
                            tva => tva.Code.Equals(importLigneCorrespondante.CodeTvaCorrespondance));
                            var nouvelleLigneTva = ImportLigneInfoStructureesFactory.InitialiserImportLigneInfoStructurees(importLigneCorrespondante);
                            // Fixed origin number given to every generated VAT line.
                            nouvelleLigneTva.NumeroLigneOrigine = 999999998;
                            nouvelleLigneTva.EtatLigne = EtatLigne.Prevalide;
                            if (unTva != null)
                            {
                                // The generated line is posted to the VAT code's own account,
                                // normalised to the file length, for both the account and its
                                // correspondence.
                                nouvelleLigneTva.Compte = NormaliserTailleComptes(unTva.Compte, paramConstituerEtControlerEcriture.TailleCompte);
                                nouvelleLigneTva.CptCorrespondance = nouvelleLigneTva.Compte;
                            }
                            CalculDesMontantsDeLaLigneTVAajouterPourMontantCredit(importLigneCorrespondante, nouvelleLigneTva);
                            CalculDesMontantsDeLaLigneTVAajouterPourMontantDebit(importLigneCorrespondante, nouvelleLigneTva);
                            // The position in the full group, invalid lines included, is used
                            // because the insertion in the caller works on that full list.
                            indexLigne[dictCleRuptureLignes[cleRupture].IndexOf(importLigneCorrespondante)] = nouvelleLigneTva;
                        }
                    }
                }
            }

            return cpt;
        }

        /// <summary>
        /// Sets the generated line's debit from the source line's VAT amount when the source has a
        /// non-zero debit, or to 0 when that amount is missing or zero. Example: source debit 1000
        /// with VAT amount 200 gives a debit of 200.
        /// </summary>
        private static void CalculDesMontantsDeLaLigneTVAajouterPourMontantCredit(ImportLigneInfoStructurees importLigneCorrespondante,
            ImportLigneInfoStructurees nouvelleLigneTva)
        {
            if (importLigneCorrespondante.MontantDebit != null)
            {
                if (importLigneCorrespondante.MontantDebit != 0)
                {
                    if (importLigneCorrespondante.MontantTva != null && importLigneCorrespondante.MontantTva != 0)
                    {
                        nouvelleLigneTva.MontantDebit = importLigneCorrespondante.MontantTva.Value;
                    }
                    else
                    {
                        nouvelleLigneTva.MontantDebit = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule on the credit side: a non-zero source credit gives the generated line a credit
        /// equal to the VAT amount, or 0 when there is none.
        /// </summary>
        private static void CalculDesMontantsDeLaLigneTVAajouterPourMontantDebit(ImportLigneInfoStructurees importLigneCorrespondante,
            ImportLigneInfoStructurees nouvelleLigneTva)
        {
            if (importLigneCorrespondante.MontantCredit != null)
            {
                if (importLigneCorrespondante.MontantCredit != 0)
                {
                    if (importLigneCorrespondante.MontantTva != null && importLigneCorrespondante.MontantTva != 0)
                    {
                        nouvelleLigneTva.MontantCredit = importLigneCorrespondante.MontantTva.Value;
                    }
                    else
                    {
                        nouvelleLigneTva.MontantCredit = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds an anomaly from the line and fills in the severity, field label, description and
        /// optional parameter.
        /// </summary>
        private static ImportDossierLigneAnomalie CreerAnomalie(ImportLigneInfoStructurees ligne,
            AnomalieGravite gravite, string champ, DescriptionAnomalie description, string parametre)
        {
            var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne);
            anomalie.IpaAnomalieGravite = gravite;
            anomalie.Champ = champ;
            anomalie.IpaDescriptionAnomalie = description;
            anomalie.Parametre = parametre;
            return anomalie;
        }

        /// <summary>
        /// Runs the per-line steps in a fixed order: clear the key, check mandatory fields, apply
        /// date rules, then for a journal interface check VAT and compute the break key. Lines made
        /// invalid by the first steps keep a null key and are grouped under the empty string later.
        /// </summary>
        public void TraitementConstitutionEcritureLigneParLigne(InterfaceDossier interfaceDossier, ImportDossier importDossier,
        ImportLigneInfoStructurees ligne, ParamConstituerEtControlerEcriture paramConstituerEtControler, List<TypeCol> listeTypeColonne)
        {
            var typeInterface = interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId;

            ligne.CleRupture = null;
            ControlerZoneObligatoire(ligne, typeInterface, listeTypeColonne);
            TraiterLigneIgnoree(ligne, importDossier, paramConstituerEtControler, listeTypeColonne);

            if (typeInterface == TypeInterface.JOURNAL)
            {
                if (ligne.EtatLigne != EtatLigne.Invalide)
                {
                    TraiterLigneTva(ligne, importDossier, paramConstituerEtControler.ListeTvaEtTvaEtalon,
                        paramConstituerEtControler.Intervalle, paramConstituerEtControler.TailleCompte, listeTypeColonne);
                    var estAlimenterRuptureDevise = EstAlimenterRuptureDevise(interfaceDossier);
                    TraiterRuptureDeviseEtDefinitionDesRuptures(ligne, estAlimenterRuptureDevise);
                }
            }
        }

        /// <summary>
        /// Parses the range text, then turns each bound into a number from its first
        /// tailleCompteDossier characters. Example with length 6: "445000" to "445999" gives 445000
        /// to 445999. Bounds shorter than the account length are left without numeric values, and
        /// each unparsable bound adds an error.
        /// </summary>
        public BusinessResult<List<DetailIntervalle>> TronquerEtConvertirIntervalles(string detaillIntervalle, int tailleCompteDossier)
        {
            BusinessResult<List<DetailIntervalle>> resultatConversion = ConvertirDetailIntervaleEnListe(detaillIntervalle);

            foreach (var intervalle in resultatConversion.Value)
            {
                if (intervalle.Debut.Length >= tailleCompteDossier && intervalle.Fin.Length >= tailleCompteDossier)
                {
                    long finIntervalle;
                    if (long.TryParse(intervalle.Debut.Substring(0, tailleCompteDossier), out finIntervalle))
                    {
                        intervalle.DebutEntier = finIntervalle;
                    }
                    else
                    {
                        resultatConversion.AddError(COBusinessErrorKinds.ErreurInattendue, "Impossible de parser l'intervalle de comptes");
                    }
                    if (long.TryParse(intervalle.Fin.Substring(0, tailleCompteDossier), out finIntervalle))
                    {
                        intervalle.FinEntier = finIntervalle;
                    }
                    else
                    {
                        resultatConversion.AddError(COBusinessErrorKinds.ErreurInattendue, "Impossible de parser l'intervalle de comptes");
                    }
                }
            }
            return resultatConversion;
        }

        /// <summary>
        /// Expects a count followed by that many start/end pairs, all separated by commas, for
        /// example "1,445000,445999". Any other shape yields an empty list and an error.
        /// </summary>
        private static BusinessResult<List<DetailIntervalle>> ConvertirDetailIntervaleEnListe(string detaillIntervalle)
        {
            var resultatConversion = new BusinessResult<List<DetailIntervalle>> { Value = new List<DetailIntervalle>() };

            var splitDetail = detaillIntervalle.Split(',');
            var nombreIntervalle = 0;
            // A count of n requires exactly 2n + 1 parts; a non-numeric first part also fails
            // here.
            if (int.TryParse(splitDetail[0], out nombreIntervalle) && splitDetail.Length == (nombreIntervalle * 2 + 1))
            {
                resultatConversion.Value = StringToListeDetailIntervalle(nombreIntervalle, splitDetail);
            }
            else
            {
                resultatConversion.AddError(COBusinessErrorKinds.ErreurInattendue, "Impossible de renvoyer les détails de l'intervalle");
            }

            return resultatConversion;
        }

        /// <summary>
        /// Pairs the parts after the count into start and end bounds; the length check done before
        /// guarantees an even number of them.
        /// </summary>
        private static List<DetailIntervalle> StringToListeDetailIntervalle(int nombreIntervalle, string[] splitDetail)
        {
            List<DetailIntervalle> detailInter = new List<DetailIntervalle>();
            switch (nombreIntervalle)
            {
                case 0:
                    return detailInter;
                case 1:
                    detailInter.Add(new DetailIntervalle { Debut = splitDetail[1], Fin = splitDetail[2] });
                    break;
                default:
                    for (int i = 1; i < splitDetail.Length; i += 2)
                    {
                        DetailIntervalle inter = new DetailIntervalle() { Debut = splitDetail[i], Fin = splitDetail[i + 1] };
                        detailInter.Add(inter);
                    }
                    break;
            }
            return detailInter;
        }

        /// <summary>
        /// Checks the fields an interface type requires. A journal line needs a journal code, a
        /// date and an account; a client or supplier auxiliary line needs an account. Each missing
        /// field adds its own blocking anomaly and makes the line invalid.
        /// </summary>
        public void ControlerZoneObligatoire(ImportLigneInfoStructurees importLigne,
        TypeInterface typeInterface, List<TypeCol> listeTypeColonne)
        {
            if (typeInterface == TypeInterface.JOURNAL)
            {
                if (EnumerableHelper.IsNullOrEmpty(importLigne.CodeJnlCorrespondance))
                {
                    importLigne.ListeImportAnomalie.Add(CreeAnomalieZoneObligatoire(importLigne,
                    ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.CodeJnl, listeTypeColonne)));
                    importLigne.EtatLigne = EtatLigne.Invalide;
                }
                if (!importLigne.DatePiece.HasValue)
                {
                    importLigne.ListeImportAnomalie.Add(CreeAnomalieZoneObligatoire(importLigne,
                    ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.DatePiece, listeTypeColonne)));
                    importLigne.EtatLigne = EtatLigne.Invalide;
                }
                // Only a null account is rejected here, whereas the auxiliary check below also
                // rejects an empty one.
                if (importLigne.CptCorrespondance == null)
                {
                    importLigne.ListeImportAnomalie.Add(CreeAnomalieZoneObligatoire(importLigne,
                    ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.Compte, listeTypeColonne)));
                    importLigne.EtatLigne = EtatLigne.Invalide;
                }
            }
            else if (typeInterface == TypeInterface.AUXILIAIRE_CLIENT || typeInterface == TypeInterface.AUXILIAIRE_FOURNISSEUR)
            {
                if (EnumerableHelper.IsNullOrEmpty(importLigne.CptCorrespondance))
                {
                    importLigne.ListeImportAnomalie.Add(CreeAnomalieZoneObligatoire(importLigne,
                    ControlerColonnesRules.ObtenirLibelleColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EnumTypeColonne.Compte, listeTypeColonne)));
                    importLigne.EtatLigne = EtatLigne.Invalide;
                }
            }
        }

        /// <summary>
        /// Every missing-field anomaly is blocking and carries an empty parameter.
        /// </summary>
        private static ImportDossierLigneAnomalie CreeAnomalieZoneObligatoire(ImportLigneInfoStructurees ligne, string colonne)
        {
            return ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne, AnomalieGravite.Bloquante,
                     colonne, DescriptionAnomalie.ZoneObligatoireNonRenseignee, string.Empty);
        }
    }
}
