/*
 * Applies a VAT code merge to accounting data. It filters the VAT code correspondences that can
 * really apply, re-points movements from an old VAT to a new one, and moves the VAT declaration
 * syntheses of one declaration code into another. ModifierTVAMvt works on one movement at a time
 * and reports whether it changed anything. TransfererDeclarationTVASynthese walks the old code's
 * syntheses and either merges each into the new code's synthesis of the same rate or adds a copy
 * of it. It hands back the added syntheses, the modified syntheses and an old-to-new id map
 * through out parameters.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    public static class HarmoniseurTVARules
    {
        #region Méthodes statiques

        #region Méthodes statiques publiques

        public static IEnumerable<CorrespondanceTVA> DonnerTableCorrespondancesReelles(IEnumerable<CorrespondanceTVA> listeCorrespondance, IEnumerable<TVA> listeTVA)
        {
            IEnumerable<CorrespondanceTVA> result = new List<CorrespondanceTVA>();

            // When either list is empty, as IsNullOrEmpty reports it, the result is an empty list,
            // never null.
            if (!listeCorrespondance.IsNullOrEmpty() && !listeTVA.IsNullOrEmpty())
            {
                IEnumerable<CorrespondanceTVA> validCorresp = HarmoniseurConceptRules.PurgerCorrespSansNouveauCodeEtDoublon(listeCorrespondance);

                foreach (CorrespondanceTVA correspondance in validCorresp)
                {
                    CorrespondanceTVA correspExistant = result.LastOrDefault(corr =>
                        //On vérifie si le code de la tva est déjà ancien ou nouveau code
                        corr.AncienCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0 ||
                        corr.NouveauCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0);

                    // An entry is kept when its old code is an existing VAT code or is already the
                    // old or new code of an earlier kept entry. The LastOrDefault result is only
                    // tested against null, so any earlier kept entry touching this old code is
                    // enough.
                    if ((correspExistant == null && listeTVA.FirstOrDefault(j => j.Code.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0) != null) ||
                        correspExistant != null)
                    {
                        //Concaténation
                        result = result.Concat(new List<CorrespondanceTVA> { correspondance });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true as soon as either the movement's own VAT reference or one of its TVATiers
        /// lines is switched from the old VAT to the new one; a null ancienneTVA leaves the
        /// movement untouched and returns false.
        /// </summary>
        public static bool ModifierTVAMvt(Mouvement mouvement, Guid exerciceId, TVA ancienneTVA, TVA nouvelleTVA, Dictionary<Guid, Guid> correspMvtCpt, bool estExoOuvert)
        {
            bool modifEffec = false;
            if (ancienneTVA != null)
            {
                if (mouvement.MvtInfosTVA != null)
                {
                    if (mouvement.MvtInfosTVA.TVAId.HasValue)
                    {
                        if (GuidHelper.IsEqual(mouvement.MvtInfosTVA.TVAId.Value, ancienneTVA.Id))
                        {
                            modifEffec = true;
                            mouvement.MvtInfosTVA.TVAId = nouvelleTVA.Id;
                            // Only when estExoOuvert is true can the account also follow the new
                            // VAT: for a Reglement movement, the account of the new VAT's TVAExo
                            // for exerciceId replaces the movement's account when the two differ.
                            if (estExoOuvert)
                            {
                                TVAExo TVAExo = nouvelleTVA.ListeTvaExo.FirstOrDefault(tv => GuidHelper.IsEqual(tv.ExerciceId, exerciceId));
                                // A null TypeMouvementTVA is read as the enum's default value;
                                // when there is no TVAExo for the year, or the account is already
                                // equal, the account is left as it is.
                                if (mouvement.MvtInfosTVA.TypeMouvementTVA.GetValueOrDefault() == TypeMouvementTVA.Reglement && TVAExo != null && !GuidHelper.IsEqual(TVAExo.CompteId, mouvement.MvtInfosBase.CompteId))
                                {
                                    mouvement.MvtInfosBase.CompteId = TVAExo.CompteId;
                                    if (correspMvtCpt == null)
                                    {
                                        correspMvtCpt = new Dictionary<Guid, Guid>();
                                    }

                                    // Records the movement id against the new account id;
                                    // Dictionary.Add throws if this movement id is already a key.
                                    correspMvtCpt.Add(mouvement.Id, TVAExo.CompteId);
                                }
                            }
                        }
                    }
                }

                if (mouvement.ListeTVATiers != null)
                {
                    // Every TVATiers line of the old VAT is switched, whatever estExoOuvert is and
                    // independently of the account change above.
                    foreach (TVATiers mvt in mouvement.ListeTVATiers.Where(mvt => GuidHelper.IsEqual(mvt.TvaId, ancienneTVA.Id)))
                    {
                        modifEffec = true;
                        mvt.TvaId = nouvelleTVA.Id;
                    }
                }
            }

            return modifEffec;
        }

        /// <summary>
        /// The three out collections are always new instances, so an empty old list gives the
        /// caller empty collections. The old syntheses are only read; only the new code's syntheses
        /// and its list are modified.
        /// </summary>
        public static void TransfererDeclarationTVASynthese(DeclarationTVACode ancienneDeclTVACode, DeclarationTVACode nouvelleDeclTVACode, out List<DeclarationTVASynthese> listeAjout, out List<DeclarationTVASynthese> listeModif, out Dictionary<Guid, Guid> correspDeclTVASynthId)
        {
            //Initialisation
            listeAjout = new List<DeclarationTVASynthese>();
            listeModif = new List<DeclarationTVASynthese>();
            correspDeclTVASynthId = new Dictionary<Guid, Guid>();

            foreach (DeclarationTVASynthese declTvaSynthese in ancienneDeclTVACode.ListeTVASynthese)
            {
                //Vérifie qu'une synthèse existe pour ce taux
                DeclarationTVASynthese nouvelleDeclTVASynth = nouvelleDeclTVACode.ListeTVASynthese.FirstOrDefault(d => d.TauxTVA == declTvaSynthese.TauxTVA);
                if (nouvelleDeclTVASynth != null)
                {
                    //Dans ce cas il faut fusionner les montants
                    FusionnerMtDeclTVASynthese(declTvaSynthese, nouvelleDeclTVASynth);
                    // If two old syntheses share a rate, the same target is added to listeModif
                    // twice.
                    listeModif.Add(nouvelleDeclTVASynth);
                }
                else
                {
                    //Si synthèse pour ce taux absente de la destination, on duplique la synthèse de l'existant
                    nouvelleDeclTVASynth = DupliquerTVASynthese(declTvaSynthese);
                    // The copy joins the new code's list at once, so a later old synthesis with
                    // the same rate merges into this copy, which then sits in both listeAjout and
                    // listeModif.
                    nouvelleDeclTVACode.ListeTVASynthese.Add(nouvelleDeclTVASynth);
                    listeAjout.Add(nouvelleDeclTVASynth);
                }

                // Maps each old synthesis id to the id of the synthesis it went into; Add throws
                // on a repeated old id.
                correspDeclTVASynthId.Add(declTvaSynthese.Id, nouvelleDeclTVASynth.Id);
            }
        }

        /// <summary>
        /// Adds each of the twenty HT and TVA amounts (Mvt, NonRegle, NonReglePrec, Recap and
        /// RecapPrec, each for credit and debit) of the old synthesis into the same field of the
        /// target, using FusionnerMontants; the source is left unchanged.
        /// </summary>
        private static void FusionnerMtDeclTVASynthese(DeclarationTVASynthese declTvaSynthese, DeclarationTVASynthese nouvelleDeclTVASynth)
        {
            nouvelleDeclTVASynth.MontantHTMvtCredit = FusionnerMontants(declTvaSynthese.MontantHTMvtCredit, nouvelleDeclTVASynth.MontantHTMvtCredit);
            nouvelleDeclTVASynth.MontantHTMvtDebit = FusionnerMontants(declTvaSynthese.MontantHTMvtDebit, nouvelleDeclTVASynth.MontantHTMvtDebit);
            nouvelleDeclTVASynth.MontantHTNonRegleCredit = FusionnerMontants(declTvaSynthese.MontantHTNonRegleCredit, nouvelleDeclTVASynth.MontantHTNonRegleCredit);
            nouvelleDeclTVASynth.MontantHTNonRegleDebit = FusionnerMontants(declTvaSynthese.MontantHTNonRegleDebit, nouvelleDeclTVASynth.MontantHTNonRegleDebit);
            nouvelleDeclTVASynth.MontantHTNonReglePrecCredit = FusionnerMontants(declTvaSynthese.MontantHTNonReglePrecCredit, nouvelleDeclTVASynth.MontantHTNonReglePrecCredit);
            nouvelleDeclTVASynth.MontantHTNonReglePrecDebit = FusionnerMontants(declTvaSynthese.MontantHTNonReglePrecDebit, nouvelleDeclTVASynth.MontantHTNonReglePrecDebit);
            nouvelleDeclTVASynth.MontantHTRecapCredit = FusionnerMontants(declTvaSynthese.MontantHTRecapCredit, nouvelleDeclTVASynth.MontantHTRecapCredit);
            nouvelleDeclTVASynth.MontantHTRecapDebit = FusionnerMontants(declTvaSynthese.MontantHTRecapDebit, nouvelleDeclTVASynth.MontantHTRecapDebit);
            nouvelleDeclTVASynth.MontantHTRecapPrecCredit = FusionnerMontants(declTvaSynthese.MontantHTRecapPrecCredit, nouvelleDeclTVASynth.MontantHTRecapPrecCredit);
            nouvelleDeclTVASynth.MontantHTRecapPrecDebit = FusionnerMontants(declTvaSynthese.MontantHTRecapPrecDebit, nouvelleDeclTVASynth.MontantHTRecapPrecDebit);
            nouvelleDeclTVASynth.MontantTVAMvtCredit = FusionnerMontants(declTvaSynthese.MontantTVAMvtCredit, nouvelleDeclTVASynth.MontantTVAMvtCredit);
            nouvelleDeclTVASynth.MontantTVAMvtDebit = FusionnerMontants(declTvaSynthese.MontantTVAMvtDebit, nouvelleDeclTVASynth.MontantTVAMvtDebit);
            nouvelleDeclTVASynth.MontantTVANonRegleCredit = FusionnerMontants(declTvaSynthese.MontantTVANonRegleCredit, nouvelleDeclTVASynth.MontantTVANonRegleCredit);
            nouvelleDeclTVASynth.MontantTVANonRegleDebit = FusionnerMontants(declTvaSynthese.MontantTVANonRegleDebit, nouvelleDeclTVASynth.MontantTVANonRegleDebit);
            nouvelleDeclTVASynth.MontantTVANonReglePrecCredit = FusionnerMontants(declTvaSynthese.MontantTVANonReglePrecCredit, nouvelleDeclTVASynth.MontantTVANonReglePrecCredit);
            nouvelleDeclTVASynth.MontantTVANonReglePrecDebit = FusionnerMontants(declTvaSynthese.MontantTVANonReglePrecDebit, nouvelleDeclTVASynth.MontantTVANonReglePrecDebit);
            nouvelleDeclTVASynth.MontantTVARecapCredit = FusionnerMontants(declTvaSynthese.MontantTVARecapCredit, nouvelleDeclTVASynth.MontantTVARecapCredit);
            nouvelleDeclTVASynth.MontantTVARecapDebit = FusionnerMontants(declTvaSynthese.MontantTVARecapDebit, nouvelleDeclTVASynth.MontantTVARecapDebit);
            nouvelleDeclTVASynth.MontantTVARecapPrecCredit = FusionnerMontants(declTvaSynthese.MontantTVARecapPrecCredit, nouvelleDeclTVASynth.MontantTVARecapPrecCredit);
            nouvelleDeclTVASynth.MontantTVARecapPrecDebit = FusionnerMontants(declTvaSynthese.MontantTVARecapPrecDebit, nouvelleDeclTVASynth.MontantTVARecapPrecDebit);
        }

        /// <summary>
        /// A null old amount keeps the new value as it is, even when that value is null; otherwise
        /// a null new value counts as 0. So (null, 5) gives 5, (3, null) gives 3, (3, 5) gives 8,
        /// and (null, null) stays null.
        /// </summary>
        private static decimal? FusionnerMontants(decimal? mtAncienneSynthese, decimal? mtNouvelleSynthese)
        {
            if (mtAncienneSynthese == null)
                return mtNouvelleSynthese; //Si que dalle en ancienne, on met la nouvelle

            return mtNouvelleSynthese.GetValueOrDefault() + mtAncienneSynthese; //Sinon on fusionne les 2
        }

        /// <summary>
        /// Builds a copy with a fresh Guid, the twenty amounts and the rate; every other property
        /// keeps whatever the parameterless constructor gives it.
        /// </summary>
        private static DeclarationTVASynthese DupliquerTVASynthese(DeclarationTVASynthese declTvaSynthese)
        {
            return new DeclarationTVASynthese
            {
                Id = Guid.NewGuid(),
                MontantHTMvtCredit = declTvaSynthese.MontantHTMvtCredit,
                MontantHTMvtDebit = declTvaSynthese.MontantHTMvtDebit,
                MontantHTNonRegleCredit = declTvaSynthese.MontantHTNonRegleCredit,
                MontantHTNonRegleDebit = declTvaSynthese.MontantHTNonRegleDebit,
                MontantHTNonReglePrecCredit = declTvaSynthese.MontantHTNonReglePrecCredit,
                MontantHTNonReglePrecDebit = declTvaSynthese.MontantHTNonReglePrecDebit,
                MontantHTRecapCredit = declTvaSynthese.MontantHTRecapCredit,
                MontantHTRecapDebit = declTvaSynthese.MontantHTRecapDebit,
                MontantHTRecapPrecCredit = declTvaSynthese.MontantHTRecapPrecCredit,
                MontantHTRecapPrecDebit = declTvaSynthese.MontantHTRecapPrecDebit,
                MontantTVAMvtCredit = declTvaSynthese.MontantTVAMvtCredit,
                MontantTVAMvtDebit = declTvaSynthese.MontantTVAMvtDebit,
                MontantTVANonRegleCredit = declTvaSynthese.MontantTVANonRegleCredit,
                MontantTVANonRegleDebit = declTvaSynthese.MontantTVANonRegleDebit,
                MontantTVANonReglePrecCredit = declTvaSynthese.MontantTVANonReglePrecCredit,
                MontantTVANonReglePrecDebit = declTvaSynthese.MontantTVANonReglePrecDebit,
                MontantTVARecapCredit = declTvaSynthese.MontantTVARecapCredit,
                MontantTVARecapDebit = declTvaSynthese.MontantTVARecapDebit,
                MontantTVARecapPrecCredit = declTvaSynthese.MontantTVARecapPrecCredit,
                MontantTVARecapPrecDebit = declTvaSynthese.MontantTVARecapPrecDebit,
                TauxTVA = declTvaSynthese.TauxTVA
            };
        }

        #endregion

        #endregion
    }
}
