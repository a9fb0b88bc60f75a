/*
 * Decides whether an accounting formula tree can be decomposed, using a visitor with one flag that
 * starts true and is only ever cleared. Addition, subtraction and unary minus recurse into their
 * children. A ledger function clears the flag only when it has a period or journal argument. A
 * data node asks the compilation settings provider for its definition and clears the flag when
 * that definition is not decomposable. Every other overridden node kind clears the flag without
 * looking at its children. The static entry point builds a fresh visitor, gives it the provider,
 * walks the tree, and on success copies the flag onto the root node and into the returned result.
 */
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.DonneeParametrees;

namespace Lanlavik.Compta.Common.MoteurComptable.Commun
{
    /// <summary>
    /// Visiteur des noeuds des fonctions comptables pour déterminer s'il on peut décomposer la formule.
    /// </summary>
    public class VisiteurFonctionComptableBase : Visiteur
    {

        #region Fields

        /// <summary>
        /// Détermine si l'expression de la fonction comptable est décomposable ou pas.
        /// </summary>
        private bool _estDecomposable = true;

        /// <summary>
        /// Compilation settings provider used by VisiterNoeudDonnee to look up data definitions.
        /// DecomposerFormuleExtractionComptable assigns it before the walk; a visitor built only
        /// with the public constructor leaves it null.
        /// </summary>
        IFournisseurParametrageCompilation _fournisseurParametrageCompliation;

        /// <summary>
        /// Obtient une valeur indiquant si l'expression de la fonction comptable est décomposable ou pas.
        /// </summary>
        protected bool EstDecomposable
        {
            // Exposes the flag to derived visitors. It reflects only the nodes visited so far, so
            // its value is final only after the walk has ended.
            get
            {
                return this._estDecomposable;
            }
        }

        #endregion //Fields

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="VisiteurFonctionComptableBase"/>.
        /// </summary>
        public VisiteurFonctionComptableBase()
            : base()
        {
        }
        #endregion //Constructeur

        #region Methods



        /// <summary>
        /// Entry point: the returned Value is true only if no visited node cleared the flag.
        /// Example: Addition(ledger function without period or journal, Moins(data node whose
        /// definition is decomposable)) gives true. Replacing that data node with a constant gives
        /// false, because VisiterNoeudConstant clears the flag.
        /// </summary>
        public static BusinessResult<bool> DecomposerFormuleExtractionComptable(Noeud noeud, IFournisseurParametrageCompilation fournisseurParametrageCompilation)
        {
            // This same result object is passed to every visit method. Failures recorded in it
            // stop the binary walks early and decide whether the verdict is published.
            BusinessResult<bool> getEstDecomposable = new BusinessResult<bool>();
            // A new visitor is created for each call, so the flag from one formula cannot carry
            // over to the next. Nothing in this class sets the flag back to true.
            VisiteurFonctionComptableBase visiteur = new VisiteurFonctionComptableBase();
            // Must be assigned before VisiterNoeud runs, because data nodes query this provider
            // during the walk.
            visiteur._fournisseurParametrageCompliation = fournisseurParametrageCompilation;
            visiteur.VisiterNoeud(noeud, getEstDecomposable);
            // On failure the root node is left untouched and Value keeps its default of false.
            if (getEstDecomposable.IsSuccess)
            {
                // The verdict is stored on the root node itself as well as in the returned result.
                noeud.EstDecomposable = visiteur._estDecomposable;
                getEstDecomposable.Value = visiteur._estDecomposable;
            }
            return getEstDecomposable;
        }


