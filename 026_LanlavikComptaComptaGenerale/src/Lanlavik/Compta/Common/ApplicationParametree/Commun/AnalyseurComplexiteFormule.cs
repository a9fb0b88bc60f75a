/*
 * Computes a size measure for a formula tree by walking it with a visitor and counting each
 * non-null node it enters. CalculerComplexiteFormule builds a fresh analyser, starts the walk at
 * the root through VisiterNoeudInternal, and returns the count inside a BusinessResult<int>.
 * VisiterNoeudInternal is the single place where the counter grows. It then hands the node to the
 * inherited VisiterNoeud, and the overrides below send each node's children back through
 * VisiterNoeudInternal, so the walk recurses down the tree. The shared BusinessResult acts as a
 * stop flag: once it is no longer successful, no further node is entered or counted.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Visitor whose only state is the node counter. Instances are created only by
    /// CalculerComplexiteFormule, because the constructor is private.
    /// </summary>
    public class AnalyseurComplexiteFormule : Visiteur
    {
        // compteur de nombre de sous noeuds
        private int _complexite;

        /// <summary>
        /// Returns the number of nodes reached from noeud, root included. For example, an addition
        /// of two constants gives 3: the addition, then each operand. A null root gives 0 with a
        /// result that is still successful. If the walk stopped early because br failed, Value
        /// still holds the partial count reached so far. An unknown instance node type makes the
        /// InvalidOperationException from VisiterInstanceClasseOuNuple propagate out of this
        /// method.
        /// </summary>
        public static BusinessResult<int> CalculerComplexiteFormule(Noeud noeud)
        {
            // on cree le business Result
            BusinessResult<int> br = new BusinessResult<int>();

            // on cree le visiteur
            AnalyseurComplexiteFormule av = new AnalyseurComplexiteFormule();

            // on lance le visiteur
            av.VisiterNoeudInternal(noeud, br);

            // Read only after the whole walk has returned, so it holds the final count; the
            // visitor is not used again afterwards.
            br.Value = av._complexite;

            // on retourne le business result contenant la complexité
            return br;
        }

        /// <summary>
        /// Private so each calculation starts from a new instance with _complexite at zero; reusing
        /// an instance would add onto the previous count.
        /// </summary>
        private AnalyseurComplexiteFormule()
        {
        }

        /// <summary>
        /// Leaf node with no children to visit, so it adds only the one unit counted when
        /// VisiterNoeudInternal entered it.
        /// </summary>
        protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
        {
            // rien
        }

        /// <summary>
        /// Constants are leaves too and contribute only their own unit.
        /// </summary>
        protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
        {
            // rien
        }

        protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
        {
            // All three branches are counted, not only the one a given evaluation would take, so
            // the measure follows the size of the written formula.
            VisiterNoeudInternal(noeudSiAlorsSinon.FilsSi, br);
            VisiterNoeudInternal(noeudSiAlorsSinon.FilsAlors, br);
            VisiterNoeudInternal(noeudSiAlorsSinon.FilsSinon, br);
        }

        protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
        {
            // The start account goes straight to VisiterNoeudInternal, which skips it if null. The
            // optional arguments that follow are cast with as Noeud, so a value that is null or
            // not a Noeud is skipped rather than visited.
            VisiterNoeudInternal(noeudFonctionComptable.CompteDebut, br);
            Noeud noeudTmp;
            noeudTmp = noeudFonctionComptable.CompteFin as Noeud;
            if (noeudTmp != null) VisiterNoeudInternal(noeudTmp, br);
            noeudTmp = noeudFonctionComptable.ArgumentPeriode as Noeud;
            if (noeudTmp != null) VisiterNoeudInternal(noeudTmp, br);
            noeudTmp = noeudFonctionComptable.TypeOuClasseJournal as Noeud;
            if (noeudTmp != null) VisiterNoeudInternal(noeudTmp, br);
            // For the NbEcr operator the node is read as NoeudFonctionComptableComplementaire so
            // that its second account range is counted as well. CompteDebut2 is counted when
            // non-null, and CompteFin2 only when present.
            if (noeudFonctionComptable.Operateur == EnumOperateurFonctionComptable.NbEcr)
            {
                NoeudFonctionComptableComplementaire noeudFonctionComplementaire = noeudFonctionComptable as NoeudFonctionComptableComplementaire;
                VisiterNoeudInternal(noeudFonctionComplementaire.CompteDebut2, br);
                if (noeudFonctionComplementaire.CompteFin2 != null)
                    VisiterNoeudInternal(noeudFonctionComplementaire.CompteFin2, br);
            }
        }

        protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // Unary operators have a single child, which is visited and counted if non-null. The
            // overrides from here down to VisiterNoeudRemplacerJoker all share this one-line body.
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // Last of the unary overrides; like the others, a null Fils adds nothing.
            VisiterNoeudInternal(noeudUnaire.Fils, br);
        }

        protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            // Binary operators delegate to VisiterNoeudBinaire, which counts the left operand's
            // subtree before the right one. For example, (a + b) * c gives 1 for the
            // multiplication, 3 for the addition subtree and 1 for c, so 5 in total.
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
        }

        protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            // Ternary nodes have their three children visited in order through
            // VisiterNoeudTernaire.
            VisiterNoeudTernaire(noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
        }

        protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
        }

        protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
        }

        // visiteur pour les noeud parents
        protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
        {
            // The type tests run in order and the first match wins. If one of these node types
            // derived from another listed further down, reordering the branches would change which
            // children get counted. Relation-based instances count their relation node first, then
            // their manipulations.
            if (noeudInstanceClasseOuNuple is NoeudInstanceClasseParRelation)
            {
                var noeudInstanceClasseParRelation = noeudInstanceClasseOuNuple as NoeudInstanceClasseParRelation;
                VisiterNoeudInternal(noeudInstanceClasseParRelation.NoeudRelation, br);
                VisiterNoeudManipulationInternal(noeudInstanceClasseParRelation, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceNupleParRelation)
            {
                // Same handling as the class-by-relation branch, but for n-uples; the local
                // variable keeps the name used in the branch above.
                var noeudInstanceClasseParRelation = noeudInstanceClasseOuNuple as NoeudInstanceNupleParRelation;
                VisiterNoeudInternal(noeudInstanceClasseParRelation.NoeudRelation, br);
                VisiterNoeudManipulationInternal(noeudInstanceClasseParRelation, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudRelationClasseMetier)
            {
                var noeudRelationClasseMetier = noeudInstanceClasseOuNuple as NoeudRelationClasseMetier;
                // Relation nodes only walk to the instance that carries them, through
                // InstancePorteuseAbsolue; no manipulation list is visited for them here.
                VisiterNoeudInternal(noeudRelationClasseMetier.InstancePorteuseAbsolue, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudRelationNuple)
            {
                var noeudRelationNuple = noeudInstanceClasseOuNuple as NoeudRelationNuple;
                VisiterNoeudInternal(noeudRelationNuple.InstancePorteuseAbsolue, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceClasseMetier)
            {
                var noeudInstanceClasseMetier = noeudInstanceClasseOuNuple as NoeudInstanceClasseMetier;
                // Plain instances have no relation child, so only their manipulations are counted.
                VisiterNoeudManipulationInternal(noeudInstanceClasseMetier, br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceNuple)
            {
                var noeudInstanceNuple = noeudInstanceClasseOuNuple as NoeudInstanceNuple;
                VisiterNoeudManipulationInternal(noeudInstanceNuple, br);
            }
            else
            {
                // Any other node type reaching this method is rejected with an exception that
                // nothing in this class catches. It therefore ends the whole calculation instead
                // of marking br as failed.
                throw new InvalidOperationException("le type de noeud n'est pas connu : " + noeudInstanceClasseOuNuple.GetType());
            }

        }

        // visiteur pour les noeud donnee
        protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
        {
            // A data node counts itself plus whatever is reached from InstancePorteuseAbsolue; no
            // other child is visited here.
            VisiterNoeudInternal(noeudDonnee.InstancePorteuseAbsolue, br);
        }

        private void VisiterNoeudManipulationInternal(NoeudInstanceClasseOuNuple noeudParent, BusinessResult br)
        {
            // Skipped when the walk has already failed or when there is no parent. The
            // manipulations come from NoeudRules.ObtenirListeManipulations and are visited in list
            // order.
            if (br.IsSuccess && noeudParent != null)
            {
                IList<Noeud> enfants = NoeudRules.ObtenirListeManipulations(noeudParent);
                foreach (Noeud sousNoeud in enfants)
                {
                    VisiterNoeudInternal(sousNoeud, br);
                    // Leaves the loop as soon as a child makes br fail. VisiterNoeudInternal would
                    // refuse the remaining children anyway, so this only saves iterating over
                    // them.
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                }
            }
        }

        private void VisiterNoeudTernaire(
            Noeud noeud1,
            Noeud noeud2,
            Noeud noeud3,
            BusinessResult br)
        {
            // The children are visited in the order given, so a failure while visiting the first
            // one prevents the later ones from being counted.
            VisiterNoeudInternal(noeud1, br);
            VisiterNoeudInternal(noeud2, br);
            VisiterNoeudInternal(noeud3, br);
        }

        /// <summary>
        /// Visits the left operand, then the right one; a null operand is skipped without being
        /// counted.
        /// </summary>
        private void VisiterNoeudBinaire(Noeud noeud1, Noeud noeud2, BusinessResult br)
        {
            VisiterNoeudInternal(noeud1, br);
            VisiterNoeudInternal(noeud2, br);
        }

        private void VisiterNoeudInternal(Noeud noeud, BusinessResult br)
        {
            // The success check is what halts the walk after a failure. The null check lets
            // callers pass optional children without testing them first.
            if (br.IsSuccess && noeud != null )
            {                
                // The counter is incremented before the node's children are visited, so a node
                // still counts even if visiting its children then makes br fail.
                this._complexite++;
                VisiterNoeud(noeud, br);
            }
        }

    }
}
