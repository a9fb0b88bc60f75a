/*
 * Decides, for the bank statement module, which movement checks run and whether a movement's date
 * and quantity fields can be edited. Both movement-control overrides return an empty result, so no
 * check is raised from here. The two display-right methods first accept any value already entered.
 * Otherwise they fetch the entry parameters and the account's extra data through the supplied
 * provider and pass both to DonnerDroitDate or DonnerDroitQuantite, which grant Update only when
 * the parameters show the field and the account marks it as entered. The account-presence check is
 * delegated to the base class only when the entry holds more than one movement.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe des règles métiers relative à la saisie des écritures mouvement pour le module Relevé bancaire
    /// </summary>
    public class ReleveBancaireMouvementRules : SaisieEcrituresMvtRulesBase
    {
        /// <summary>
        /// Vérifier la validitée d'un mouvement en fonction d'un fournisseur de donnée
        /// </summary>
        public override BusinessResult ControlerMouvement(IRepresentationMouvement representationMvt,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            // An empty result carries no error or warning, so every movement passes this check
            // whatever its contents.
            return new BusinessResult();
        }


        /// <summary>
        /// Contrôler un mouvement depuis la saisie (aucun contrôle pour le relevé bancaire)
        /// </summary>
        public override BusinessResult ControlerMouvementDepuisSaisie(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            return new BusinessResult();
        }


        /// <summary>
        /// Donner le droit d'affichage d'une date mouvement selon les paramètres et les mouvements courant
        /// </summary>
        public override BusinessResult<RightType> DonnerDroitAffichageDate(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId,
            TypeAutreDonneeCpt dateMvt, DateTime? dateX, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            // Hidden is the fallback whenever neither an existing date nor a usable account leads
            // to a decision.
            result.Value = RightType.Hidden;

            // A date already present on the movement gives Update without consulting parameters or
            // account, so a filled date is never hidden.
            if (dateX != null)
            {
                result.Value = RightType.Update;
            }
            else if (GuidHelper.IsNullOrEmpty(compteId) == false)
            {
                BusinessResult<ParamSaisieEcritures> resultParam = fournisseur.DonnerParamEcriture();

                // Merging keeps the outcome of the parameter lookup in the returned result even
                // when the right then stays Hidden.
                result.Merge(resultParam);

                if (resultParam.IsSuccess && resultParam.Value != null)
                {
                    // The account is requested at the level that includes its extra data, which is
                    // the list the rule below inspects.
                    BusinessResult<Compte> resultCpt = fournisseur.DonnerCompte(dossierId, exerciceId, compteId.GetValueOrDefault(),
                        NiveauContenuCompte.DonneeExtraCompta);

                    result.Merge(resultCpt);

                    // A null extra-data list would make the lookups in DonnerDroitDate fail, so in
                    // that case the right stays Hidden.
                    if (resultCpt.IsSuccess && resultCpt.Value != null && resultCpt.Value.ListeDonneeExtraCompta != null)
                    {
                        // on calcule les droits nécessaires
                        result.Value = DonnerDroitDate(dateMvt, estDroitDonneeMvtColonne, resultParam.Value,
                            resultCpt.Value.ListeDonneeExtraCompta);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Donner le droit d'affichage d'une quantité mouvement selon les paramètres et les mouvements courant
        /// </summary>
        public override BusinessResult<RightType> DonnerDroitsAffichageQte(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId,
            Guid? compteId, TypeAutreDonneeCpt qteMvt, decimal? quantiteX, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            result.Value = RightType.Hidden;

            // Unlike the date, a quantity of zero counts as absent. A quantiteX of 0 falls through
            // to the parameter and account lookup, while 3.5 gives Update directly.
            if (quantiteX != null && quantiteX.Value != 0)
            {
                result.Value = RightType.Update;
            }
            else if (GuidHelper.IsNullOrEmpty(compteId) == false)
            {
                BusinessResult<ParamSaisieEcritures> resultParam = fournisseur.DonnerParamEcriture();

                result.Merge(resultParam);

                if (resultParam.IsSuccess && resultParam.Value != null)
                {
                    BusinessResult<Compte> resultCpt = fournisseur.DonnerCompte(dossierId, exerciceId, compteId.GetValueOrDefault(),
                        NiveauContenuCompte.DonneeExtraCompta);

                    result.Merge(resultCpt);

                    if (resultCpt.IsSuccess && resultCpt.Value != null && resultCpt.Value.ListeDonneeExtraCompta != null)
                    {
                        // on calcule les droits nécessaires
                        result.Value = DonnerDroitQuantite(qteMvt, estDroitDonneeMvtColonne, resultParam.Value,
                            resultCpt.Value.ListeDonneeExtraCompta);
                    }
                }
            }

            return result;
        }


        public override RightType DonnerDroitQuantite(TypeAutreDonneeCpt qteMvt, bool estDroitDonneeMvtColonne,
            ParamSaisieEcritures param, List<CompteDonneeExtraCompta> liste)
        {
            RightType result = RightType.Hidden;

            // Only the first entry of each type counts if the account lists duplicates. A missing
            // entry yields null, which the condition below treats as not entered.
            CompteDonneeExtraCompta qte1 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite1);
            CompteDonneeExtraCompta qte2 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite2);

            // Update needs all three conditions for the requested slot: the parameter does not set
            // display to Non, the account has that slot, and the slot is flagged EstSaisie. For
            // qteMvt = Quantite2 only the Quantite2 conditions are tested, and any other type
            // value stays Hidden.
            if ((qteMvt == TypeAutreDonneeCpt.Quantite1 && param.AffichageQuantite1 != ModePermanenceEcri.Non && qte1 != null && qte1.EstSaisie) ||
                (qteMvt == TypeAutreDonneeCpt.Quantite2 && param.AffichageQuantite2 != ModePermanenceEcri.Non && qte2 != null && qte2.EstSaisie))
            {
                result = RightType.Update;
            }
            return result;
        }


        public override RightType DonnerDroitDate(TypeAutreDonneeCpt dateMvt, bool estDroitDonneeMvtColonne, ParamSaisieEcritures param,
            List<CompteDonneeExtraCompta> liste)
        {
            RightType result = RightType.Hidden;

            CompteDonneeExtraCompta date1 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Date1);
            CompteDonneeExtraCompta date2 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Date2);

            // Example: dateMvt = Date1, AffichageDate1 not Non and an account Date1 entry with
            // EstSaisie true gives Update. The same with EstSaisie false, or with no Date1 entry,
            // gives Hidden.
            if ((dateMvt == TypeAutreDonneeCpt.Date1 && param.AffichageDate1 != ModePermanenceEcri.Non && date1 != null && date1.EstSaisie) ||
                (dateMvt == TypeAutreDonneeCpt.Date2 && param.AffichageDate2 != ModePermanenceEcri.Non && date2 != null && date2.EstSaisie))
            {
                result = RightType.Update;
            }

            return result;
        }

        /// <summary>
        /// Redéfinition de la méthode du parent qui permet de ne vérifier les comptes que si on a deux mouvements
        /// </summary>
        public override BusinessResult ControlerComptePresent(Guid cptExoId, int nbMvt)
        {
            BusinessResult result;
            // With zero or one movement the base class's account check never runs and an empty
            // result is returned. From two movements on, the base rule applies.
            if (nbMvt > 1)
            {
                result = base.ControlerComptePresent(cptExoId, nbMvt);
            }
            else
            {
                result = new BusinessResult();
            }
            return result;
        }
    }
}
