/*
 * Compiles the business formula language into a typed expression tree and collects the elements
 * each formula depends on. CompilerFormule drives a GOLD LALR parser. Each token read is wrapped
 * in a NoeudCompilation leaf and queued, and each reduction is turned by CreerNoeudReduction into
 * a node stored in that reduction's Tag, so children are always built before their parent. The
 * Determiner* methods set each node's result type and monetary power and add errors to a shared
 * BusinessResult. After acceptance, the root's type is checked against the expected type, and the
 * leaf queue is replayed to build the internal text and the dependency set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.Common.MoteurComptable.Commun;
using GOLD;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Compilateur des formules.
    /// </summary>
    public partial class Compilateur
    {
        /// <summary>
        /// Wraps the parametrage provider passed to the constructor. It supplies the GOLD parser
        /// and every lookup of classes, nuples, data definitions and relations, whether by business
        /// code or by identifier.
        /// </summary>
        private readonly FournisseurCompilateur _fournisseur;

        /// <summary>
        /// The raw provider. It is kept only to be handed to
        /// VisiteurFonctionComptableBase.DecomposerFormuleExtractionComptable, which runs after
        /// typing each binary node and each accounting-function node.
        /// </summary>
        private readonly IFournisseurParametrageCompilation _fournisseurParametrageCompilation;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public Compilateur(IFournisseurParametrageCompilation fournisseur)
        {
            // Both fields are built from the same argument, so the wrapped provider and the raw
            // provider always see the same parametrage.
            this._fournisseur = new FournisseurCompilateur(fournisseur);
            this._fournisseurParametrageCompilation = fournisseur;
        }

        /// <summary>
        /// Keyword that makes a class reference resolve to the class holding the formula.
        /// CreerNoeudCumulSurEnfants and CreerNoeudCompterEnfants also pass it as a synthetic leaf
        /// text to obtain that class.
        /// </summary>
        private static string _motcleThis = "THIS";
        /// <summary>
        /// Alternative keyword with the same meaning as THIS. Both are compared ignoring case in
        /// VerifierNoeudThisClasseOuNuple.
        /// </summary>
        private static string _motcleMoiMeme = "MOIMEME";

        /// <summary>
        /// Compiler la formule
        /// </summary>
        /// <param name="formule">Formule à compiler</param>
        /// <returns>Formule compilée ou erreur</returns>
        public BusinessResult<Noeud> CompilerFormule(string formule)
        {
            // With no expected type, CompleterBusinessResult cannot report a type mismatch. It
            // only refuses a monetary result whose power is not 1.
            return this.CompilerFormule(formule, null);
        }

        /// <summary>
        /// Compiler la formule
        /// </summary>
        /// <param name="formule">Formule à compiler</param>
        /// <param name="typeAttendu">Type attendu</param>
        /// <returns>Formule compilée ou erreur</returns>
        public BusinessResult<Noeud> CompilerFormule(string formule, EnumTypeDonnee? typeAttendu)
        {
            // No containing class is given, so THIS or MOIMEME in the formula is refused as used
            // outside a class, and CUMULSURENFANTS or COMPTERENFANTS cannot resolve their class.
            return this.CompilerFormule(formule, typeAttendu, null);
        }

        /// <summary>
        /// Compiler la formule
        /// </summary>
        /// <param name="formule">Formule à compiler</param>
        /// <param name="typeAttendu">Type attendu</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <returns>Formule compilée ou erreur</returns>
        public BusinessResult<Noeud> CompilerFormule(string formule, EnumTypeDonnee? typeAttendu, Guid? classeMetierId)
        {
            var br = new BusinessResult<Noeud>();
            // The text is wrapped in a new DonneeFormule whose Id is left at its default.
            // Circular-reference checking is off and no containing data is given; the
            // five-argument overload does all the work.
            var brCompilation = this.CompilerFormule(new DonneeFormule { ExpressionMetier = formule }, typeAttendu, false, classeMetierId, null);
            br.Merge(brCompilation);

            // Only the compiled tree is returned. The internal text and dependency list computed
            // alongside are dropped. On failure Value stays unset and only the merged errors are
            // returned.
            if (br.IsSuccess)
            {
                br.Value = brCompilation.Value.ExpressionCompilee;
            }

            return br;
        }

        /// <summary>
        /// Compiler la formule
        /// </summary>
        /// <param name="formule">Formule à compiler</param>
        /// <param name="typeAttendu">Type attendu de la formule</param>
        /// <returns>Formule compilée ou erreur</returns>
        public BusinessResult<ResultatCompilation> CompilerFormule(DonneeFormule formule, EnumTypeDonnee? typeAttendu)
        {
            // Circular-reference checking is off and no class or data context is passed. This
            // suits condition and extraction formulas, which have no containing element.
            return this.CompilerFormule(formule, typeAttendu, false, null, null);
        }

        /// <summary>
        /// Compiler la formule
        /// </summary>
        /// <param name="formule">Formule à compiler</param>
        /// <returns>Formule compilée ou erreur</returns>
        public BusinessResult<ResultatCompilation> CompilerFormule(DonneeFormule formule)
        {
            // Returns the full ResultatCompilation, with internal text and dependency list,
            // without any expected type.
            return this.CompilerFormule(formule, null);
        }

        /// <summary>
        /// Compiler la formule
        /// </summary>
        /// <param name="formule">Formule à compiler</param>
        /// <param name="typeAttendu">Type attendu</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <returns>Formule compilée ou erreur</returns>
        public virtual BusinessResult<ResultatCompilation> CompilerFormule(DonneeFormule formule, EnumTypeDonnee? typeAttendu, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId)
        {
            // br is the single result for the whole parse. Its Value is created up front so every
            // error branch can store an ErreurParseur describing where parsing stopped.
            var br = new BusinessResult<ResultatCompilation>();
            br.Value = new ResultatCompilation();
            // Leaves in reading order. Each leaf object is also stored in its token's Data, so
            // when a builder later sets that leaf's Noeud or TexteSurcharge, ObtenirListeReference
            // sees the change when it replays this queue.
            var feuilles = new Queue<NoeudCompilation>();
            // The parser instance belongs to the provider and is reused by every call. Its
            // CurrentReduction is read again after the using block, so no other parse may run on
            // the same instance between the loop and that read.
            GOLD.Parser parseur = this._fournisseur.FournisseurParseur.Parseur;
            // A newline is appended to the text fed to the parser. Any trailing newline that ends
            // up in the internal text is trimmed once compilation succeeds.
            using (TextReader tr = new StringReader(formule.ExpressionMetier + "\n"))
            {
                // cond stays true while the parser still expects input, and only Accept clears it.
                // The error branches leave it true and end the loop by making br fail.
                bool cond = true;
                // Opening the reader resets the parser onto this formula's text before the first
                // Parse call.
                parseur.Open(tr);
                //// Pour chaque token lu par le _parseur
                do
                {
                    // Each Parse call runs until one event is ready: a token read, a reduction to
                    // process, acceptance, or one of the error kinds handled below.
                    GOLD.ParseMessage response = parseur.Parse();
                    switch (response)
                    {
                        // Quand token d'accupation est lu et qu'un nouveau token doit être lu
                        case GOLD.ParseMessage.TokenRead:
                            // The raw token data is replaced in place by a leaf NoeudCompilation.
                            // Later reductions therefore find NoeudCompilation objects, not
                            // strings, among their token children.
                            LireLitteral(parseur.CurrentToken(), feuilles);
                            cond = true;
                            break;

                        // Quand la fin de l'expression est lu
                        case GOLD.ParseMessage.Accept:
                            // Acceptance means the whole text reduced to the start symbol. The
                            // last reduction processed is the root, and its Tag is read after the
                            // loop.
                            cond = false;
                            break;

                        // Quand la regle de production choisie est pret a être tmt
                        case GOLD.ParseMessage.Reduction:
                            // Reductions arrive bottom-up, so every child reduction's Tag already
                            // holds its built NoeudCompilation when its parent is processed here.
                            GOLD.Reduction reduction = (GOLD.Reduction)parseur.CurrentReduction;
                            // The node built for this rule is stored in the reduction's Tag.
                            // ObtenirEnfant and the other builders read children back from there.
                            // A null Tag means the rule produced no node or its builder failed.
                            reduction.Tag = this.TraiterReduction(formule, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, br, parseur, reduction);

                            cond = true;
                            break;

                        // Quand "--" est lu dans la regle commentaire
                        case GOLD.ParseMessage.GroupError:
                            // Each error branch records one ErreurParseur from the parser state
                            // and the formula text, then adds an error that makes br fail and
                            // stops the loop. This branch covers a comment group that is not
                            // closed.
                            br.Value.Erreur = ParseurRules.ObtenirErreurParseur(
                                    parseur,
                                    formule.ExpressionMetier,
                                    BusinessErrorResApplicationParametree.Parseur.CommentaireIncorrect,
                                    BusinessErrorKindsApplicationParametree.CommentaireIncorrect,
                                    true);

                            br.AddError(br.Value.Erreur.BusinessErreurKind, br.Value.Erreur.IdResource);
                            break;

                        // Quand une erreur interne survient ou un mot clef incorrect
                        case GOLD.ParseMessage.InternalError:
                            // Parser internal failure or an unusable keyword. The error's resource
                            // id is added with no arguments.
                            br.Value.Erreur = ParseurRules.ObtenirErreurParseur(
                                    parseur,
                                    formule.ExpressionMetier,
                                    BusinessErrorResApplicationParametree.Parseur.ErreurInterne,
                                    BusinessErrorKindsApplicationParametree.ErreurInterne,
                                    true);

                            br.AddError(br.Value.Erreur.BusinessErreurKind, br.Value.Erreur.IdResource);
                            break;

                        // Quand la grammaire n'est pas chargee
                        case GOLD.ParseMessage.NotLoadedError:
                            // The grammar tables were not loaded into the parser, so no token
                            // could be processed.
                            br.Value.Erreur = ParseurRules.ObtenirErreurParseur(
                                    parseur, formule.ExpressionMetier,
                                    BusinessErrorResApplicationParametree.Parseur.GrammaireNonChargee,
                                    BusinessErrorKindsApplicationParametree.GrammaireNonChargee,
                                    true);

                            br.AddError(br.Value.Erreur.BusinessErreurKind, br.Value.Erreur.IdResource);
                            break;

                        // Quand la chaine de caractere n'est pas accepté par la grammaire
                        case GOLD.ParseMessage.SyntaxError:
                            br.Value.Erreur = ParseurRules.ObtenirErreurParseur(
                                    parseur,
                                    formule.ExpressionMetier,
                                    BusinessErrorResApplicationParametree.Parseur.ErreurSyntaxe,
                                    BusinessErrorKindsApplicationParametree.ErreurSyntaxe,
                                    true);

                            // Unlike the other branches, the message added here is the complete
                            // text built by ParseurRules.ObtenirMessageErreurComplet from the
                            // recorded error, not just its resource id.
                            br.AddError(br.Value.Erreur.BusinessErreurKind, ParseurRules.ObtenirMessageErreurComplet(br.Value.Erreur));
                            break;

                        // Quand un token non reconnu est lu
                        case GOLD.ParseMessage.LexicalError:
                            br.Value.Erreur = ParseurRules.ObtenirErreurParseur(
                                    parseur,
                                    formule.ExpressionMetier,
                                    BusinessErrorResApplicationParametree.Parseur.MotCleInconnu,
                                    BusinessErrorKindsApplicationParametree.MotCleInconnu,
                                    true);

                            // For an unknown token, the whole formula text is passed as the
                            // message argument.
                            br.AddError(br.Value.Erreur.BusinessErreurKind, br.Value.Erreur.IdResource, formule.ExpressionMetier);
                            break;
                    }
                }
                while (cond && br.IsSuccess);
            }

            // This is reached only after an accepted, error-free parse, so CurrentReduction is the
            // root reduction.
            if (br.IsSuccess)
            {
                // The root NoeudCompilation can be null, for example when the root rule is
                // RULE_PROGRAM2 or RULE_PROGRAM3, which build no node. Then no type is checked and
                // ExpressionCompilee ends up null.
                var noeudCompilation = ((GOLD.Reduction)parseur.CurrentReduction).Tag as NoeudCompilation;

                // Compares the root's type and monetary power with typeAttendu and adds any
                // mismatch to br.
                CompleterBusinessResult(br, noeudCompilation, typeAttendu, formule.ExpressionMetier);

                // The period arguments of accounting functions are checked through ParseurRules
                // only when the root node is binary. Other root kinds skip this rule.
                if (noeudCompilation != null && noeudCompilation.Noeud is NoeudBinaire)
                {
                    br.Merge(ParseurRules.VerifierArgumentPeriodeFonctionComptable((NoeudBinaire)noeudCompilation.Noeud));
                }

                if (br.IsSuccess)
                {
                    br.Value.ExpressionCompilee = noeudCompilation?.Noeud;
                    // Draining the leaf queue both builds ExpressionInterne, leaf by leaf, and
                    // collects dependencies. It empties the queue, so it can only run once per
                    // compilation.
                    br.Value.ListeElementReference = ObtenirListeReference(feuilles, br.Value, formule.Id);
                    // TrimEnd removes every trailing newline character, including the one appended
                    // before parsing if it reached the internal text through a leaf.
                    br.Value.ExpressionInterne = br.Value.ExpressionInterne.TrimEnd('\n');
                }
            }

            return br;
        }

        /// <summary>
        /// Compiler la liste des formules pour en extraire les éléments références/dépendances.
        /// </summary>
        /// <param name="listeFormule">Liste des formules à compiler</param>
        /// <param name="typeDonnee">Type attendu</param>
        /// <returns>Dictionnaire réuni les identifiants des données avec leurs formules et la liste des éléments référencées par chacune de ces données.</returns>
        public BusinessResult<Dictionary<Guid, IEnumerable<DonneeFormuleDependance>>> CompilerListeDonneeFormule(IEnumerable<DonneeFormule> listeFormule, EnumTypeDonnee? typeDonnee)
        {
            // No expected class, no data context and no circular check. This overload extracts
            // dependencies from standalone formulas.
            return this.CompilerListeDonneeFormule(listeFormule, typeDonnee, false, null, null);
        }

        /// <summary>
        /// Compiler la liste des formules pour en extraire les éléments références/dépendances.
        /// </summary>
        /// <param name="listeFormule">Liste des formules à compiler</param>
        /// <param name="typeDonnee">Type attendu</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <returns>Dictionnaire réuni les identifiants des données avec leurs formules et la liste des éléments référencées par chacune de ces données.</returns>
        public BusinessResult<Dictionary<Guid, IEnumerable<DonneeFormuleDependance>>> CompilerListeDonneeFormule(IEnumerable<DonneeFormule> listeFormule, EnumTypeDonnee? typeDonnee, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId)
        {
            // The dictionary maps each formula's Id to the set of elements that formula
            // references.
            var br = new BusinessResult<Dictionary<Guid, IEnumerable<DonneeFormuleDependance>>>() { Value = new Dictionary<Guid, IEnumerable<DonneeFormuleDependance>>() };
            foreach (var formule in listeFormule)
            {
                // Formulas are compiled one after another with the same context. Each call reuses
                // the provider's parser and gets its own result.
                var brCompilation = this.CompilerFormule(formule, typeDonnee, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId);
                br.Merge(brCompilation);
                // The first failing formula stops the loop. Formulas before it have already been
                // updated and added; formulas after it are never compiled.
                if (!br.IsSuccess)
                {
                    break;
                }

                // The caller's DonneeFormule objects are updated in place with the internal text
                // and the compiled tree.
                formule.ExpressionInterne = brCompilation.Value.ExpressionInterne;
                formule.ExpressionCompilee = brCompilation.Value.ExpressionCompilee;
                // Dictionary.Add throws if two formulas in the list share the same Id.
                br.Value.Add(formule.Id, brCompilation.Value.ListeElementReference);
            }

            return br;
        }

        /// <summary>
        /// Builds the node for one reduction with a fresh BusinessResult, then copies each
        /// violation onto the formula's ExpressionMetier property in the shared result, so errors
        /// point at the formula text.
        /// </summary>
        private NoeudCompilation TraiterReduction(DonneeFormule formule, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId, BusinessResult<ResultatCompilation> br, GOLD.Parser parseur, GOLD.Reduction r)
        {
            var brCreationOperation = new BusinessResult();
            // brCreationOperation is passed by ref and collects only this reduction's violations.
            // The builders' HasViolations checks therefore ignore everything recorded for earlier
            // reductions.
            var noeud = this.CreerNoeudReduction(r, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref brCreationOperation);

            if (brCreationOperation.HasViolations())
            {
                foreach (var violation in brCreationOperation.Violations)
                {
                    // Arguments are cast to object[] so they are passed as the params array
                    // itself, not wrapped as a single element.
                    br.EntitiesRef[formule].PropertiesRef["ExpressionMetier"].Violations.Add(violation.ErrorKind, violation.Level, violation.IdResource, (object[])violation.Arguments);

                    // A non-boolean selection criterion is located from the criterion sub-tree
                    // rather than from the parser's current token, so the reported column falls
                    // just after the criterion.
                    if (violation.ErrorKind == BusinessErrorKindsApplicationParametree.CritereNonBooleen)
                    {
                        br.Value.Erreur = ObtenirErreurSurCritereSelection(
                                parseur,
                                formule.ExpressionMetier,
                                violation.IdResource.FirstOrDefault(),
                                violation.ErrorKind,
                                violation.Level == BusinessViolationLevel.Error);
                    }
                    else
                    {
                        // With several violations, each one overwrites br.Value.Erreur, so the
                        // stored error describes the last violation in the list.
                        br.Value.Erreur = ParseurRules.ObtenirErreurParseur(
                                parseur,
                                formule.ExpressionMetier,
                                violation.IdResource.FirstOrDefault(),
                                violation.ErrorKind,
                                violation.Level == BusinessViolationLevel.Error);
                    }
                }
            }

            // The node is returned even when violations were recorded. Most builders already
            // return null in that case, which leaves the reduction's Tag empty.
            return noeud;
        }

        /// <summary>
        /// Replays the leaves in reading order. Each leaf's TexteSurcharge, when a builder set one,
        /// replaces its text in ExpressionInterne, and each leaf's resolved node is turned into at
        /// most one dependency.
        /// </summary>
        private static HashSet<DonneeFormuleDependance> ObtenirListeReference(Queue<NoeudCompilation> feuilles, ResultatCompilation resultatCompilation, Guid formuleId)
        {
            // Equality compares only ElementReferenceId. An element referenced several times is
            // recorded once, keeping the entry from its first occurrence.
            var listeElementReference = new HashSet<DonneeFormuleDependance>(new GenericEqualityComparer<DonneeFormuleDependance>((d1, d2) => GuidHelper.IsEqual(d1.ElementReferenceId, d2.ElementReferenceId)));
            while (feuilles.Any())
            {
                var feuille = feuilles.Dequeue();
                // A leaf that named a class, nuple, data item or relation carries an id-based
                // TexteSurcharge, so the internal text refers to identifiers instead of business
                // codes.
                var texte = feuille.TexteSurcharge ?? feuille.Texte;
                // The text accumulates across the loop from whatever ExpressionInterne already
                // held. C# string concatenation treats a null starting value as empty.
                resultatCompilation.ExpressionInterne += texte;

                // Leaves that are operators, punctuation or constants carry no element node and
                // add nothing.
                AjouterDonneeReferencee(feuille.Noeud, formuleId, ref listeElementReference);
            }

            return listeElementReference;
        }

        /// <summary>
        /// Finds the end of a selection criterion inside the current reduction so a non-boolean
        /// criterion can be reported there. Returns null when the reduction has three children or
        /// fewer, or when that child is not a reduction.
        /// </summary>
        private static ErreurParseur ObtenirErreurSurCritereSelection(GOLD.Parser parseur, string formule, string idRessourceErreur, int idKindErreur, bool estErreur)
        {
            ErreurParseur erreurParseur = null;

            // The criterion is the fourth child from the end. This is the same index
            // CreerNoeudDonneeSaisieCalculeeOuRelation reads it from, indexDonneeOuRelation - 3.
            if (parseur.CurrentReduction is GOLD.Reduction reduction && reduction.Count() > 3)
            {
                var episodeReduction = reduction[reduction.Count() - 4].Data as GOLD.Reduction;
                if (episodeReduction != null)
                {
                    GOLD.Position position = null;
                    if (episodeReduction.Count() > 0)
                    {
                        // Starts at the criterion's last child and keeps descending into the last
                        // child of each nested reduction until it reaches a token, remembering
                        // each position on the way.
                        var token = episodeReduction[episodeReduction.Count() - 1];
                        while (token != null)
                        {
                            position = token.Position();
                            // Only non-empty reductions are descended. An empty one stops the walk
                            // with its own position.
                            if (token.Data is GOLD.Reduction enfant && enfant.Count() > 0)
                            {
                                token = enfant[enfant.Count() - 1];
                            }
                            else
                            {
                                if (token.Data is NoeudCompilation noeudEnfant && !string.IsNullOrWhiteSpace(noeudEnfant.Texte))
                                {
                                    // The position marks the start of the last token, and adding
                                    // its text length moves it past the end. Example: a last token
                                    // "10" at column 20 gives column 22.
                                    position.Column += noeudEnfant.Texte.Length;
                                }

                                token = null;
                            }
                        }
                    }

                    // The parser's expected symbols are passed as text. position stays null when
                    // the criterion reduction had no children.
                    erreurParseur = ParseurRules.ObtenirErreurParseur(position, episodeReduction, formule, idRessourceErreur, idKindErreur, estErreur, parseur.ExpectedSymbols().ToString());
                }
            }

            return erreurParseur;
        }

        /// <summary>
        /// Final check on the root. A type differing from typeAttendu is an error, except for three
        /// accepted pairs, and a monetary result must have power 1.
        /// </summary>
        private static void CompleterBusinessResult(BusinessResult br, NoeudCompilation noeudCompilation, EnumTypeDonnee? typeAttendu, string expressionMetier)
        {
            // A missing root or a root without a node adds nothing, so a formula that compiles to
            // no tree passes this check.
            if (noeudCompilation != null && noeudCompilation.Noeud != null)
            {
                if (typeAttendu.HasValue && noeudCompilation.Noeud.TypeNoeud != typeAttendu)
                {
                    // Accepted pairs (actual, expected): Decimal where Entier is expected,
                    // TextEnrichi for String, and String for TextEnrichi. Example: a Decimal
                    // formula expected as Monetaire is refused.
                    if (((noeudCompilation.Noeud.TypeNoeud != EnumTypeDonnee.Decimal || typeAttendu != EnumTypeDonnee.Entier) &&
                        (noeudCompilation.Noeud.TypeNoeud != EnumTypeDonnee.TextEnrichi || typeAttendu != EnumTypeDonnee.String) &&
                        (noeudCompilation.Noeud.TypeNoeud != EnumTypeDonnee.String || typeAttendu != EnumTypeDonnee.TextEnrichi)))
                    {
                        // The error quotes the formula text, then the expected type and the actual
                        // type through their resource strings.
                        br.AddError(
                                () => expressionMetier,
                                BusinessErrorKindsApplicationParametree.IncoherenceTypeRetour,
                                BusinessErrorResApplicationParametree.Parseur.IncoherenceTypeRetour,
                                expressionMetier,
                                typeAttendu.GetResourceString(),
                                noeudCompilation.Noeud.TypeNoeud.GetResourceString());
                    }
                }
                else if (noeudCompilation.Noeud.TypeNoeud == EnumTypeDonnee.Monetaire && noeudCompilation.Noeud.PuissanceMonetaire != 1)
                {
                    // Reached when no type was expected or the types match. Money times money has
                    // power 2 and is refused; money divided by a number keeps power 1 and passes.
                    br.AddError(
                                () => expressionMetier,
                                BusinessErrorKindsApplicationParametree.IncoherenceTypeRetour,
                                BusinessErrorResApplicationParametree.Parseur.IncoherenceTypeRetourPuissanceMonetaire,
                                expressionMetier);
                }
            }
        }

        /// <summary>
        /// Maps one leaf's node to at most one dependency, tagged with the formula id. Leaves
        /// without a node, and constants or operators, add nothing. Checks run in this order and
        /// the first match wins.
        /// </summary>
        private static void AjouterDonneeReferencee(Noeud noeud, Guid formuleId, ref HashSet<DonneeFormuleDependance> listeElementReference)
        {
            // Every cast is made up front; at most one of the branches below runs.
            var donneeSaisie = noeud as NoeudDonneeSaisie;
            var donneeCalculee = noeud as NoeudDonneeCalculee;
            var relationClasse = noeud as NoeudRelationClasseMetier;
            var relationNuple = noeud as NoeudRelationNuple;
            var instanceClasse = noeud as NoeudInstanceClasseMetier;
            var instanceNuple = noeud as NoeudInstanceNuple;
            var donneeVirtuelle = noeud as NoeudDonneeVirtuelle;
            var instanceClasseParent = noeud as NoeudInstanceClasseParRelation;
            var instanceNupleParent = noeud as NoeudInstanceNupleParRelation;

            if (donneeCalculee != null)
            {
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = donneeCalculee.Id, TypeElement = EnumTypeElement.DonneeCalculee });
            }
            else if (donneeSaisie != null)
            {
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = donneeSaisie.Id, TypeElement = EnumTypeElement.DonneeCalculee });
            }
            else if (relationClasse != null)
            {
                // Class relations record whether they are filtered, using the EstRelationFiltree
                // flag set when the relation node was built.
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = relationClasse.Id, TypeElement = relationClasse.EstRelationFiltree ? EnumTypeElement.RelationClasseFiltre : EnumTypeElement.RelationClasseMetier });
            }
            else if (relationNuple != null)
            {
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = relationNuple.Id, TypeElement = EnumTypeElement.RelationNuple });
            }
            else if (instanceClasse != null)
            {
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = instanceClasse.Id, TypeElement = EnumTypeElement.ClasseMetier });
            }
            else if (instanceNuple != null)
            {
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = instanceNuple.Id, TypeElement = EnumTypeElement.Nuple });
            }
            else if (donneeVirtuelle != null)
            {
                // A virtual data item records the class instance carrying it, not the data item
                // itself.
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = donneeVirtuelle.InstancePorteuseAbsolue.Id, TypeElement = EnumTypeElement.ClasseMetier });
            }
            else if (instanceClasseParent?.NoeudRelation != null)
            {
                // Reached for a relation followed to an instance. InitialiseNoeudCompilation
                // replaced the leaf's node with the instance at the far end, so the dependency is
                // the relation's Id; the cast reads its filtered flag.
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = instanceClasseParent.NoeudRelation.Id, TypeElement = ((NoeudRelationClasseMetier)instanceClasseParent.NoeudRelation).EstRelationFiltree ? EnumTypeElement.RelationClasseFiltre : EnumTypeElement.RelationClasseMetier });
            }
            else if (instanceNupleParent?.NoeudRelation != null)
            {
                // A nuple instance reached through a relation records the nuple relation's Id.
                listeElementReference.Add(new DonneeFormuleDependance { DonneeFormuleId = formuleId, ElementReferenceId = instanceNupleParent.NoeudRelation.Id, TypeElement = EnumTypeElement.RelationNuple });
            }
        }

        /// <summary>
        /// Lecture d'un litteral
        /// </summary>
        /// <param name="token">Token</param>
        /// <param name="feuilles">File pour le noeud litteral à compiler</param>
        private static void LireLitteral(GOLD.Token token, Queue<NoeudCompilation> feuilles)
        {
            // The token's raw data is replaced by a leaf holding its text. The same object is
            // queued, so the queue and the parse tree share leaves.
            var noeud = new NoeudCompilation(token.Data.ToString());
            token.Data = noeud;
            feuilles.Enqueue(noeud);
        }

        /// <summary>
        /// Créer un noeud à partir d'une reduction
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>noeud créé</returns>
        private NoeudCompilation CreerNoeudReduction(GOLD.Reduction reduction, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId, ref BusinessResult br)
        {
            // A null reduction, or one without a rule, yields null and no error.
            if (reduction?.Parent != null)
            {
                // The rule index from the grammar tables selects the builder. Rules that differ
                // only in optional argument shapes share one builder.
                switch ((RuleConstants)reduction.Parent.TableIndex())
                {
                    //// Création des opérations binaires
                    // Bouchon pour les rem ajoutées au fichier source de la grammaire
                    case RuleConstants.RULE_PROGRAM2:
                    // Program rules for the comments in the grammar build no node. A formula
                    // reducing only to them compiles to a null tree.
                    case RuleConstants.RULE_PROGRAM3:
                        return null;

                    // Infix operators take their operands from children 0 and 2, with the operator
                    // token between them.
                    case RuleConstants.RULE_OUEXP_OU:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Ou, ref br);
                    case RuleConstants.RULE_ETEXP_ET:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Et, ref br);
                    case RuleConstants.RULE_COMPEXP_GT:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Sup, ref br);
                    case RuleConstants.RULE_COMPEXP_LT:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Inf, ref br);
                    case RuleConstants.RULE_COMPEXP_LTEQ:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.InfOuEgal, ref br);
                    case RuleConstants.RULE_COMPEXP_GTEQ:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.SupOuEgal, ref br);
                    case RuleConstants.RULE_COMPEXP_EQ:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Egal, ref br);
                    case RuleConstants.RULE_COMPEXP_LTGT:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Diff, ref br);
                    // The accounting-expression forms of + and - build the same Plus and Moins
                    // nodes as ordinary arithmetic, so they follow the same typing rules.
                    case RuleConstants.RULE_ADDEXP_PLUS:
                    case RuleConstants.RULE_EXPRESSIONCOMPTABLE_PLUS:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Plus, ref br);
                    case RuleConstants.RULE_ADDEXP_MINUS:
                    case RuleConstants.RULE_EXPRESSIONCOMPTABLE_MINUS:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Moins, ref br);
                    case RuleConstants.RULE_MULTEXP_TIMES:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Mult, ref br);
                    case RuleConstants.RULE_MULTEXP_DIV:
                        return this.CreerNoeudOperationBinaire(reduction, EnumOperateurBinaire.Div, ref br);

                    //// Création des opérations unaires
                    case RuleConstants.RULE_UNAIREEXP_MINUS:
                    case RuleConstants.RULE_EXPRESSIONCOMPTABLE_MINUS2:
                        return this.CreerNoeudOperationUnaireGauche(reduction, EnumOperateurUnaire.Moins, ref br);
                    case RuleConstants.RULE_UNAIREEXP_NON:
                        return this.CreerNoeudOperationUnaireGauche(reduction, EnumOperateurUnaire.Non, ref br);
                    //// Pourcentage
                    case RuleConstants.RULE_POURCENTEXP_PERCENT:
                        return this.CreerNoeudOperationUnaireDroite(reduction, EnumOperateurUnaire.Pourcentage, ref br);
                    // The external-data and extraction-data reading functions of the same result
                    // type map to one operator, so they compile identically.
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTERNECHAINE_LPAREN_CHAINEALPHA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTRACTIONCHAINE_LPAREN_CHAINEALPHA_RPAREN:
                        return this.CreerNoeudFonctionLireDonneeExterne(reduction, EnumOperateurUnaire.LireDonneeExterneChaine, ref br);
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTERNEBOOL_LPAREN_CHAINEALPHA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTRACTIONBOOL_LPAREN_CHAINEALPHA_RPAREN:
                        return this.CreerNoeudFonctionLireDonneeExterne(reduction, EnumOperateurUnaire.LireDonneeExterneBool, ref br);
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTERNEDATE_LPAREN_CHAINEALPHA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTRACTIONDATE_LPAREN_CHAINEALPHA_RPAREN:
                        return this.CreerNoeudFonctionLireDonneeExterne(reduction, EnumOperateurUnaire.LireDonneeExterneDate, ref br);
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTERNEDECIMAL_LPAREN_CHAINEALPHA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTRACTIONDECIMAL_LPAREN_CHAINEALPHA_RPAREN:
                        return this.CreerNoeudFonctionLireDonneeExterne(reduction, EnumOperateurUnaire.LireDonneeExterneDecimal, ref br);
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTERNEMONNAIE_LPAREN_CHAINEALPHA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTRACTIONMONETAIRE_LPAREN_CHAINEALPHA_RPAREN:
                        return this.CreerNoeudFonctionLireDonneeExterne(reduction, EnumOperateurUnaire.LireDonneeExterneMonnaie, ref br);
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTERNEENT_LPAREN_CHAINEALPHA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_LIREDONNEEEXTRACTIONENT_LPAREN_CHAINEALPHA_RPAREN:
                        return this.CreerNoeudFonctionLireDonneeExterne(reduction, EnumOperateurUnaire.LireDonneeExterneEnt, ref br);

                    /// CALCULS ///
                    //// Valeurs
                    //// Rien
                    case RuleConstants.RULE_VALUE_RIEN:
                        // RIEN builds a Decimal constant with a null value. RIENM below does the
                        // same with Monetaire type and power 1.
                        return CreerNoeudConstant(null, EnumTypeDonnee.Decimal, ref br);

                    //// Numérique
                    case RuleConstants.RULE_VALUE_ENTIER:
                    // Integer and decimal literals both become Decimal constants; there is no
                    // separate integer constant.
                    case RuleConstants.RULE_VALUE_DECIMAL:
                        return CreerNoeudConstant(reduction[0].Data as NoeudCompilation, EnumTypeDonnee.Decimal, ref br);

                    //// Numérique monétaire
                    case RuleConstants.RULE_VALUE_RIENM:
                        return CreerNoeudConstant(null, EnumTypeDonnee.Monetaire, ref br);
                    // Context functions take no argument. Their type comes from
                    // DeterminerTypeNoeudInformationContexte.
                    case RuleConstants.RULE_FONCTIONS_LIREZONELIBRE_LPARENRPAREN:
                        return CreerNoeudInformationContexte(EnumTypeInformationContexte.ZoneLibre, ref br);
                    case RuleConstants.RULE_FONCTIONS_LIREZONEPARAMETRAGE_LPARENRPAREN:
                        return CreerNoeudInformationContexte(EnumTypeInformationContexte.ZoneParametrage, ref br);
                    case RuleConstants.RULE_FONCTIONS_ESTPROCESSUSFIGE_LPARENRPAREN:
                        return CreerNoeudInformationContexte(EnumTypeInformationContexte.ModeFige, ref br);
                    case RuleConstants.RULE_FONCTIONS_MONNAIE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Monnaie, ref br);

                    //// Chaine de Caractere
                    case RuleConstants.RULE_VALUE_CHAINEALPHAVIDE:
                        return CreerNoeudConstant(null, EnumTypeDonnee.String, ref br);
                    case RuleConstants.RULE_VALUE_CHAINEALPHA:
                        return CreerNoeudConstant(reduction[0].Data as NoeudCompilation, EnumTypeDonnee.String, ref br);

                    //// Date
                    case RuleConstants.RULE_VALUE_DATEVIDE:
                        return CreerNoeudConstant(null, EnumTypeDonnee.Date, ref br);
                    case RuleConstants.RULE_VALUE_DATECONSTANT:
                        return CreerNoeudConstant(reduction[0].Data as NoeudCompilation, EnumTypeDonnee.Date, ref br);

                    //// Booléen 
                    case RuleConstants.RULE_VALUE_VRAI:
                        return CreerNoeudBooleen(true);
                    case RuleConstants.RULE_VALUE_FAUX:
                        return CreerNoeudBooleen(false);

                    //// Les Fonctions 
                    // Max
                    case RuleConstants.RULE_FONCTIONS_MAX_LPAREN_COMMA_RPAREN:
                        // Two-argument functions read their arguments from children 2 and 4. MAX
                        // and MIN with one argument build a unary node typed by
                        // DeterminerTypeNoeudMaxMin instead.
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.Max, ref br);
                    case RuleConstants.RULE_FONCTIONS_MAX_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Max, ref br);
                    // NbJours
                    case RuleConstants.RULE_FONCTIONS_NBJOUR_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.NbJour, ref br);
                    // NbMois
                    case RuleConstants.RULE_FONCTIONS_NBMOIS_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.NbMois, ref br);
                    // Min
                    case RuleConstants.RULE_FONCTIONS_MIN_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.Min, ref br);
                    case RuleConstants.RULE_FONCTIONS_MIN_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Min, ref br);
                    // Jour
                    case RuleConstants.RULE_FONCTIONS_JOUR_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Jour, ref br);
                    // Mois
                    case RuleConstants.RULE_FONCTIONS_MOIS_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Mois, ref br);
                    // Année
                    case RuleConstants.RULE_FONCTIONS_ANNEE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Annee, ref br);
                    // DateFinMois
                    case RuleConstants.RULE_FONCTIONS_DATEFINMOIS_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.DateFinMois, ref br);
                    // Abs
                    case RuleConstants.RULE_FONCTIONS_ABS_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Abs, ref br);
                    // Ent
                    case RuleConstants.RULE_FONCTIONS_ENT_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Ent, ref br);
                    // Arr
                    case RuleConstants.RULE_FONCTIONS_ARR_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.Arr, ref br);
                    // ValPreselection
                    case RuleConstants.RULE_FONCTIONS_VALPRES_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.ValPres, ref br);
                    //// FONCTION GetNumTrimestre######################
                    case RuleConstants.RULE_FONCTIONS_NUMTRIMESTRE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.NumTrimestre, ref br);

                    //// SIALORSSINONEXP
                    case RuleConstants.RULE_SIALORSEXP_SI_ALORS_SINON:
                    // Every precedence level of SI ... ALORS ... SINON shares one builder, which
                    // reads children 1, 3 and 5.
                    case RuleConstants.RULE_SIALORSSINONOUEXP_SI_ALORS_SINON:
                    case RuleConstants.RULE_SIALORSSINONETEXP_SI_ALORS_SINON:
                    case RuleConstants.RULE_SIALORSSINONCOMPEXP_SI_ALORS_SINON:
                    case RuleConstants.RULE_SIALORSSINONADDEXP_SI_ALORS_SINON:
                    case RuleConstants.RULE_SIALORSSINONMULTEXP_SI_ALORS_SINON:
                    case RuleConstants.RULE_SIALORSSINONUNAIREEXP_SI_ALORS_SINON:
                        return CreerNoeudSiAlorsSinon(reduction, ref br);

                    /// CONVERSIONS ///
                    case RuleConstants.RULE_FONCTIONS_NUM_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Num, ref br);
                    case RuleConstants.RULE_FONCTIONS_LONG_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Long, ref br);
                    case RuleConstants.RULE_FONCTIONS_CHAINE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Chaine, ref br);
                    case RuleConstants.RULE_FONCTIONS_VAL_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Val, ref br);
                    case RuleConstants.RULE_FONCTIONS_DATE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Date, ref br);

                    /// DONNEES DYNAMIQUES ///
                    case RuleConstants.RULE_FONCTIONS_VALEURCALCULEE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.ValeurCalculee, ref br);
                    case RuleConstants.RULE_FONCTIONS_VALEURFORCEE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.ValeurForcee, ref br);
                    case RuleConstants.RULE_FONCTIONS_ESTFORCEE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.EstForcee, ref br);
                    //// LIBELLES ####################################
                    case RuleConstants.RULE_FONCTIONS_LIBELLEPAYS_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.LibellePays, ref br);
                    //// Extrac
                    case RuleConstants.RULE_FONCTIONS_EXTRAC_LPAREN_COMMA_COMMA_RPAREN:
                        // EXTRAC reads its three arguments from children 2, 4 and 6.
                        return CreerNoeudFonctionExtrac(reduction, ref br);

                    /// MANIPULATIONS DE CHAINE ALPHA ///
                    case RuleConstants.RULE_FONCTIONS_COMMENCEPAR_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.CommencePar, ref br);
                    case RuleConstants.RULE_FONCTIONS_TERMINEPAR_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.TerminePar, ref br);
                    case RuleConstants.RULE_FONCTIONS_CONTIENT_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.Contient, ref br);

                    /// SUR UNE CLASSE, UNE RELATION ET UNE PROPRIÉTÉ ///
                    case RuleConstants.RULE_FONCTIONS_SOMME_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Somme, ref br);
                    case RuleConstants.RULE_FONCTIONS_CUMULSURENFANTS_LPAREN_PROPRIETECLASSEOULIEN_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_CUMULSURENFANTS_LPAREN_PROPRIETECLASSEOULIEN_COMMA_RPAREN:
                        // CUMULSURENFANTS receives the compilation context because it resolves its
                        // relation on the containing class and checks circular references.
                        return this.CreerNoeudCumulSurEnfants(reduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);

                    // La parenthése déclarée en commentaire se "fusionne" avec la précédente
                    case RuleConstants.RULE_FONCTIONS_LPAREN_RPAREN:
                        // The wrapping parenthesis rule is not built itself. The inner reduction
                        // at child 1 is compiled again with the same context and its node is used.
                        return this.CreerNoeudReduction(reduction[1].Data as GOLD.Reduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);

                    /// ELEMENTS PARAMETRABLES ///
                    //// Donnée/ relation
                    case RuleConstants.RULE_PROPRIETECLASSEOULIEN_DOT_PROPRIETECLASSEOULIEN:
                    case RuleConstants.RULE_COMPTEBANCAIRE_DOT_PROPRIETECLASSEOULIEN:
                        // Dotted access: the left side must already be a class or nuple instance,
                        // and the right side names a data item or relation of it.
                        return this.CreerNoeudDonneeSaisieCalculeeOuRelation(reduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);

                    //// Classe métier /TRIER / Nuple
                    case RuleConstants.RULE_PROPRIETECLASSEOULIEN_PROPRIETECLASSEOULIEN:
                    case RuleConstants.RULE_PROPRIETECLASSEOULIEN_LBRACKET_RBRACKET:
                        // A bare name, or a name with a bracketed criterion, becomes a class or
                        // nuple instance.
                        return this.CreerNoeudClasseMetierOuNuple(reduction, classeMetierId, ref br);
                    case RuleConstants.RULE_PROPRIETECLASSEOULIEN_TRIER_LPAREN_RPAREN:
                    case RuleConstants.RULE_PROPRIETECLASSEOULIEN_TRIER_LPAREN_COMMA_RPAREN:
                        // TRIER attaches a sort manipulation to the instance it follows and
                        // returns that instance.
                        return this.CreerNoeudFonctionManipulation(reduction, EnumOperateurBinaire.Trier, ref br);

                    case RuleConstants.RULE_FONCTIONS_COMPTERENFANTS_LPAREN_PROPRIETECLASSEOULIEN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_COMPTERENFANTS_LPAREN_PROPRIETECLASSEOULIEN_RPAREN:
                        return this.CreerNoeudCompterEnfants(reduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);
                    case RuleConstants.RULE_FONCTIONS_COMPTER_LPAREN_RPAREN:
                        // COMPTER counts a class or nuple instance and is typed Decimal.
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.Compter, ref br);

                    /// FONCTIONS FIGEES
                    case RuleConstants.RULE_FONCTIONS_ESTFIGEE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.EstFigee, ref br);

                    //// Définis dans le parseur
                    case RuleConstants.RULE_COMPTEBANCAIRE_COMPTE:
                    // Account, period-argument and numeric account tokens become plain constants
                    // so the accounting builders can read them as parameters.
                    case RuleConstants.RULE_ENUMARGUMENTPERIODE_ARGUMENTPERIODEN:
                    case RuleConstants.RULE_ENUMARGUMENTPERIODE_ARGUMENTPERIODE:
                        return CreerNoeudConstant(reduction[0].Data as NoeudCompilation, EnumTypeDonnee.String, ref br);
                    case RuleConstants.RULE_COMPTEBANCAIRE_ENTIER:
                        return CreerNoeudConstant(reduction[0].Data as NoeudCompilation, EnumTypeDonnee.Decimal, ref br);

                    // FONCTION COMPTABLE //
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDE_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        // Every argument shape of SOLDE, with optional accounts, balance type,
                        // period and journal, maps to one builder.
                        // ObtenirNoeudFonctionComptableListeParametre sorts the arguments out by
                        // position.
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.Solde, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDEDEB_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.SoldeDeb, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_SOLDECRED_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.SoldeCred, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUDEB_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.MouDeb, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_MOUCRED_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.MouCred, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.Qte1, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMA_COMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2_LPAREN_COMMACOMMACOMMACOMMA_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.Qte2, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_ARGUMENTPERIODEN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_ARGUMENTPERIODEN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMA_COMMACOMMA_ARGUMENTPERIODEN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE1DEBCRED_LPAREN_COMMACOMMACOMMA_ARGUMENTPERIODEN_RPAREN:
                        // The debit/credit quantity variants accept a period argument token in
                        // fourth position, which reaches the parameter list as text.
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.Qte1DebCred, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_ARGUMENTPERIODEN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_ARGUMENTPERIODEN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMA_COMMACOMMA_ARGUMENTPERIODEN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_QTE2DEBCRED_LPAREN_COMMACOMMACOMMA_ARGUMENTPERIODEN_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.Qte2DebCred, ref br);

                    case RuleConstants.RULE_FONCTIONS_LIREVALEURLISTE_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionBinaire(reduction, EnumOperateurBinaire.LireValeurListe, ref br);

                    case RuleConstants.RULE_FONCTIONS_CONCATENERLISTETEXTEENRICHI_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_CONCATENERLISTETEXTEENRICHI_LPAREN_COMMA_RPAREN:
                        return this.CreerNoeudFonctionConcatenerListeTexteEnrichi(reduction, ref br);

                    case RuleConstants.RULE_FONCTIONS_CONCATENERTEXTEENRICHI_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONS_CONCATENERTEXTEENRICHI_LPAREN_COMMA_COMMA_RPAREN:
                        return CreerNoeudFonctionConcatenerTexteEnrichi(reduction, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_LIBCOMPTE_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.LibCompte, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBMOUV_LPAREN_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBMOUV_LPAREN_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBMOUV_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBMOUV_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.NbMouv, ref br);

                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMACOMMACOMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMACOMMA_COMMA_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMA_ENUMTYPEDESOLDE_COMMA_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMACOMMA_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMA_ENUMTYPEDESOLDE_COMMA_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMA_COMMACOMMA_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMACOMMA_COMMA_COMMA_ENUMTYPEDESOLDE_RPAREN:
                    case RuleConstants.RULE_FONCTIONSCOMPTABLE_NBECR_LPAREN_COMMACOMMACOMMA_COMMACOMMA_ENUMTYPEDESOLDE_RPAREN:
                        // NBECR accepts a second account range and a second balance type, handled
                        // by the NbEcr branch of CreerNoeudFonctionComptable.
                        return this.CreerNoeudFonctionComptable(reduction, EnumOperateurFonctionComptable.NbEcr, ref br);

                    case RuleConstants.RULE_FONCTIONS_REMPLACERJOKER_LPAREN_RPAREN:
                        return this.CreerNoeudFonctionUnaire(reduction, EnumOperateurUnaire.RemplacerJoker, ref br);
                    case RuleConstants.RULE_FONCTIONS_REMPLACERJOKER_LPAREN_CHAINEALPHA_RPAREN:
                        // With a literal argument the function collapses to that string constant,
                        // read from child 2. No unary node is built.
                        return CreerNoeudConstant(reduction[2].Data as NoeudCompilation, EnumTypeDonnee.String, ref br);
                    default:
                        // Any rule not listed adds EvaluationImpossible, so a grammar rule added
                        // without a case here fails to compile.
                        br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds an infix operator node from the operands at children 0 and 2 and types it.
        /// Returns null when typing recorded any violation.
        /// </summary>
        private NoeudCompilation CreerNoeudOperationBinaire(GOLD.Reduction reduction, EnumOperateurBinaire operateur, ref BusinessResult br)
        {
            var filsGauche = ObtenirEnfant(reduction, 0).Noeud;
            var filsDroit = ObtenirEnfant(reduction, 2).Noeud;
            var noeud = new NoeudBinaire { FilsGauche = filsGauche, Operateur = operateur, FilsDroit = filsDroit };
            this.DeterminerTypeNoeudBinaire(noeud, ref br);
            // Any violation already in br for this reduction makes the builder return null,
            // leaving the reduction's Tag empty.
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeud);
            }

            return null;
        }

        /// <summary>
        /// Crée un noeud constant à partir du texte du noeud de compilation
        /// </summary>
        /// <param name="noeudCompilation">Noeud de compilation contenant le texte de la constante</param>
        /// <param name="typeDonnee">Type Noeud</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>noeud créé type NoeudCompilation</returns>
        private static NoeudCompilation CreerNoeudConstant(NoeudCompilation noeudCompilation, EnumTypeDonnee typeDonnee, ref BusinessResult br)
        {
            // Value starts null, so an empty literal (null noeudCompilation) yields a typed
            // constant with no value.
            var noeud = new NoeudConstant();
            noeud.TypeNoeud = typeDonnee;
            noeud.Valeur = null;
            switch (typeDonnee)
            {
                case EnumTypeDonnee.Monetaire:
                    // Monetary constants always carry power 1, even without a value.
                    noeud.PuissanceMonetaire = 1;
                    if (noeudCompilation != null)
                    {
                        decimal valeur;
                        // A parse failure records ErreurDecimal with the original text and leaves
                        // Valeur null; the node is still returned.
                        if (ChaineParseur.TryParseNombreDecimal(noeudCompilation.Texte, out valeur))
                        {
                            noeud.Valeur = valeur;
                        }
                        else
                        {
                            br.AddError(BusinessErrorKindsApplicationParametree.ErreurDecimal, BusinessErrorResApplicationParametree.Parseur.ErreurDecimal, noeudCompilation.Texte);
                        }
                    }

                    break;
                case EnumTypeDonnee.String:
                    if (noeudCompilation != null)
                    {
                        // String literals go through ChaineParseur.ParseChaine, which has no
                        // failure path here.
                        noeud.Valeur = ChaineParseur.ParseChaine(noeudCompilation.Texte);
                    }

                    break;
                case EnumTypeDonnee.Date:
                    if (noeudCompilation != null)
                    {
                        noeud.Valeur = ChaineParseur.ParseDate(noeudCompilation.Texte);
                        // A date that does not parse gives null and is reported as an invalid date
                        // under the syntax-error kind.
                        if (noeud.Valeur == null)
                        {
                            br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.DateInvalide, noeudCompilation.Texte);
                        }
                    }

                    break;
                case EnumTypeDonnee.Decimal:
                    if (noeudCompilation != null)
                    {
                        decimal valeur;
                        if (ChaineParseur.TryParseNombreDecimal(noeudCompilation.Texte, out valeur))
                        {
                            noeud.Valeur = valeur;
                        }
                        else
                        {
                            br.AddError(BusinessErrorKindsApplicationParametree.ErreurDecimal, BusinessErrorResApplicationParametree.Parseur.ErreurDecimal, noeudCompilation.Texte);
                        }
                    }

                    break;
            }

            // Unlike the operator builders, this always returns a node, even after an error. Other
            // types, such as Bool, leave Valeur null.
            return new NoeudCompilation(noeud);
        }

        /// <summary>
        /// Crée un NoeudCompilation contenant un NoeudUnaire gauche.
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="operateur">Operateur unaire</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>NoeudCompilation</returns>
        private NoeudCompilation CreerNoeudOperationUnaireGauche(GOLD.Reduction reduction, EnumOperateurUnaire operateur, ref BusinessResult br)
        {
            // Prefix operator: the operand is child 1, after the operator token.
            var noeudUnaire = new NoeudUnaire { Operateur = operateur, Fils = ObtenirEnfant(reduction, 1).Noeud };
            this.DeterminerTypeNoeudUnaire(noeudUnaire, ref br);
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeudUnaire);
            }

            return null;
        }

        /// <summary>
        /// Crée un NoeudCompilation contenant un NoeudUnaire droite.
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="operateur">Operateur unaire</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>NoeudCompilation</returns>
        private NoeudCompilation CreerNoeudOperationUnaireDroite(GOLD.Reduction reduction, EnumOperateurUnaire operateur, ref BusinessResult br)
        {
            // Postfix operator: the operand is child 0, before the percent sign.
            var noeudUnaire = new NoeudUnaire { Fils = ObtenirEnfant(reduction, 0).Noeud, Operateur = operateur };
            this.DeterminerTypeNoeudUnaire(noeudUnaire, ref br);
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeudUnaire);
            }

            return null;
        }

        /// <summary>
        /// Créer un noeud donnée saisie ou calculée ou relation depuis une réduction.
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>noeud de la donnée ou de la relation</returns>
        private NoeudCompilation CreerNoeudDonneeSaisieCalculeeOuRelation(GOLD.Reduction reduction, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId, ref BusinessResult br)
        {
            NoeudCompilation noeudDonneeOuRelation = null;
            int nbreToken = reduction.Count();
            // The name is the last child and the instance is two before it, with the dot between.
            // Example: 3 children give name 2 and instance 0; 5 children give name 4, instance 2
            // and criterion 1.
            int indexDonneeOuRelation = nbreToken - 1;
            int indexClasseMetier = indexDonneeOuRelation - 2;
            NoeudCompilation donneeOuRelation = null;
            NoeudCompilation instanceOuNupleClasseMetier = null;

            // Fewer than three children cannot hold an instance, a dot and a name. Nothing is
            // built and the generic error below is added.
            if (nbreToken >= 3)
            {
                Noeud noeudCriteres = null;

                if (nbreToken > 3)
                {
                    // Criteres de selection.
                    var brCriteres = this.RecupererNoeudCritere(reduction, indexDonneeOuRelation - 3);
                    // The criterion must be boolean. RecupererNoeudCritere otherwise reports
                    // CritereNonBooleen, which TraiterReduction locates with
                    // ObtenirErreurSurCritereSelection.
                    br.Merge(brCriteres);
                    if (br.IsSuccess)
                    {
                        noeudCriteres = brCriteres.Value;
                    }
                }

                // The name child is a leaf. Resolving it sets that same leaf's Noeud and
                // TexteSurcharge, which ObtenirListeReference later uses.
                donneeOuRelation = reduction[indexDonneeOuRelation].Data as NoeudCompilation;
                instanceOuNupleClasseMetier = reduction[indexClasseMetier].Data as NoeudCompilation;

                // A leaf on the left was already resolved to an instance by
                // CreerNoeudClasseMetierOuNuple, which stored the node in that very leaf.
                if (instanceOuNupleClasseMetier != null)
                {
                    // Cas Classe.donnee
                    noeudDonneeOuRelation = this.InitialiseNoeudDonnee(donneeOuRelation, instanceOuNupleClasseMetier.Noeud as NoeudInstanceClasseOuNuple, noeudCriteres, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);
                }
                else
                {
                    //// Dans le contexte du parcours de relation, il n'y a pas de token mais une reduction contenant le token Toutes (sur un noeud de relation)
                    var episodeClasseOuNuplePourRelation = reduction[indexClasseMetier].Data as GOLD.Reduction;
                    // Otherwise the left side is a sub-reduction, such as a chained
                    // Classe.Relation or TOUTES, whose Tag holds the instance node.
                    if (episodeClasseOuNuplePourRelation?.Tag is NoeudCompilation)
                    {
                        // Cas Classe.TOUTES.donnee
                        instanceOuNupleClasseMetier = episodeClasseOuNuplePourRelation.Tag as NoeudCompilation;
                        noeudDonneeOuRelation = this.InitialiseNoeudDonnee(donneeOuRelation, instanceOuNupleClasseMetier?.Noeud as NoeudInstanceClasseOuNuple, noeudCriteres, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);
                    }
                }
            }

            // The generic not-identifiable error is added only when nothing else failed, so it
            // never hides a more precise error.
            if (br.IsSuccess && noeudDonneeOuRelation == null)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.ErreurCompilationNonIdentifiable, BusinessErrorResApplicationParametree.Parseur.ErreurCompilationNonIdentifiable);
            }

            return noeudDonneeOuRelation;
        }

        /// <summary>
        /// Créer un noeud classe ou nuple depuis une réduction.
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>noeud de la classe ou nuple</returns>
        private NoeudCompilation CreerNoeudClasseMetierOuNuple(GOLD.Reduction reduction, Guid? classeMetierId, ref BusinessResult br)
        {
            int nbreToken = reduction.Count();
            Noeud noeudCriteres = null;
            // With three or more children, the criterion is at child 2, as in name [ criterion ].
            if (nbreToken >= 3)
            {
                var brCriteres = this.RecupererNoeudCritere(reduction, 2);
                br.Merge(brCriteres);
                if (br.IsSuccess)
                {
                    noeudCriteres = brCriteres.Value;
                }
            }

            // Child 0 is either a name leaf or a sub-reduction, when the instance comes from
            // following a relation or from an earlier manipulation.
            var noeudClasseOuNuple = reduction[0].Data as NoeudCompilation;
            if (noeudClasseOuNuple == null)
            {
                // Cas ou le token est une reduction (Appel à une manipulation en cas de parcours de Relation.)
                noeudClasseOuNuple = (reduction[0].Data as GOLD.Reduction)?.Tag as NoeudCompilation;
                if (noeudClasseOuNuple == null)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.ErreurCompilationNonIdentifiable, BusinessErrorResApplicationParametree.Parseur.ErreurCompilationNonIdentifiable);
                }
                else
                {
                    // Cas ou token est une reduction
                    if (noeudCriteres != null)
                    {
                        // The criterion takes the instance's type before being added as a
                        // manipulation of that instance, as RenseignerNoeudClasseOuNuple does for
                        // the leaf case.
                        noeudCriteres.TypeNoeud = noeudClasseOuNuple.Noeud.TypeNoeud;
                        NoeudRules.AjouterManipulation((NoeudInstanceClasseOuNuple)noeudClasseOuNuple.Noeud, noeudCriteres);
                    }
                }

                // The THIS and MOIMEME rules are checked on the chained form too. The existing
                // node is returned as is, with its merged errors.
                br.Merge(VerifierNoeudThisClasseOuNuple(noeudClasseOuNuple, noeudCriteres, classeMetierId));
                return noeudClasseOuNuple;
            }
            else
            {
                // Cas token est une chaine de caractere.
                var noeud = this.InitialiseNoeudClasseMetierOuNuple(noeudClasseOuNuple, noeudCriteres, classeMetierId, ref br);

                if (br.IsSuccess && noeud == null)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.ErreurCompilationNonIdentifiable, BusinessErrorResApplicationParametree.Parseur.ErreurCompilationNonIdentifiable);
                }

                return noeud;
            }
        }

        /// <summary>
        /// Recuperer le noeud critère.
        /// </summary>
        /// <param name="reduction">Reduction qui contient le critère</param>
        /// <param name="indexCritere">Index du noeud critère dans la reduction</param>
        /// <returns>Critère</returns>
        private BusinessResult<Noeud> RecupererNoeudCritere(GOLD.Reduction reduction, int indexCritere)
        {
            BusinessResult<Noeud> br = new BusinessResult<Noeud>();

            // A child that is not a reduction yields a successful result with a null Value, which
            // callers treat as no criterion.
            var critereReduction = reduction[indexCritere].Data as GOLD.Reduction;
            if (critereReduction != null)
            {
                // The criterion was compiled earlier in the bottom-up parse, so its node is read
                // from the reduction's Tag.
                var noeudCritere = ((NoeudCompilation)critereReduction.Tag).Noeud;
                if (noeudCritere != null)
                {
                    // Only a boolean expression is accepted. The CritereNonBooleen kind is what
                    // TraiterReduction uses to place the error after the criterion.
                    if (noeudCritere.TypeNoeud != EnumTypeDonnee.Bool)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.CritereNonBooleen, BusinessErrorResApplicationParametree.Parseur.CritereNonBooleen);
                    }
                    else
                    {
                        // The criterion is wrapped in a Filtrer unary node. This wrapper is what
                        // gets attached to instances as a manipulation.
                        noeudCritere = new NoeudUnaire { Operateur = EnumOperateurUnaire.Filtrer, Fils = noeudCritere };
                        br.Value = noeudCritere;
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Crée noeud de type booléen.
        /// </summary>
        /// <param name="booleen">Booleen</param>
        /// <returns>noeud créé type NoeudCompilation</returns>
        private static NoeudCompilation CreerNoeudBooleen(bool booleen)
        {
            // VRAI and FAUX need no parsing, so this builder never records an error.
            var noeud = new NoeudConstant { TypeNoeud = EnumTypeDonnee.Bool, Valeur = booleen };
            return new NoeudCompilation(noeud);
        }

        /// <summary>
        /// Initialiser noeud de type donnée.
        /// </summary>
        /// <param name="noeudDonneeOuRelation">Noeud de compilation du nom de la donnée ou de la relation.</param>
        /// <param name="noeudClasseOuNuple">Noeud de la classe ou du nuple.</param>
        /// <param name="noeudCriteres">Noeuds critères</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="br">BusinessResult.</param>
        /// <returns>noeud créé type NoeudCompilation</returns>
        private NoeudCompilation InitialiseNoeudDonnee(NoeudCompilation noeudDonneeOuRelation, NoeudInstanceClasseOuNuple noeudClasseOuNuple, Noeud noeudCriteres, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId, ref BusinessResult br)
        {
            ElementParametrablePeriode infoDonnee = null;
            Guid? classeMetierIdEnCours = null;
            Guid? nupleIdEnCours = null;
            DonneeDefinitionPourUtilisation donneeDefinition = null;
            RelationClasseMetierPourUtilisation relationClasseMetier = null;
            RelationNuplePourUtilisation relationNuple = null;
            bool estRelationInverse = false;

            // The instance kind sets the lookup scope. A class id enables the data lookup and
            // every relation lookup; a nuple id enables only the data lookup.
            if (noeudClasseOuNuple.TypeNoeud == EnumTypeDonnee.InstanceClasseMetier)
            {
                // Cas d'une classe métier.
                classeMetierIdEnCours = noeudClasseOuNuple.Id;
            }
            else if (noeudClasseOuNuple.TypeNoeud == EnumTypeDonnee.InstanceNuple)
            {
                // Cas d'un nuple.
                nupleIdEnCours = noeudClasseOuNuple.Id;
            }

            // Any other instance type leaves both ids null. No lookup happens and the
            // unknown-element error is added below.
            if (classeMetierIdEnCours.HasValue || nupleIdEnCours.HasValue)
            {
                // The upper-cased name is split into perimeter suffix, business identifier and
                // relative period, which every lookup and check below uses.
                infoDonnee = ElementParametrableRules.ConstituerElementParametrablePeriode(noeudDonneeOuRelation.Texte.ToUpper(CultureInfo.InvariantCulture));
                var brConsultationDonneeParCodeMetier = this._fournisseur.ObtenirDonneeDefinitionParCodeMetier(infoDonnee.SuffixePerimetre, infoDonnee.IdentifiantMetier, classeMetierIdEnCours, nupleIdEnCours);
                br.Merge(brConsultationDonneeParCodeMetier);
                // A failing provider call stops resolution with null. A successful call that finds
                // nothing moves on to the next kind of element.
                if (!br.IsSuccess)
                {
                    return null;
                }

                // Lookup order for a class: data, relation seen from the parent side, relation
                // seen from the child side (inverse), nuple relation, filtered relation from the
                // parent side, then from the child side (inverse). The first hit wins.
                if (brConsultationDonneeParCodeMetier.Value != null)
                {
                    // Cas Classe.Donnee
                    donneeDefinition = brConsultationDonneeParCodeMetier.Value;
                }
                else if (classeMetierIdEnCours.HasValue)
                {
                    // Cas Classe.RELATION ou Classe.Relation
                    var brRelationParCodeMetier = this._fournisseur.ObtenirRelationClassePourClasseParent(infoDonnee.SuffixePerimetre, infoDonnee.IdentifiantMetier, classeMetierIdEnCours.Value);
                    br.Merge(brRelationParCodeMetier);
                    if (!br.IsSuccess)
                    {
                        return null;
                    }

                    if (brRelationParCodeMetier.Value == null)
                    {
                        // A relation found only from the child side is followed backwards, which
                        // estRelationInverse records.
                        brRelationParCodeMetier = this._fournisseur.ObtenirRelationClassePourClasseEnfant(infoDonnee.SuffixePerimetre, infoDonnee.IdentifiantMetier, classeMetierIdEnCours.Value);
                        br.Merge(brRelationParCodeMetier);
                        if (!br.IsSuccess)
                        {
                            return null;
                        }

                        if (brRelationParCodeMetier.Value != null)
                        {
                            estRelationInverse = true;
                        }
                    }

                    if (brRelationParCodeMetier.Value != null)
                    {
                        // Cas Classe.RELATION ou Classe.Relation
                        relationClasseMetier = brRelationParCodeMetier.Value;
                    }
                    else
                    {
                        // Cas Classe.Relation sur une relation nuple
                        var brRelationNupleParCodeMetier = this._fournisseur.ObtenirRelationNuple(infoDonnee.SuffixePerimetre, infoDonnee.IdentifiantMetier, classeMetierIdEnCours.Value);
                        br.Merge(brRelationNupleParCodeMetier);
                        if (!br.IsSuccess)
                        {
                            return null;
                        }

                        if (brRelationNupleParCodeMetier.Value != null)
                        {
                            relationNuple = brRelationNupleParCodeMetier.Value;
                        }
                        else
                        {
                            // Cas Classe.RelationFiltree ou Classe.RELATIONFILTREE
                            var brRelationClasseMetierFiltreeParCodeMetier = this._fournisseur.ObtenirRelationClasseMetierFiltreePourClasseParent(infoDonnee.SuffixePerimetre, infoDonnee.IdentifiantMetier, classeMetierIdEnCours.Value);
                            br.Merge(brRelationClasseMetierFiltreeParCodeMetier);
                            if (!br.IsSuccess)
                            {
                                return null;
                            }

                            if (brRelationClasseMetierFiltreeParCodeMetier.Value == null)
                            {
                                // A filtered relation found only from the child side is marked
                                // inverse; this combination is refused below.
                                brRelationClasseMetierFiltreeParCodeMetier = this._fournisseur.ObtenirRelationClasseMetierFiltreePourClasseEnfant(infoDonnee.SuffixePerimetre, infoDonnee.IdentifiantMetier, classeMetierIdEnCours.Value);
                                br.Merge(brRelationClasseMetierFiltreeParCodeMetier);
                                if (!br.IsSuccess)
                                {
                                    return null;
                                }

                                if (brRelationClasseMetierFiltreeParCodeMetier.Value != null)
                                {
                                    estRelationInverse = true;
                                }
                            }

                            if (brRelationClasseMetierFiltreeParCodeMetier.Value != null)
                            {
                                relationClasseMetier = brRelationClasseMetierFiltreeParCodeMetier.Value;
                            }
                        }
                    }
                }
            }

            if (br.IsSuccess)
            {
                // Nothing found, or no usable instance, is an error quoting the original text.
                if (!(classeMetierIdEnCours.HasValue || nupleIdEnCours.HasValue) || (donneeDefinition == null && relationClasseMetier == null && relationNuple == null))
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.DonneeSaisieOuCalculeeInconnue, BusinessErrorResApplicationParametree.Parseur.DonneeSaisieOuCalculeeInexistante, noeudDonneeOuRelation.Texte);
                }
                else if (donneeDefinition != null)
                {
                    // A data item reading itself is circular only when checking is on, at period
                    // 0, on the containing class, for the data being defined, and with no
                    // other-period step in the instance path. Example: a class's data formula
                    // reading that same data at period 0 is refused.
                    if (verifierReferencementCirculaire && classeMetierIdEnCours.HasValue && infoDonnee.Periode == 0 && GuidHelper.IsEqual(classeMetierIdEnCours, classeMetierId) && GuidHelper.IsEqual(donneeDefinition.Id, donneeDefinitionId) && !InstancePorteuseAbsolueContientPeriodeAnterieure(noeudClasseOuNuple))
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.ReferenceCirculaire, BusinessErrorResApplicationParametree.Parseur.ReferenceCirculaire);
                    }
                    else if (donneeDefinition is DonneeDefinitionDetail donneeDetail && donneeDetail.EstObsolete)
                    {
                        // An obsolete data item is added as a warning rather than an error.
                        br.AddWarning(BusinessErrorKindsApplicationParametree.DonneeSaisieOuCalculeeObsolete, BusinessErrorResApplicationParametree.Parseur.DonneeSaisieOuCalculeeObsolete, noeudDonneeOuRelation.Texte);
                    }
                }
                else if (relationClasseMetier is RelationClasseMetierFiltreePourUtilisation && estRelationInverse)
                {
                    // A filtered relation cannot be followed backwards. The error names the
                    // relation by its label.
                    br.AddError(BusinessErrorKindsApplicationParametree.ParcoursRelationFiltreeInverseInterdit, BusinessErrorResApplicationParametree.Parseur.ParcoursRelationFiltreeInverseInterdit, relationClasseMetier.Libelle);
                }
            }

            if (br.IsSuccess && relationNuple != null)
            {
                if (infoDonnee.Periode != 0)
                {
                    // A relative period suffix cannot be applied to a nuple relation.
                    br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.ErreurPeriodeRelativeSurNuple, noeudDonneeOuRelation.Texte);
                }
            }

            if (br.IsSuccess)
            {
                // The node is built only when every check passed. The leaf is returned in both
                // cases, and after an error this call has not set its node.
                br.Merge(this.InitialiseNoeudCompilation(noeudDonneeOuRelation, noeudClasseOuNuple, noeudCriteres, infoDonnee, donneeDefinition, relationClasseMetier, relationNuple, estRelationInverse));
            }

            return noeudDonneeOuRelation;
        }

        /// <summary>
        /// Attaches the resolved element to the name leaf. It sets the leaf's node and id-based
        /// text, and for a relation replaces the node with the instance reached through it, so
        /// further dots can follow.
        /// </summary>
        private BusinessResult InitialiseNoeudCompilation(NoeudCompilation noeudDonneeOuRelation, NoeudInstanceClasseOuNuple noeudClasseOuNuple, Noeud noeudCriteres, ElementParametrablePeriode infoDonneeOuRelation, DonneeDefinitionPourUtilisation donneeDefinition, RelationClasseMetierPourUtilisation relationClasseMetier, RelationNuplePourUtilisation relationNuple, bool estRelationInverse)
        {
            var br = new BusinessResult();

            //// ConstruireNoeudDonneeOuRelation
            var noeudDonneOuRelations = ConstruireNoeudDonneeOuRelation(donneeDefinition, relationClasseMetier, relationNuple, infoDonneeOuRelation?.Periode ?? 0, estRelationInverse, noeudClasseOuNuple);
            noeudDonneeOuRelation.Noeud = noeudDonneOuRelations;

            // The text override uses whichever of the data, relation or nuple relation was found.
            RenseignerTexteSurchargeDonneeOuRelation(noeudDonneeOuRelation, infoDonneeOuRelation?.SuffixePerimetre, donneeDefinition, relationClasseMetier, relationNuple);

            //// ConstruireNoeudInstanceClasseOuNupletParRelation
            if (noeudDonneOuRelations is NoeudRelationClasseOuNuple noeudRelation)
            {
                // The selection criterion belongs to the instance at the far end of the relation,
                // not to the relation node.
                var brInstanciationRelation = this.ConstruireNoeudInstanceClasseOuNupleParRelation(noeudRelation, noeudCriteres, relationClasseMetier, estRelationInverse, relationNuple);
                br.Merge(brInstanciationRelation);
                if (br.IsSuccess)
                {
                    // The relation node stays reachable through the instance's NoeudRelation,
                    // which AjouterDonneeReferencee and the CUMULSURENFANTS and COMPTERENFANTS
                    // builders read back.
                    noeudDonneeOuRelation.Noeud = brInstanciationRelation.Value;
                }
            }

            return br;
        }

        /// <summary>
        /// Builds the node for the element found. One of the three descriptors is expected to be
        /// set; if none is, it returns null.
        /// </summary>
        private static Noeud ConstruireNoeudDonneeOuRelation(DonneeDefinitionPourUtilisation donneeDefinition, RelationClasseMetierPourUtilisation relationClasseMetier, RelationNuplePourUtilisation relationNuple, int periodeRelativeRelation, bool estRelationInverse, NoeudInstanceClasseOuNuple noeudInstance)
        {
            Noeud noeudDonneOuRelation = null;
            if (donneeDefinition != null)
            {
                // Virtual takes precedence over calculated, and calculated over entered data.
                if (donneeDefinition.EstVirtuelle)
                {
                    // Entier data are typed Decimal in the tree, so integer and decimal values
                    // combine freely in arithmetic and comparisons.
                    noeudDonneOuRelation = new NoeudDonneeVirtuelle
                    {
                        Id = donneeDefinition.Id,
                        TypeNoeud = donneeDefinition.TypeDonnee == EnumTypeDonnee.Entier ? EnumTypeDonnee.Decimal : donneeDefinition.TypeDonnee, //// Type Booklet en fin de constructeur de nuple, est converti en décimal
                        InstancePorteuseAbsolue = noeudInstance
                    };
                }
                else if (donneeDefinition.EstCalculee)
                {
                    // Only calculated data carry EstDecomposable.
                    noeudDonneOuRelation = new NoeudDonneeCalculee
                    {
                        Id = donneeDefinition.Id,
                        TypeNoeud = donneeDefinition.TypeDonnee == EnumTypeDonnee.Entier ? EnumTypeDonnee.Decimal : donneeDefinition.TypeDonnee, //// Type Booklet en fin de constructeur de nuple, est converti en décimal
                        InstancePorteuseAbsolue = noeudInstance,
                        EstDecomposable = donneeDefinition.EstDecomposable
                    };
                }
                else
                {
                    noeudDonneOuRelation = new NoeudDonneeSaisie
                    {
                        Id = donneeDefinition.Id,
                        TypeNoeud = donneeDefinition.TypeDonnee == EnumTypeDonnee.Entier ? EnumTypeDonnee.Decimal : donneeDefinition.TypeDonnee, //// Type Booklet en fin de constructeur de nuple, est converti en décimal
                        InstancePorteuseAbsolue = noeudInstance
                    };
                }

                // Power is 1 for monetary data and 0 otherwise, taken from the definition's own
                // type before the Entier mapping.
                noeudDonneOuRelation.PuissanceMonetaire = donneeDefinition.TypeDonnee == EnumTypeDonnee.Monetaire ? 1 : 0;
            }
            else if (relationClasseMetier != null)
            {
                // Filtered relations are recognised by the type of their descriptor.
                bool estFiltree = relationClasseMetier is RelationClasseMetierFiltreePourUtilisation;
                // An instance of a mapped class gets a mapped relation node carrying the mapping
                // type and the relation's label. This variant has no relative period.
                if (noeudInstance is INoeudMappage noeudInstanceMappage)
                {
                    noeudDonneOuRelation = new NoeudRelationClasseMetierMappage
                    {
                        Id = relationClasseMetier.Id,
                        InstancePorteuseAbsolue = noeudInstance,
                        EstRelationInverse = estRelationInverse,
                        EstRelationFiltree = estFiltree,
                        TypeClasseMappage = noeudInstanceMappage.TypeClasseMappage,
                        NomElementCorrespondant = relationClasseMetier.Libelle
                    };
                }
                else
                {
                    // Ordinary relations keep the period parsed from the name, which
                    // InstancePorteuseAbsolueContientPeriodeAnterieure later reads.
                    noeudDonneOuRelation = new NoeudRelationClasseMetier
                    {
                        Id = relationClasseMetier.Id,
                        InstancePorteuseAbsolue = noeudInstance,
                        EstRelationInverse = estRelationInverse,
                        EstRelationFiltree = estFiltree,
                        PeriodeRelative = periodeRelativeRelation
                    };
                }
            }
            else if (relationNuple != null)
            {
                // Nuple relations keep only their id and carrying instance.
                noeudDonneOuRelation = new NoeudRelationNuple
                {
                    Id = relationNuple.Id,
                    InstancePorteuseAbsolue = noeudInstance
                };
            }

            return noeudDonneOuRelation;
        }

        /// <summary>
        /// Creates the instance at the far end of a relation and links it back to the relation
        /// node.
        /// </summary>
        private BusinessResult<NoeudInstanceClasseOuNupleParRelation> ConstruireNoeudInstanceClasseOuNupleParRelation(NoeudRelationClasseOuNuple noeudRelation, Noeud noeudCriteres, RelationClasseMetierPourUtilisation relationClasseMetierEnCours, bool estRelationInverse, RelationNuplePourUtilisation relationNuple)
        {
            var br = new BusinessResult<NoeudInstanceClasseOuNupleParRelation>();

            //// ConstruireInstanceClasseOuNupleParRelation
            if (relationClasseMetierEnCours != null)
            {
                // Cas Classe.RELATION ou Classe.Relation
                var brConsultationClasseMetier = estRelationInverse ?
                    this._fournisseur.ObtenirClasseParametree(relationClasseMetierEnCours.ClasseMetierParentId) :
                    this._fournisseur.ObtenirClasseParametree(relationClasseMetierEnCours.ClasseMetierEnfantId);
                // Forward relations lead to the child class and inverse ones to the parent class.
                // That class is fetched to see whether it is mapped.
                br.Merge(brConsultationClasseMetier);
                if (br.IsSuccess)
                {
                    // A mapped class gets the mapped instance variant, named by its class code and
                    // carrying its mapping type.
                    if (brConsultationClasseMetier.Value != null && brConsultationClasseMetier.Value.TypeClasseMappage.HasValue)
                    {
                        // Cas d'une classe utilisée dans une relation avec mappage
                        br.Value = new NoeudInstanceClasseParRelationMappage
                        {
                            Id = estRelationInverse ? relationClasseMetierEnCours.ClasseMetierParentId : relationClasseMetierEnCours.ClasseMetierEnfantId,
                            TypeClasseMappage = brConsultationClasseMetier.Value.TypeClasseMappage.Value,
                            NomElementCorrespondant = brConsultationClasseMetier.Value.CodeClasse
                        };
                    }
                    else
                    {
                        br.Value = new NoeudInstanceClasseParRelation
                        {
                            Id = estRelationInverse ? relationClasseMetierEnCours.ClasseMetierParentId : relationClasseMetierEnCours.ClasseMetierEnfantId
                        };
                    }
                }
            }
            else if (relationNuple != null)
            {
                // Cas Nuple.Relation
                br.Value = new NoeudInstanceNupleParRelation
                {
                    Id = relationNuple.NupleEnfantId
                };
            }

            //// Initialiser le lien entre le noeud de relaton et le noeud d'instance
            if (br.Value != null)
            {
                // If the class lookup failed, Value is null and nothing is linked. The caller then
                // keeps the relation node in the leaf.
                br.Value.NoeudRelation = noeudRelation;

                if (noeudCriteres != null)
                {
                    // The criterion written on the relation filters the instances reached through
                    // it.
                    NoeudRules.AjouterManipulation(br.Value, noeudCriteres);
                }
            }

            return br;
        }

        /// <summary>
        /// Tells whether the path to an instance goes through another period, which makes a
        /// self-reference acceptable to InitialiseNoeudDonnee. Null input gives false.
        /// </summary>
        private static bool InstancePorteuseAbsolueContientPeriodeAnterieure(NoeudInstanceClasseOuNuple noeudInstancePorteuse)
        {
            var result = false;
            if (noeudInstancePorteuse != null)
            {
                // NoeudRules.ConstruirePileCompilation yields the instances that make up the path.
                // The first qualifying step ends the search.
                foreach (var noeudInstance in NoeudRules.ConstruirePileCompilation(noeudInstancePorteuse))
                {
                    //// Cas d'une relation
                    if (noeudInstance is NoeudInstanceClasseOuNupleParRelation noeudInstanceParent)
                    {
                        // A relation step counts only when it is an ordinary class relation with a
                        // negative relative period. Other relation steps are skipped.
                        if (!(noeudInstanceParent.NoeudRelation is NoeudRelationClasseMetier noeudRelation && noeudRelation.PeriodeRelative < 0))
                        {
                            continue;
                        }

                        result = true;
                        break;
                    }
                    else
                    {
                        //// Cas d'une classe
                        if (noeudInstance is NoeudInstanceClasseMetier noeudClasseParent && noeudClasseParent.PeriodeRelative != 0)
                        {
                            // A class step counts for any non-zero relative period, negative or
                            // positive.
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Value reports whether the name is THIS or MOIMEME, and errors are added for forms those
        /// keywords cannot take. Value is set even when an error is added.
        /// </summary>
        private static BusinessResult<bool> VerifierNoeudThisClasseOuNuple(NoeudCompilation noeudClasseOuNuple, Noeud noeudCriteres, Guid? classeMetierId)
        {
            var br = new BusinessResult<bool>();

            // Period and perimeter are split off first, so a keyword followed by a suffix is still
            // recognised.
            var infoClasse = ElementParametrableRules.ConstituerElementParametrablePeriode(noeudClasseOuNuple.Texte.ToUpper(CultureInfo.InvariantCulture));
            br.Value = infoClasse.IdentifiantMetier.Equals(_motcleThis, StringComparison.OrdinalIgnoreCase) || infoClasse.IdentifiantMetier.Equals(_motcleMoiMeme, StringComparison.OrdinalIgnoreCase);

            // Checks in order: a missing containing class; then a prefix matched by
            // ^\w{3}-(THIS|MOIMEME) on the upper-cased text, meaning exactly three word characters
            // and a dash, e.g. ABC-THIS; then, if br is still successful, a period or criterion.
            if (br.Value)
            {
                if (classeMetierId.IsNullOrEmpty())
                {
                    // Conditions and extractions compile without a containing class, so the
                    // keywords cannot be used there.
                    br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.ErreurThisHorsClasse, infoClasse.IdentifiantMetier);
                }
                else if (Regex.IsMatch(noeudClasseOuNuple.Texte.ToUpperInvariant(), string.Format(CultureInfo.InvariantCulture, @"^\w{0}-({1}|{2})", "{3}", _motcleThis, _motcleMoiMeme), RegexOptions.None, Constants.RegexDefaultMatchTimeout))
                {
                    // 19P2 => Le THIS ne se met pas avec le préfixe : GI-THIS
                    br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.ErreurThisAvecPrefixe);
                }
                else if (br.IsSuccess)
                {
                    //// Pour utiliser THIS, il ne faut pas donner de période ou encore un critère.
                    if (infoClasse.Periode != 0 || noeudCriteres != null)
                    {
                        // THIS denotes the current instance, so it cannot be combined with a
                        // relative period or a criterion.
                        br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.ErreurThisAvecCritere);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Resolves a name leaf to a class or nuple instance, stores the result in that same leaf
        /// and returns it. Returns null after an error.
        /// </summary>
        private NoeudCompilation InitialiseNoeudClasseMetierOuNuple(NoeudCompilation noeudClasseOuNuple, Noeud noeudCriteres, Guid? classeMetierId, ref BusinessResult br)
        {
            var infoClasseOuNuple = ElementParametrableRules.ConstituerElementParametrablePeriode(noeudClasseOuNuple.Texte.ToUpper(CultureInfo.InvariantCulture));
            ClasseParametree classeParametree = null;
            NupleParametre nupleParametre = null;
            BusinessResult<ClasseParametree> brObtenirClasseOuNuple;

            // The THIS checks run first; a failure stops resolution before any lookup.
            var brVerifierCasThis = VerifierNoeudThisClasseOuNuple(noeudClasseOuNuple, noeudCriteres, classeMetierId);
            br.Merge(brVerifierCasThis);
            if (!br.IsSuccess)
            {
                return null;
            }

            // THIS and MOIMEME resolve by the containing class id, not by name.
            if (brVerifierCasThis.Value)
            {
                // T-86124 - Si on commence avec THIS ou MOIMEME alors c'est forcement la classe en cours de compilation.
                brObtenirClasseOuNuple = this._fournisseur.ObtenirClasseParametree(classeMetierId.Value);
            }
            else
            {
                // Other names are looked up by perimeter suffix and business identifier.
                brObtenirClasseOuNuple = this._fournisseur.ObtenirClasseParametree(infoClasseOuNuple.SuffixePerimetre, infoClasseOuNuple.IdentifiantMetier);
            }

            br.Merge(brObtenirClasseOuNuple);
            if (!br.IsSuccess)
            {
                return null;
            }

            if (brObtenirClasseOuNuple.Value != null)
            {
                classeParametree = brObtenirClasseOuNuple.Value;
            }

            NoeudInstanceClasseOuNuple noeudClasseOuNupleMetier = null;

            if (classeParametree == null)
            {
                // A name that is not a class is tried as a nuple. If neither matches, the
                // unknown-element error quotes the text.
                var brObternirNuple = this._fournisseur.ObtenirNuple(infoClasseOuNuple.SuffixePerimetre, infoClasseOuNuple.IdentifiantMetier);
                br.Merge(brObternirNuple);
                if (!br.IsSuccess)
                {
                    return null;
                }

                if (brObternirNuple.Value != null)
                {
                    nupleParametre = brObternirNuple.Value;
                }

                if (nupleParametre == null)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.DonneeSaisieOuCalculeeInconnue, BusinessErrorResApplicationParametree.Parseur.DonneeSaisieOuCalculeeInexistante, noeudClasseOuNuple.Texte);

                    return null;
                }

                //// Le suffixe de période ne s'applique pas aux Nuples.
                if (infoClasseOuNuple.Periode != 0)
                {
                    // Relative periods apply only to classes, so a nuple name with a period suffix
                    // is refused.
                    br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.ErreurPeriodeRelativeSurNuple, noeudClasseOuNuple.Texte);

                    return null;
                }

                // 19p1 => on ne peut plus utiliser les adresses directes d'élements => on ne peut plus compiler les constructeurs de nuple
                noeudClasseOuNupleMetier = new NoeudInstanceNuple();
                noeudClasseOuNupleMetier.Id = nupleParametre.Id;
            }
            else
            {
                // Classes keep the relative period parsed from the name and whether they were
                // named by THIS.
                noeudClasseOuNupleMetier = CreerNoeudInstanceClasseMetier(infoClasseOuNuple, brVerifierCasThis.Value, classeParametree);
            }

            // The instance and any criterion are attached before the text override, which needs
            // the class or nuple found.
            RenseignerNoeudClasseOuNuple(noeudClasseOuNuple, noeudCriteres, noeudClasseOuNupleMetier);
            RenseignerTexteSurchargeClasseOuNuple(noeudClasseOuNuple, infoClasseOuNuple.SuffixePerimetre, classeParametree, nupleParametre);

            return noeudClasseOuNuple;
        }

        private static void RenseignerNoeudClasseOuNuple(NoeudCompilation noeudClasseOuNuple, Noeud noeudCriteres, NoeudInstanceClasseOuNuple noeudInstance)
        {
            noeudClasseOuNuple.Noeud = noeudInstance;

            if (noeudCriteres != null)
            {
                // The Filtrer wrapper takes the instance's type, so the manipulation is typed like
                // the instance it applies to.
                noeudCriteres.TypeNoeud = noeudInstance.TypeNoeud;
                NoeudRules.AjouterManipulation(noeudInstance, noeudCriteres);
            }
        }

        private static NoeudInstanceClasseOuNuple CreerNoeudInstanceClasseMetier(ElementParametrablePeriode infoClasseOuNuple, bool estThis, ClasseParametree classe)
        {
            NoeudInstanceClasseOuNuple noeudInstance;
            // A class with a mapping type gets the mapped instance variant, carrying the mapping
            // type and class code.
            if (classe.TypeClasseMappage.HasValue)
            {
                noeudInstance = new NoeudInstanceClasseMetierMappage
                {
                    Id = classe.Id,
                    PeriodeRelative = infoClasseOuNuple.Periode,
                    TypeClasseMappage = classe.TypeClasseMappage.Value,
                    NomElementCorrespondant = classe.CodeClasse,
                    EstMoiMeme = estThis
                };
            }
            else
            {
                noeudInstance = new NoeudInstanceClasseMetier { Id = classe.Id, PeriodeRelative = infoClasseOuNuple.Periode, EstMoiMeme = estThis };
            }

            return noeudInstance;
        }

        private static void RenseignerTexteSurchargeClasseOuNuple(NoeudCompilation noeudClasseOuNuple, string perimetre, ClasseParametree classe, NupleParametre nuple)
        {
            // Classes are matched by their code and nuples by their label. A null class means a
            // nuple was found.
            if (classe != null)
            {
                RenseignerTexteSurcharge(noeudClasseOuNuple, perimetre, classe.CodeClasse, classe.Id);
            }
            else
            {
                RenseignerTexteSurcharge(noeudClasseOuNuple, perimetre, nuple.Libelle, nuple.Id);
            }
        }

        private static void RenseignerTexteSurchargeDonneeOuRelation(NoeudCompilation noeudDonneeOuRelation, string perimetre, DonneeDefinitionPourUtilisation donneeDefinition, RelationClasseMetierPourUtilisation relationClasse, RelationNuplePourUtilisation relationNuple)
        {
            // Data are matched by business code and relations by label. When neither data nor
            // class relation is set, the nuple relation is used.
            if (donneeDefinition != null)
            {
                RenseignerTexteSurcharge(noeudDonneeOuRelation, perimetre, donneeDefinition.CodeMetier, donneeDefinition.Id);
            }
            else if (relationClasse != null)
            {
                RenseignerTexteSurcharge(noeudDonneeOuRelation, perimetre, relationClasse.Libelle, relationClasse.Id);
            }
            else
            {
                RenseignerTexteSurcharge(noeudDonneeOuRelation, perimetre, relationNuple.Libelle, relationNuple.Id);
            }
        }

        /// <summary>
        /// Rewrites the leaf text so the element is named by its id. The pattern is
        /// perimeter-label, or just the label without a perimeter, matched ignoring case. The
        /// replacement wraps the id in § with a perimeter, or in # without.
        /// </summary>
        private static void RenseignerTexteSurcharge(NoeudCompilation noeudDonneeOuRelation, string perimetre, string libelle, Guid id)
        {
            var avecPerimetre = !string.IsNullOrWhiteSpace(perimetre);
            var regEx = string.Format(CultureInfo.InvariantCulture, avecPerimetre ? @"{0}-{1}" : @"{1}", perimetre, libelle);
            // Example: perimeter ABC, label CLIENT and id g turn ABC-CLIENT into §g§; with no
            // perimeter, CLIENT becomes #g#. Text outside the match, such as a period suffix, is
            // kept.
            var remplacement = string.Format(CultureInfo.InvariantCulture, @"{0}{1}{0}", avecPerimetre ? @"§" : "#", id);
            // Texte is left unchanged, so error messages and ReconstituerFormule still show the
            // original name. Only ExpressionInterne uses the override.
            noeudDonneeOuRelation.TexteSurcharge = Regex.Replace(noeudDonneeOuRelation.Texte, regEx, remplacement, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);
        }

        /// <summary>
        /// Créer un noeud de la fonction CUMULSURENFANTS depuis une réduction.
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>noeud de la fonction CUMULSURENFANTS</returns>
        private NoeudCompilation CreerNoeudCumulSurEnfants(GOLD.Reduction reduction, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId, ref BusinessResult br)
        {
            NoeudCompilation noeud = null;

            // The containing class is resolved through the synthetic name THIS, so the function
            // needs a classeMetierId. Without one, the THIS check fails and nothing is built.
            var compilationClasseMetier = this.InitialiseNoeudClasseMetierOuNuple(new NoeudCompilation(_motcleThis), null, classeMetierId, ref br);
            if (compilationClasseMetier?.Noeud != null)
            {
                // Child 4, the property to accumulate, is compiled again from its reduction rather
                // than read from its Tag, using the same context.
                var compilationNoeudDonneeOuRelation = this.CreerNoeudReduction(((GOLD.TokenList)reduction)[4].Data as GOLD.Reduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);

                if (br.IsSuccess)
                {
                    // The accumulated data must be read from an instance that has no criterion or
                    // sort attached.
                    if (compilationNoeudDonneeOuRelation.Noeud is NoeudDonnee noeudDonnee)
                    {
                        var instanceClasse = noeudDonnee.InstancePorteuseAbsolue;
                        if (instanceClasse != null && NoeudRules.ObtenirListeManipulations(instanceClasse).Count > 0)
                        {
                            br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, BusinessErrorResApplicationParametree.Parseur.CritereSelectionCumulSurEnfantIncorrect);
                        }
                    }
                }

                NoeudCompilation noeudCritere = null;
                // Child 6, present when there are more than six children, is the optional
                // condition. It must be boolean, and the error quotes its text rebuilt by
                // ReconstituerFormule.
                if (br.IsSuccess && ((GOLD.TokenList)reduction).Count() > 6)
                {
                    var critereReduction = reduction[6].Data as GOLD.Reduction;
                    noeudCritere = this.CreerNoeudReduction(critereReduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);
                    if (br.IsSuccess && noeudCritere != null && noeudCritere.Noeud.TypeNoeud != EnumTypeDonnee.Bool)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceTypeRetour, BusinessErrorResApplicationParametree.Parseur.IncoherenceTypeRetour, ReconstituerFormule(critereReduction), EnumTypeDonnee.Bool.GetResourceString(), noeudCritere.Noeud.TypeNoeud.GetResourceString());
                    }
                }

                if (br.IsSuccess)
                {
                    // Child 2 names the relation. It is resolved on the containing class with
                    // circular checking passed as true, and the condition is attached to the
                    // instance reached through the relation.
                    var noeudRelation = this.InitialiseNoeudDonnee(((GOLD.TokenList)reduction)[2].Data as NoeudCompilation, compilationClasseMetier.Noeud as NoeudInstanceClasseOuNuple, noeudCritere?.Noeud, true, classeMetierId, donneeDefinitionId, ref br);
                    // The ternary node holds the relation node taken back from that instance, the
                    // accumulated data and the optional condition.
                    var noeudTernaire = new NoeudTernaire() { FilsUn = (noeudRelation.Noeud as NoeudInstanceClasseParRelation)?.NoeudRelation as Noeud, FilsDeux = compilationNoeudDonneeOuRelation.Noeud, FilsTrois = noeudCritere?.Noeud, Operateur = EnumOperateurTernaire.CumulSurEnfants };

                    // The result takes the accumulated data's type and monetary power.
                    DeterminerTypeNoeudTernaire(noeudTernaire, ref br);

                    if (br.IsSuccess)
                    {
                        noeud = new NoeudCompilation(noeudTernaire);
                    }
                }
            }

            return noeud;
        }

        /// <summary>
        /// Créer un noeud de la fonction COMPTERENFANTS depuis une réduction.
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="verifierReferencementCirculaire">True si la vérification de récursivité doit être réalisée (Les fonctions CUMULSURENFANTS et COMPTERENFANTS provoque une évaluation récursive)</param>
        /// <param name="classeMetierId">Identifiant de la classe qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée qui contient la formule (null pour une formule de condition ou d'extraction).</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>noeud de la fonction COMPTERENFANTS</returns>
        private NoeudCompilation CreerNoeudCompterEnfants(GOLD.Reduction reduction, bool verifierReferencementCirculaire, Guid? classeMetierId, Guid? donneeDefinitionId, ref BusinessResult br)
        {
            NoeudCompilation noeud = null;

            // The containing class is resolved the same way as for CUMULSURENFANTS.
            var compilationClasseMetier = this.InitialiseNoeudClasseMetierOuNuple(new NoeudCompilation(_motcleThis), null, classeMetierId, ref br);
            if (compilationClasseMetier?.Noeud != null)
            {
                NoeudCompilation noeudCritere = null;
                // The optional condition is child 4, present when there are more than four
                // children.
                if (reduction.Count() > 4)
                {
                    var critereReduction = reduction[4].Data as GOLD.Reduction;
                    noeudCritere = this.CreerNoeudReduction(critereReduction, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);
                    if (br.IsSuccess && noeudCritere != null && noeudCritere.Noeud.TypeNoeud != EnumTypeDonnee.Bool)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceTypeRetour, BusinessErrorResApplicationParametree.Parseur.IncoherenceTypeRetour, ReconstituerFormule(critereReduction), EnumTypeDonnee.Bool.GetResourceString(), noeudCritere.Noeud.TypeNoeud.GetResourceString());
                    }
                }

                if (br.IsSuccess)
                {
                    // Child 2 names the relation. Here circular checking follows the caller's
                    // flag.
                    var noeudRelation = this.InitialiseNoeudDonnee(((GOLD.TokenList)reduction)[2].Data as NoeudCompilation, compilationClasseMetier.Noeud as NoeudInstanceClasseOuNuple, noeudCritere?.Noeud, verifierReferencementCirculaire, classeMetierId, donneeDefinitionId, ref br);
                    // The binary node holds the relation node and the optional condition.
                    // DeterminerTypeNoeudBinaire always types it Decimal.
                    var noeudBinaire = new NoeudBinaire() { FilsGauche = (noeudRelation?.Noeud as NoeudInstanceClasseParRelation)?.NoeudRelation as Noeud, FilsDroit = noeudCritere?.Noeud, Operateur = EnumOperateurBinaire.CompterEnfants };

                    this.DeterminerTypeNoeudBinaire(noeudBinaire, ref br);

                    if (br.IsSuccess)
                    {
                        noeud = new NoeudCompilation(noeudBinaire);
                    }
                }
            }

            return noeud;
        }

        /// <summary>
        /// Rebuilds source text from a reduction by joining leaf texts depth-first; a null
        /// reduction gives an empty string. Only the leaves' own Texte is used, not overrides, and
        /// anything the parser did not keep as a token is absent.
        /// </summary>
        private static string ReconstituerFormule(GOLD.Reduction reduction)
        {
            StringBuilder builder = new StringBuilder();
            if (reduction != null)
            {
                for (int i = 0; i < reduction.Count(); i++)
                {
                    NoeudCompilation noeudCompilation = reduction[i].Data as NoeudCompilation;
                    if (noeudCompilation != null)
                    {
                        builder.Append(noeudCompilation.Texte);
                    }
                    else
                    {
                        // A child that is neither a leaf nor a reduction recurses with null and
                        // adds nothing.
                        builder.Append(ReconstituerFormule(reduction[i].Data as GOLD.Reduction));
                    }
                }
            }

            return builder.ToString();
        }

        private static NoeudCompilation CreerNoeudFonctionExtrac(GOLD.Reduction reduction, ref BusinessResult br)
        {
            // extrac(,,,)
            var texteAChercher = ObtenirEnfant(reduction, 2).Noeud;
            // The arguments are children 2, 4 and 6: the text, the cut character and the position.
            // Both of the last two must be typed Decimal.
            var caractereDeCoupe = ObtenirEnfant(reduction, 4).Noeud;
            var positionElementARecuperer = ObtenirEnfant(reduction, 6).Noeud;

            var noeud = new NoeudTernaire() { FilsUn = texteAChercher, FilsDeux = caractereDeCoupe, FilsTrois = positionElementARecuperer, Operateur = EnumOperateurTernaire.Extrac };

            // Typed directly rather than through DeterminerTypeNoeudTernaire. The result is a
            // String.
            DeterminerTypeNoeudTernaireExtrac(noeud, ref br);

            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeud);
            }

            return null;
        }

        /// <summary>
        /// Crée le noeud ternaire pour la fonction concatenerTexteEnrichi(arg1, arg2 [, arg3])
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="br">Business result contenant les erreurs pour la compilation</param>
        /// <returns>Un NoeudCompilation contenant un noeud ternaire</returns>
        private static NoeudCompilation CreerNoeudFonctionConcatenerTexteEnrichi(GOLD.Reduction reduction, ref BusinessResult br)
        {
            // concatenerTexteEnrichi(TEXTEENRICHI , TEXTEENRICHI[, STRING])
            var texteGauche = ObtenirEnfant(reduction, 2).Noeud;
            // The two rich texts are children 2 and 4.
            var texteDroite = ObtenirEnfant(reduction, 4).Noeud;
            NoeudCompilation texteInfosSup = null;
            // The optional third argument exists when there are more than six children. It is
            // skipped if br already failed.
            if (br.IsSuccess && reduction.Count() > 6)
            {
                texteInfosSup = ObtenirEnfant(reduction, 6);
            }

            var noeud = new NoeudTernaire() { FilsUn = texteGauche, FilsDeux = texteDroite, FilsTrois = texteInfosSup?.Noeud, Operateur = EnumOperateurTernaire.ConcatenerTexteEnrichi };

            // Both texts must be TextEnrichi and the optional third argument a String. The result
            // is TextEnrichi.
            DeterminerTypeNoeudTernaire(noeud, ref br);

            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeud);
            }

            return null;
        }

        private NoeudCompilation CreerNoeudFonctionBinaire(GOLD.Reduction reduction, EnumOperateurBinaire operateur, ref BusinessResult br)
        {
            // fn ( a , b ): the arguments are children 2 and 4.
            var filsGauche = ObtenirEnfant(reduction, 2).Noeud;
            var filsDroit = ObtenirEnfant(reduction, 4).Noeud;
            var noeud = new NoeudBinaire { FilsGauche = filsGauche, Operateur = operateur, FilsDroit = filsDroit };

            this.DeterminerTypeNoeudBinaire(noeud, ref br);
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeud);
            }

            return null;
        }

        /// <summary>
        /// Crée un NoeudCompilation contenant un noeud binaire pour la fonction 'concatenerListeTexteEnrichi(arg1 [, arg2])
        /// </summary>
        /// <param name="reduction">La reduction de l'Ast correspondante à la fonction</param>
        /// <param name="br">Le business result pour gérer les erreurs</param>
        /// <returns>Le noeud compilation contenant le noeud binaire</returns>
        private NoeudCompilation CreerNoeudFonctionConcatenerListeTexteEnrichi(GOLD.Reduction reduction, ref BusinessResult br)
        {
            // concatenerListeTexteEnrichi(TEXTEENRICHI[, STRING])
            var texteGauche = ObtenirEnfant(reduction, 2).Noeud;
            NoeudCompilation texteInfosSup = null;
            // The optional separator is child 4, present when there are more than four children.
            if (br.IsSuccess && reduction.Count() > 4)
            {
                texteInfosSup = ObtenirEnfant(reduction, 4);
            }

            var noeud = new NoeudBinaire() { FilsGauche = texteGauche, Operateur = EnumOperateurBinaire.ConcatenerListeTexteEnrichi, FilsDroit = texteInfosSup?.Noeud };

            this.DeterminerTypeNoeudBinaire(noeud, ref br);

            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeud);
            }

            return null;
        }

        private NoeudCompilation CreerNoeudFonctionManipulation(GOLD.Reduction reduction, EnumOperateurBinaire operateur, ref BusinessResult br)
        {
            // The sort node starts with only its operator; its operands are set below.
            var noeud = new NoeudBinaire { Operateur = operateur };

            //// On récupère le noeud de la classe ou nuple initial (cas d'une classe ou nuple enchainée) pour lui affecter la manipulation.
            NoeudInstanceClasseOuNuple noeudInstanceClasseOuNuple = null;
            // Scans children from last to first and keeps the first sub-reduction whose node is a
            // class or nuple instance. That instance receives the manipulation.
            for (int i = reduction.Count() - 1; i >= 0; i--)
            {
                if (((reduction[i].Data as GOLD.Reduction)?.Tag as NoeudCompilation)?.Noeud != null)
                {
                    if (((reduction[i].Data as GOLD.Reduction)?.Tag as NoeudCompilation)?.Noeud is NoeudInstanceClasseOuNuple)
                    {
                        noeudInstanceClasseOuNuple = (NoeudInstanceClasseOuNuple)((reduction[i].Data as GOLD.Reduction).Tag as NoeudCompilation).Noeud;
                        break;
                    }
                }
            }

            if (operateur == EnumOperateurBinaire.Trier)
            {
                // With more than five children, both the sort key (child 3) and the direction
                // label (child 5) are present. Otherwise only the key is read.
                if (reduction.Count() > 5)
                {
                    noeud.FilsGauche = ObtenirEnfant(reduction, 3).Noeud;
                    noeud.FilsDroit = ObtenirEnfant(reduction, 5).Noeud;
                }
                else
                {
                    // Une fonction trier() possible sans argument, pour trier en natif.
                    noeud.FilsGauche = ObtenirEnfant(reduction, 3).Noeud;
                    noeud.FilsDroit = null;
                }
            }
            else
            {
                noeud.FilsGauche = ObtenirEnfant(reduction, 2)?.Noeud;
                noeud.FilsDroit = ObtenirEnfant(reduction, 4)?.Noeud;
            }

            // For TRIER the type is InstanceClasseMetier, and a direction that is not a String is
            // an error.
            this.DeterminerTypeNoeudBinaire(noeud, ref br);

            if (br.IsSuccess)
            {
                if (noeudInstanceClasseOuNuple != null)
                {
                    // The sort is attached to the instance itself, so the reduction's result is
                    // that instance, not the binary node.
                    NoeudRules.AjouterManipulation(noeudInstanceClasseOuNuple, noeud);

                    ////Cas particulière, on une surcharge de texte avec l'id, ce n'est pas "valide" avec la manipulation donc on change
                    BusinessResult<ClasseParametree> br2 = this._fournisseur.ObtenirClasseParametree(noeudInstanceClasseOuNuple.Id);
                    // The class is fetched again so the returned node's text is perimeter-code
                    // rather than an id-based override.
                    br.Merge(br2);
                    if (br.IsSuccess)
                    {
                        // Example: perimeter ABC and code CLIENT give the text ABC-CLIENT.
                        return new NoeudCompilation(noeudInstanceClasseOuNuple) { Texte = br2.Value.Perimetre + "-" + br2.Value.CodeClasse };
                    }
                }

                return new NoeudCompilation(noeudInstanceClasseOuNuple);
            }

            return null;
        }

        /// <summary>
        /// Crée NoeudCompilation avec noeud à gauche ou à droite, avec texte
        /// </summary>
        /// <param name="reduction">texte ou noeud à gauche</param>
        /// <param name="operateur">Operateur Unaire</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>NoeudCompilation</returns>
        private NoeudCompilation CreerNoeudFonctionUnaire(GOLD.Reduction reduction, EnumOperateurUnaire operateur, ref BusinessResult br)
        {
            // fn ( x ): the single argument is child 2.
            var noeudUnaire = new NoeudUnaire { Operateur = operateur, Fils = ObtenirEnfant(reduction, 2).Noeud };
            this.DeterminerTypeNoeudUnaire(noeudUnaire, ref br);
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeudUnaire);
            }

            return null;
        }

        /// <summary>
        /// Crée le noeud d'information contexte.
        /// </summary>
        /// <param name="typeInformation">Le type d'information contexte demandé.</param>
        /// <param name="br">Le businessResult.</param>
        /// <returns>NoeudCompilation.</returns>
        private static NoeudCompilation CreerNoeudInformationContexte(EnumTypeInformationContexte typeInformation, ref BusinessResult br)
        {
            // No argument is read; the type follows the kind of information requested.
            var noeudInfo = new NoeudInformationContexte { TypeInformation = typeInformation };
            DeterminerTypeNoeudInformationContexte(noeudInfo, ref br);
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeudInfo);
            }

            return null;
        }

        /// <summary>
        /// Création d'un noeud fonction LireDonneeExterne
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="operateur">Operateur Unaire</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>NoeudCompilation</returns>
        private NoeudCompilation CreerNoeudFonctionLireDonneeExterne(GOLD.Reduction reduction, EnumOperateurUnaire operateur, ref BusinessResult br)
        {
            // Child 2 is the literal token itself, not a sub-reduction, so it is turned into a
            // String constant here. The String check in DeterminerTypeNoeudUnaire therefore always
            // passes.
            var noeudUnaire = new NoeudUnaire { Operateur = operateur, Fils = CreerNoeudConstant(reduction[2].Data as NoeudCompilation, EnumTypeDonnee.String, ref br).Noeud };
            this.DeterminerTypeNoeudUnaire(noeudUnaire, ref br);
            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeudUnaire);
            }

            return null;
        }

        /// <summary>
        /// Crée NoeudCompilation avec noeud filsCompte, listeParametreCompte 
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <param name="operateur">Operateur Unaire</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>NoeudCompilation</returns>
        private NoeudCompilation CreerNoeudFonctionComptable(GOLD.Reduction reduction, EnumOperateurFonctionComptable operateur, ref BusinessResult br)
        {
            ////Construction d'une liste de Noeud
            var listeParametre = ObtenirNoeudFonctionComptableListeParametre(reduction);
            // Parameter positions: 0 start account, 1 end account, 2 balance type. Then 3 period
            // and 4 journal, or for NBECR 3 and 4 a second range and 5 a second balance type.
            // Missing positions read null. The balance type parses case-insensitively; empty gives
            // null, and an unknown name makes Enum.Parse throw.
            var noeudFonctionComptable = new NoeudFonctionComptableComplementaire
            {
                CompteDebut = listeParametre.ElementAtOrDefault(0) as Noeud, //// Noeud
                CompteFin = listeParametre.ElementAtOrDefault(1), //// default(Noeud) si rien
                TypeDeSolde = string.IsNullOrEmpty(listeParametre?.ElementAtOrDefault(2)?.ToString()) ? default(EnumTypeDeSolde?) : (EnumTypeDeSolde)Enum.Parse(typeof(EnumTypeDeSolde), listeParametre?.ElementAtOrDefault(2)?.ToString(), true),
            };

            // Functions other than NBECR take the period argument and the journal type or class
            // from positions 3 and 4.
            if (operateur != EnumOperateurFonctionComptable.NbEcr)
            {
                noeudFonctionComptable.ArgumentPeriode = listeParametre.ElementAtOrDefault(3);
                noeudFonctionComptable.TypeOuClasseJournal = listeParametre.ElementAtOrDefault(4);
            }
            else
            {
                noeudFonctionComptable.CompteDebut2 = listeParametre.ElementAtOrDefault(3) as Noeud;

                // A missing or empty second end account defaults to the second start account,
                // giving a one-account range.
                if (listeParametre.ElementAtOrDefault(4) == null || string.Empty.Equals(listeParametre.ElementAtOrDefault(4)))
                {
                    noeudFonctionComptable.CompteFin2 = noeudFonctionComptable.CompteDebut2;
                }
                else
                {
                    noeudFonctionComptable.CompteFin2 = listeParametre.ElementAtOrDefault(4) as Noeud;
                }

                // The second balance type is parsed like the first, from position 5.
                noeudFonctionComptable.TypeDeSolde2 = string.IsNullOrEmpty(listeParametre?.ElementAtOrDefault(5)?.ToString()) ? default(EnumTypeDeSolde?) : (EnumTypeDeSolde)Enum.Parse(typeof(EnumTypeDeSolde), listeParametre?.ElementAtOrDefault(5)?.ToString(), true);

                // NBECR is typed Entier already here.
                noeudFonctionComptable.TypeNoeud = EnumTypeDonnee.Entier;
            }

            noeudFonctionComptable.Operateur = operateur;

            // Account checks run only if nothing failed earlier in this reduction.
            if (br.IsSuccess)
            {
                br.Merge(this.VerifierNoeudFonctionComptable(listeParametre, noeudFonctionComptable));
            }

            if (br.IsSuccess)
            {
                // Result types: balances and movements are Monetaire with power 1, quantities are
                // Decimal, the account label is a String, and counts are Entier.
                switch (operateur)
                {
                    case EnumOperateurFonctionComptable.Solde:
                    case EnumOperateurFonctionComptable.SoldeDeb:
                    case EnumOperateurFonctionComptable.SoldeCred:
                    case EnumOperateurFonctionComptable.MouDeb:
                    case EnumOperateurFonctionComptable.MouCred:
                        noeudFonctionComptable.TypeNoeud = EnumTypeDonnee.Monetaire;
                        noeudFonctionComptable.PuissanceMonetaire = 1;
                        break;
                    case EnumOperateurFonctionComptable.Qte1:
                    case EnumOperateurFonctionComptable.Qte2:
                    case EnumOperateurFonctionComptable.Qte1DebCred:
                    case EnumOperateurFonctionComptable.Qte2DebCred:
                        noeudFonctionComptable.TypeNoeud = EnumTypeDonnee.Decimal;
                        break;
                    case EnumOperateurFonctionComptable.LibCompte:
                        noeudFonctionComptable.TypeNoeud = EnumTypeDonnee.String;
                        break;
                    case EnumOperateurFonctionComptable.NbMouv:
                    case EnumOperateurFonctionComptable.NbEcr:
                        noeudFonctionComptable.TypeNoeud = EnumTypeDonnee.Entier;
                        break;
                }

                return new NoeudCompilation(noeudFonctionComptable);
            }

            return null;
        }

        /// <summary>
        /// Renseigner la liste des noeuds en type string
        /// </summary>
        /// <param name="reduction">Reduction</param>
        /// <returns>Liste des parametres typé string</returns>
        private static List<object> ObtenirNoeudFonctionComptableListeParametre(GOLD.Reduction reduction)
        {
            // Arguments start at child 2, after the function name and the opening parenthesis.
            var listeParametre = new List<object>();
            // Single punctuation tokens are skipped. By this point every token's Data is a leaf
            // NoeudCompilation, so comparisons use its Texte.
            var listeSymbole = new List<string> { "(", ",", ")" };

            for (int i = 2; i < reduction.Count(); i++)
            {
                if (reduction[i].Data is GOLD.Reduction)
                {
                    // An argument expression contributes its compiled node, read from the
                    // sub-reduction's Tag.
                    listeParametre.Add(((reduction[i].Data as GOLD.Reduction).Tag as NoeudCompilation).Noeud);
                }
                else if (reduction[i].Data is NoeudCompilation && !listeSymbole.Contains((reduction[i].Data as NoeudCompilation).Texte))
                {
                    // Runs of commas stand for skipped arguments: ",," adds one empty slot, ",,,"
                    // two and ",,,," three. Example: children a, ",,", b give [a, "", b], so b
                    // lands at position 2.
                    if (string.Equals((reduction[i].Data as NoeudCompilation).Texte, ",,,,", StringComparison.Ordinal))
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            listeParametre.Add(string.Empty);
                        }
                    }
                    else if (string.Equals((reduction[i].Data as NoeudCompilation).Texte, ",,,", StringComparison.Ordinal))
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            listeParametre.Add(string.Empty);
                        }
                    }
                    else if (string.Equals((reduction[i].Data as NoeudCompilation).Texte, ",,", StringComparison.Ordinal))
                    {
                        listeParametre.Add(string.Empty);
                    }
                    else
                    {
                        // Any other token, such as a balance-type keyword, is kept as its text.
                        listeParametre.Add((reduction[i].Data as NoeudCompilation).Texte);
                    }
                }
            }

            return listeParametre;
        }

        /// <summary>
        /// Verifier la cohérence entre les compte debut et fin
        /// </summary>
        /// <param name="listeParametre">Liste de parametre</param>
        /// <param name="noeudFonctionComptable">NoeudFonctioncomptable</param>
        /// <returns>Le résultat de la vérification</returns>
        private BusinessResult VerifierNoeudFonctionComptable(List<object> listeParametre, NoeudFonctionComptable noeudFonctionComptable)
        {
            var br = new BusinessResult();
            // With at least one argument, any account given by entered or calculated data must be
            // typed String.
            if (listeParametre.Count > 0)
            {
                br.Merge(this.DeterminerTypeNoeudFonctionComptable(noeudFonctionComptable));
            }

            // With two or more arguments the range is checked: accounts written as expressions,
            // end not before start when both are constants, and a constant journal type.
            if (br.IsSuccess && listeParametre.Count > 1)
            {
                br.Merge(ParseurRules.VerifierCompteRenseigneAvecExpression(noeudFonctionComptable.CompteDebut, noeudFonctionComptable.CompteFin));
                if (br.IsSuccess && noeudFonctionComptable.CompteDebut is NoeudConstant && noeudFonctionComptable.CompteFin is NoeudConstant)
                {
                    br.Merge(ParseurRules.VerifierCompteFinSuperieurCompteDebut(((NoeudConstant)noeudFonctionComptable.CompteDebut).Valeur.ToString(), ((NoeudConstant)noeudFonctionComptable.CompteFin).Valeur.ToString()));
                }

                if (br.IsSuccess && noeudFonctionComptable.TypeOuClasseJournal is NoeudConstant)
                {
                    br.Merge(ParseurRules.VerifierTypeJournal(((NoeudConstant)noeudFonctionComptable.TypeOuClasseJournal).Valeur?.ToString()));
                }

                // NBECR also checks its second range in the same way.
                if (noeudFonctionComptable.Operateur == EnumOperateurFonctionComptable.NbEcr)
                {
                    var noeudFoncCompl = noeudFonctionComptable as NoeudFonctionComptableComplementaire;
                    br.Merge(ParseurRules.VerifierCompteRenseigneAvecExpression(noeudFoncCompl.CompteDebut2, noeudFoncCompl.CompteFin2));
                    if (br.IsSuccess && noeudFoncCompl.CompteDebut2 is NoeudConstant && noeudFoncCompl.CompteFin2 is NoeudConstant)
                    {
                        br.Merge(ParseurRules.VerifierCompteFinSuperieurCompteDebut(((NoeudConstant)noeudFoncCompl.CompteDebut2).Valeur.ToString(), ((NoeudConstant)noeudFoncCompl.CompteFin2).Valeur.ToString()));
                    }
                }
            }

            return br;
        }

        private static NoeudCompilation CreerNoeudSiAlorsSinon(GOLD.Reduction reduction, ref BusinessResult br)
        {
            // SI(,,,)
            var filsSi = ObtenirEnfant(reduction, 1).Noeud;
            // SI cond ALORS a SINON b: the condition and the branches are children 1, 3 and 5.
            var filsAlors = ObtenirEnfant(reduction, 3).Noeud;
            var filsSinon = ObtenirEnfant(reduction, 5).Noeud;

            var noeud = new NoeudSiAlorsSinon { FilsSi = filsSi, FilsAlors = filsAlors, FilsSinon = filsSinon };

            DeterminerTypeNoeudSiAlorsSinon(noeud, ref br);

            if (!br.HasViolations())
            {
                return new NoeudCompilation(noeud);
            }

            return null;
        }

        /// <summary>
        /// Retourne le noeud à un index donnée de la réduction
        /// </summary>
        /// <param name="reduction">Réduction</param>
        /// <param name="index">Index</param>
        /// <returns>Le noeud de compilation porté par l'enfant de la réduction</returns>
        private static NoeudCompilation ObtenirEnfant(GOLD.Reduction reduction, int index)
        {
            // Precondition: the child at index must be a reduction. For a plain token the cast
            // gives null and reading Tag throws. A child whose builder failed gives a null
            // NoeudCompilation.
            return (reduction[index].Data as GOLD.Reduction).Tag as NoeudCompilation;
        }

        /// <summary>
        /// Determine les types d'un noeud ternaire.
        /// </summary>
        /// <param name="noeudTernaire">Noeud ternaire</param>
        /// <param name="br">BusinessResult</param>
        private static void DeterminerTypeNoeudTernaire(NoeudTernaire noeudTernaire, ref BusinessResult br)
        {
            // Operators not listed keep their type unset, without an error.
            switch (noeudTernaire.Operateur)
            {
                case EnumOperateurTernaire.CumulSurEnfants:
                    // CUMULSURENFANTS adds no error here; it copies the accumulated data's type
                    // and power.
                    DeterminerTypeNoeudTernaireCumulSurenfants(noeudTernaire);
                    break;
                case EnumOperateurTernaire.Extrac:
                    DeterminerTypeNoeudTernaireExtrac(noeudTernaire, ref br);
                    break;
                case EnumOperateurTernaire.ConcatenerTexteEnrichi:
                    DeterminerTypeNoeudTernaireConcatenerTexteEnrichi(noeudTernaire, ref br);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Determine les types de noeud pour la fonction ternaire concatenerTexteEnrichi
        /// </summary>
        /// <param name="noeudTernaire">Le noeud contenant les 2 ou 3 chaines de caractere sur lesquelle va operer la fonction</param>
        /// <param name="br">Business result pour gérer les erreurs</param>
        private static void DeterminerTypeNoeudTernaireConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, ref BusinessResult br)
        {
            // Both texts must be TextEnrichi. The third argument is optional, but when present it
            // must be a String.
            if (!(noeudTernaire.FilsUn.TypeNoeud == EnumTypeDonnee.TextEnrichi &&
                noeudTernaire.FilsDeux.TypeNoeud == EnumTypeDonnee.TextEnrichi &&
                (noeudTernaire.FilsTrois == null || noeudTernaire.FilsTrois.TypeNoeud == EnumTypeDonnee.String)))
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }
            else
            {
                noeudTernaire.TypeNoeud = EnumTypeDonnee.TextEnrichi;
            }
        }

        private static void DeterminerTypeNoeudTernaireExtrac(NoeudTernaire noeudTernaire, ref BusinessResult br)
        {
            // EXTRAC needs a String followed by two Decimal arguments. The result is a String.
            if (noeudTernaire.FilsUn.TypeNoeud != EnumTypeDonnee.String ||
                noeudTernaire.FilsDeux.TypeNoeud != EnumTypeDonnee.Decimal ||
                noeudTernaire.FilsTrois.TypeNoeud != EnumTypeDonnee.Decimal)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }
            else
            {
                noeudTernaire.TypeNoeud = EnumTypeDonnee.String;
            }
        }

        private static void DeterminerTypeNoeudTernaireCumulSurenfants(NoeudTernaire noeudTernaire)
        {
            noeudTernaire.TypeNoeud = noeudTernaire.FilsDeux.TypeNoeud;
            noeudTernaire.PuissanceMonetaire = noeudTernaire.FilsDeux.PuissanceMonetaire;
        }

        /// <summary>
        /// Déterminer le type d'un noeud binaire
        /// </summary>
        /// <param name="noeudBinaire">Noeud binaire</param>
        /// <param name="br">BusinessResult</param>
        private void DeterminerTypeNoeudBinaire(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // Each operator has its own typing rule. Operators not listed get no type and no
            // error.
            switch (noeudBinaire.Operateur)
            {
                case EnumOperateurBinaire.Plus:
                    DeterminerTypeNoeudBinaireAddition(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Moins:
                    DeterminerTypeNoeudBinaireSoustraction(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Mult:
                    DeterminerTypeNoeudBinaireMultiplication(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Div:
                    DeterminerTypeNoeudBinaireDivision(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Et:
                case EnumOperateurBinaire.Ou:
                    DeterminerTypeNoeudBinaireEtOu(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Egal:
                case EnumOperateurBinaire.Diff:
                    DeterminerTypeNoeudBinaireEgaliteDifference(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Inf:
                case EnumOperateurBinaire.Sup:
                case EnumOperateurBinaire.InfOuEgal:
                case EnumOperateurBinaire.SupOuEgal:
                    DeterminerTypeNoeudBinaireComparaison(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Max:
                case EnumOperateurBinaire.Min:
                    DeterminerTypeNoeudBinaireMaxMin(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Arr:
                    DeterminerTypeNoeudBinaireArrondi(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.NbJour:
                    DeterminerTypeNoeudBinaireNbJour(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.NbMois:
                    DeterminerTypeNoeudBinaireNbMois(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.CompterEnfants:
                    // COMPTERENFANTS always yields a Decimal count, whatever its operands.
                    noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                    break;
                case EnumOperateurBinaire.CommencePar:
                case EnumOperateurBinaire.TerminePar:
                case EnumOperateurBinaire.Contient:
                    DeterminerTypeNoeudBinaireSurChaine(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.LireValeurListe:
                    DeterminerTypeNoeudBinaireLireValeurListe(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.Trier:
                    DeterminerTypeNoeudBinaireTrier(noeudBinaire, ref br);
                    break;
                case EnumOperateurBinaire.ConcatenerListeTexteEnrichi:
                    DeterminerTypeNoeudBinaireConcatenerListeTexteEnrichi(noeudBinaire, ref br);
                    break;
                default:
                    break;
            }

            //// Vérification pour une case binaire donc noeud droit et noeud gauche, la formule ne peut pas utiliser les données 'special'
            br.Merge(VisiteurFonctionComptableBase.DecomposerFormuleExtractionComptable(noeudBinaire, this._fournisseurParametrageCompilation));
        }

        private static void DeterminerTypeNoeudBinaireLireValeurListe(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // The key argument must be a String.
            VerifierTypeNoeud(noeudBinaire.FilsDroit.TypeNoeud, ref br, EnumTypeDonnee.String);

            // The list source must be entered data on a nuple instance, and the result takes that
            // data's type.
            if (!(noeudBinaire.FilsGauche is NoeudDonneeSaisie && (noeudBinaire.FilsGauche as NoeudDonneeSaisie)?.InstancePorteuseAbsolue?.TypeNoeud == EnumTypeDonnee.InstanceNuple))
            {
                br.AddError(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessagesParseur.ParametreListeIncorrect"));
            }
            else
            {
                noeudBinaire.TypeNoeud = noeudBinaire.FilsGauche.TypeNoeud;
            }
        }

        private static void DeterminerTypeNoeudBinaireTrier(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            //// Le second argument est un libellé (donné facultativement) indiquant le sens utilisé pour trier la classe.
            if (noeudBinaire.FilsDroit != null && noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.String)
            {
                // The direction is optional; when given, it must be a String.
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            // The type is set even after an error, since the result is the sorted class instance.
            noeudBinaire.TypeNoeud = EnumTypeDonnee.InstanceClasseMetier;
        }

        private static void DeterminerTypeNoeudBinaireConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // Without a separator the left operand's type is not checked here. With one, the left
            // operand must be TextEnrichi and the separator a String.
            if (noeudBinaire.FilsDroit != null)
            {
                if (!(noeudBinaire.FilsDroit.TypeNoeud == EnumTypeDonnee.String && noeudBinaire.FilsGauche.TypeNoeud == EnumTypeDonnee.TextEnrichi))
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                }
            }

            noeudBinaire.TypeNoeud = EnumTypeDonnee.TextEnrichi;
        }

        private static void DeterminerTypeNoeudBinaireSurChaine(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // The right operand is checked first. VerifierTypeNoeud returns overall success, so
            // when the right check fails the left check is skipped and the node stays untyped. Two
            // Strings give Bool.
            if (VerifierTypeNoeud(noeudBinaire.FilsDroit.TypeNoeud, ref br, EnumTypeDonnee.String) && VerifierTypeNoeud(noeudBinaire.FilsGauche.TypeNoeud, ref br, EnumTypeDonnee.String))
            {
                noeudBinaire.TypeNoeud = EnumTypeDonnee.Bool;
            }
        }

        /// <summary>
        /// Addition table: Monetaire plus Monetaire at equal powers, Decimal plus Decimal, Decimal
        /// plus Date and Date plus Decimal (both giving Date), and String plus String. Any other
        /// pair is an operand error.
        /// </summary>
        private static void DeterminerTypeNoeudBinaireAddition(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Monetaire:
                            // Money amounts add only at the same power. Power 1 plus power 1 stays
                            // power 1; power 1 plus power 2 is refused.
                            if (noeudBinaire.FilsGauche.PuissanceMonetaire == noeudBinaire.FilsDroit.PuissanceMonetaire)
                            {
                                noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                                noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire;
                            }
                            else
                            {
                                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            }

                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.Decimal:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                            break;
                        case EnumTypeDonnee.Date:
                            // A number added to a date gives a Date, on either side.
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Date;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.String:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.String:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.String;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.Date:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Date;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        /// <summary>
        /// Unlike addition, string operands and a number minus a date are refused.
        /// </summary>
        private static void DeterminerTypeNoeudBinaireSoustraction(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Monetaire:
                            if (noeudBinaire.FilsGauche.PuissanceMonetaire == noeudBinaire.FilsDroit.PuissanceMonetaire)
                            {
                                noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                                noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire;
                            }
                            else
                            {
                                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            }

                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.Decimal:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.Date:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Date:
                            // Date minus Date gives a Decimal, and Date minus a number gives a
                            // Date.
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                            break;
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Date;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        /// <summary>
        /// Money times a number keeps the money's power. Money times money adds the powers through
        /// DeterminerTypeNoeudBinaireMultiplicationSurMonetaire.
        /// </summary>
        private static void DeterminerTypeNoeudBinaireMultiplication(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Monetaire:
                            DeterminerTypeNoeudBinaireMultiplicationSurMonetaire(noeudBinaire, EnumOperateurBinaire.Mult);
                            break;
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                            noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.Decimal:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Monetaire:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                            // A number times money keeps the power of the money on the right.
                            noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsDroit.PuissanceMonetaire;
                            break;
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        /// <summary>
        /// Money divided by money subtracts the powers. Money divided by a number keeps its power,
        /// and a number divided by money negates the money's power.
        /// </summary>
        private static void DeterminerTypeNoeudBinaireDivision(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Monetaire:
                            DeterminerTypeNoeudBinaireMultiplicationSurMonetaire(noeudBinaire, EnumOperateurBinaire.Div);
                            break;
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                            noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                case EnumTypeDonnee.Decimal:
                    switch (noeudBinaire.FilsDroit.TypeNoeud)
                    {
                        case EnumTypeDonnee.Monetaire:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                            // Example: a number divided by a power-1 amount has power -1 and is
                            // still typed Monetaire.
                            noeudBinaire.PuissanceMonetaire = -noeudBinaire.FilsDroit.PuissanceMonetaire;
                            break;
                        case EnumTypeDonnee.Decimal:
                            noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                            break;
                        default:
                            br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                            break;
                    }

                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        /// <summary>
        /// Div subtracts the right power from the left and Mult adds them. A result of 0 means the
        /// money units cancelled, so the node becomes Decimal. Example: amount(1) / amount(1) gives
        /// 0, Decimal; amount(1) * amount(1) gives 2, Monetaire.
        /// </summary>
        private static void DeterminerTypeNoeudBinaireMultiplicationSurMonetaire(NoeudBinaire noeudBinaire, EnumOperateurBinaire operateur)
        {
            if (operateur == EnumOperateurBinaire.Div)
            {
                noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire - noeudBinaire.FilsDroit.PuissanceMonetaire;
            }
            else if (operateur == EnumOperateurBinaire.Mult)
            {
                noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire + noeudBinaire.FilsDroit.PuissanceMonetaire;
            }

            if (noeudBinaire.PuissanceMonetaire == 0)
            {
                noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
            }
            else
            {
                noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
            }
        }

        private static void DeterminerTypeNoeudBinaireEtOu(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // Both sides must be Bool. The type is Bool even when an operand error was added.
            if (noeudBinaire.FilsGauche.TypeNoeud != EnumTypeDonnee.Bool || noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.Bool)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            noeudBinaire.TypeNoeud = EnumTypeDonnee.Bool;
        }

        private static void DeterminerTypeNoeudBinaireEgaliteDifference(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // Equal types are required, except that String and TextEnrichi may be compared with
            // each other in either order. Two money operands must also have the same power.
            if (((noeudBinaire.FilsGauche.TypeNoeud != noeudBinaire.FilsDroit.TypeNoeud) &&
                 (noeudBinaire.FilsGauche.TypeNoeud != EnumTypeDonnee.String || noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.TextEnrichi) &&
                 (noeudBinaire.FilsGauche.TypeNoeud != EnumTypeDonnee.TextEnrichi || noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.String))
                || (noeudBinaire.FilsGauche.TypeNoeud == EnumTypeDonnee.Monetaire && noeudBinaire.FilsGauche.PuissanceMonetaire != noeudBinaire.FilsDroit.PuissanceMonetaire))
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            noeudBinaire.TypeNoeud = EnumTypeDonnee.Bool;
        }

        private static void DeterminerTypeNoeudBinaireComparaison(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // Ordering needs identical types, refuses Bool, and needs equal powers for money.
            // Unlike equality, String and TextEnrichi cannot be mixed here.
            if (noeudBinaire.FilsGauche.TypeNoeud != noeudBinaire.FilsDroit.TypeNoeud
                || noeudBinaire.FilsGauche.TypeNoeud == EnumTypeDonnee.Bool
                || (noeudBinaire.FilsGauche.TypeNoeud == EnumTypeDonnee.Monetaire && noeudBinaire.FilsGauche.PuissanceMonetaire != noeudBinaire.FilsDroit.PuissanceMonetaire))
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            noeudBinaire.TypeNoeud = EnumTypeDonnee.Bool;
        }

        private static void DeterminerTypeNoeudBinaireMaxMin(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // Differing types add an error, and the switch then types by the left operand anyway,
            // so a second error can follow. Only Monetaire at equal powers, Decimal and Date are
            // accepted.
            if (noeudBinaire.FilsGauche.TypeNoeud != noeudBinaire.FilsDroit.TypeNoeud)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    if (noeudBinaire.FilsGauche.PuissanceMonetaire == noeudBinaire.FilsDroit.PuissanceMonetaire)
                    {
                        noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                        noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire;
                    }
                    else
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    }

                    break;
                case EnumTypeDonnee.Decimal:
                    noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                    break;
                case EnumTypeDonnee.Date:
                    noeudBinaire.TypeNoeud = EnumTypeDonnee.Date;
                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        private static void DeterminerTypeNoeudBinaireNbJour(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            DeterminerTypeNoeudBinaireNbJourMois(noeudBinaire, ref br);
        }

        private static void DeterminerTypeNoeudBinaireNbMois(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            DeterminerTypeNoeudBinaireNbJourMois(noeudBinaire, ref br);
        }

        /// <summary>
        /// Both arguments must be Date or DateTime, and the result is a Decimal count.
        /// </summary>
        private static void DeterminerTypeNoeudBinaireNbJourMois(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            if (noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.Date && noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.DateTime)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        private static void DeterminerTypeNoeudBinaireArrondi(NoeudBinaire noeudBinaire, ref BusinessResult br)
        {
            // The second argument must be Decimal. The first may be Monetaire, which keeps its
            // power, or Decimal.
            if (noeudBinaire.FilsDroit.TypeNoeud != EnumTypeDonnee.Decimal)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            switch (noeudBinaire.FilsGauche.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    noeudBinaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                    noeudBinaire.PuissanceMonetaire = noeudBinaire.FilsGauche.PuissanceMonetaire;
                    break;
                case EnumTypeDonnee.Decimal:
                    noeudBinaire.TypeNoeud = EnumTypeDonnee.Decimal;
                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        private static void DeterminerTypeNoeudInformationContexte(NoeudInformationContexte noeudInformation, ref BusinessResult br)
        {
            // A null node adds nothing. The two zone values are Strings and ModeFige is Bool.
            if (noeudInformation != null)
            {
                switch (noeudInformation.TypeInformation)
                {
                    case EnumTypeInformationContexte.ZoneLibre:
                        noeudInformation.TypeNoeud = EnumTypeDonnee.String;
                        break;
                    case EnumTypeInformationContexte.ZoneParametrage:
                        noeudInformation.TypeNoeud = EnumTypeDonnee.String;
                        break;
                    case EnumTypeInformationContexte.ModeFige:
                        noeudInformation.TypeNoeud = EnumTypeDonnee.Bool;
                        break;
                    default:
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                        break;
                }
            }
        }

        /// <summary>
        /// Determine le type d'un noeud unaire selon son opérateur et le type de son fils.
        /// </summary>
        /// <param name="noeudUnaire">Noeud unaire</param>
        /// <param name="br">BusinessResult</param>
        private void DeterminerTypeNoeudUnaire(NoeudUnaire noeudUnaire, ref BusinessResult br)
        {
            switch (noeudUnaire.Operateur)
            {
                case EnumOperateurUnaire.Moins:
                case EnumOperateurUnaire.Abs:
                case EnumOperateurUnaire.Ent:
                case EnumOperateurUnaire.Pourcentage:
                    // Minus, absolute value, integer part and percent keep a Decimal operand, or a
                    // Monetaire operand with its power.
                    DeterminerTypeNoeudUnaireSurNumeriqueMonetaire(noeudUnaire, ref br);
                    break;
                case EnumOperateurUnaire.Non:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Bool, ref br, EnumTypeDonnee.Bool);
                    break;
                case EnumOperateurUnaire.Jour:
                case EnumOperateurUnaire.Mois:
                case EnumOperateurUnaire.Annee:
                case EnumOperateurUnaire.NumTrimestre:
                    // Day, month, year and quarter number accept Date or DateTime and give a
                    // Decimal.
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Decimal, ref br, EnumTypeDonnee.Date, EnumTypeDonnee.DateTime);
                    break;
                case EnumOperateurUnaire.DateFinMois:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Date, ref br, EnumTypeDonnee.Date, EnumTypeDonnee.DateTime);
                    break;
                case EnumOperateurUnaire.ValPres:
                    // La valeur de présélection garde le type et la puissance de la donnée.
                    noeudUnaire.TypeNoeud = noeudUnaire.Fils.TypeNoeud;
                    noeudUnaire.PuissanceMonetaire = noeudUnaire.Fils.PuissanceMonetaire;
                    break;
                case EnumOperateurUnaire.Num:
                    // NUM turns money, decimals or integers into a Decimal. The operand's monetary
                    // power is not copied to the node.
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Decimal, ref br, EnumTypeDonnee.Monetaire, EnumTypeDonnee.Decimal, EnumTypeDonnee.Entier);
                    break;
                case EnumOperateurUnaire.Monnaie:
                    // MONNAIE accepts Decimal or Entier and gives Monetaire. Power 1 is set only
                    // if br is still successful, which also reflects any earlier violation in this
                    // reduction.
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Monetaire, ref br, EnumTypeDonnee.Decimal, EnumTypeDonnee.Entier);
                    if (br.IsSuccess)
                    {
                        noeudUnaire.PuissanceMonetaire = 1;
                    }

                    break;
                case EnumOperateurUnaire.Long:
                case EnumOperateurUnaire.Val:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Decimal, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.Chaine:
                    // CHAINE converts any scalar type to a String; instances and rich text are
                    // refused.
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.String, ref br, EnumTypeDonnee.String, EnumTypeDonnee.Monetaire, EnumTypeDonnee.Decimal, EnumTypeDonnee.Entier, EnumTypeDonnee.Date, EnumTypeDonnee.DateTime, EnumTypeDonnee.Bool);
                    break;
                case EnumOperateurUnaire.Date:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Date, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.LibellePays:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.String, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.RemplacerJoker:
                    // REMPLACERJOKER keeps its operand's type, which must be String or
                    // TextEnrichi.
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, noeudUnaire.Fils.TypeNoeud, ref br, EnumTypeDonnee.String, EnumTypeDonnee.TextEnrichi);
                    break;
                case EnumOperateurUnaire.LireDonneeExterneChaine:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.String, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.LireDonneeExterneBool:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Bool, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.LireDonneeExterneDate:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Date, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.LireDonneeExterneDecimal:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Decimal, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.LireDonneeExterneMonnaie:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Monetaire, ref br, EnumTypeDonnee.String);
                    if (br.IsSuccess)
                    {
                        noeudUnaire.PuissanceMonetaire = 1;
                    }

                    break;
                case EnumOperateurUnaire.LireDonneeExterneEnt:
                    DeterminerTypeNoeudUnaireEtVerifieTypeEntree(noeudUnaire, EnumTypeDonnee.Entier, ref br, EnumTypeDonnee.String);
                    break;
                case EnumOperateurUnaire.Somme:
                    // The collection and forcing functions return their own BusinessResult, which
                    // is merged here.
                    br.Merge(DeterminerTypeNoeudSomme(noeudUnaire));
                    break;
                case EnumOperateurUnaire.Max:
                case EnumOperateurUnaire.Min:
                    br.Merge(DeterminerTypeNoeudMaxMin(noeudUnaire));
                    break;
                case EnumOperateurUnaire.Compter:
                    br.Merge(DeterminerTypeNoeudFonctionCompter(noeudUnaire));
                    break;
                case EnumOperateurUnaire.ValeurCalculee:
                case EnumOperateurUnaire.ValeurForcee:
                    br.Merge(this.DeterminerTypeNoeudFonctionDonneeForcable(noeudUnaire));
                    break;
                case EnumOperateurUnaire.EstForcee:
                    br.Merge(this.DeterminerTypeNoeudFonctionEstForcee(noeudUnaire));
                    break;
                case EnumOperateurUnaire.EstFigee:
                    br.Merge(DeterminerTypeNoeudFonctionEstFigee(noeudUnaire));
                    break;
                default:
                    // Any operator without a rule is an operand error.
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        private static void DeterminerTypeNoeudUnaireEtVerifieTypeEntree(NoeudUnaire noeudUnaire, EnumTypeDonnee typeSortie, ref BusinessResult br, params EnumTypeDonnee[] listeTypeEntree)
        {
            // The output type is set only when the operand's type is in the list and br is
            // successful overall.
            if (VerifierTypeNoeud(noeudUnaire.Fils.TypeNoeud, ref br, listeTypeEntree))
            {
                noeudUnaire.TypeNoeud = typeSortie;
            }
        }

        private static bool VerifierTypeNoeud(EnumTypeDonnee typeNoeud, ref BusinessResult br, params EnumTypeDonnee[] listeTypeAttendu)
        {
            // The error message gives the actual type and every accepted type by resource string,
            // joined with commas.
            if (!listeTypeAttendu.Contains(typeNoeud))
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandesAttendue, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandesAttendue, typeNoeud.GetResourceString(), string.Join(", ", listeTypeAttendu.Select(EnumHelper.GetResourceString<EnumTypeDonnee>))));
            }

            // Returns br's overall success, not just this check. An earlier error in the same
            // result also makes it false.
            return br.IsSuccess;
        }
       
        private static void DeterminerTypeNoeudUnaireSurNumeriqueMonetaire(NoeudUnaire noeudUnaire, ref BusinessResult br)
        {
            // Only Monetaire and Decimal pass. Entier data never reach here as Entier, since data
            // nodes map that type to Decimal.
            switch (noeudUnaire.Fils.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                    noeudUnaire.TypeNoeud = EnumTypeDonnee.Monetaire;
                    noeudUnaire.PuissanceMonetaire = noeudUnaire.Fils.PuissanceMonetaire;
                    break;
                case EnumTypeDonnee.Decimal:
                    noeudUnaire.TypeNoeud = EnumTypeDonnee.Decimal;
                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }
        }

        private static void DeterminerTypeNoeudSiAlorsSinon(NoeudSiAlorsSinon noeud, ref BusinessResult br)
        {
            // The condition must be Bool. The branches must share a type, or mix String and
            // TextEnrichi, and money branches need equal powers.
            if (noeud.FilsSi.TypeNoeud != EnumTypeDonnee.Bool
                || ((noeud.FilsAlors.TypeNoeud != noeud.FilsSinon.TypeNoeud) &&
                    (noeud.FilsAlors.TypeNoeud != EnumTypeDonnee.String || noeud.FilsSinon.TypeNoeud != EnumTypeDonnee.TextEnrichi) &&
                    (noeud.FilsAlors.TypeNoeud != EnumTypeDonnee.TextEnrichi || noeud.FilsSinon.TypeNoeud != EnumTypeDonnee.String))
                || (noeud.FilsAlors.TypeNoeud == EnumTypeDonnee.Monetaire && noeud.FilsAlors.PuissanceMonetaire != noeud.FilsSinon.PuissanceMonetaire))
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }
            else
            {
                // The node takes the ALORS branch's type, so a String ALORS with a TextEnrichi
                // SINON is typed String.
                noeud.TypeNoeud = noeud.FilsAlors.TypeNoeud;
                if (noeud.TypeNoeud == EnumTypeDonnee.Monetaire)
                {
                    noeud.PuissanceMonetaire = noeud.FilsAlors.PuissanceMonetaire;
                }
            }
        }

        /// <summary>
        /// Checks NBECR's second range as DeterminerTypeNoeudFonctionComptable checks the first. An
        /// account given by entered or calculated data must be a String; constants and other nodes
        /// pass.
        /// </summary>
        private static BusinessResult VerifierTypeNoeudFonctionComptableComplementaire(NoeudFonctionComptableComplementaire noeudFoncCompl)
        {
            var br = new BusinessResult();

            if (noeudFoncCompl.CompteDebut2 is NoeudDonneeCalculee || noeudFoncCompl.CompteDebut2 is NoeudDonneeSaisie)
            {
                if (noeudFoncCompl.CompteDebut2.TypeNoeud != EnumTypeDonnee.String)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                }
            }

            if (br.IsSuccess)
            {
                var noeudDonneSaisie = noeudFoncCompl.CompteFin2 as NoeudDonneeSaisie;

                if (noeudDonneSaisie != null)
                {
                    if (noeudDonneSaisie.TypeNoeud != EnumTypeDonnee.String)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    }
                }
                else
                {
                    var noeudDonneeCalcule = noeudFoncCompl.CompteFin2 as NoeudDonneeCalculee;
                    if (noeudDonneeCalcule != null && noeudDonneeCalcule.TypeNoeud != EnumTypeDonnee.String)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Checks only the account arguments. The result type is set later in
        /// CreerNoeudFonctionComptable.
        /// </summary>
        private BusinessResult DeterminerTypeNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable)
        {
            var br = new BusinessResult();

            if (noeudFonctionComptable.CompteDebut is NoeudDonneeCalculee || noeudFonctionComptable.CompteDebut is NoeudDonneeSaisie)
            {
                if (noeudFonctionComptable.CompteDebut.TypeNoeud != EnumTypeDonnee.String)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                }
            }

            if (br.IsSuccess)
            {
                var noeudDonneSaisie = noeudFonctionComptable.CompteFin as NoeudDonneeSaisie;

                if (noeudDonneSaisie != null)
                {
                    if (noeudDonneSaisie.TypeNoeud != EnumTypeDonnee.String)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    }
                }
                else
                {
                    var noeudDonneeCalcule = noeudFonctionComptable.CompteFin as NoeudDonneeCalculee;
                    if (noeudDonneeCalcule != null && noeudDonneeCalcule.TypeNoeud != EnumTypeDonnee.String)
                    {
                        br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    }
                }

                if (noeudFonctionComptable.Operateur == EnumOperateurFonctionComptable.NbEcr)
                {
                    var noeudFoncCompl = noeudFonctionComptable as NoeudFonctionComptableComplementaire;

                    br.Merge(VerifierTypeNoeudFonctionComptableComplementaire(noeudFoncCompl));
                }

                // The accounting node is also passed, with the raw provider, to the
                // extraction-decomposition check.
                br.Merge(VisiteurFonctionComptableBase.DecomposerFormuleExtractionComptable(noeudFonctionComptable, this._fournisseurParametrageCompilation));
            }

            return br;
        }

        private static BusinessResult DeterminerTypeNoeudFonctionCompter(NoeudUnaire noeudFonctionCompter)
        {
            var br = new BusinessResult();

            // The node is typed Decimal before the check, so it has a type even when the operand
            // is refused. Only class and nuple instances can be counted.
            noeudFonctionCompter.TypeNoeud = EnumTypeDonnee.Decimal;

            if (noeudFonctionCompter.Fils.TypeNoeud != EnumTypeDonnee.InstanceClasseMetier && noeudFonctionCompter.Fils.TypeNoeud != EnumTypeDonnee.InstanceNuple)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            return br;
        }

        /// <summary>
        /// VALEURCALCULEE and VALEURFORCEE take the calculated data's type and power once that data
        /// is confirmed forcable.
        /// </summary>
        private BusinessResult DeterminerTypeNoeudFonctionDonneeForcable(NoeudUnaire noeudFonctionValeurCalculee)
        {
            var br = new BusinessResult();

            var donneeCalculee = noeudFonctionValeurCalculee.Fils as NoeudDonneeCalculee;

            if (donneeCalculee != null)
            {
                br.Merge(this.ControlerFonctionForcage(donneeCalculee));

                if (br.IsSuccess)
                {
                    noeudFonctionValeurCalculee.TypeNoeud = donneeCalculee.TypeNoeud;
                    noeudFonctionValeurCalculee.PuissanceMonetaire = donneeCalculee.PuissanceMonetaire;
                }
            }

            return br;
        }

        private BusinessResult DeterminerTypeNoeudFonctionEstForcee(NoeudUnaire noeudFonctionEstForcee)
        {
            var br = new BusinessResult();

            var donneeCalculee = noeudFonctionEstForcee.Fils as NoeudDonneeCalculee;

            // A non-calculated operand gives null here, which ControlerFonctionForcage reports as
            // an error.
            br.Merge(this.ControlerFonctionForcage(donneeCalculee));

            if (br.IsSuccess)
            {
                noeudFonctionEstForcee.TypeNoeud = EnumTypeDonnee.Bool;
            }

            return br;
        }

        private BusinessResult ControlerFonctionForcage(NoeudDonneeCalculee noeudFonctionForcage)
        {
            var br = new BusinessResult();
            if (noeudFonctionForcage != null)
            {
                // The definition is fetched by data id and carrying instance id. If it is missing
                // or not forcable, the forcing error is added.
                var brRechercheDonnee = this._fournisseur.ObtenirDonneeDefinition(noeudFonctionForcage.Id, noeudFonctionForcage.InstancePorteuseAbsolue.Id, null);
                br.Merge(brRechercheDonnee);

                if (br.IsSuccess && (brRechercheDonnee.Value == null || !brRechercheDonnee.Value.EstForcable))
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.ErreurValeurForcee);
                }
            }
            else
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.ErreurValeurForcee);
            }

            return br;
        }

        private static BusinessResult DeterminerTypeNoeudFonctionEstFigee(NoeudUnaire noeudFonctionEstFigee)
        {
            var br = new BusinessResult();

            // Only a class instance is accepted, and the result is Bool.
            if (noeudFonctionEstFigee.Fils.TypeNoeud == EnumTypeDonnee.InstanceClasseMetier)
            {
                noeudFonctionEstFigee.TypeNoeud = EnumTypeDonnee.Bool;
            }
            else
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }

            return br;
        }

        private static BusinessResult DeterminerTypeNoeudSomme(NoeudUnaire noeudFonctionSomme)
        {
            var br = new BusinessResult();

            // SOMME keeps its operand's type and power for Monetaire, String, Decimal and Entier.
            // Other types are refused.
            switch (noeudFonctionSomme.Fils.TypeNoeud)
            {
                case EnumTypeDonnee.Monetaire:
                case EnumTypeDonnee.String:
                case EnumTypeDonnee.Decimal:
                case EnumTypeDonnee.Entier:
                    noeudFonctionSomme.TypeNoeud = noeudFonctionSomme.Fils.TypeNoeud;
                    noeudFonctionSomme.PuissanceMonetaire = noeudFonctionSomme.Fils.PuissanceMonetaire;
                    break;
                default:
                    br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
                    break;
            }

            return br;
        }

        private static BusinessResult DeterminerTypeNoeudMaxMin(NoeudUnaire noeudFonctionMaxMin)
        {
            var br = new BusinessResult();

            // Refuses an untyped operand (the enum's default value) and class or nuple instances.
            // Any other type and its power pass through.
            if (noeudFonctionMaxMin.Fils.TypeNoeud == default(EnumTypeDonnee) || noeudFonctionMaxMin.Fils.TypeNoeud == EnumTypeDonnee.InstanceClasseMetier || noeudFonctionMaxMin.Fils.TypeNoeud == EnumTypeDonnee.InstanceNuple)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.IncoherenceOperandes, BusinessErrorResApplicationParametree.Parseur.IncoherenceOperandes);
            }
            else
            {
                noeudFonctionMaxMin.TypeNoeud = noeudFonctionMaxMin.Fils.TypeNoeud;
                noeudFonctionMaxMin.PuissanceMonetaire = noeudFonctionMaxMin.Fils.PuissanceMonetaire;
            }

            return br;
        }
    }
}
