namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    using Lanlavik.Data;
    using Compta.Common.ApplicationParametree.Commun;
    using Compta.Common.MoteurComptable.Commun;

    using System.Collections.Generic;

    /// <summary>
    /// Décompose une formule de solde en une liste de fonctions comptables
    /// </summary>
    public sealed class VisiteurFonctionComptable : VisiteurFonctionComptableBase
    {
        /// <summary>
        /// Fournisseur de valeur, nécessaire s'il l'expression comprend des calculs dépendants de la comptabilité
        /// de l'utilisateur (balise/égalité)
        /// </summary>
        private readonly FournisseurValeursBase _fournisseurValeurs;

        /// <summary>
        /// Liste des opérateurs mis à plat au fur et à mesure de la visite de l'arbre d'expression
        /// </summary>
        private readonly List<EnumOperateurPlusMoins> _listeOperateur;

        /// <summary>
        /// Liste des fonctions comptables mise à plat au fur et à mesure de la visite de l'arbre d'expression
        /// </summary>
        private readonly List<FonctionExtractionComptable> _listeFonctionExtraction;

        private readonly System.Guid _instanceClasseMetierPeriodeInstanceId;

        private readonly System.Guid? _instanceClasseMetierPeriodeInstanceOrigineId;

        /// <summary>
        /// Constructeur privé
        /// </summary>
        /// <param name="fournisseurValeurs">Fournisseur de valeur, nécessaire s'il l'expression comprend des calculs dépendants de la comptabilité
        /// de l'utilisateur (balise/égalité)</param>
        private VisiteurFonctionComptable(System.Guid instanceClasseMetierPeriodeInstanceId, System.Guid? instanceClasseMetierPeriodeInstanceOrigineId, FournisseurValeursBase fournisseurValeurs)
        {
            this._instanceClasseMetierPeriodeInstanceId = instanceClasseMetierPeriodeInstanceId;
            this._instanceClasseMetierPeriodeInstanceOrigineId = instanceClasseMetierPeriodeInstanceOrigineId;
            this._fournisseurValeurs = fournisseurValeurs;
            this._listeOperateur = new List<EnumOperateurPlusMoins>();
            this._listeFonctionExtraction = new List<FonctionExtractionComptable>();
        }

        /// <summary>
        /// Decompose la formule d'extraction comptable sous forme d'une liste de FonctionExtractionComptable
        /// </summary>
        /// <param name="noeud">Noeud racine</param>
        /// <param name="instanceClasseMetierPeriodeInstanceId"></param>
        /// <param name="fournisseurValeurs"></param>
        /// <param name="listeDecomposee">Liste comportant la décomposition de la formule</param>
        /// <returns>Indique si la decomposition est possible (i.e. la formule ne contient pas de calcul complexe)</returns>
        public static BusinessResult<bool> DecomposerFormuleExtractionComptable(
            Noeud noeud, System.Guid instanceClasseMetierPeriodeInstanceId, System.Guid? instanceClasseMetierPeriodeInstanceOrigineId, FournisseurValeursBase fournisseurValeurs, out List<FonctionExtractionComptable> listeDecomposee)
        {
            // The result object collects every error raised during the walk. Its Value is only set
            // when the whole tree was visited without error.
            BusinessResult<bool> br = new BusinessResult<bool>();

            // The out list is created before the walk, so callers always receive a non-null list.
            // When the visit fails, that list stays empty.
            listeDecomposee = new List<FonctionExtractionComptable>();

            // A fresh visitor is built for each call because the operator stack and the function
            // list accumulate state while the tree is walked. Reusing one would mix up two
            // formulas.
            VisiteurFonctionComptable visiteur = new VisiteurFonctionComptable(instanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId, fournisseurValeurs);
            visiteur.VisiterNoeud(noeud, br);

            // On failure Value keeps its default (false) and nothing is copied. A caller therefore
            // cannot tell "not decomposable" from "error" without checking IsSuccess.
            if (br.IsSuccess)
            {
                // EstDecomposable comes from the base visitor. It is false when the formula holds
                // calculations that cannot be flattened into signed functions.
                br.Value = visiteur.EstDecomposable;
                // The functions are copied into the caller's list, so the visitor's own list does
                // not leave this method.
                listeDecomposee.AddRange(visiteur._listeFonctionExtraction);
            }

            return br;
        }

        /// <summary>
        /// Decompose la formule d'extraction comptable sous forme d'une liste de FonctionExtractionComptable
        /// </summary>
        /// <param name="noeud">Noeud racine</param>
        /// <param name="instanceClasseMetierPeriodeInstanceId"></param>
        /// <param name="instanceClasseMetierPeriodeInstanceOrigineId"></param>
        /// <param name="fournisseurValeurs"></param>
        /// <returns>La liste des fonctions comptables extraites de la formule</returns>
        public static BusinessResult<List<FonctionExtractionComptable>> DecomposerFormuleExtractionComptable(
            Noeud noeud, System.Guid instanceClasseMetierPeriodeInstanceId, System.Guid? instanceClasseMetierPeriodeInstanceOrigineId, FournisseurValeursBase fournisseurValeurs)
        {
            // Unlike the overload above, this one does not report decomposability. It returns
            // whatever functions were collected.
            BusinessResult<List<FonctionExtractionComptable>> br = new BusinessResult<List<FonctionExtractionComptable>>();

            VisiteurFonctionComptable visiteur = new VisiteurFonctionComptable(instanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId, fournisseurValeurs);
            visiteur.VisiterNoeud(noeud, br);

            if (br.IsSuccess)
            {
                // The visitor's internal list is handed out directly rather than copied. No other
                // reference to the visitor survives the call.
                br.Value = visiteur._listeFonctionExtraction;
            }

            return br;
        }

        /// <summary>
        /// Visite une addition
        /// </summary>
        /// <param name="noeudBinaire">Noeud addition</param>
        /// <param name="br">BusinessResult</param>
        protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            if (noeudBinaire != null)
            {
                // The left operand is visited before the operator is pushed. Any sign already on
                // the stack is therefore consumed by the first function reached on the left, and
                // this Plus goes to the first function on the right.
                this.VisiterNoeud(noeudBinaire.FilsGauche, br);

                if (!br.IsSuccess)
                {
                    return;
                }

                // The pushed sign waits on the stack until the next function node pops it.
                // Example: (A - B) + C yields +A, -B, +C.
                _listeOperateur.Add(EnumOperateurPlusMoins.Plus);

                this.VisiterNoeud(noeudBinaire.FilsDroit, br);
            }
        }

        /// <summary>
        /// Visite une fonction comptable
        /// Decompose chaque fonction en ajoutant une FonctionExtractionComptable à la liste
        /// </summary>
        /// <param name="noeudFonctionComptable">Noeud fonction comptable</param>
        /// <param name="br">BusinessResult contenant les erreurs</param>
        protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
        {
            if (noeudFonctionComptable != null)
            {
                // Each step stops at the first failure, so no function is added from a partly
                // evaluated node.
                string compteDebut = this.ObtenirValeurCompte(noeudFonctionComptable.CompteDebut, br);
                if (!br.IsSuccess)
                {
                    return;
                }

                string compteFin = this.ObtenirValeurCompte(noeudFonctionComptable.CompteFin, br);
                if (!br.IsSuccess)
                {
                    return;
                }

                // The period argument is read as a constant or string only. It is never evaluated
                // through the value provider, unlike the accounts and the journal type.
                string argumentPeriode = ObtenirValeurNoeudConstantOuValeurString(noeudFonctionComptable.ArgumentPeriode);

                // The journal type or class may be a formula. The callback evaluates it against
                // the provider and period instance, and merges its errors into the nested result.
                BusinessResult<EnumTypeOuClasseJournal?> typeOuClasse =
                    EvaluateurRules.ObtenirValeurTypeOuClasseJournal(
                        noeudFonctionComptable.TypeOuClasseJournal,
                        (n, br2) =>
                        {
                            BusinessResult<object> resultFormule = FournisseurValeurRules.EvaluerFormule(n, _fournisseurValeurs,
                                _instanceClasseMetierPeriodeInstanceId, _instanceClasseMetierPeriodeInstanceOrigineId);
                            br2.Merge(resultFormule);
                            return resultFormule.Value;
                        });

                // The nested result is merged so that evaluation errors surface in the caller's
                // result before the function is built.
                br.Merge(typeOuClasse);

                if (!br.IsSuccess)
                {
                    return;
                }

                FonctionExtractionComptable fonction = new FonctionExtractionComptable();
                fonction.OperateurFonctionComptable = noeudFonctionComptable.Operateur;
                fonction.CompteDebut = compteDebut;
                fonction.CompteFin = compteFin;
                fonction.ArgumentPeriode = argumentPeriode;
                fonction.TypeDeSolde = noeudFonctionComptable.TypeDeSolde;
                fonction.TypeOuClasseJournal = typeOuClasse.Value;

                // The sign is the most recent operator pushed and not yet used, which makes the
                // stack behave as last-in first-out. A function with no pending operator, such as
                // the first term of A + B, is positive.
                if (this._listeOperateur.Count > 0)
                {
                    fonction.Signe = this._listeOperateur[this._listeOperateur.Count - 1];
                    // The operator is removed once used, so each pushed sign applies to exactly
                    // one function.
                    this._listeOperateur.RemoveAt(this._listeOperateur.Count - 1);
                }
                else
                {
                    fonction.Signe = EnumOperateurPlusMoins.Plus;
                }

                _listeFonctionExtraction.Add(fonction);
            }
        }

        /// <summary>
        /// Visite un moins
        /// </summary>
        /// <param name="noeudUnaire">Noeud moins</param>
        /// <param name="br">BusinessResult</param>
        protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            if (noeudUnaire != null)
            {
                // Moins is pushed before the operand is visited, so the first function reached
                // inside the negated operand takes it. Example: -A yields a single function A with
                // sign Moins.
                this._listeOperateur.Add(EnumOperateurPlusMoins.Moins);

                base.VisiterNoeudMoins(noeudUnaire, br);
            }
        }

        /// <summary>
        /// Visite une soustraction
        /// </summary>
        /// <param name="noeudBinaire">Noeud soustraction</param>
        /// <param name="br">BusinessResult</param>
        protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            if (noeudBinaire != null)
            {
                this.VisiterNoeud(noeudBinaire.FilsGauche, br);

                if (!br.IsSuccess)
                {
                    return;
                }

                // Same ordering as addition: with the left side already flattened, Moins is pushed
                // for the first function of the right side. Example: A - B yields +A, -B.
                _listeOperateur.Add(EnumOperateurPlusMoins.Moins);

                this.VisiterNoeud(noeudBinaire.FilsDroit, br);
            }
        }

        /// <summary>
        /// The constant or string value is the default. It is replaced only when the account is a
        /// data node, a provider is present, evaluation succeeds and the evaluated value is
        /// non-null.
        /// </summary>
        private string ObtenirValeurCompte(object compte, BusinessResult br)
        {
            string valeurConstanteOuString = ObtenirValeurNoeudConstantOuValeurString(compte);
            // Without a provider, a data node is not evaluated and the constant or string reading
            // of the node is returned instead.
            NoeudDonnee noeudDonnee = compte as NoeudDonnee;
            if (noeudDonnee != null
                && this._fournisseurValeurs != null)
            {
                BusinessResult<object> resultEval = FournisseurValeurRules.EvaluerFormule(noeudDonnee, this._fournisseurValeurs,
                    _instanceClasseMetierPeriodeInstanceId, _instanceClasseMetierPeriodeInstanceOrigineId);
                br.Merge(resultEval);
                // IsSuccess is checked on the merged result, so an error already present in br
                // also keeps the unevaluated value. Callers must test br after this call.
                if (br.IsSuccess)
                {
                    if (resultEval.Value != null)
                    {
                        // Non-string results, such as numbers, become account codes through
                        // ToString.
                        valeurConstanteOuString = resultEval.Value.ToString();
                    }
                }
            }

            return valeurConstanteOuString;
        }
    }
}
