/*
 * Prepares a beneficiary's data for a DAS2 declaration and turns it into lists of coded
 * variable/value entries. InitialiserBeneficiaireDictionnaireDAS2A copies a tiers container
 * (supplier, company or physical person, establishment) into a flat BeneficiaireDictionnaireDAS2A.
 * Along the way it splits the address line into number, suffix and street name.
 * InitialiserListeHonoraireDictionnaireDAS2A then spreads the beneficiary's honoraires over rows
 * of slots, adding rows as the slots fill up. AlimenterDictionnaireDAS2A finally emits, for one
 * row, VariableValeur entries keyed by the DAS2A_* codes, skipping most empty texts and zero
 * amounts. The class keeps no state of its own; every method reads or changes only the objects
 * passed to it.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    public static class BeneficiaireDAS2Rules
    {
        /// <summary>
        /// Nature code given to the placeholder honoraire of a new beneficiary. It is none of "T",
        /// "V", "I" or "M", so InitialiserListeHonoraireDictionnaireDAS2A routes such an honoraire
        /// to the general slots 41 to 52.
        /// </summary>
        public static readonly string CODE_NATURE_DEFAUT = "H";

        /// <summary>
        /// Sub-nature paired with the default nature. The general slots store the nature code and
        /// not the sub-nature, so the shown code never carries this value into the variable list.
        /// </summary>
        public static readonly string CODE_SOUS_NATURE_DEFAUT = "";

        /// <summary>
        /// Variable codes of the DAS2A dictionary. Each one becomes the CodeVariable of a
        /// VariableValeur emitted by an Alimenter* method, and most of them are written only when
        /// their source value is present.
        /// </summary>
        public static readonly string DAS2A_NOM = "NOM";

        public static readonly string DAS2A_PRENOM = "PRENOM";

        /// <summary>
        /// Carries the integer person-type flag (0 for a physical person, 1 otherwise) rather than
        /// a name; company names are written under DAS2A_NOM.
        /// </summary>
        public static readonly string DAS2A_RAISSOC = "RAISSOC";

        public static readonly string DAS2A_ADR1NRVOIE = "ADR1NRVOIE";

        public static readonly string DAS2A_ADR1EXTEN = "ADR1EXTEN";

        public static readonly string DAS2A_ADRES1 = "ADRES1";

        public static readonly string DAS2A_CODPOSTAL = "CODPOSTAL";

        public static readonly string DAS2A_VILLE = "VILLE";

        /// <summary>
        /// The INSEE commune code is emitted under the code CODCOM.
        /// </summary>
        public static readonly string DAS2A_CODINSEE = "CODCOM";

        public static readonly string DAS2A_NOMPAYS = "NOMPAYS";

        /// <summary>
        /// Unlike the other address codes, this one is always emitted, with the commune used when
        /// no distribution office is known.
        /// </summary>
        public static readonly string DAS2A_BRDISTRI = "BRDISTRI";

        public static readonly string DAS2A_ADRES2 = "ADRES2";

        public static readonly string DAS2A_PROFESS = "PROFESS";


        public static readonly string DAS2A_NSIRET = "NSIRET";



        /// <summary>
        /// Nature/amount pairs for the four general slots of an honoraire row. The nature comes
        /// from CodeNatureDAS2, and the amount is written only when it is non-zero.
        /// </summary>
        public static readonly string DAS2A_NAT41 = "NAT41";

        public static readonly string DAS2A_MNT41 = "MNT41";

        public static readonly string DAS2A_NAT42 = "NAT42";

        public static readonly string DAS2A_MNT42 = "MNT42";

        public static readonly string DAS2A_NAT51 = "NAT51";

        public static readonly string DAS2A_MNT51 = "MNT51";


        public static readonly string DAS2A_NAT52 = "NAT52";

        public static readonly string DAS2A_MNT52 = "MNT52";

        /// <summary>
        /// Codes for the special categories of an honoraire row; each category pairs a sub-nature
        /// code with an amount code whose suffix digit differs.
        /// </summary>
        public static readonly string DAS2A_NAT62 = "NAT62";

        public static readonly string DAS2A_MNT61 = "MNT61";

        public static readonly string DAS2A_NAT72 = "NAT72";

        public static readonly string DAS2A_MNT71 = "MNT71";

        /// <summary>
        /// TVA on author's rights has an amount code only, with no nature or sub-nature code.
        /// </summary>
        public static readonly string DAS2A_MNT82 = "MNT82";

        public static readonly string DAS2A_NAT92 = "NAT92";

        public static readonly string DAS2A_MNT91 = "MNT91";

        /// <summary>
        /// Creates a beneficiary for a file, a declaration year and a supplier account, holding
        /// exactly one honoraire of default nature and zero amount. The beneficiary therefore
        /// starts with one honoraire instead of an empty list.
        /// </summary>
        public static BeneficiaireDAS2 InitialiserBeneficiaireDAS2EtMiseAZeroHonoraire(Guid dossierId, int anneeDeclarationDAS2, Guid compteFournisseurId)
        {
            BeneficiaireDAS2 beneficiaireDAS2 = new BeneficiaireDAS2()
            {
                AnneeDeclaration = anneeDeclarationDAS2,
                DossierId = dossierId,
                CompteId = compteFournisseurId,
                ListeHonoraireDAS2 = new List<HonoraireDAS2>()
            };
            // With a zero amount, this placeholder takes general slot 41 of the first row but
            // leaves that slot counted as free, so the next general honoraire replaces it. Until
            // then its nature is written as NAT41 while its amount is skipped.
            beneficiaireDAS2.ListeHonoraireDAS2.Add(new HonoraireDAS2()
            {
                CodeNatureDAS2 = CODE_NATURE_DEFAUT,
                CodeSousNatureDAS2 = CODE_SOUS_NATURE_DEFAUT,
                Montant = decimal.Zero
            });
            return beneficiaireDAS2;
        }

        /// <summary>
        /// True only for a list of more than one linked supplier account; null, empty and
        /// single-item lists give false.
        /// </summary>
        public static bool EstCompteChargeAssociePlusieursCompteFournisseur(List<Compte> listeCompteFournisseurAssocieCompteCharge)
        {
            return listeCompteFournisseurAssocieCompteCharge != null && listeCompteFournisseurAssocieCompteCharge.Count > 1;
        }

        /// <summary>
        /// Compares the given label with the first account's label using string.Equals, which is
        /// ordinal and case-sensitive. A null list gives false before any element is read.
        /// </summary>
        public static bool EstPremierCompteFournisseurAssocieCompteCharge(string libelleCompteFournisseur, List<Compte> listeCompteFournisseurAssocieCompteCharge)
        {
            return listeCompteFournisseurAssocieCompteCharge != null
                    && listeCompteFournisseurAssocieCompteCharge.HasElement()
                    && listeCompteFournisseurAssocieCompteCharge[0].CompteInfosExercice.Libelle.Equals(libelleCompteFournisseur);
        }

        /// <summary>
        /// Returns the labels of the linked accounts whose label differs from the given one, in
        /// list order and with duplicates kept. A null list yields an empty list rather than null.
        /// Example: labels A, B, A, C with A given yield B, C.
        /// </summary>
        public static List<string> ObtenirListeLibelleAutreCompteFournisseurAssocieCompteCharge(string libelleCompteFournisseur, List<Compte> listeCompteFournisseurAssocieCompteCharge)
        {
            List<string> listeLibelleAutreCompteFournisseurAssocieCompteCharge = new List<string>();
            if (listeCompteFournisseurAssocieCompteCharge != null)
            {
                listeLibelleAutreCompteFournisseurAssocieCompteCharge.AddRange(
                    (from compte in listeCompteFournisseurAssocieCompteCharge
                     where !compte.CompteInfosExercice.Libelle.Equals(libelleCompteFournisseur)
                     select compte.CompteInfosExercice.Libelle).ToList());
            }
            return listeLibelleAutreCompteFournisseurAssocieCompteCharge;
        }

        /// <summary>
        /// Writes the name variables. A physical person gets DAS2A_NOM and DAS2A_PRENOM separately.
        /// An organisation gets its company name under DAS2A_NOM or, when that name is empty, its
        /// surname and first name joined under DAS2A_NOM. Nothing is written when every source
        /// value is empty.
        /// </summary>
        public static void AlimenterDictionnaireDAS2ADenomination(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (beneficiaireDictionnaireDAS2A.EstPersonnePhysique)
            {
                AlimenterDictionnaireDAS2ADenominationNomEtPrenom(beneficiaireDictionnaireDAS2A, listeVariableValeur);
            }
            else
            {
                if (beneficiaireDictionnaireDAS2A.RaisonSociale.IsNotNullOrEmpty())
                {
                    listeVariableValeur.Add(new VariableValeur {
                        CodeVariable = DAS2A_NOM,
                        TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM,
                        ValeurVariable = beneficiaireDictionnaireDAS2A.RaisonSociale
                    });
                }
                else
                {
                    AlimenterDictionnaireDAS2ADenominationAvecNomEtPrenom(beneficiaireDictionnaireDAS2A, listeVariableValeur);
                }
            }
        }

        /// <summary>
        /// Each part is written only when it is non-empty, so a person with a first name but no
        /// surname still gets DAS2A_PRENOM.
        /// </summary>
        private static void AlimenterDictionnaireDAS2ADenominationNomEtPrenom(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (beneficiaireDictionnaireDAS2A.Nom.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(new VariableValeur {
                    CodeVariable = DAS2A_NOM,
                    TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM,
                    ValeurVariable = beneficiaireDictionnaireDAS2A.Nom
                });
            }

            if (beneficiaireDictionnaireDAS2A.Prenom.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(new VariableValeur {
                    CodeVariable = DAS2A_PRENOM,
                    TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM,
                    ValeurVariable = beneficiaireDictionnaireDAS2A.Prenom
                });
            }
        }

        /// <summary>
        /// The joined value is written only when the surname is present; a first name alone is
        /// dropped. Concatenation turns a null first name into an empty string, so surname A with
        /// no first name gives "A " with a trailing space.
        /// </summary>
        private static void AlimenterDictionnaireDAS2ADenominationAvecNomEtPrenom(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (beneficiaireDictionnaireDAS2A.Nom.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(new VariableValeur {
                    CodeVariable = DAS2A_NOM,
                    TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM,
                    ValeurVariable = beneficiaireDictionnaireDAS2A.Nom + " " + beneficiaireDictionnaireDAS2A.Prenom
                });
            }
        }

        /// <summary>
        /// Always adds the flag, under the DAS2A_RAISSOC code and typed as an integer: 0 for a
        /// physical person, 1 for a company.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AEstPersonnePhysique(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            listeVariableValeur.Add(new VariableValeur {
                CodeVariable = DAS2A_RAISSOC,
                TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_INT,
                ValeurVariable = beneficiaireDictionnaireDAS2A.EstPersonnePhysique ? 0 : 1
            });
        }

        /// <summary>
        /// Returns the digits at the very start of the address as a number string, or an empty
        /// string. Examples: "12 rue X" gives "12"; "007 rue X" gives "7" because the digits go
        /// through int; "rue X" gives "" because parsing an empty string fails; a digit run too
        /// long for Int32 also gives "". The address must not be null, so callers pass an empty
        /// string instead.
        /// </summary>
        public static string ExtraireNumeroRueAdresse(string adresse)
        {
            int numeroRue = 0;
            string numeroRueAdresse = string.Empty;
            // TakeWhile stops at the first non-digit, so digits later in the line, as in "rue du
            // 11", are never read.
            if (Int32.TryParse(new string(adresse.TakeWhile(x => Char.IsDigit(x)).ToArray()), out numeroRue))
            {
                numeroRueAdresse = numeroRue.ToString();
            }
            return numeroRueAdresse;
        }

        /// <summary>
        /// Finds the repetition suffix of a street number by scanning the space-separated words and
        /// returning the first one recognised, or an empty string. Examples: "3 bis rue X" yields
        /// "bis" and "3b rue X" yields "b". The word is returned as written, not upper-cased, which
        /// lets ExtraireNomRueAdresse find it again in the line.
        /// </summary>
        public static string ExtraireBisTerQuaterAdresse(string adresse)
        {
            // Splitting on single spaces means tabs do not separate words, and consecutive spaces
            // produce empty words that never match.
            List<string> tabAdresse = adresse.Split(' ').ToList();
            string complementNumeroRue = string.Empty;
            // Matches a word whose first character is a digit directly followed by a lower-case b,
            // t or q, such as "3bis". No IgnoreCase option is set, so "3BIS" is not cut and is
            // then rejected as a whole.
            Regex regexNumeroBTQ = new Regex("^[0-9](b|t|q)", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            // Locates the letter where the suffix begins. It runs on a lower-cased copy of the
            // word, and the index it finds is then used on the original word.
            Regex regexBTQ = new Regex("[b|t|q]", RegexOptions.None, Constants.RegexDefaultMatchTimeout);

            // Any word in the line may be the suffix, not only the one after the number, so a lone
            // "B" or "T" further along is also returned when no earlier word matched.
            foreach (string chaineTravail in tabAdresse)
            {
                complementNumeroRue = ExtraireBisTerQuaterChaine(regexNumeroBTQ, regexBTQ, chaineTravail);
                if (complementNumeroRue.IsNotNullOrEmpty())
                {
                    // The first recognised word wins; later words are not examined.
                    break;
                }
            }

            return complementNumeroRue;
        }

        /// <summary>
        /// Returns the word, without its leading digit when it starts with a digit and a letter, if
        /// what remains is one of the six suffix forms; otherwise returns an empty string.
        /// Examples: "3ter" becomes "ter" and is kept, while "3tx" becomes "tx" and is rejected.
        /// </summary>
        private static string ExtraireBisTerQuaterChaine(Regex regexNumeroBTQ, Regex regexBTQ, string chaineTravail)
        {
            string extractionComplementNumeroRue = string.Empty;

            if (regexNumeroBTQ.IsMatch(chaineTravail))
            {
                // The first regex has already placed b, t or q at index 1, so this index is 1 and
                // the substring drops only the digit.
                var indexDebutCaractereBTQ = regexBTQ.Match(chaineTravail.ToLower(System.Globalization.CultureInfo.InvariantCulture)).Index;
                chaineTravail = chaineTravail.Substring(indexDebutCaractereBTQ);
            }

            if (EstUnElementBisTerQuater(chaineTravail))
            {
                extractionComplementNumeroRue = chaineTravail;
            }

            return extractionComplementNumeroRue;
        }

        /// <summary>
        /// Accepts B, BIS, T, TER, Q and QUATER after trimming surrounding whitespace and
        /// upper-casing with the invariant culture. So "Bis" and " ter " match, but "bis," does
        /// not, because trimming leaves the comma.
        /// </summary>
        private static bool EstUnElementBisTerQuater(string chaineTravail)
        {
            return chaineTravail.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("B") ||
                                       chaineTravail.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("BIS") ||
                                       chaineTravail.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("T") ||
                                       chaineTravail.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("TER") ||
                                       chaineTravail.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("Q") ||
                                       chaineTravail.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("QUATER");
        }

        /// <summary>
        /// Builds the street name by removing the number, the suffix and the commas, then trimming.
        /// For example, "3 bis, rue X" with "3" and "bis" gives "rue X". Only the first occurrence
        /// of the number and of the suffix is removed, so "1 rue du 11 novembre" keeps its "11".
        /// </summary>
        public static string ExtraireNomRueAdresse(string adresse, string numero, string btq)
        {
            // The number is removed before the suffix. With "3bis rue X", removing "3" leaves "bis
            // rue X", removing "bis" then leaves " rue X", and trimming gives "rue X".
            string nomRueAdresse = adresse;

            // An empty number or suffix is skipped.
            if (numero.IsNotNullOrEmpty())
            {
                nomRueAdresse = RetirerPremiereOccurrence(nomRueAdresse, numero);
            }

            if (btq.IsNotNullOrEmpty())
            {
                nomRueAdresse = RetirerPremiereOccurrence(nomRueAdresse, btq);
            }

            // Every comma is removed, wherever it sits in the street name, not only the one after
            // the suffix.
            nomRueAdresse = nomRueAdresse.Replace(",", "");
            return nomRueAdresse.Trim();
        }

        /// <summary>
        /// Retire la première occurrence de la valeur dans la chaîne, qui reste telle quelle si elle ne la contient pas.
        /// </summary>
        private static string RetirerPremiereOccurrence(string chaine, string valeur)
        {
            // The search is ordinal and case-sensitive. It finds the suffix because
            // ExtraireBisTerQuaterAdresse returns it exactly as written in the address.
            int position = chaine.IndexOf(valeur, StringComparison.Ordinal);
            return position < 0 ? chaine : chaine.Remove(position, valeur.Length);
        }

        /// <summary>
        /// Joins the names with ", " between them; A, B and C give "A, B, C", and an empty list
        /// gives an empty string.
        /// </summary>
        public static string ConstruireListeBeneficiaireDAS2Incomplets(List<string> listeBeneficiaire)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string BeneficaireNonComplet in listeBeneficiaire)
            {
                // The separator is added only once the builder holds text, so none comes before
                // the first name.
                if (!stringBuilder.IsEmpty())
                {
                    stringBuilder.Append(", ");
                }
                stringBuilder.Append(BeneficaireNonComplet);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds one dictionary entry from a code, a technical type and a value passed as object
        /// (so amounts are boxed). It is shared by the address, profession, SIRET and honoraire
        /// writers.
        /// </summary>
        private static VariableValeur AlimenterVariableValeur(string codeVariable, TypeTechniqueVariable typeVariable, object valeurVariable)
        {
            return new VariableValeur
            {
                CodeVariable = codeVariable,
                TypeVariable = typeVariable,
                ValeurVariable = valeurVariable
            };
        }

        /// <summary>
        /// Appends the address entries in a fixed order. Each entry is written only when its source
        /// text is non-empty, except the distribution office.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AAdresse(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (beneficiaireDictionnaireDAS2A.NumeroRue.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_ADR1NRVOIE, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.NumeroRue));
            }

            if (beneficiaireDictionnaireDAS2A.ComplementNumeroRue.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_ADR1EXTEN, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.ComplementNumeroRue));
            }

            if (beneficiaireDictionnaireDAS2A.NomRue.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_ADRES1, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.NomRue));
            }

            if (beneficiaireDictionnaireDAS2A.CodePostal.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_CODPOSTAL, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.CodePostal));
            }

            if (beneficiaireDictionnaireDAS2A.Commune.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_VILLE, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.Commune));
            }

            if (beneficiaireDictionnaireDAS2A.CodeINSEECommune.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_CODINSEE, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.CodeINSEECommune));
            }

            if (beneficiaireDictionnaireDAS2A.Pays.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NOMPAYS, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.Pays));
            }

            // The distribution-office entry is always written: the office when it is known,
            // otherwise the commune, even when the commune is itself empty or null.
            if (beneficiaireDictionnaireDAS2A.BureauDistributeur.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_BRDISTRI, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.BureauDistributeur));
            }
            else
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_BRDISTRI, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.Commune));
            }

            if (beneficiaireDictionnaireDAS2A.ComplementAdresse.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_ADRES2, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.ComplementAdresse));
            }
        }

        /// <summary>
        /// Writes the profession only when it is present; InitialiserBeneficiaireDictionnaireDAS2A
        /// takes it from the supplier record for companies and persons alike.
        /// </summary>
        public static void AlimenterDictionnaireDASAProfession(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (beneficiaireDictionnaireDAS2A.Profession.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_PROFESS, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.Profession));
            }
        }

        /// <summary>
        /// Writes the SIRET only when it is non-empty.
        /// InitialiserBeneficiaireDictionnaireDAS2ASiret builds it only on the company branch, so a
        /// physical person is given none by the shown code.
        /// </summary>
        public static void AlimenterDictionnaireDASASIRET(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (beneficiaireDictionnaireDAS2A.Siret.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NSIRET, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, beneficiaireDictionnaireDAS2A.Siret));
            }
        }

        /// <summary>
        /// Writes slot 41's nature when it is present and its amount when it is non-zero. Amounts
        /// are typed REEL, and negative amounts are written too. Slots 42, 51 and 52 below follow
        /// the same rule.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AHonoraire41(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.Nature41.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT41, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.Nature41));
            }

            if (honoraireDictionnaireDAS2A.Montant41 != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT41, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.Montant41));
            }
        }

        public static void AlimenterDictionnaireDAS2AHonoraire42(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.Nature42.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT42, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.Nature42));
            }

            if (honoraireDictionnaireDAS2A.Montant42 != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT42, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.Montant42));
            }
        }

        public static void AlimenterDictionnaireDAS2AHonoraire51(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.Nature51.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT51, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.Nature51));
            }

            if (honoraireDictionnaireDAS2A.Montant51 != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT51, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.Montant51));
            }
        }

        public static void AlimenterDictionnaireDAS2AHonoraire52(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.Nature52.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT52, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.Nature52));
            }

            if (honoraireDictionnaireDAS2A.Montant52 != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT52, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.Montant52));
            }
        }

        /// <summary>
        /// Benefits in kind store a sub-nature, not a nature code; it goes under DAS2A_NAT62 and
        /// their amount under DAS2A_MNT61.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AHonoraireAvantageEnNature(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.SousNatureAvantagesEnNature.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT62, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.SousNatureAvantagesEnNature));
            }

            if (honoraireDictionnaireDAS2A.MontantAvantagesEnNature != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT61, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.MontantAvantagesEnNature));
            }
        }

        /// <summary>
        /// Indemnities and reimbursements follow the same rule: the sub-nature is written when
        /// present and the amount when non-zero.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AHonoraireIndemniteRemboursement(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.SousNatureIndemnitesRemboursements.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT72, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.SousNatureIndemnitesRemboursements));
            }

            if (honoraireDictionnaireDAS2A.MontantIndemnitesRemboursements != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT71, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.MontantIndemnitesRemboursements));
            }
        }

        /// <summary>
        /// Only an amount is written, because this category keeps no sub-nature in the row.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AHonoraireTVANetteDroitAuteur(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.MontantTVANetteSurDroitsAuteur != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT82, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.MontantTVANetteSurDroitsAuteur));
            }
        }

        /// <summary>
        /// Withholding at source writes its sub-nature and its amount, each only when set.
        /// </summary>
        public static void AlimenterDictionnaireDAS2AHonoraireRetenueSource(HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A, List<VariableValeur> listeVariableValeur)
        {
            if (honoraireDictionnaireDAS2A.SousNatureRetenueSource.IsNotNullOrEmpty())
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_NAT92, TypeTechniqueVariable.TypeTechniqueVariable_ALPHANUM, honoraireDictionnaireDAS2A.SousNatureRetenueSource));
            }

            if (honoraireDictionnaireDAS2A.MontantRetenueSource != decimal.Zero)
            {
                listeVariableValeur.Add(AlimenterVariableValeur(DAS2A_MNT91, TypeTechniqueVariable.TypeTechniqueVariable_REEL, honoraireDictionnaireDAS2A.MontantRetenueSource));
            }
        }

        /// <summary>
        /// Flattens a tiers container into a new beneficiary. The supplier's profession is copied
        /// first. The beneficiary counts as a physical person exactly when the container has no
        /// company, and the branch then reads either the company and its establishment or the
        /// physical-person record.
        /// </summary>
        public static BeneficiaireDictionnaireDAS2A InitialiserBeneficiaireDictionnaireDAS2A(ConteneurSaisieTiers conteneurSaisieTiers)
        {
            BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A = new BeneficiaireDictionnaireDAS2A();
            InitialiserBeneficiaireDictionnaireDAS2AFournisseur(conteneurSaisieTiers.Fournisseur, beneficiaireDictionnaireDAS2A);
            beneficiaireDictionnaireDAS2A.EstPersonnePhysique = conteneurSaisieTiers.Entreprise == null;

            if (!beneficiaireDictionnaireDAS2A.EstPersonnePhysique)
            {
                // The company must be read before the SIRET, because the SIRET is built from the
                // SIREN that the company step stores. Reversed, the SIRET would hold the NIC
                // alone.
                InitialiserBeneficiaireDictionnaireDAS2AEntreprise(conteneurSaisieTiers.Entreprise, beneficiaireDictionnaireDAS2A);
                InitialiserBeneficiaireDictionnaireDAS2ASiret(conteneurSaisieTiers.Etablissement, beneficiaireDictionnaireDAS2A);
            }
            else
            {
                InitialiserBeneficiaireDictionnaireDAS2APersonnePhysique(conteneurSaisieTiers.PersonnePhysique, beneficiaireDictionnaireDAS2A);
            }

            return beneficiaireDictionnaireDAS2A;
        }

        /// <summary>
        /// Fills the address fields from one address; a null address leaves them untouched. The
        /// number and suffix are extracted first, because the street name is computed by removing
        /// them from the same line.
        /// </summary>
        public static void InitialiserBeneficiaireDictionnaireDAS2AAdresse(Adresse adresse, BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            if (adresse != null)
            {
                // A null address line becomes an empty string, since the extractors call string
                // methods on it.
                beneficiaireDictionnaireDAS2A.NumeroRue = ExtraireNumeroRueAdresse(adresse.LibelleAdresse ?? string.Empty);
                beneficiaireDictionnaireDAS2A.ComplementNumeroRue = ExtraireBisTerQuaterAdresse(adresse.LibelleAdresse ?? string.Empty);
                beneficiaireDictionnaireDAS2A.NomRue = ExtraireNomRueAdresse(adresse.LibelleAdresse ?? string.Empty, beneficiaireDictionnaireDAS2A.NumeroRue ?? string.Empty, beneficiaireDictionnaireDAS2A.ComplementNumeroRue ?? string.Empty);
                beneficiaireDictionnaireDAS2A.CodePostal = adresse.CodePostal;
                beneficiaireDictionnaireDAS2A.Commune = adresse.Commune;
                beneficiaireDictionnaireDAS2A.CodeINSEECommune = adresse.CodeInseeCommune;
                beneficiaireDictionnaireDAS2A.Pays = adresse.Pays;
                beneficiaireDictionnaireDAS2A.BureauDistributeur = adresse.CommuneBureauDistrib;
                beneficiaireDictionnaireDAS2A.ComplementAdresse = adresse.Complement;
            }
        }

        /// <summary>
        /// Copies the SIREN, company name, surname, first name and head-office address. Without a
        /// description, the three name values become null and the address is left unset. The
        /// surname and first name matter only when the company name is empty.
        /// </summary>
        public static void InitialiserBeneficiaireDictionnaireDAS2AEntreprise(Entreprise entreprise, BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            if (entreprise != null)
            {
                beneficiaireDictionnaireDAS2A.Siren = entreprise.Siren;
                beneficiaireDictionnaireDAS2A.RaisonSociale = entreprise.Description?.Denomination;
                beneficiaireDictionnaireDAS2A.Nom = entreprise.Description?.Nom;
                beneficiaireDictionnaireDAS2A.Prenom = entreprise.Description?.Prenom;
                InitialiserBeneficiaireDictionnaireDAS2AAdresse(entreprise.Description?.AdresseSiegeSocial, beneficiaireDictionnaireDAS2A);
            }
        }

        /// <summary>
        /// Only the profession is taken; a null supplier sets it to null.
        /// </summary>
        public static void InitialiserBeneficiaireDictionnaireDAS2AFournisseur(FournisseurCFGIP fournisseur, BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            beneficiaireDictionnaireDAS2A.Profession = fournisseur?.Profession;
        }

        /// <summary>
        /// Appends the establishment's NIC to the SIREN already stored. With no establishment, the
        /// NIC part adds nothing to the concatenation.
        /// </summary>
        public static void InitialiserBeneficiaireDictionnaireDAS2ASiret(EtablissementSaisieTiers etablissement, BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            beneficiaireDictionnaireDAS2A.Siret = beneficiaireDictionnaireDAS2A.Siren + etablissement?.Nic;
        }

        /// <summary>
        /// Uses the birth surname as the name. A null person gives null names and leaves the
        /// address unset.
        /// </summary>
        public static void InitialiserBeneficiaireDictionnaireDAS2APersonnePhysique(PersonnePhysique personnePhysique, BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            beneficiaireDictionnaireDAS2A.Nom = personnePhysique?.NomNaissance;
            beneficiaireDictionnaireDAS2A.Prenom = personnePhysique?.Prenom;
            InitialiserBeneficiaireDictionnaireDAS2AAdresse(personnePhysique?.Description?.Adresse, beneficiaireDictionnaireDAS2A);
        }

        public static void InitialiserListeHonoraireDictionnaireDAS2A(BeneficiaireDAS2 beneficiaireDAS2, BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            GererListeHonoraireDictionnaireDAS2A(beneficiaireDictionnaireDAS2A);

            foreach (var honoraire in beneficiaireDAS2.ListeHonoraireDAS2)
            {
                if (honoraire.CodeNatureDAS2.Equals("T"))
                {
                    InitialiserHonoraireTVANetteDroitAuteur(beneficiaireDictionnaireDAS2A, honoraire);
                }
                else if (honoraire.CodeNatureDAS2.Equals("V"))
                {
                    InitialiserHonoraireAvantagesNature(beneficiaireDictionnaireDAS2A, honoraire);
                }
                else if (honoraire.CodeNatureDAS2.Equals("I"))
                {
                    InitialiserHonoraireIndemnitesRemboursement(beneficiaireDictionnaireDAS2A, honoraire);
                }
                else if (honoraire.CodeNatureDAS2.Equals("M"))
                {
                    InitialiserHonoraireRetenueSource(beneficiaireDictionnaireDAS2A, honoraire);
                }
                else
                {
                    InitialiserHonoraireAutreMontant(beneficiaireDictionnaireDAS2A, honoraire);
                }
            }
        }

        /// <summary>
        /// Places an honoraire in the first free general slot of the first row that has one, trying
        /// 41, 42, 51 and then 52; a slot is free while its amount is zero. The slot stores the
        /// nature code, not the sub-nature. Example: on one fresh row, amounts 100, 200, 300, 400
        /// and 500 fill slots 41, 42, 51 and 52 of row 1, and 500 goes to slot 41 of a new row 2.
        /// </summary>
        private static void InitialiserHonoraireAutreMontant(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, HonoraireDAS2 honoraire)
        {
            HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2AATraiter = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.Montant41 == decimal.Zero ||
                                                                                                                                                                   x.Montant42 == decimal.Zero ||
                                                                                                                                                                   x.Montant51 == decimal.Zero ||
                                                                                                                                                                   x.Montant52 == decimal.Zero);

            if (honoraireDictionnaireDAS2AATraiter != null)
            {
                if (honoraireDictionnaireDAS2AATraiter.Montant41 == decimal.Zero)
                {
                    honoraireDictionnaireDAS2AATraiter.Montant41 = honoraire.Montant;
                    honoraireDictionnaireDAS2AATraiter.Nature41 = honoraire.CodeNatureDAS2;
                }
                else if (honoraireDictionnaireDAS2AATraiter.Montant42 == decimal.Zero)
                {
                    honoraireDictionnaireDAS2AATraiter.Montant42 = honoraire.Montant;
                    honoraireDictionnaireDAS2AATraiter.Nature42 = honoraire.CodeNatureDAS2;
                }
                else if (honoraireDictionnaireDAS2AATraiter.Montant51 == decimal.Zero)
                {
                    honoraireDictionnaireDAS2AATraiter.Montant51 = honoraire.Montant;
                    honoraireDictionnaireDAS2AATraiter.Nature51 = honoraire.CodeNatureDAS2;
                }
                else if (honoraireDictionnaireDAS2AATraiter.Montant52 == decimal.Zero)
                {
                    honoraireDictionnaireDAS2AATraiter.Montant52 = honoraire.Montant;
                    honoraireDictionnaireDAS2AATraiter.Nature52 = honoraire.CodeNatureDAS2;
                }
            }
            else
            {
                // Every existing row has all four slots filled at this point, so this lookup
                // relies on the row just added starting with a zero slot 41.
                GererListeHonoraireDictionnaireDAS2A(beneficiaireDictionnaireDAS2A);
                HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.Montant41 == decimal.Zero);
                honoraireDictionnaireDAS2ACourant.Montant41 = honoraire.Montant;
                honoraireDictionnaireDAS2ACourant.Nature41 = honoraire.CodeNatureDAS2;
            }
        }

        /// <summary>
        /// Puts a withholding amount and its sub-nature in the first row whose withholding amount
        /// is zero, adding a row when none is free. Example: two M honoraires go to rows 1 and 2.
        /// </summary>
        private static void InitialiserHonoraireRetenueSource(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, HonoraireDAS2 honoraire)
        {
            HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantRetenueSource == decimal.Zero);

            if (honoraireDictionnaireDAS2ACourant == null)
            {
                GererListeHonoraireDictionnaireDAS2A(beneficiaireDictionnaireDAS2A);
            }

            // The lookup is run again so that, when no row was free, the row just added is found.
            honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantRetenueSource == decimal.Zero);
            honoraireDictionnaireDAS2ACourant.MontantRetenueSource = honoraire.Montant;
            honoraireDictionnaireDAS2ACourant.SousNatureRetenueSource = honoraire.CodeSousNatureDAS2;
        }

        /// <summary>
        /// Indemnities and reimbursements follow the same placement rule, keyed on their own
        /// amount.
        /// </summary>
        private static void InitialiserHonoraireIndemnitesRemboursement(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, HonoraireDAS2 honoraire)
        {
            HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantIndemnitesRemboursements == decimal.Zero);

            if (honoraireDictionnaireDAS2ACourant == null)
            {
                GererListeHonoraireDictionnaireDAS2A(beneficiaireDictionnaireDAS2A);
            }

            honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantIndemnitesRemboursements == decimal.Zero);
            honoraireDictionnaireDAS2ACourant.MontantIndemnitesRemboursements = honoraire.Montant;
            honoraireDictionnaireDAS2ACourant.SousNatureIndemnitesRemboursements = honoraire.CodeSousNatureDAS2;
        }

        /// <summary>
        /// Benefits in kind follow the same placement rule, keyed on their own amount.
        /// </summary>
        private static void InitialiserHonoraireAvantagesNature(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, HonoraireDAS2 honoraire)
        {
            HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantAvantagesEnNature == decimal.Zero);

            if (honoraireDictionnaireDAS2ACourant == null)
            {
                GererListeHonoraireDictionnaireDAS2A(beneficiaireDictionnaireDAS2A);
            }

            honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantAvantagesEnNature == decimal.Zero);
            honoraireDictionnaireDAS2ACourant.MontantAvantagesEnNature = honoraire.Montant;
            honoraireDictionnaireDAS2ACourant.SousNatureAvantagesEnNature = honoraire.CodeSousNatureDAS2;
        }

        /// <summary>
        /// Stores the TVA amount in the first row whose TVA amount is zero. Unlike the other
        /// categories, no row is added, so when every row already holds one the honoraire is not
        /// recorded. No sub-nature is kept.
        /// </summary>
        private static void InitialiserHonoraireTVANetteDroitAuteur(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, HonoraireDAS2 honoraire)
        {
            HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2ACourant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.FirstOrDefault(x => x.MontantTVANetteSurDroitsAuteur == decimal.Zero);

            if (honoraireDictionnaireDAS2ACourant != null)
            {
                honoraireDictionnaireDAS2ACourant.MontantTVANetteSurDroitsAuteur = honoraire.Montant;
            }
        }

        /// <summary>
        /// Makes sure a list exists, appends one row numbered after the rows already there, then
        /// re-sorts by that number. Example: a list of two rows gets a row with Ordre 3. The sort
        /// builds a new list that is assigned back to the beneficiary; the rows keep their
        /// identity.
        /// </summary>
        private static void GererListeHonoraireDictionnaireDAS2A(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A)
        {
            // A null list is replaced here, so callers need not create it before the first call.
            if (beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.IsNullOrEmpty())
            {
                beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A = new List<HonoraireDictionnaireDAS2A>();
            }

            // Numbering from the count keeps the Ordre values at 1, 2, 3 and so on, as long as
            // rows are added only here.
            int ordreHonoraire = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.Count + 1;
            beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.Add(new HonoraireDictionnaireDAS2A()
            {
                Ordre = ordreHonoraire
            });
            List<HonoraireDictionnaireDAS2A> listeAvecOrdreCroissant = beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A.OrderBy(x => x.Ordre).ToList();

            if (listeAvecOrdreCroissant.IsNotNullOrEmpty())
            {
                beneficiaireDictionnaireDAS2A.ListeHonoraireDictionnaireDAS2A = listeAvecOrdreCroissant;
            }
        }

        /// <summary>
        /// Builds the variable list for one beneficiary and one of its honoraire rows. It writes
        /// the beneficiary's name, person-type flag, address, profession and SIRET, then the row's
        /// four general slots and its special categories, in that order. A caller emitting several
        /// rows gets the beneficiary entries repeated in each list.
        /// </summary>
        public static List<VariableValeur> AlimenterDictionnaireDAS2A(BeneficiaireDictionnaireDAS2A beneficiaireDictionnaireDAS2A, HonoraireDictionnaireDAS2A honoraireDictionnaireDAS2A)
        {
            List<VariableValeur> listeVariableValeur = new List<VariableValeur>();

            AlimenterDictionnaireDAS2ADenomination(beneficiaireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AEstPersonnePhysique(beneficiaireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AAdresse(beneficiaireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDASAProfession(beneficiaireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDASASIRET(beneficiaireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraire41(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraire42(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraire51(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraire52(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraireAvantageEnNature(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraireIndemniteRemboursement(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraireTVANetteDroitAuteur(honoraireDictionnaireDAS2A, listeVariableValeur);
            AlimenterDictionnaireDAS2AHonoraireRetenueSource(honoraireDictionnaireDAS2A, listeVariableValeur);

            return listeVariableValeur;
        }
    }
}
