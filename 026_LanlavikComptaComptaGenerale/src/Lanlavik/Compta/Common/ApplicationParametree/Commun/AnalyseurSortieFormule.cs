/*
 * Collects the possible result expressions ("output" nodes) of a formula tree by walking only its
 * top-level if/then/else chain. ObtenirListeSortieFormule creates a fresh analyser and starts the
 * visit; the base Visiteur dispatches each node to one of the overrides here. Every operator other
 * than the conditional visits its children inside a CptSi scope, which raises the shared counter
 * _cpt for the duration of that visit. AjouterNoeud records a branch only while _cpt is zero, so
 * branches of conditionals nested inside other operators or inside a condition are never
 * collected. Each call builds its own analyser, so the counter and list are not shared between
 * calls.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Analyseur permettant d'obtenir la liste des noeuds de sortie d'une formule .
    /// </summary>
    public class AnalyseurSortieFormule : Visiteur
    {
        /// <summary>
        /// Accumulates the output nodes in visit order: for each top-level conditional, its "then"
        /// outputs come before its "else" outputs. The same list instance becomes the returned
        /// value.
        /// </summary>
        private readonly List<Noeud> _listeNoeudSorties = new List<Noeud>();

        /// <summary>
        /// Private so that the only entry point is ObtenirListeSortieFormule, which guarantees a
        /// zero counter and an empty list at the start of each analysis.
        /// </summary>
        private AnalyseurSortieFormule()
        {
        }

        /// <summary>
        /// Retourne la liste des noeuds de sortie des formules.
        /// </summary>
        /// <param name="noeud">noeud initial de visite.</param>
        /// <returns>List Noeud.</returns>
        public static BusinessResult<List<Noeud>> ObtenirListeSortieFormule(Noeud noeud)
        {
            // The result is created before the visit and passed down to every visit method;
            // VisiterNoeudInternal stops descending as soon as it no longer reports success.
            var result = new BusinessResult<List<Noeud>>();
            var analyseur = new AnalyseurSortieFormule();

            // Only a conditional root can yield several outputs. Any other root, including an
            // operator that contains conditionals deeper down, is returned as the single output of
            // the formula.
            if (noeud is NoeudSiAlorsSinon)
            {
                // Called without CptSi so that _cpt stays at zero and the root's branches can be
                // recorded by VisiterNoeudSiAlorsSinon.
                analyseur.VisiterNoeudInternal(noeud, result);
            }
            else
            {
                // Example: for the formula A + B, the result is the one-element list [A + B], with
                // no traversal at all.
                analyseur._listeNoeudSorties.Add(noeud);
            }

            // The value is set even if the visit left the result in a failed state, so callers
            // should check the result's status before using the list.
            result.Value = analyseur._listeNoeudSorties;
            return result;
        }

        /// <inheritdoc />
        protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
        {
        }

        /// <inheritdoc />
        protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
        {
        }

        /// <inheritdoc />
        protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
        {
            // The condition goes through VisiterNoeudUnaire, which raises _cpt, so any conditional
            // nested inside the condition contributes no outputs.
            VisiterNoeudUnaire(noeudSiAlorsSinon.FilsSi, br);

            // Recorded before being visited. If the branch is itself a conditional, AjouterNoeud
            // skips it and the following visit records that conditional's own branches instead.
            AjouterNoeud(noeudSiAlorsSinon.FilsAlors);
            // Visited without raising _cpt, so a chain of "else if" style conditionals in either
            // branch is flattened. Example: Si(c, A, Si(d, B, C)) gives [A, B, C].
            VisiterNoeudInternal(noeudSiAlorsSinon.FilsAlors, br);

            // Example: for Si(c, A + Si(d, B, C), D), the addition is recorded as a whole. Its
            // visit runs under CptSi, so B and C are not added, and the result is [A + Si(d, B,
            // C), D].
            AjouterNoeud(noeudSiAlorsSinon.FilsSinon);
            VisiterNoeudInternal(noeudSiAlorsSinon.FilsSinon, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
        {
            // Each argument of an accounting function is visited under the counter. Conditionals
            // inside the arguments are traversed, but their branches are never outputs.
            VisiterNoeudUnaire(noeudFonctionComptable.CompteDebut, br);

            // Only the first account argument is visited unconditionally; the end account, period
            // and journal arguments are visited only when present. VisiterNoeudInternal also
            // ignores null nodes.
            if (noeudFonctionComptable.CompteFin is Noeud filsGauche)
            {
                VisiterNoeudUnaire(filsGauche, br);
            }

            if (noeudFonctionComptable.ArgumentPeriode is Noeud filsDroit)
            {
                VisiterNoeudUnaire(filsDroit, br);
            }

            if (noeudFonctionComptable.TypeOuClasseJournal is Noeud typeOuClasseJournal)
            {
                VisiterNoeudUnaire(typeOuClasseJournal, br);
            }

            // For the NbEcr operator the node is handled as a
            // NoeudFonctionComptableComplementaire, whose second account range is visited as well.
            if (noeudFonctionComptable.Operateur == EnumOperateurFonctionComptable.NbEcr)
            {
                var noeudFonctionComptableComplementaire = noeudFonctionComptable as NoeudFonctionComptableComplementaire;
                VisiterNoeudUnaire(noeudFonctionComptableComplementaire.CompteDebut2, br);
                // The second end account is optional, like CompteFin above.
                if (noeudFonctionComptableComplementaire.CompteFin2 != null)
                {
                    VisiterNoeudUnaire(noeudFonctionComptableComplementaire.CompteFin2, br);
                }
            }
        }

        /// <inheritdoc />
        protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // Each single-argument function below follows the same pattern: it visits its only
            // child under the counter, so nothing inside it becomes an output.
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire,  BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <summary>
        /// Same single-child traversal as the other unary functions.
        /// </summary>
        protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult  br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult  br)
        {
            VisiterNoeudUnaire(noeudUnaire.Fils, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Binary operators visit both children, left then right, inside one counter scope. If
            // the left visit leaves the result in a failed state, the right child is skipped.
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <summary>
        /// Same two-child traversal as the other binary operators.
        /// </summary>
        protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            // Three-argument functions visit their children in order inside a single counter
            // scope.
            VisiterNoeudTernaire(noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
        }

        /// <summary>
        /// Same three-child traversal as the other ternary functions.
        /// </summary>
        protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
        }

        /// <inheritdoc />
        protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
        }

        /// <inheritdoc />
        protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
        {
            // The type checks are tested in this order and the first match wins, so a node that
            // satisfies several checks takes the earliest branch. Each branch visits only that
            // node type's relation, selection criterion or carrying instance.
            if (noeudInstanceClasseOuNuple is NoeudInstanceClasseParRelation)
            {
                var noeud = noeudInstanceClasseOuNuple as NoeudInstanceClasseParRelation;
                VisiterNoeudUnaire(noeud.NoeudRelation, br);
                VisiterNoeudUnaire(noeud.CritereSelectionInstance, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceNupleParRelation)
            {
                var noeud = noeudInstanceClasseOuNuple as NoeudInstanceNupleParRelation;
                VisiterNoeudUnaire(noeud.NoeudRelation, br);
                VisiterNoeudUnaire(noeud.CritereSelectionInstance, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudRelationClasseMetier)
            {
                var noeud = noeudInstanceClasseOuNuple as NoeudRelationClasseMetier;
                VisiterNoeudUnaire(noeud.InstancePorteuseAbsolue, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudRelationNuple)
            {
                var noeud = noeudInstanceClasseOuNuple as NoeudRelationNuple;
                VisiterNoeudUnaire(noeud.InstancePorteuseAbsolue, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceClasseMetier)
            {
                var noeud = noeudInstanceClasseOuNuple as NoeudInstanceClasseMetier;
                VisiterNoeudUnaire(noeud.CritereSelectionInstance, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceNuple)
            {
                var noeud = noeudInstanceClasseOuNuple as NoeudInstanceNuple;
                VisiterNoeudUnaire(noeud.CritereSelectionInstance, br);
            }
            else
            {
                // Any node that reaches this method without matching one of the six handled types
                // stops the whole analysis with an exception, rather than being silently skipped.
                throw new InvalidOperationException("le type de noeud n'est pas connu : " + noeudInstanceClasseOuNuple.GetType());
            }
        }

        /// <inheritdoc />
        protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
        {
            // A data node is traversed through its carrying instance, under the counter like every
            // other operand.
            VisiterNoeudUnaire(noeudDonnee.InstancePorteuseAbsolue, br);
        }

        /// <summary>
        /// Central guard for every descent: it does nothing for a null child or when the result
        /// already holds an error. This lets callers pass optional children without checking them
        /// first.
        /// </summary>
        private void VisiterNoeudInternal(Noeud noeud, BusinessResult br)
        {
            if (br.IsSuccess && noeud != null)
            {
                // VisiterNoeud belongs to the base visitor and routes the node to the matching
                // Visiter override in this class.
                VisiterNoeud(noeud, br);
            }
        }

        /// <summary>
        /// Wraps the visit of an operand so that, while it runs, _cpt is at least one and
        /// AjouterNoeud ignores every branch found inside it.
        /// </summary>
        private void VisiterNoeudUnaire(Noeud noeud, BusinessResult br)
        {
            // The using block lowers the counter again when the child visit finishes, including
            // when it throws, so sibling branches afterwards still see the correct depth.
            using (CptSi())
            {
                VisiterNoeudInternal(noeud, br);
            }
        }

        /// <summary>
        /// Both children share one counter scope, so the counter is raised by one for the pair, not
        /// once per child.
        /// </summary>
        private void VisiterNoeudBinaire(Noeud noeud1, Noeud noeud2, BusinessResult br)
        {
            using (CptSi())
            {
                VisiterNoeudInternal(noeud1, br);
                VisiterNoeudInternal(noeud2, br);
            }
        }

        /// <summary>
        /// Same as VisiterNoeudBinaire with three children, visited in order inside one scope.
        /// </summary>
        private void VisiterNoeudTernaire(Noeud noeud1, Noeud noeud2, Noeud noeud3, BusinessResult br)
        {
            using (CptSi())
            {
                VisiterNoeudInternal(noeud1, br);
                VisiterNoeudInternal(noeud2, br);
                VisiterNoeudInternal(noeud3, br);
            }
        }

        /// <summary>
        /// Nesting depth of non-conditional operators currently being visited. Zero means the visit
        /// is still directly on the top-level conditional chain.
        /// </summary>
        private int _cpt;

        /// <summary>
        /// Filter applied to a "then" or "else" branch before it is recorded as an output.
        /// </summary>
        private void AjouterNoeud(Noeud noeud)
        {
            // Conditional branches are excluded because VisiterNoeudSiAlorsSinon records their own
            // branches instead. Non-zero depth means the branch sits inside an operand and is not
            // a result of the whole formula.
            if (_cpt == 0 && !(noeud is NoeudSiAlorsSinon))
            {
                _listeNoeudSorties.Add(noeud);
            }
        }

        /// <summary>
        /// Returns a disposable scope object so that raising and lowering the counter can be tied
        /// to a using block.
        /// </summary>
        private IDisposable CptSi()
        {
            return new CompteurSi(this);
        }

        /// <summary>
        /// Scope object whose lifetime matches one raised level of _cpt. The counter is incremented
        /// by the constructor and decremented by Dispose.
        /// </summary>
        private class CompteurSi : IDisposable
        {
            /// <summary>
            /// Kept so that Dispose can reach the analyser's private counter; the nested class has
            /// access to its outer class's private members.
            /// </summary>
            private readonly AnalyseurSortieFormule _analyseur;

            public CompteurSi(AnalyseurSortieFormule analyseur)
            {
                _analyseur = analyseur;
                // The counter is raised here as soon as CptSi returns, before the child visit
                // starts.
                _analyseur._cpt++;
            }

            public void Dispose()
            {
                // Runs the decrement path; only explicit disposal, as done by the using blocks,
                // restores the counter.
                Dispose(disposing: true);
                // The counter has already been lowered, so the finalizer has nothing left to do.
                System.GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                // The counter is lowered only on explicit disposal. When Dispose(false) is called
                // from the finalizer, the counter is left unchanged.
                if (disposing)
                {
                    _analyseur._cpt--;
                }
            }

            /// <summary>
            /// Only runs when a scope was never disposed. Because it passes false, it does not
            /// change the counter of an analyser that may already be gone.
            /// </summary>
            ~CompteurSi()
            {
                Dispose(disposing: false);
            }
        }
    }
}
