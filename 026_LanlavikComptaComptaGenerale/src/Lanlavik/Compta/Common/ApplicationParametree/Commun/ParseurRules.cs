/*
 * Checks accounting formulas with a GOLD parser, turns its failures into ErreurParseur values and
 * localized messages, and runs a few semantic checks that return BusinessResult errors.
 * AnalyserFormule gets a fresh parser from the embedded grammar tables through ObtenirParseur. It
 * runs the parser until it accepts or reports its first error, then hands the parser state to
 * ObtenirErreurParseur, which records the position, the text of the current reduction and the
 * expected-symbol list. ObtenirMessageErreurComplet later turns such an error into text. It
 * prefers a specific message when the formula calls an accounting function and the expected-symbol
 * list matches a known case. The Verifier methods work independently of that flow.
 */
using GOLD;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class ParseurRules
    {
        /// <summary>
        /// Builds a new parser on every call, so no parser state is shared between analyses. The
        /// compiled grammar tables are loaded from an embedded resource, and the engine is told to
        /// trim trivial reductions from the tree.
        /// </summary>
        public static Parser ObtenirParseur()
        {
            var parser = new Parser();
            parser.TrimReductions = true;
            // The name must match the grammar resource embedded in the same assembly as
            // ParseurRules; a missing resource yields a null stream.
            var stream = Assembly.GetAssembly(typeof(ParseurRules)).GetManifestResourceStream("Lanlavik.Compta.ComptaGenerale.ApplicationParametree.Commun.Parseur.Parseur.egt");
            try
            {
                using (var br = new BinaryReader(stream))
                {
                    parser.LoadTables(br);
                }

                return parser;
            }
            finally
            {
                stream.Dispose();
            }
        }

        /// <summary>
        /// Returns null when the formula is blank or parses completely, otherwise the first error
        /// met.
        /// </summary>
        public static ErreurParseur AnalyserFormule(string formule)
        {
            if (string.IsNullOrWhiteSpace(formule))
            {
                return null;
            }

            using (TextReader tr = new StringReader(formule + "\n"))
            {
                // done turns false only on Accept, and the loop also stops as soon as an error key
                // is set, so a single failure ends parsing. Any other message, such as a token
                // read or a reduction, lets the loop continue.
                var done = true;
                string erreurKey = null;
                // -1 marks that no kind was chosen yet. It is only read when erreurKey is set, and
                // every case that sets a key also sets a kind.
                int businessKindErreur = -1;
                Parser p = ObtenirParseur();
                p.Open(tr);

                do
                {
                    switch (p.Parse())
                    {
                        case ParseMessage.Accept:
                            done = false;
                            break;
                        case ParseMessage.GroupError:
                            erreurKey = BusinessErrorResApplicationParametree.Parseur.CommentaireIncorrect;
                            businessKindErreur = BusinessErrorKindsApplicationParametree.CommentaireIncorrect;

                            break;
                        case ParseMessage.InternalError:
                            erreurKey = BusinessErrorResApplicationParametree.Parseur.ErreurInterne;
                            businessKindErreur = BusinessErrorKindsApplicationParametree.ErreurInterne;
                            break;
                        case ParseMessage.NotLoadedError:
                            erreurKey = BusinessErrorResApplicationParametree.Parseur.GrammaireNonChargee;
                            businessKindErreur = BusinessErrorKindsApplicationParametree.GrammaireNonChargee;
                            break;
                        case ParseMessage.SyntaxError:
                            erreurKey = BusinessErrorResApplicationParametree.Parseur.ErreurSyntaxe;
                            businessKindErreur = BusinessErrorKindsApplicationParametree.ErreurSyntaxe;
                            break;
                        case ParseMessage.LexicalError:
                            erreurKey = BusinessErrorResApplicationParametree.Parseur.MotCleInconnu;
                            businessKindErreur = BusinessErrorKindsApplicationParametree.MotCleInconnu;
                            break;
                    }
                }
                while (done && string.IsNullOrEmpty(erreurKey));

                // The parser is still positioned where it stopped, so the position and reduction
                // captured refer to the failing spot; estErreur is always true from this path.
                if (!string.IsNullOrEmpty(erreurKey))
                {
                    return ObtenirErreurParseur(p, formule, erreurKey, businessKindErreur, true);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The expected-symbol list is rendered as text so that GestionErreurFonctionComptable can
        /// later compare it with known lists.
        /// </summary>
        public static ErreurParseur ObtenirErreurParseur(Parser parser, string formule, string idRessourceErreur, int idKindErreur, bool estErreur)
        {
            return ObtenirErreurParseur(parser.CurrentPosition(), parser.CurrentReduction as Reduction, formule, idRessourceErreur, idKindErreur, estErreur, parser.ExpectedSymbols().ToString());
        }

        public static ErreurParseur ObtenirErreurParseur(Position positionErreur, Reduction reduction, string formule, string idRessourceErreur, int idKindErreur,  bool estErreur, string symbol)
        {
            // A missing position gives line and column 0. The formula itself is stored as the
            // format parameter of the resource message.
            var erreur = new ErreurParseur()
            {
                Ligne = positionErreur?.Line ?? 0,
                Colonne = positionErreur?.Column ?? 0,
                IdResource = idRessourceErreur,
                BusinessErreurKind = idKindErreur,
                ParametreStringFormat = formule,
                EstErreur = estErreur,
                Symbol  = symbol
            };

            // ChaineEnErreur stays unset when the parser has no current reduction.
            if (reduction != null)
            {
                erreur.ChaineEnErreur = TraduireReductionEnChaine(reduction);
            }

            return erreur;
        }

        /// <summary>
        /// Rebuilds source text by walking the reduction depth-first, left to right, and
        /// concatenating the Texte of each NoeudCompilation item. Nested reductions recurse and any
        /// other item adds nothing. Example: node 'A' followed by a sub-reduction holding '+' and
        /// 'B' gives 'A+B'.
        /// </summary>
        private static string TraduireReductionEnChaine(Reduction reduction)
        {
            var builder = new StringBuilder();
            for (var i = 0; i < reduction.Count(); i++)
            {
                var item = reduction.get_Data(i);
                var red = item as Reduction;
                if (red != null)
                {
                    builder.Append(TraduireReductionEnChaine(red));
                }
                else
                {
                    var noeud = item as NoeudCompilation;
                    if (noeud != null)
                    {
                        builder.Append(noeud.Texte);
                    }
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns an empty string for a null error.
        /// </summary>
        public static string ObtenirMessageErreurComplet(ErreurParseur erreur)
        {
            StringBuilder messageErreurParseur = new StringBuilder();
            if(erreur!=null)
            {
                // The specific path is tried only when the formula calls an accounting function;
                // the expected-symbol text then selects the message.
                if (EstErreurFonctionComptable(erreur.ParametreStringFormat))
                {
                    messageErreurParseur.Append(GestionErreurFonctionComptable(erreur.Symbol));
                }

                // Reached when no specific message applied, either because no accounting function
                // was found or because the symbol text matched no known case.
                if(messageErreurParseur.IsEmpty())
                {
                    if(!string.IsNullOrWhiteSpace(erreur.ParametreStringFormat))
                    {
                        messageErreurParseur.AppendLine(Lanlavik.ApplicationResources.Instance.GetString(erreur.IdResource, erreur.ParametreStringFormat));
                    }
                    else
                    {
                        messageErreurParseur.AppendLine(Lanlavik.ApplicationResources.Instance.GetString(erreur.IdResource));
                    }

                    // The first part gives the line and column, the second the text near the
                    // error.
                    var formatErreurLigneColonne = "{0} - {1}";

                    //Sélecteur
                    if (erreur.Ligne == -1 && erreur.Colonne == -1)
                    {
                        // With line and column both -1 only the 'near' part is kept. The
                        // line/column text is still computed but '{1}' ignores it.
                        formatErreurLigneColonne = "{1}";
                    }

                    messageErreurParseur.AppendFormat(formatErreurLigneColonne, Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.ErreurLigneColonne", erreur.Ligne, erreur.Colonne), Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.ErreurProcheDe", erreur.ChaineEnErreur));
                }
            }

            return messageErreurParseur.ToString();
        }

        /// <summary>
        /// Both bounds must belong to the same family: either both are data nodes (computed or
        /// entered) or neither is. A data-node start with a plain end fails with the
        /// second-argument message, and the reverse fails with the first-argument one. Two plain
        /// values pass with an empty result.
        /// </summary>
        public static Lanlavik.Data.BusinessResult VerifierCompteRenseigneAvecExpression(object compteDebut, object compteFin)
        {
            var bv = new Lanlavik.Data.BusinessResult();
            if (compteDebut is NoeudDonneeCalculee || compteDebut is NoeudDonneeSaisie)
            {
                if (!(compteFin is NoeudDonneeCalculee) && !(compteFin is NoeudDonneeSaisie))
                {
                    bv.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.SecondArgumentDonnee"));
                    return bv;
                }
            }

            if (compteFin is NoeudDonneeCalculee || compteFin is NoeudDonneeSaisie)
            {
                if (!(compteDebut is NoeudDonneeCalculee) && !(compteDebut is NoeudDonneeSaisie))
                {
                    bv.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.PremierArgumentDonnee"));
                    return bv;
                }
            }

            return bv;
        }

        /// <summary>
        /// Compares the bounds as text, ordinal and ignoring case, not as numbers. Example: start
        /// '411' with end '40100' fails because '0' &lt; '1' at the second character, while start
        /// '40' with end '5' passes. A null bound skips the check.
        /// </summary>
        public static Lanlavik.Data.BusinessResult VerifierCompteFinSuperieurCompteDebut(string compteDebut, string compteFin)
        {
            var bv = new Lanlavik.Data.BusinessResult();

            if (compteDebut != null && compteFin != null && string.Compare(compteFin, compteDebut, StringComparison.OrdinalIgnoreCase) < 0)
            {
                bv.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.CompteFinSuperieurCompteDebut"));
            }           

            return bv;
        }

        /// <summary>
        /// Enum.IsDefined with a string requires an exact, case-sensitive member name of
        /// EnumTypeOuClasseJournal; null fails too.
        /// </summary>
        public static Lanlavik.Data.BusinessResult VerifierTypeJournal(string typeJournal)
        {
            var bv = new Lanlavik.Data.BusinessResult();
            if (typeJournal == null || !Enum.IsDefined(typeof(EnumTypeOuClasseJournal), typeJournal))
            {
                bv.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.TypeJournal"));
            }

            return bv;
        }

        /// <summary>
        /// Maps the parser's expected-symbol text to a message by exact ordinal match. Any other
        /// text gives an empty string, which makes the caller fall back to the generic message. The
        /// two period cases are distinct strings: one lists both period symbols, the other only the
        /// N form.
        /// </summary>
        private static string GestionErreurFonctionComptable(string symbol)
        {
            var messageErreur = string.Empty;
            if (string.Equals(symbol, "EnumTypeDeSolde", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.EnumTypeSolde");
            }
            else if (string.Equals(symbol, "')', ',', ',,', ',,,', ',,,,'", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.CompteEspace");
            }
            else if (string.Equals(symbol, "., '['", StringComparison.Ordinal) || string.Equals(symbol, "Compte, Entier, ProprieteClasseOuLien", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.CompteDebutNumerique");
            }
            else if (string.Equals(symbol, "moucred, moudeb, 'qte1', 'qte1debcred', 'qte2', 'qte2debcred', solde, soldecred, soldedeb", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.FonctionComptableMelange");
            }
            else if (string.Equals(symbol, "(EOF), -, '+'", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.FonctionComptablePlusMoins");
            }
            else if (string.Equals(symbol, "ArgumentPeriode, ArgumentPeriodeN", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.ArgumentPeriode");
            }
            else if (string.Equals(symbol, "ArgumentPeriodeN", StringComparison.Ordinal))
            {
                messageErreur = Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.QteDebCredPeriodeN");
            }

            return messageErreur;
        }

        /// <summary>
        /// True when the formula contains, anywhere and ignoring case, the name of an
        /// EnumOperateurFonctionComptable member followed by optional whitespace and an opening
        /// parenthesis. Example: for a member named X, 'x (' matches but a bare 'x' does not. Null
        /// or empty formulas return false.
        /// </summary>
        private static bool EstErreurFonctionComptable(string parametreStringFormat)
        {
            var retour = false;
            if (string.IsNullOrEmpty(parametreStringFormat))
            {
                return retour;
            }

            var noms = Enum.GetNames(typeof(EnumOperateurFonctionComptable));
            foreach (var nom in noms)
            {
                if (Regex.IsMatch(parametreStringFormat, nom + "[\\s]*[(]", RegexOptions.IgnoreCase, Lanlavik.Constants.RegexDefaultMatchTimeout))
                {
                    return true;
                }
            }

            return retour;
        }

        /// <summary>
        /// Walks a binary expression tree and collects, left before right, the period argument of
        /// each accounting-function child. It then requires all collected periods to be equal
        /// ignoring case. A constant contributes its Valeur text, another argument its ToString,
        /// and a missing argument an empty string.
        /// </summary>
        public static Lanlavik.Data.BusinessResult<List<string>> VerifierArgumentPeriodeFonctionComptable(NoeudBinaire noeudBinaire)
        {
            var brArgPer = new Lanlavik.Data.BusinessResult<List<string>>();
            brArgPer.Value = new List<string>();
            object valeurPer = null;
            var valeurStrG = string.Empty;
            object valeurPerD = null;
            var valeurStrD = string.Empty;

            if (noeudBinaire != null)
            {
                // When neither child is a function or a binary node, nothing is collected and the
                // result succeeds with an empty list.
                if (noeudBinaire.FilsGauche is NoeudFonctionComptable || noeudBinaire.FilsDroit is NoeudFonctionComptable || noeudBinaire.FilsGauche is NoeudBinaire || noeudBinaire.FilsDroit is NoeudBinaire)
                {
                    if (noeudBinaire.FilsGauche is NoeudFonctionComptable)
                    {
                        valeurPer = ((NoeudFonctionComptable)noeudBinaire.FilsGauche).ArgumentPeriode;
                        if (valeurPer is NoeudConstant)
                        {
                            valeurStrG = (((NoeudConstant)valeurPer).Valeur).ToString();
                        }
                        else if (valeurPer != null)
                        {
                            valeurStrG = valeurPer.ToString();
                        }

                        brArgPer.Value.Add(valeurStrG);
                    }
                    else if (noeudBinaire.FilsGauche is NoeudBinaire)
                    {
                       // A binary sub-tree is checked on its own first, and its periods are then
                       // added so this level compares the whole combined list.
                       var brArg = VerifierArgumentPeriodeFonctionComptable((NoeudBinaire)noeudBinaire.FilsGauche);
                       brArgPer.Merge(brArg);
                       brArgPer.Value.AddRange(brArg.Value);

                        //On évite de boucler inutilement si on a trouvé une erreur
                        if(!brArgPer.IsSuccess)
                        {
                            return brArgPer;
                        }
                    }

                    if (noeudBinaire.FilsDroit is NoeudFonctionComptable)
                    {
                        valeurPerD = ((NoeudFonctionComptable)noeudBinaire.FilsDroit).ArgumentPeriode;
                        if (valeurPerD is NoeudConstant)
                        {
                            valeurStrD = (((NoeudConstant)valeurPerD).Valeur).ToString();
                        }
                        else if (valeurPerD != null)
                        {
                            valeurStrD = valeurPerD.ToString();
                        }

                        brArgPer.Value.Add(valeurStrD);
                    }
                    else if (noeudBinaire.FilsDroit is NoeudBinaire)
                    {
                        var brArg = VerifierArgumentPeriodeFonctionComptable((NoeudBinaire)noeudBinaire.FilsDroit);
                        brArgPer.Merge(brArg);
                        brArgPer.Value.AddRange(brArg.Value);
                        //On évite de boucler inutilement si on a trouvé une erreur
                        if(!brArgPer.IsSuccess)
                        {
                            return brArgPer;
                        }
                    }

                    if (brArgPer.IsSuccess)
                    {
                        string periodePrctr = null;
                        // Comparing each period with the previous one is enough to prove them all
                        // equal, and the first mismatch adds one error and stops. Example:
                        // ['P','p','P'] passes, while ['P',''] fails because one function has no
                        // period.
                        if (brArgPer.Value.Count > 1)
                        {
                            foreach (var actPer in brArgPer.Value)
                            {
                                if (periodePrctr != null && !string.Equals(actPer, periodePrctr, StringComparison.OrdinalIgnoreCase))
                                {
                                    brArgPer.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, Lanlavik.ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.FctComptableMemePeriode"));
                                    break;
                                }
                                periodePrctr = actPer;
                            }
                        }
                    }
                }
            }

            return brArgPer;
        }
    }
}
