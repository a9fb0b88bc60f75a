/*
 * Saves an extra-comptable affectation through a fixed sequence of steps, all inside one outer
 * session that is completed only if every step succeeded. The business rules run first, fed by a
 * data provider. Then comes a duplicate check and the insert through AffectationExtraComptableDAL.
 * Last is a control of the affected piece after the insert: due-date totals for an échéance,
 * balance for an avoir. The two read methods hand straight off to the DAL.
 */
namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Production.Avoirs;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;

    public class AffectationExtraComptableService : ServiceBase, IAffectationExtraComptableService, IServiceBase
    {
        public BusinessResult Enregistrer(AffectationExtraComptable affectation)
        {
            Lanlavik.Requires.NotNull(affectation, "affectation");
            BusinessResult businessResult = new BusinessResult();
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                // The rules get a fresh data provider on each call, so that provider's currency
                // cache only lasts for this one save. Any rule error stops the save before
                // anything is written.
                businessResult.Merge(AffectationExtraComptableRules.Controler(affectation, new FournisseurDonneePourAffectationExtraComptableRulesService()));
                if (!businessResult.IsSuccess)
                {
                    return businessResult;
                }
                // The branch is chosen from the affectation type; each branch repeats duplicate
                // check, insert and post-insert control for its own piece kind.
                switch (affectation.TypeAffectationId)
                {
                    case TypeAffectationExtraComptable.Echeance:
                        {
                            // The existence check by Id guards against inserting the same
                            // affectation twice.
                            BusinessResult<bool> businessResult2 = AffectationExtraComptableDAL.ExisteAffectationSurEcheance(affectation.Id);
                            businessResult.Merge(businessResult2);
                            if (!businessResult.IsSuccess)
                            {
                                return businessResult;
                            }
                            if (businessResult2.Value)
                            {
                                // An existing Id produces the AffectationExistante error, and
                                // nothing is inserted.
                                businessResult.AddError(BusinessErrorKindsCFGIP.AffectationExistante, "CFGIP.General.Production.AffectationsExtraComptables.ErreursAffectationExtraComptable.AffectationExistante");
                                return businessResult;
                            }
                            businessResult.Merge(AffectationExtraComptableDAL.AjouterAffectationEcheance(affectation));
                            if (!businessResult.IsSuccess)
                            {
                                return businessResult;
                            }
                            // The due-date control runs after the insert, so the new amount is
                            // included. It is checked while the outer session is still open and
                            // not yet completed.
                            BusinessResult<List<EcheanceErreur>> businessResult3 = new EcheancePieceService().ControlerEcheances(new List<Guid>
                            {
                                affectation.PieceId
                            });
                            businessResult.Merge(businessResult3);
                            if (!businessResult.IsSuccess)
                            {
                                return businessResult;
                            }
                            // Any returned entry means the piece's due date is overdrawn; only the
                            // first entry's NrPiece is passed into the error message.
                            if (businessResult3.Value.Count > 0)
                            {
                                businessResult.AddError(BusinessErrorKindsCFGIP.AffectationMontantEcheanceDepasse, "CFGIP.General.Production.AffectationsExtraComptables.ErreursAffectationExtraComptable.AffectationMontantEcheanceDepasse", businessResult3.Value[0].NrPiece);
                            }
                            break;
                        }
                    case TypeAffectationExtraComptable.Avoir:
                        {
                            // Same duplicate guard, applied to credit-note operations.
                            BusinessResult<bool> businessResult2 = AffectationExtraComptableDAL.ExisteAffectationSurAvoir(affectation.Id);
                            businessResult.Merge(businessResult2);
                            if (!businessResult.IsSuccess)
                            {
                                return businessResult;
                            }
                            if (businessResult2.Value)
                            {
                                businessResult.AddError(BusinessErrorKindsCFGIP.AffectationExistante, "CFGIP.General.Production.AffectationsExtraComptables.ErreursAffectationExtraComptable.AffectationExistante");
                                return businessResult;
                            }
                            businessResult.Merge(AffectationExtraComptableDAL.AjouterAffectationSurAvoir(affectation));
                            if (!businessResult.IsSuccess)
                            {
                                return businessResult;
                            }
                            // The credit-note balance check covers the credit note that was just
                            // affected. Its errors are merged, so they keep the outer session from
                            // being completed.
                            businessResult.Merge(AvoirService.ControleAvoirEquilibre(new List<Guid>
                            {
                                affectation.PieceId
                            }));
                            break;
                        }
                    default:
                        // Any other type throws while inside the using block, so the session is
                        // disposed without Complete.
                        throw new ArgumentNullException("affectation.TypeAffectationId inconnu " + affectation.TypeAffectationId, "TypeAffectationId");
                }
                // The outer session is completed only if the rules, duplicate check, insert and
                // post-insert control all left the result without errors.
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Passes straight through to the DAL read, which leaves Value unset when nothing matches.
        /// </summary>
        public BusinessResult<AffectationExtraComptable> LireAffectationSurAvoirParId(Guid operationAvoirId)
        {
            return AffectationExtraComptableDAL.LireAffectationSurAvoirParId(operationAvoirId);
        }

        public BusinessResult<AffectationExtraComptable> LireAffectationSurEcheanceParId(Guid affectationId)
        {
            return AffectationExtraComptableDAL.LireAffectationSurEcheanceParId(affectationId);
        }
    }
}
