/*
 * Reports whether an expression tree reaches a class or nuple instance through a navigation step
 * that is not known to yield a single instance. The visitor descends through every operator node
 * to each class-or-nuple instance node, splits its navigation into a stack of portions and checks
 * them in order. A portion with manipulations has each manipulation analysed by a fresh nested
 * visitor, with that portion as criterion class. A leading This, criterion-class or singleton
 * portion is skipped, and any other portion must be a relation of unitary cardinality. The first
 * failing portion sets _risqueDetecte, which halts later checks, and is handed back through the
 * out parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Each analysis runs on its own instance created by the static entry points. Apart from
    /// VisiterInstanceClasseOuNuple, the overrides only steer the traversal toward instance nodes,
    /// and the fields carry the outcome back to the caller.
    /// </summary>
    public class AnalyseurCriterePasAssezDiscriminent : Visiteur
    {
        /// <summary>
        /// Set once a risky portion is found; every later call to VisiterInstanceClasseOuNuple then
        /// returns at once, so the first risk found is the one reported.
        /// </summary>
        private bool _risqueDetecte;
        /// <summary>
        /// The portion that triggered the risk, returned through the out parameter; it also
        /// receives the out result of each nested analysis run by VerifierListeManipulation.
        /// </summary>
        private NoeudInstanceClasseOuNuple _noeudARisque;

        /// <summary>
        /// Id of the portion whose manipulations are being analysed; null at top level and set only
        /// for nested analyses. A leading portion with this Id is skipped like This.
        /// </summary>
        private Guid? _classeMetierCritereId;
        /// <summary>
        /// Id of the class treated as implicit This; a leading portion with this Id is skipped, and
        /// the value is passed unchanged to nested analyses.
        /// </summary>
        private Guid? _classeMetierThisId;

        /// <summary>
        /// Source of the relation cardinalities and class settings (singleton flag) used to judge
        /// each portion.
        /// </summary>
        private IFournisseurParametrageCompilation _fournisseurParametrage;

        /// <summary>
        /// Overload with no This class. The result's Value is true when a risky portion is found,
        /// and noeudARisque then names it.
        /// </summary>
        public static BusinessResult<bool> EstRisqueCriterePasAssezDiscriminent(
            Noeud noeud, IFournisseurParametrageCompilation fournisseurParametrage, out NoeudInstanceClasseOuNuple noeudARisque)
        {
            return EstRisqueCriterePasAssezDiscriminent(noeud, null, fournisseurParametrage, out noeudARisque);
        }

        /// <summary>
        /// The criterion class starts as null because it is only set when VerifierListeManipulation
        /// recurses into a portion's manipulations.
        /// </summary>
        public static BusinessResult<bool> EstRisqueCriterePasAssezDiscriminent(
            Noeud noeud, Guid? classeMetierThisId, IFournisseurParametrageCompilation fournisseurParametrage, out NoeudInstanceClasseOuNuple noeudARisque)
        {
            return EstRisqueCriterePasAssezDiscriminent(noeud, classeMetierThisId, null, fournisseurParametrage, out noeudARisque);
        }

        /// <summary>
        /// Creates a fresh visitor so that each analysis, nested ones included, has its own flag
        /// and risky node; errors from the traversal accumulate in the returned result.
        /// </summary>
        private static BusinessResult<bool> EstRisqueCriterePasAssezDiscriminent(
            Noeud noeud, Guid? classeMetierThisId, Guid? classeMetierCritereId, IFournisseurParametrageCompilation fournisseurParametrage, out NoeudInstanceClasseOuNuple noeudARisque)
        {
            var resultat = new BusinessResult<bool>();
            var instance = new AnalyseurCriterePasAssezDiscriminent()
            {
                _classeMetierCritereId = classeMetierCritereId,
                _fournisseurParametrage = fournisseurParametrage,
                _classeMetierThisId = classeMetierThisId
            };
            // Dispatches through the overrides below, which merge any error into resultat as they
            // go.
            instance.VisiterNoeud(noeud, resultat);
            // Value is assigned from the flag whether or not errors were merged during the visit.
            resultat.Value = instance._risqueDetecte;
            noeudARisque = instance._noeudARisque;
            return resultat;
        }

        /// <summary>
        /// Checks one instance node: every portion of its stack except the self one must have its
        /// manipulations pass, be a skippable leading portion, or be a unitary relation.
        /// </summary>
        protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
        {
            // A risk already found ends the analysis, so no further instance node is examined.
            if (_risqueDetecte) return;
            var pile = NoeudRules.ConstruirePileCompilation(NoeudRules.ObtenirNoeudInstanceClasseOuNupleDepuisExpression(noeudInstanceClasseOuNuple));
            // Example: for a stack [This, R1 to-many, R2], This is skipped as the leading portion,
            // R1 is not unitary so it is recorded, and the method returns before R2 is looked at.
            foreach (var portion in pile.Where(p => !p.EstMoiMeme))
            {
                var listeManipulation = NoeudRules.ObtenirListeManipulations(portion);
                // A portion with manipulations is judged only through them; its own cardinality is
                // not checked in this branch.
                if (!listeManipulation.IsNullOrEmpty())
                {
                    // Each manipulation is analysed with this portion's Id as criterion class, so
                    // a leading portion equal to it in the nested stack is skipped.
                    br.Merge(VerifierListeManipulation(portion, listeManipulation));
                    // An error while analysing manipulations stops the scan of this stack, and the
                    // error stays in br.
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                    // A nested risk was found; VerifierListeManipulation has already set the flag.
                    if (_risqueDetecte) return;
                }
                else
                {
                    // Only the first portion may be skipped as This, criterion class or singleton;
                    // the same class further along the stack must still be reached through a
                    // unitary relation.
                    if (pile.IndexOf(portion) == 0)
                    {
                        var estThisImpliciteOuSingleton = EstThisImpliciteOuSingleton(portion);
                        // If this check fails, its error is merged and the portion falls through
                        // to the cardinality test instead of being skipped.
                        br.Merge(estThisImpliciteOuSingleton);
                        if (br.IsSuccess)
                        {
                            // ignorer This
                            if (estThisImpliciteOuSingleton.Value)
                            {
                                continue;
                            }
                        }
                    }

                    // A portion not reached through a relation yields false and is flagged. If
                    // reading the cardinality fails, the error goes into br and no risk is
                    // recorded for that portion.
                    var estUnitaire = EstRelationUnitaire(portion);
                    br.Merge(estUnitaire);
                    if (br.IsSuccess)
                    {
                        if (!estUnitaire.Value)
                        {
                            // Keeps the risky portion for the caller; returning here leaves the
                            // rest of the stack unchecked.
                            _noeudARisque = portion;
                            _risqueDetecte = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a separate analysis on each manipulation, passing the portion's Id as criterion
        /// class and the same This class, and stops at the first one reported risky. Errors from
        /// every analysed manipulation are merged into the result.
        /// </summary>
        private BusinessResult VerifierListeManipulation(NoeudInstanceClasseOuNuple portion, List<Noeud> listeManipulation)
        {
            var resultat = new BusinessResult();
            foreach (var noeudManipulation in listeManipulation)
            {
                var verifier = EstRisqueCriterePasAssezDiscriminent(
                    noeudManipulation, _classeMetierThisId, portion.Id, _fournisseurParametrage, out _noeudARisque);
                resultat.Merge(verifier);
                // A reported risk is taken into account only while the merged result is still
                // successful.
                if (resultat.IsSuccess && verifier.Value)
                {
                    _risqueDetecte = true;
                    break;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Reads the cardinality of the relation leading to the portion and reports whether it is
        /// unitary. Value stays false for a node not reached by a relation, for relation kinds
        /// other than class and nuple relations, and when the lookup fails.
        /// </summary>
        private BusinessResult<bool> EstRelationUnitaire(NoeudInstanceClasseOuNuple noeud)
        {
            var resultat = new BusinessResult<bool>();

            if (!(noeud is NoeudInstanceClasseOuNupleParRelation))
                return resultat;

            EnumCardinalite? cardinalite = null;

            var noeudRelation = ((NoeudInstanceClasseOuNupleParRelation)noeud).NoeudRelation;
            // Each lookup keys the relation by its Id together with the Id of its absolute
            // carrying instance.
            var noeudPorteur = noeudRelation.InstancePorteuseAbsolue;
            if (noeudRelation is NoeudRelationClasseMetier noeudReClMe)
            {
                // A filtered relation is read through its own settings and judged by the
                // child-side cardinality, whatever its direction.
                if (noeudReClMe.EstRelationFiltree)
                {
                    var relationPourUtilisation = _fournisseurParametrage.ObtenirRelationClasseMetierFiltree(noeudReClMe.Id, noeudPorteur.Id);
                    resultat.Merge(relationPourUtilisation);
                    if (resultat.IsSuccess)
                    {
                        cardinalite = relationPourUtilisation.Value.CardinaliteEnfant;
                    }
                }
                else
                {
                    // For an unfiltered relation, the carrier Id goes in the second argument for a
                    // direct relation and in the third for an inverse one; the other argument is
                    // null.
                    var relationPourUtilisation = _fournisseurParametrage.ObtenirRelationClasseMetier(noeudReClMe.Id,
                        noeudReClMe.EstRelationInverse ? null : (Guid?)noeudPorteur.Id,
                        noeudReClMe.EstRelationInverse ? (Guid?)noeudPorteur.Id : null);

                    resultat.Merge(relationPourUtilisation);
                    if (resultat.IsSuccess)
                    {
                        // An inverse traversal is judged by the parent-side cardinality and a
                        // direct one by the child side.
                        cardinalite = noeudReClMe.EstRelationInverse
                            ? relationPourUtilisation.Value.CardinaliteParent
                            : relationPourUtilisation.Value.CardinaliteEnfant;
                    }
                }
            }
            else if (noeudRelation is NoeudRelationNuple)
            {
                // Nuple relations are looked up by relation Id and carrier Id and judged by the
                // child-side cardinality.
                var relationPourUtilisation = _fournisseurParametrage.ObtenirRelationNuple(noeudRelation.Id, noeudPorteur.Id);
                resultat.Merge(relationPourUtilisation);
                if (resultat.IsSuccess)
                {
                    cardinalite = relationPourUtilisation.Value.CardinaliteEnfant;
                }
            }

            // A missing cardinality counts as not unitary, which the caller flags as a risk when
            // br is still successful.
            resultat.Value = cardinalite.HasValue && cardinalite.Value.EstUnitaire();
            return resultat;
        }

        /// <summary>
        /// True when the portion's Id equals the This class or the current criterion class.
        /// Otherwise it is true only for a class-instance portion, direct or through a relation,
        /// whose settings mark it as singleton, so an unmatched nuple portion yields false.
        /// </summary>
        private BusinessResult<bool> EstThisImpliciteOuSingleton(NoeudInstanceClasseOuNuple noeud)
        {
            var resultat = new BusinessResult<bool>();
            resultat.Value = _classeMetierThisId.IsEqual(noeud.Id) || _classeMetierCritereId.IsEqual(noeud.Id);
            if (!resultat.Value)
            {
                // Ce n'est pas forcément un This implicite mais comme on ne veut pas d'une classe singleton
                if (noeud is NoeudInstanceClasseMetier ||
                    noeud is NoeudInstanceClasseParRelation)
                {
                    // A lookup failure leaves Value false and the error in the result.
                    var classe = _fournisseurParametrage.ObtenirClasseParametree(noeud.Id);
                    resultat.Merge(classe);
                    if (resultat.IsSuccess)
                    {
                        resultat.Value = classe.Value.EstSingleton;
                    }
                }
            }
            return resultat;
        }

        #region compilation

        #region unaires

        /// <summary>
        /// Each unary operator only descends into its single operand, so instance nodes inside any
        /// unary function are still checked.
        /// </summary>
        protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }

        protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            VisiterNoeudUnaire(noeudUnaire, br);
        }
        #endregion unaires

        #region binaires

        /// <summary>
        /// Binary operators visit the left operand, then the right. Because the flag is shared, a
        /// risk found on the left stops the checks of instance nodes on the right.
        /// </summary>
        protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
        {
            VisiterNoeudBinaire(noeudBinaire, br);
        }

        #endregion binaires

        #region ternaires

        /// <summary>
        /// Ternary operators visit their three operands in order.
        /// </summary>
        protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire, br);
        }

        protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire, br);
        }

        protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
        {
            VisiterNoeudTernaire(noeudTernaire, br);
        }

        #endregion ternaires

        #region autre

        /// <summary>
        /// Context information nodes hold no navigation, so there is nothing to check.
        /// </summary>
        protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
        {
            //nothing to do
        }

        /// <summary>
        /// Constants contain no instance node.
        /// </summary>
        protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
        {
            //nothing to do
        }

        /// <summary>
        /// The start account is always visited; the end account, period and journal type are
        /// visited only when present.
        /// </summary>
        protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
        {
            VisiterNoeud(noeudFonctionComptable.CompteDebut, br);
            if (noeudFonctionComptable.CompteFin is Noeud compteFin)
            {
                VisiterNoeud(compteFin, br);
            }
            if (noeudFonctionComptable.ArgumentPeriode is Noeud argumentPeriode)
            {
                VisiterNoeud(argumentPeriode, br);
            }
            if (noeudFonctionComptable.TypeOuClasseJournal is Noeud typeJournal)
            {
                VisiterNoeud(typeJournal, br);
            }
            // The entry-count operator carries a second account range, which is visited the same
            // way.
            if (noeudFonctionComptable.Operateur == EnumOperateurFonctionComptable.NbEcr)
            {
                var noeudFonctionComptableComplementaire = noeudFonctionComptable as NoeudFonctionComptableComplementaire;
                VisiterNoeud(noeudFonctionComptableComplementaire.CompteDebut2, br);
                if (noeudFonctionComptableComplementaire.CompteFin2 != null)
                {
                    VisiterNoeud(noeudFonctionComptableComplementaire.CompteFin2, br);
                }
            }
        }

        /// <summary>
        /// All three branches are visited, the condition included, regardless of its value.
        /// </summary>
        protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
        {
            VisiterNoeud(noeudSiAlorsSinon.FilsSi, br);
            VisiterNoeud(noeudSiAlorsSinon.FilsAlors, br);
            VisiterNoeud(noeudSiAlorsSinon.FilsSinon, br);
        }

        /// <summary>
        /// A data node is checked through the instance that carries it, so a non-unitary navigation
        /// to that instance is caught there.
        /// </summary>
        protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
        {
            VisiterNoeud(noeudDonnee.InstancePorteuseAbsolue, br);
        }
        #endregion autre

        private void VisiterNoeudTernaire(NoeudTernaire noeud, BusinessResult br)
        {
            VisiterNoeud(noeud.FilsUn, br);
            VisiterNoeud(noeud.FilsDeux, br);
            VisiterNoeud(noeud.FilsTrois, br);
        }

        private void VisiterNoeudBinaire(NoeudBinaire noeud, BusinessResult br)
        {
            VisiterNoeud(noeud.FilsGauche, br);
            VisiterNoeud(noeud.FilsDroit, br);
        }

        /// <summary>
        /// Shared by all unary overrides above.
        /// </summary>
        private void VisiterNoeudUnaire(NoeudUnaire noeud, BusinessResult br)
        {
            VisiterNoeud(noeud.Fils, br);
        }
        #endregion compilation
    }
}