        /// <inheritdoc/>
        protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // A null node is skipped and leaves the flag unchanged.
            if (noeudBinaire != null)
            {
                // The left operand is visited first. A child that clears the flag makes the whole
                // sum non-decomposable, since the flag is never restored.
                this.VisiterNoeud(noeudBinaire.FilsGauche, br);
                // If the left operand reported a failure, the right operand is not visited, so the
                // walk stops at that failure.
                if (!br.IsSuccess)
                {
                    return;
                }
                this.VisiterNoeud(noeudBinaire.FilsDroit, br);
            }
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
        {
            // Ledger functions stay decomposable unless a period or journal argument is given
            // (computed, forced and preselected values are unary nodes, visited on their own).
            if (noeudFonctionComptable.ArgumentPeriode != null || noeudFonctionComptable.TypeOuClasseJournal != null)
            {
                // Si l'argument période est fourni, on ne peut pas décomposer.
                // De même pour l'argument classe de journal.
                this._estDecomposable = false;
            }
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // Unary minus only flips the sign, so the node takes the verdict of its operand. A
            // null node is skipped.
            if (noeudUnaire != null)
            {
                this.VisiterNoeud(noeudUnaire.Fils, br);
            }
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Same walk as addition: left operand first, then the right one only while the result
            // is still a success.
            if (noeudBinaire != null)
            {
                this.VisiterNoeud(noeudBinaire.FilsGauche, br);
                if (!br.IsSuccess)
                {
                    return;
                }
                this.VisiterNoeud(noeudBinaire.FilsDroit, br);
            }
        }

        /// <summary>
        /// Obtient la valeur d'un noeud constant ou une valeur string.
        /// </summary>
        /// <param name="noeud">Le noeud ou valeur</param>
        /// <returns>La valeur du noeud ou la valeur.</returns>
        protected static string ObtenirValeurNoeudConstantOuValeurString(object noeud)
        {
            // Null input, or any object that is neither a NoeudConstant nor a string, returns this
            // empty string.
            string result = string.Empty;
            if (noeud != null)
            {
                var constant = noeud as NoeudConstant;
                if (constant != null)
                {
                    // A constant is turned into text through its value's own ToString.
                    result = constant.Valeur.ToString();
                }
                else
                {
                    var tmp = noeud as string;
                    if (tmp != null)
                    {
                        result = tmp;
                    }
                }
            }
            return result;
        }

        #region IVisiteur Members

        /// <inheritdoc/>
        protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
        {
            // Reading context information makes the formula non-decomposable. The node is not
            // explored further.
            this._estDecomposable = false;
        }


        /// <inheritdoc/>
        protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
        {
            // Class instance or tuple nodes also clear the flag.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // From here on, each override clears the flag without visiting the node's children.
            // One such node anywhere in the walked part of the tree makes the whole formula
            // non-decomposable.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
        {
            // Even a bare constant clears the flag, so any formula holding a literal value is
            // reported as non-decomposable.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Division clears the flag, unlike addition and subtraction. Only sums, differences
            // and negations of decomposable terms keep the flag true.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
        {
            // Looks up the data definition from the node's id and the id of its absolute carrying
            // instance, passing null as the third argument.
            BusinessResult<DonneeDefinitionPourUtilisation> getDonneePourUtilisations = _fournisseurParametrageCompliation.ObtenirDonneeDefinition(noeudDonnee.Id, noeudDonnee.InstancePorteuseAbsolue.Id, null);
            // The flag is cleared only when br is still a success, a definition came back, and
            // that definition is marked non-decomposable. A missing definition leaves the flag as
            // it was.
            if (br.IsSuccess && getDonneePourUtilisations.Value != null && !getDonneePourUtilisations.Value.EstDecomposable)
            {
                this._estDecomposable = false;
            }
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Multiplication clears the flag like division. For example, a ledger function times
            // two is not decomposable, and the constant two would clear the flag on its own as
            // well.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Every comparison and logical operator node clears the flag, whatever its operands.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }
        /// <inheritdoc/>
        protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Binary max and min clear the flag, as do their unary forms further down.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
        {
            // Conditional nodes clear the flag without visiting the condition or either branch.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }


        /// <inheritdoc/>
        protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // Reading external data or a list value also clears the flag.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Sorting and filtering nodes clear the flag too.
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            this._estDecomposable = false;
        }

        /// <inheritdoc/>
        protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Rich-text concatenation, whether over three operands or over a list, also clears the
            // flag.
            this._estDecomposable = false;
        }

        #endregion

        #endregion //Methods
    }

}
