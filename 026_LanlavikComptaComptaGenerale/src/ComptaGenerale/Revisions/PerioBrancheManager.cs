using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Gere les modifications des états de visa sur les infos des lignes de planning
    /// gérées par les classes PerioBrancheManagerSupev et PerioBrancheManagerSynop
    /// </summary>
    public class PerioBrancheManager<T>
    {

        /// <summary>
        /// Fournisseur de données pour mettre à jour les états de visa
        /// </summary>
        private IPerioBrancheManager<T> _fournisseur;
        /// <summary>
        /// Set at each ActualiserVisaAuto call, so one instance serves one provider at a time.
        /// </summary>
        private IPerioBrancheManager<T> Fournisseur { get { return _fournisseur; } }

        /// <summary>
        /// Actualise la condition d'affichage et l'état du visa automatique
        /// </summary>
        /// <param name="elementRacine">branche de premier niveau correspondant à l'élement racine parcouru</param>
        /// <param name="fournisseur">Fournisseur des données des dossier de contrôle, élément racine des dossiers de controlle</param>
        /// <returns></returns>
        public BusinessResult<List<Guid>> ActualiserVisaAuto(T elementRacine, IPerioBrancheManager<T> fournisseur)
        {
            _fournisseur = fournisseur;
            // When the rule rejects the closed, visée or programme-setting state, nothing is
            // evaluated and the result holds no list (Value is left unset).
            if (DossierControleRules.EstEvaluationConditionVisaAutoPossible(Fournisseur.EstPeriodeCloturee,
                fournisseur.EstPeriodeVisee, fournisseur.EstParametrageProgrammePresent))
            {
                return MettreAJourConditionVisaAuto(elementRacine);
            }
            return new BusinessResult<List<Guid>>();
        }

        /// <summary>
        /// Evaluation de la condition d'ffichage l'élement dossier controle sans ses branches filles
        /// </summary>
        /// <param name="element">element dossier controle</param>
        private BusinessResult<List<Guid>> MettreAJourConditionAffichageElement(T element)
        {
            BusinessResult<List<Guid>> ret = new BusinessResult<List<Guid>>();
            ret.Value = new List<Guid>();
            bool conditionAffichage = Fournisseur.GetValeurConditionAffichage(element);
            T branchePere = Fournisseur.DonnerBrancheParent(element);

            if (branchePere != null)
            {
                if (Fournisseur.GetValeurConditionAffichage(branchePere))
                {
                    // A pending child, or a pending state on the element itself, keeps it
                    // displayed and skips the filter. Existing entries (PossedeEcriture) also
                    // force display, but only below the root.
                    if (Fournisseur.GetPossedeEnfantEnSuspens(element) ||
                        Fournisseur.GetEtatVisa(element) == EtatVisa.EnSuspens)
                    {
                        conditionAffichage = true;
                    }
                    else if (Fournisseur.PossedeEcriture(element))
                    {
                        conditionAffichage = true;
                    }
                    else if (DonnerEvaluationConditionAffichagePossibleElement(element))
                    {
                        //Pas d'évaluation condition d'affichage si dossier controle à l'état En suspens ou ses branches ascendantes sont en état non visé                       
                        BusinessResult<bool> resultat = Fournisseur.EvaluerFiltreEvolueConditionAffichage(element);
                        ret.Merge(resultat);
                        conditionAffichage = resultat.Value;
                    }
                }
                else
                {
                    conditionAffichage = false;
                }
            }
            else
            {
                //Branche racine
                if (Fournisseur.GetPossedeEnfantEnSuspens(element) ||
                         Fournisseur.GetEtatVisa(element) == EtatVisa.EnSuspens)
                {
                    conditionAffichage = true;
                }
                else if (DonnerEvaluationConditionAffichagePossibleElement(element))
                {
                    BusinessResult<bool> resultat = Fournisseur.EvaluerFiltreEvolueConditionAffichage(element);
                    ret.Merge(resultat);
                    conditionAffichage = resultat.Value;
                }
            }
            //MAJ condition afficahge si changement de valeur            
            if (conditionAffichage != Fournisseur.GetValeurConditionAffichage(element))
            {
                Fournisseur.SetValeurConditionAffichage(element, conditionAffichage);
                ret.Value.Add(Fournisseur.GetIdFonctionnel(element)); //identifiant fonctionnel pour rafraichir la vue
            }
            return ret;
        }

        private static bool EstViseOrigineManuel(EtatVisa etatVisa, OrigineVisa? origine)
        {
            return origine.HasValue && etatVisa == EtatVisa.Vise && origine == OrigineVisa.Manuel;
        }

        /// <summary>
        /// Determine si une branche affichable ne doit pas etre prise en compte pour calculer le visa d'une branche racine
        /// </summary>
        /// <param name="elementParent"></param>
        /// <param name="elementEnfant"></param>
        /// <returns></returns>
        private bool AffichableEtEstConsidereSousBrancheNonVisee(T elementParent, T elementEnfant)
        {
            // Under a CycleRoutierParent, a supervision child never blocks the parent's auto-visa,
            // whatever its visa state.
            return Fournisseur.GetBrancheType(elementParent) == ProgTrvBrancheType.CycleRoutierParent && Fournisseur.GetEstSupervision(elementEnfant) ?
                false : AffichableEtEstBrancheConsidereeNonVisee(elementEnfant);
        }

        /// <summary>
        /// Evalution parent d'abord de l'action condition d'affichage
        /// </summary>
        private BusinessResult<List<Guid>> MettreAJourConditionAffichagePuisEnfant(T elementRacine, out bool existeSousBrancheNonVisee)
        {
            BusinessResult<List<Guid>> ret = new BusinessResult<List<Guid>>();
            ret.Value = new List<Guid>();
            BusinessResult<List<Guid>> reponse = MettreAJourConditionAffichageElement(elementRacine);
            ret.Merge(reponse);
            if (reponse.IsSuccess && reponse.Value != null && reponse.Value.HasElement())
            {
                ret.Value.AddRange(reponse.Value);
            }

            existeSousBrancheNonVisee = false;
            // Children are walked from the last to the first, and each child's whole subtree is
            // updated before its own flag is read, so existeSousBrancheNonVisee reflects the visa
            // states just recomputed.
            for (T elementEnfant = Fournisseur.DonnerDernierEnfant(elementRacine); elementEnfant != null; elementEnfant = Fournisseur.DonnerBranchePrecedent(elementEnfant))
            {
                // The recursion depth equals the tree depth, and each level adds its ids to the
                // shared result. Ids from the child are appended only while ret still reports
                // success.
                BusinessResult<List<Guid>> resultat = MettreAJourConditionAffichagePuisEnfant(elementEnfant, out bool enfantNonVisé);
                ret.Merge(resultat);
                if (ret.IsSuccess && resultat.Value != null)
                {
                    ret.Value.AddRange(resultat.Value);
                }

                // The flag is set only when the parent has both the auto-visa condition and the
                // "sub-branches visée" option. Otherwise it stays false even if children are not
                // visée.
                if (Fournisseur.GetEstActifCondiVisaAuto(elementRacine) && Fournisseur.GetEstVisaAutoActifSousBranchesVisees(elementRacine))
                {
                    if (AffichableEtEstConsidereSousBrancheNonVisee(elementRacine, elementEnfant))
                    {
                        existeSousBrancheNonVisee = true;
                    }
                }
            }

            //Réevaluation visa pour la branche
            BusinessResult<Guid?> resultatReevaluationVisa = ReevaluerVisaElement(elementRacine, existeSousBrancheNonVisee);
            ret.Merge(resultatReevaluationVisa);
            if (!GuidHelper.IsNullOrEmpty(resultatReevaluationVisa.Value))
            {
                ret.Value.Add(resultatReevaluationVisa.Value.Value);
            }
            return ret;
        }

        private bool AffichableEtEstBrancheConsidereeNonVisee(T element)
        {
            // A null visa state counts as EnCours.
            EtatVisa etatVisaBrancheRacine = VisaElement(Fournisseur.GetEtatVisa(element));
            return Fournisseur.GetValeurConditionAffichage(element) && RevisionsRules.EstBrancheConsidereeNonVisee(etatVisaBrancheRacine);
        }

        private bool NonAffichableOuEstBrancheConsidereeVisee(T element)
        {
            return !AffichableEtEstBrancheConsidereeNonVisee(element);
        }


        private static EtatVisa VisaElement(EtatVisa? etatVisa)
        {
            return etatVisa ?? EtatVisa.NonVise;
        }

        private static EtatVisa SupervisaElement(EtatVisa? etatSupervisa)
        {
            return etatSupervisa ?? EtatVisa.NonVise;
        }

        /// <summary>
        /// Determine si l'évaluation est possible pour un élément fils
        /// </summary>       
        /// <param name="elementRacine">element branche pour laquelle l'état visa est mis à jour</param>
        /// <returns>true si l'évaluation condition sur affichage est possible, sinon false</returns>        
        private bool DonnerEvaluationPossibleElement(T elementRacine)
        {
            bool ret = true;

            // Both branches block evaluation for a manual, non-forbidden visa in the Vise,
            // EnSuspens or ConsidereVisee state. Only without the coherence check are the chapter
            // and cycle also consulted.
            if (Fournisseur.GetEstActifCtrlCoherence(elementRacine))
            {
                if (Fournisseur.GetOrigineVisa(elementRacine).HasValue)
                {
                    if (Fournisseur.GetOrigineVisa(elementRacine).Value == OrigineVisa.Manuel)
                    {
                        if (!Fournisseur.GetEstActifVisaManuelInterdit(elementRacine))//si non interdit
                        {
                            if (VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.Vise ||//si visé
                            VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.EnSuspens || //si suspens
                            VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.Verifie)//si considéré visé
                            {
                                ret = false;//implique non évaluable
                            }
                        }
                    }
                }
            }
            else
            {
                if (Fournisseur.GetOrigineVisa(elementRacine).HasValue)
                {
                    if (Fournisseur.GetOrigineVisa(elementRacine).Value == OrigineVisa.Manuel)
                    {
                        if (!Fournisseur.GetEstActifVisaManuelInterdit(elementRacine))//si non interdit
                        {
                            if (VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.Vise || //si visé
                          VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.Verifie || //si considéré visé                        
                          VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.EnSuspens)//si suspens
                            {
                                ret = false;//implique non évaluable
                            }
                        }
                    }
                }

                //Pas d'evaluation visa auto possible, si l'etat visa manuel du chapitre ou le cycle est vise manuel (lorsqu'il est possedé)
                //cf ticket CO_3147 non évaluable si d'un visa manuel
                T branche;
                if (ret)
                {
                    branche = Fournisseur.DonnerBrancheChapitre(elementRacine);
                    if (branche != null)
                    {
                        // A manual visa on the chapter, or a supervision visa Vise, freezes the
                        // auto-visa of every element under it. The cycle below is checked only if
                        // the chapter did not already block.
                        if (EstViseOrigineManuel(VisaElement(Fournisseur.GetEtatVisa(branche)), Fournisseur.GetOrigineVisa(branche))
                            || VisaElement(Fournisseur.GetEtatSuperVisa(branche)) == EtatVisa.Vise) //cf CO_3409                    
                        {
                            ret = false;
                        }
                    }
                }

                if (ret)
                {
                    branche = Fournisseur.DonnerBrancheCycle(elementRacine);
                    if (branche != null)
                    {
                        if (EstViseOrigineManuel(VisaElement(Fournisseur.GetEtatVisa(branche)), Fournisseur.GetOrigineVisa(branche))
                            || VisaElement(Fournisseur.GetEtatSuperVisa(branche)) == EtatVisa.Vise) //cf CO_3409                                       
                        {
                            ret = false;
                        }
                    }
                }
            }

            //cf CO_3167
            if (ret && Fournisseur.GetPossedeEnfantEnSuspens(elementRacine))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Determine si l'évaluation sur l'affichage est possible pour l'élément fils
        /// </summary>  
        /// <param name="elementRacine">element branche pour laquelle la condition d'affichabilité est modifiée</param>
        /// <returns>true si l'évaluation condition sur affichage est possible, sinon false</returns>       
        private bool DonnerEvaluationConditionAffichagePossibleElement(T elementRacine)
        {
            bool ret = true;

            // With the coherence check on, only an EnSuspens state blocks the display evaluation.
            // A null state stays evaluable.
            if (Fournisseur.GetEstActifCtrlCoherence(elementRacine))
            {
                if (Fournisseur.GetEtatVisa(elementRacine).HasValue)
                {
                    if (VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.EnSuspens                        
                       )
                    {
                        ret = false; //non évaluable
                    }
                }
            }
            else
            {
                // Dossier controle non visé car pas d’écriture => Non évaluable
                if (SupervisaElement(Fournisseur.GetEtatSuperVisa(elementRacine)) == EtatVisa.Vise)
                {
                    ret = false;
                }

                if (ret)
                {
                    if (Fournisseur.GetOrigineVisa(elementRacine).HasValue)
                    {
                        if (Fournisseur.GetOrigineVisa(elementRacine).Value == OrigineVisa.Manuel)
                        {
                            if (RevisionsRules.EstBrancheConsidereeVisee(VisaElement(Fournisseur.GetEtatVisa(elementRacine)))
                                || VisaElement(Fournisseur.GetEtatVisa(elementRacine)) == EtatVisa.EnSuspens)
                            {
                                // A manual visa that is considered visée or pending blocks
                                // re-evaluation only while the item is currently shown, so a
                                // hidden item can still become visible.
                                if (Fournisseur.GetValeurConditionAffichage(elementRacine))
                                {
                                    ret = false;
                                }
                            }
                        }
                    }
                }

                if (ret)
                {
                    //Pas d'evaluation des conditions d'affichable possible, si elements ascendants considérés visés
                    for (T elementCourant = Fournisseur.DonnerBrancheParent(elementRacine); elementCourant != null && ret; elementCourant = Fournisseur.DonnerBrancheParent(elementCourant))
                    {
                        if (Fournisseur.GetOrigineVisa(elementCourant).HasValue)
                        {
                            if ((Fournisseur.GetOrigineVisa(elementCourant).Value == OrigineVisa.Manuel) &&
                                NonAffichableOuEstBrancheConsidereeVisee(elementCourant) && //rajout car ATI visa manuel et a reçu tout viser, lp non afficable
                                !RevisionsRules.EstBrancheConsidereeVisee(VisaElement(Fournisseur.GetEtatVisa(elementRacine)))
                                && VisaElement(Fournisseur.GetEtatVisa(elementRacine)) != EtatVisa.EnSuspens)
                            {
                                ret = false;
                                continue;
                            }
                        }
                        // Only CycleRoutierParent and PhaseParent ancestors carry a supervision
                        // visa that can block here.
                        if (Fournisseur.GetBrancheType(elementCourant) == ProgTrvBrancheType.CycleRoutierParent ||
                            Fournisseur.GetBrancheType(elementCourant) == ProgTrvBrancheType.PhaseParent)
                        {
                            if (Fournisseur.GetEtatSuperVisa(elementCourant).HasValue)
                            {
                                if (SupervisaElement(Fournisseur.GetEtatSuperVisa(elementCourant)) == EtatVisa.Vise)
                                {
                                    ret = false;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Determine si l'état visa d'une branche est modifié d'une part, ce qui implique mise à jour des condition visa auto de ses enfants
        /// D'autre part au sein du dossier controle déclenche l'évaluation des conditions d'affichage et  conditons visa auto des branches parents
        /// </summary>        
        /// <param name="elementRacine">element branche pour laquelle l'état visa est mis à jour</param>
        private BusinessResult<List<Guid>> MettreAJourConditionVisaAuto(T elementRacine)
        {
            BusinessResult<List<Guid>> ret = new BusinessResult<List<Guid>>();
            ret.Value = new List<Guid>();
            bool existeSousBrancheNonVisee;
            BusinessResult<List<Guid>> reponse = MettreAJourConditionAffichagePuisEnfant(elementRacine, out existeSousBrancheNonVisee);
            ret.Merge(reponse);
            if (ret.IsSuccess && reponse.Value != null)
            {
                ret.Value.AddRange(reponse.Value);
            }

            //Actualiser les parents visa manuel et condition visa automatiques
            BusinessResult<List<Guid>> reponse2 = ActualiserVisaParent(elementRacine);
            ret.Merge(reponse2);
            // HasElement is called on reponse2.Value with no null check. ActualiserVisaParent
            // always returns a list, so this relies on that.
            if (reponse2.Value.HasElement())
            {
                ret.Value.AddRange(reponse2.Value);
            }

            if (ret.Value.HasMoreOneElement())
            {
                // Ids can be collected twice, from the descent and from the parent pass, so the
                // list is made distinct. With zero or one id it is left as is.
                ret.Value = (from idFonctionnel in ret.Value select idFonctionnel).Distinct().ToList();
            }
            return ret;
        }

        private bool EstEtatVisaAActualiser(T element)
        {
            bool ret = false;
            if (AffichableEtEstBrancheConsidereeNonVisee(element))
            {
                // A null state is refreshed only under the coherence check, and only when the
                // automatic "not visée" state it would convert to differs from EnCours.
                if (Fournisseur.GetEtatVisa(element) == null)
                {
                    if (Fournisseur.GetEstActifCtrlCoherence(element) && DossierControleRules.ConvertirEtatVisa(false, Fournisseur.GetEstActifCtrlCoherence(element), OrigineVisa.Revision) != EtatVisa.NonVise)
                    {
                        ret = true;//l'etat visa null doit passer en EnCours??
                    }
                }
                else
                {
                    if (Fournisseur.GetEtatVisa(element) == EtatVisa.NonVise || Fournisseur.GetEtatVisa(element) == EtatVisa.EnAnomalie)
                    {
                        if (DossierControleRules.ConvertirEtatVisa(false, Fournisseur.GetEstActifCtrlCoherence(element), OrigineVisa.Revision) != Fournisseur.GetEtatVisa(element))
                        {
                            ret = true;
                        }
                    }
                }
            }
            else if (Fournisseur.GetOrigineVisa(element) == OrigineVisa.Revision) //Manuel forcé
            {
                if (!(Fournisseur.GetEtatVisa(element) == EtatVisa.Verifie))
                {
                    if (DossierControleRules.ConvertirEtatVisa(true, Fournisseur.GetEstActifCtrlCoherence(element), OrigineVisa.Revision) !=
                    Fournisseur.GetEtatVisa(element))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        private BusinessResult<Guid?> ReevaluerVisaElementActifCondiVisaAuto(T element, bool? existeSousBrancheNonVisee)
        {
            BusinessResult<Guid?> ret = new BusinessResult<Guid?>();
            Guid? idFonctionnel = null;
            // l'element ne peut etre visée que si il n'a pas d'enfant non visé affichable
            if (DonnerEvaluationPossibleElement(element))
            {
                // Despite its name, this is true when the element is hidden or already considered
                // visée. It is compared with visaAutoPossible to detect a stale visa.
                bool branchedClusterNonViseeAffichable = !AffichableEtEstBrancheConsidereeNonVisee(element);
                bool visaAutoPossible = true;
                if (Fournisseur.GetEstActifCondiVisaAuto(element))
                {
                    if (Fournisseur.GetEstVisaAutoActifSousBranchesVisees(element))
                    {
                        //Visé automatique si les branche fils ne sont pas considérées comme non viseés
                        //Si l'évaluation est faite à partir de l'affichage, les informations sur les enfants sont inconnues car ils n'ont pas encore réactualisé leur état visa
                        if (!existeSousBrancheNonVisee.HasValue)
                        {
                            existeSousBrancheNonVisee = false;
                            for (T elementEnfant = Fournisseur.DonnerDernierEnfant(element); elementEnfant != null; elementEnfant = Fournisseur.DonnerBranchePrecedent(elementEnfant))
                            {
                                if (AffichableEtEstConsidereSousBrancheNonVisee(element, elementEnfant))
                                {
                                    existeSousBrancheNonVisee = true;
                                    break;
                                }
                            }
                        }
                        if (existeSousBrancheNonVisee.Value)
                        {
                            visaAutoPossible = false;
                        }
                    }

                    //Conditions visa auto, evaluer si la clause where respectée dans le cas où elle existe
                    if (visaAutoPossible && Fournisseur.GetEstVisaAutoActifAssistant(element))
                    {
                        BusinessResult<bool> resultatSql = Fournisseur.EvaluerFiltreEvolueConditionVisaAuto(element);
                        ret.Merge(resultatSql);
                        visaAutoPossible = resultatSql.Value;
                    }
                    //Condition compte(s)
                    if (visaAutoPossible && Fournisseur.GetEstVisaAutoActifCptVises(element))
                    {
                        visaAutoPossible = Fournisseur.GetEstViseListeProgTrvPerioBrancheIntervCpt(element);
                    }
                }
                bool mettreAJourVisaElement = false;
                bool ancienConditionVisaAuto = Fournisseur.GetValeurConditionVisaAuto(element);
                // The visa is rewritten either when the stored auto condition changes or when the
                // current visa disagrees with the new outcome. Example: the condition stays true
                // but the item is still non visée, so it is rewritten to visée.
                if (visaAutoPossible != ancienConditionVisaAuto ||
                    visaAutoPossible != branchedClusterNonViseeAffichable)
                {
                    mettreAJourVisaElement = true;
                    if (visaAutoPossible != ancienConditionVisaAuto)
                    {
                        Fournisseur.SetValeurConditionVisaAuto(element, visaAutoPossible);
                    }
                }
                else
                {
                    if (EstEtatVisaAActualiser(element))
                    {
                        mettreAJourVisaElement = true;
                    }
                }

                if (mettreAJourVisaElement)
                {
                    Fournisseur.ModifierVisa(element, DossierControleRules.ConvertirEtatVisa(visaAutoPossible, Fournisseur.GetEstActifCtrlCoherence(element), OrigineVisa.Revision), OrigineVisa.Revision);
                    idFonctionnel = Fournisseur.GetIdFonctionnel(element); //mise à jour du front
                }
            }
            ret.Value = idFonctionnel;
            return ret;
        }

        private BusinessResult<Guid?> ReevaluerVisaElement(T element, bool? existeSousBrancheNonVisee)
        {
            BusinessResult<Guid?> ret = new BusinessResult<Guid?>();
            // Hidden items are never re-evaluated, and null is returned.
            if (Fournisseur.GetValeurConditionAffichage(element))
            {
                if (Fournisseur.GetEstActifCondiVisaAuto(element))
                {
                    ret = ReevaluerVisaElementActifCondiVisaAuto(element, existeSousBrancheNonVisee);
                }
                else if ((Fournisseur.GetEtatVisa(element) == EtatVisa.Vise
                          || Fournisseur.GetEtatVisa(element) == EtatVisa.Vise)
                         && Fournisseur.GetOrigineVisa(element) == OrigineVisa.Revision)
                {
                    bool visaPossible = true;

                    //Pas d'evaluation visa auto possible, si l'etat visa manuel du chapitre ou le cycle est vise manuel (lorsqu'il est possedé)
                    //CO_3409 sif visé supervision forcé
                    var branche = Fournisseur.DonnerBrancheChapitre(element);
                    if (branche != null)
                    {
                        if (EstViseOrigineManuel(VisaElement(Fournisseur.GetEtatVisa(branche)), Fournisseur.GetOrigineVisa(branche))
                        || VisaElement(Fournisseur.GetEtatSuperVisa(branche)) == EtatVisa.Vise) //cf CO_3409                            
                        {
                            visaPossible = false;
                        }
                    }
                    if (visaPossible)
                    {
                        branche = Fournisseur.DonnerBrancheCycle(element);
                        if (branche != null)
                        {
                            if (EstViseOrigineManuel(VisaElement(Fournisseur.GetEtatVisa(branche)), Fournisseur.GetOrigineVisa(branche))
                            || VisaElement(Fournisseur.GetEtatSuperVisa(branche)) == EtatVisa.Vise) //cf CO_3409                                               
                            {
                                visaPossible = false;
                            }
                        }
                    }

                    if (visaPossible)
                    {
                        Fournisseur.ModifierVisa(element, DossierControleRules.ConvertirEtatVisa(false, Fournisseur.GetEstActifCtrlCoherence(element), OrigineVisa.Manuel), OrigineVisa.Manuel);
                        ret.Value = Fournisseur.GetIdFonctionnel(element); //mise à jour du front
                    }
                }
            }
            return ret;
        }

        private BusinessResult<List<Guid>> ActualiserVisaParent(T elementRacine)
        {
            BusinessResult<List<Guid>> ret = new BusinessResult<List<Guid>>();
            ret.Value = new List<Guid>();

            T branchePere = Fournisseur.DonnerBrancheParent(elementRacine);
            EtatVisa? etatVisa = Fournisseur.GetEtatVisa(elementRacine);
            for (; branchePere != null; branchePere = Fournisseur.DonnerBrancheParent(branchePere))
            {
                // Only the starting element's state is read, once, before the loop, so when it is
                // EnSuspens every ancestor is walked again on each outer step. Any Vise or
                // ConsidereVisee ancestor drops to EnCours, with the id added only once, and
                // ReevaluerVisaElement is never called for the parents.
                if (etatVisa.HasValue && (etatVisa == EtatVisa.EnSuspens))//forcer les ascendants à en suspens
                {
                    for (T brancheAsc = branchePere; brancheAsc != null; brancheAsc = Fournisseur.DonnerBrancheParent(brancheAsc))
                    {
                        EtatVisa? etatVisaBrancheAsc = Fournisseur.GetEtatVisa(brancheAsc);
                        if (etatVisaBrancheAsc.HasValue &&
                            (etatVisaBrancheAsc == EtatVisa.Vise || etatVisaBrancheAsc == EtatVisa.Verifie))
                        {
                            Fournisseur.ModifierVisa(brancheAsc, EtatVisa.NonVise, OrigineVisa.Revision);
                            if (ret.Value.IndexOf(Fournisseur.GetIdFonctionnel(brancheAsc)) == -1)
                            {
                                ret.Value.Add(Fournisseur.GetIdFonctionnel(brancheAsc));//mise à jour du front
                            }
                        }
                    }
                }
                else
                {
                    // Passing null makes ReevaluerVisaElementActifCondiVisaAuto rescan the
                    // parent's direct children itself, because this upward pass has no child
                    // result to hand over.
                    BusinessResult<Guid?> resultat = ReevaluerVisaElement(branchePere, null);
                    ret.Merge(resultat);
                    if (!GuidHelper.IsNullOrEmpty(resultat.Value))
                    {
                        if (ret.Value.IndexOf(resultat.Value.Value) == -1)
                        {
                            ret.Value.Add(resultat.Value.Value);//mise à jour du front
                        }
                    }
                }
            }
            return ret;
        }     

    }

}
