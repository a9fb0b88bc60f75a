/*
 * Static validation and initialisation rules behind the contract-account chart. Each entry of the
 * chart is either a radical or an account (EnumNiveauCompte) and has a provenance such as
 * Lanlavik, Etalon or Dossier. The validators share one pattern: they take a BusinessResult by
 * ref, create it on demand and add violations either globally or on a property of an entity. The
 * public entry points chain these validators so that the first failing step stops the rest. Most
 * rules find the nearest radical of a code through
 * ConsultationModuleRules.RechercherRadicalCompteLePlusProche, using the dossier's
 * TailleNumeroCompte, and then link views to radical entities through LienRadical, which the
 * loading and sorting helpers rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.RulesVisuel
{
    /// <summary>
    /// Classe regroupant les règles métiers du Module Numéro 'AccesPlanComptable' et du AggregateRoot 'CompteGénéral'
    /// </summary>
    public static class CompteContratRulesVisuel
    {
        #region Methodes privées

        /// <summary>
        /// Entity-level code check used on save. An empty code reports only the missing-code
        /// violation and skips the radical search, which would otherwise run on an empty string.
        /// </summary>
        private static void ValiderCode(CompteContratSaisieVisuel compteContrat, Dictionary<string, Guid> radicauxStandards, IObjectProvider contexte, ref BusinessResult br)
        {
            if (!ValiderCodePresent(compteContrat, ref br))
            {
                return;
            }
            ValiderCodeEstSousCompteDeRadicalStandard(compteContrat, radicauxStandards, contexte, ref br);
        }

        /// <summary>
        /// Adds a CodeCompteObligatoire violation on the entity's Code property when the code is
        /// null or empty. It returns whether a code is present so that callers can stop early.
        /// </summary>
        public static bool ValiderCodePresent(CompteContratSaisieVisuel compteContrat, ref BusinessResult br)
        {
            var estCodePresent = !string.IsNullOrEmpty(compteContrat.Code);
            if (!estCodePresent)
            {
                AjouteViolationSurPropertyDEntite(compteContrat, "Code", BusinessErrorKindsCompta.Contrats.CodeCompteObligatoire, ContratsErrorsCodes.CodeCompteObligatoire, ref br);
            }
            return estCodePresent;
        }

        /// <summary>
        /// Entries of Lanlavik provenance are exempt. For other provenances the code must have a
        /// nearest standard radical and be at least as long as that radical's key. For example, a
        /// code "612" whose nearest radical key is "6122" fails because 3 &lt; 4. The violation is
        /// attached to the Code property of the entity.
        /// </summary>
        private static void ValiderCodeEstSousCompteDeRadicalStandard(CompteContratSaisieVisuel compteContrat, Dictionary<string, Guid> radicauxStandards, IObjectProvider contexte, ref BusinessResult br)
        {
            if (compteContrat.Provenance == EnumProvenance.Lanlavik)
            {
                return;
            }
            EnumRadicalOrigine origine;
            // Only radicauxStandards is supplied here; the dossier and étalon dictionaries are
            // passed as null.
            var radicalLePlusProche = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(compteContrat.Code, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, null, null, radicauxStandards,
                                                                                                  out origine, out br);
            if (!radicalLePlusProche.HasValue || compteContrat.Code.Length < radicalLePlusProche.Value.Key.Length)
            {
                AjouteViolationSurPropertyDEntite(compteContrat, "Code", BusinessErrorKindsCompta.Contrats.CodeSaisieDoitAvoirRadical, ContratsErrorsCodes.CodeSaisieDoitAvoirRadical, ref br);
            }
        }

        /// <summary>
        /// Same rule as the entity overload, but for a bare code. The result is returned instead of
        /// accumulated, the search's own result is merged into it, and the violation is global
        /// rather than tied to a property. The public ValiderCode runs it as its last step.
        /// </summary>
        private static BusinessResult ValiderCodeEstSousCompteDeRadicalStandard(string code, Dictionary<string, Guid> radicauxStandards, EnumProvenance provenance, IObjectProvider contexte)
        {
            var br = new BusinessResult();
            if (provenance == EnumProvenance.Lanlavik)
            {
                return br;
            }
            BusinessResult result;
            EnumRadicalOrigine origine;
            var radicalLePlusProche = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(code, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, null, null, radicauxStandards,
                                                                                                  out origine, out result);
            br.Merge(result);
            if (!radicalLePlusProche.HasValue || code.Length < radicalLePlusProche.Value.Key.Length)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.CodeSaisieDoitAvoirRadical, BusinessViolationLevel.Error, ContratsErrorsCodes.CodeSaisieDoitAvoirRadical);
            }
            return br;
        }

        /// <summary>
        /// Reports at most one CodeCompteExisteDejaDansPlanComptable violation, when another entry
        /// has the same code, the same level and the same provenance. Entries with a null code are
        /// ignored, and string.Equals compares ordinally and case-sensitively. A radical and an
        /// account sharing a code do not clash, and neither does the same code under two
        /// provenances.
        /// </summary>
        private static BusinessResult ValiderUniciteCodePourUneProvenance(string code, EntityCollection<CompteContratSaisieVisuel> planComptable, EnumNiveauCompte niveau, EnumProvenance provenance)
        {
            var br = new BusinessResult();
            foreach (var compte in planComptable)
            {
                if (compte.Code == null || !compte.Code.Equals(code) || compte.NiveauCompte != niveau || compte.Provenance != provenance)
                {
                    continue;
                }
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.CodeCompteExisteDejaDansPlanComptable, BusinessViolationLevel.Error, ContratsErrorsCodes.CodeCompteExisteDejaDansPlanComptable);
                // One duplicate is enough; stopping keeps the same violation from being added once
                // for every further match.
                break;
            }
            return br;
        }

        /// <summary>
        /// Runs the shared libellé rule from CompteContratRules into a local result, then merges
        /// its violations into br against the Libelle property. The property name is taken from the
        /// lambda rather than from a literal string.
        /// </summary>
        private static void ValiderLibelle(CompteContratSaisieVisuel compteContrat, ref BusinessResult br)
        {
            //----- Déclaration Variables
            BusinessResult localBr = null;

            CompteContratRules.VerifierLibelle(compteContrat.Libelle, ref localBr);

            BusinessResultHelperCompta.MergeViolations(ref br, localBr, compteContrat, StaticPropertyName.PropertyOf(compteContrat, comptecontrat => comptecontrat.Libelle));
        }

        /// <summary>
        /// Checks the format of nine account numbers against the dossier's TailleNumeroCompte: the
        /// contract account and the eight charge correspondences. CompteFournisseur is not checked
        /// here. Every field is checked even after a failure, so all badly formed numbers are
        /// reported together.
        /// </summary>
        private static void ValiderSaisieNumeriqueCorrespondance(CompteContratSaisieVisuel compteContrat, IObjectProvider contexte, ref BusinessResult br)
        {
            var tailleCompte = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

            ValiderCompteSiNonNull(compteContrat.CompteContratComptable, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeAPLoyer, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeCALoyer, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeAssurance, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeAPAssurance, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeCAAssurance, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgePrestationAnnexe, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeAPPrestationAnnexe, tailleCompte, ref br);

            ValiderCompteSiNonNull(compteContrat.CompteChgeCAPrestationAnnexe, tailleCompte, ref br);
        }

        /// <summary>
        /// An empty number is not validated; blank correspondences are left to
        /// ValiderCorrespondancesSurRadical, which requires them on radicals. br is created only
        /// when a local result judged unsuccessful has to be merged into it.
        /// </summary>
        private static void ValiderCompteSiNonNull(string compte, int tailleCompte, ref BusinessResult br)
        {
            BusinessResult brLocal = null;
            if (!string.IsNullOrEmpty(compte))
            {
                CompteGeneralRules.ValiderCompte(compte, tailleCompte, out brLocal);
            }
            if (!BusinessResultHelperCompta.IsSuccess(brLocal))
            {
                if (br == null)
                {
                    br = new BusinessResult();
                }
                br.Merge(brLocal);
            }
        }

        /// <summary>
        /// Applies only to radicals. A radical must carry a CompteContratComptable, and that
        /// account must start with the code of its standard radical.
        /// </summary>
        private static void ValiderCompteComptabiliteGeneralePourRadical(CompteContratSaisieVisuel radicalContrat, string compteComptaGene, string radicalStandard, ref BusinessResult br)
        {
            if (radicalContrat.NiveauCompte != EnumNiveauCompte.Radical)
            {
                return;
            }

            if (string.IsNullOrEmpty(compteComptaGene))
            {
                // The missing account is reported on the CompteContratComptable property and ends
                // the check, since there is nothing to compare with the radical.
                AjouteViolationSurPropertyDEntite(radicalContrat, "CompteContratComptable",
                                                  BusinessErrorKindsCompta.Contrats.CompteContratComptableObligatoire, ContratsErrorsCodes.CompteContratComptableObligatoire, ref br);
                return;
            }
            // The prefix check runs only while the result is still clean, so an earlier failure in
            // br is not followed by a second, dependent violation.
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                return;
            }

            ValiderCompteComptabiliteGeneraleSousCompteDuCode(radicalContrat, compteComptaGene, radicalStandard, ref br);
        }

        /// <summary>
        /// The general-ledger account must begin with radicalStandard, compared case-insensitively.
        /// With radical "6122", "61220000" passes (index 0) and "40110000" fails (index -1).
        /// "16122000" also fails, because the match sits at index 1. An empty account passes here;
        /// the radical rule requires it separately.
        /// </summary>
        private static void ValiderCompteComptabiliteGeneraleSousCompteDuCode(CompteContratSaisieVisuel compteContrat, string compteComptaGene, string radicalStandard, ref BusinessResult br)
        {
            if (string.IsNullOrEmpty(compteComptaGene))
            {
                return;
            }
            if (compteComptaGene.IndexOf(radicalStandard, StringComparison.OrdinalIgnoreCase) != 0)
            {
                AjouteViolationSurPropertyDEntite(compteContrat, "CompteContratComptable",
                                                  BusinessErrorKindsCompta.Contrats.CompteComptabiliteGeneraleContratSousCompteCodeCompteContrat, ContratsErrorsCodes.CompteComptabiliteGeneraleContratSousCompteCodeCompteContrat, ref br);
            }
        }

        /// <summary>
        /// On a radical the eight charge correspondences are mandatory: loyer in its AP and CA
        /// variants, and assurance and prestation annexe each in their plain, AP and CA variants.
        /// Each missing field adds its own violation on its own property, so all missing fields are
        /// reported at once.
        /// </summary>
        private static void ValiderCorrespondancesSurRadical(CompteContratSaisieVisuel radicalContrat, ref BusinessResult br)
        {
            if (radicalContrat.NiveauCompte != EnumNiveauCompte.Radical)
            {
                return;
            }

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeAPLoyer, "CompteChgeAPLoyer", BusinessErrorKindsCompta.Contrats.CompteChgeAPLoyerObligatoire, ContratsErrorsCodes.CompteChgeAPLoyerObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeCALoyer, "CompteChgeCALoyer", BusinessErrorKindsCompta.Contrats.CompteChgeCALoyerObligatoire, ContratsErrorsCodes.CompteChgeCALoyerObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeAssurance, "CompteChgeAssurance", BusinessErrorKindsCompta.Contrats.CompteChgeAssuranceObligatoire, ContratsErrorsCodes.CompteChgeAssuranceObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeAPAssurance, "CompteChgeAPAssurance", BusinessErrorKindsCompta.Contrats.CompteChgeAPAssuranceObligatoire, ContratsErrorsCodes.CompteChgeAPAssuranceObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeCAAssurance, "CompteChgeCAAssurance", BusinessErrorKindsCompta.Contrats.CompteChgeCAAssuranceObligatoire, ContratsErrorsCodes.CompteChgeCAAssuranceObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgePrestationAnnexe, "CompteChgePrestationAnnexe", BusinessErrorKindsCompta.Contrats.CompteChgePrestationAnnexeObligatoire, ContratsErrorsCodes.CompteChgePrestationAnnexeObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeAPPrestationAnnexe, "CompteChgeAPPrestationAnnexe", BusinessErrorKindsCompta.Contrats.CompteChgeAPPrestationAnnexeObligatoire, ContratsErrorsCodes.CompteChgeAPPrestationAnnexeObligatoire, ref br);

            AjouteViolationSiCorrespondanteAbsente(radicalContrat, radicalContrat.CompteChgeCAPrestationAnnexe, "CompteChgeCAPrestationAnnexe", BusinessErrorKindsCompta.Contrats.CompteChgeCAPrestationAnnexeObligatoire, ContratsErrorsCodes.CompteChgeCAPrestationAnnexeObligatoire, ref br);

        }

        /// <summary>
        /// Adds the given violation on nomPropriete only when the number is null or empty. A filled
        /// number is accepted here; its format is checked by ValiderSaisieNumeriqueCorrespondance.
        /// </summary>
        private static void AjouteViolationSiCorrespondanteAbsente(CompteContratSaisieVisuel compteRadicalContrat, string numeroCompte, string nomPropriete, int businessErrorKind,
                                                                   string codeErreur, ref BusinessResult br)
        {
            if (!string.IsNullOrEmpty(numeroCompte))
            {
                return;
            }
            AjouteViolationSurPropertyDEntite(compteRadicalContrat, nomPropriete, businessErrorKind, codeErreur, ref br);
        }

        /// <summary>
        /// On a radical, TVANonRecuperable, TypeBien and TypeContrat must all have a value. Each
        /// missing one produces its own violation on its own property. Accounts skip this rule.
        /// </summary>
        private static void ValiderInformationsComplementairesRadical(CompteContratSaisieVisuel radicalContrat, ref BusinessResult br)
        {
            if (radicalContrat.NiveauCompte != EnumNiveauCompte.Radical)
            {
                return;
            }

            AjouteViolationSurInformationComplementaireNullableSurRadical(radicalContrat, radicalContrat.TVANonRecuperable.HasValue,
                                                                          "TVANonRecuperable", BusinessErrorKindsCompta.Contrats.TVANonRecuperableObligatoire,
                                                                          ContratsErrorsCodes.TVANonRecuperableObligatoire, ref br);

            AjouteViolationSurInformationComplementaireNullableSurRadical(radicalContrat, radicalContrat.TypeBien.HasValue, "TypeBien",
                                                                          BusinessErrorKindsCompta.Contrats.TypeBienObligatoire, ContratsErrorsCodes.TypeBienObligatoire, ref br);

            AjouteViolationSurInformationComplementaireNullableSurRadical(radicalContrat, radicalContrat.TypeContrat.HasValue,
                                                                          "TypeContrat",
                                                                          BusinessErrorKindsCompta.Contrats.TypeContratObligatoire, ContratsErrorsCodes.TypeContratObligatoire, ref br);
        }

        /// <summary>
        /// Takes the HasValue of a nullable field rather than the field itself, so one helper
        /// serves nullables of different types.
        /// </summary>
        private static void AjouteViolationSurInformationComplementaireNullableSurRadical(CompteContratSaisieVisuel compteRadicalContrat, bool possedeValeur, string nomPropriete, int kindErreur,
            string codeErreur, ref BusinessResult br)
        {
            if (possedeValeur)
            {
                return;
            }
            AjouteViolationSurPropertyDEntite(compteRadicalContrat, nomPropriete, kindErreur, codeErreur, ref br);
        }

        /// <summary>
        /// Ajouter une erreur au businessResult sur l'entité
        /// </summary>
        /// <param name="entite">L'entité sur laquelle se produit l'erreur</param>
        /// <param name="nomMembreErreur">Le membre qui a produit l'erreur</param>
        /// <param name="kindErreur">Le kind de l'erreur</param>
        /// <param name="codeErreur">Le code de l'erreur</param>
        /// <param name="br">Le businessResult sur lequel ajouter l'erreur</param>
        private static void AjouteViolationSurPropertyDEntite(object entite, string nomMembreErreur, int kindErreur, string codeErreur, ref BusinessResult br)
        {
            // Callers may pass a null result. Creating it here lets every validator start from
            // null and accumulate.
            if (br == null)
            {
                br = new BusinessResult();
            }
            // EntitiesRef and PropertiesRef index the violation by entity and by property name, so
            // it is reported on that field rather than globally.
            br.EntitiesRef[entite].PropertiesRef[nomMembreErreur].Violations.Add(kindErreur, BusinessViolationLevel.Error, codeErreur);
        }

        /// <summary>
        /// A record can only be deleted in the plan mode matching its provenance; for example, a
        /// Lanlavik radical is refused while the mode is Dossier. br must already exist, which
        /// ValiderSuppression ensures.
        /// </summary>
        private static void ValiderModePourSuppression(EnumProvenance provenanceCompte, EnumProvenance modePlanComptable, ref BusinessResult br)
        {
            if (provenanceCompte != modePlanComptable)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.SuppressionCompteInterditeNiveau, BusinessViolationLevel.Error, ContratsErrorsCodes.SuppressionCompteInterditeNiveau);
            }
        }

        /// <summary>
        /// Regular accounts that a contract still uses cannot be deleted. The service call result is
        /// merged into br.
        /// </summary>
        private static void ValiderCompteContratNonUtiliseParContrat(Guid idCompteContrat, Guid dossierId, ref BusinessResult br)
        {
            BusinessResult resultService;
            // Asks the contract service, through its registered instance, whether any contract of
            // this dossier uses the account.
            var estLie = Lanlavik.ServiceModel.ServiceProviderHelper<IContratService>.Instance.EstCompteContratLieAContrat(idCompteContrat, dossierId, out resultService);
            // The service result is merged only when one is returned, so its own errors are kept
            // alongside the usage violation.
            if (resultService != null)
            {
                br.Merge(resultService);
            }
            //Si le compte utilisé par un contrat, génération d'une violation
            if (estLie)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.SuppressionCompteInterditeContratLie, BusinessViolationLevel.Error, ContratsErrorsCodes.SuppressionCompteInterditeContratLie);
            }
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Checks a code as it is typed, independently of any entity. Four stages run in order: the
        /// format rule, the non-controlled radical preference, uniqueness within the plan, and the
        /// standard-radical rule. Each stage runs only if every stage before it succeeded, so only
        /// the first failing stage reports.
        /// </summary>
        public static BusinessResult ValiderCode(string code, EntityCollection<CompteContratSaisieVisuel> planComptable, Dictionary<string, Guid> radicauxDossier,
                                                      Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxStandards, EnumNiveauCompte niveau, EnumProvenance provenance, IObjectProvider contexte)
        {
            var br = new BusinessResult();
            BusinessResult result;
            CompteGeneralRules.ValiderCompte(code, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out result);
            br.Merge(result);

            if (br.IsSuccess)
            {
                VerifierCompteAppartientARadicauxNonControles(code, radicauxDossier, radicauxEtalon, radicauxStandards, contexte, out result);
                br.Merge(result);
            }
            if (br.IsSuccess)
            {
                if (niveau == EnumNiveauCompte.Compte)
                {
                    // Account-level codes are completed to TailleNumeroCompte before the
                    // uniqueness test, so a short entry is compared in its full-length form. The
                    // completed value is also what the standard-radical rule below receives.
                    // Radicals keep the length they were typed with.
                    code = CompteRules.CompleterCompte(code, CaractereCompletionCompte.ZeroPourDevient, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                }
                br.Merge(ValiderUniciteCodePourUneProvenance(code, planComptable, niveau, provenance));
            }
            if (br.IsSuccess)
            {
                br.Merge(ValiderCodeEstSousCompteDeRadicalStandard(code, radicauxStandards, provenance, contexte));
            }
            return br;
        }

        /// <summary>
        /// Validation Comptabilité Générale
        /// </summary>
        public static void ValiderCompteComptabiliteGenerale(CompteContratSaisieVisuel compteContrat, string compteComptaGene, Dictionary<string, Guid> radicauxStandards, IObjectProvider contexte, ref BusinessResult br)
        {
            // Resolves the nearest standard radical once, then dispatches by level. An account
            // only needs its general-ledger account, when filled, to start with that radical; a
            // radical must also have one.
            var radicalDeBaseDuCompte = ObtenirRadicalDeBaseDuCompte(compteContrat.Code, radicauxStandards, contexte);
            switch (compteContrat.NiveauCompte)
            {
                case EnumNiveauCompte.Compte:
                    ValiderCompteComptabiliteGeneraleSousCompteDuCode(compteContrat, compteComptaGene, radicalDeBaseDuCompte, ref br);
                    break;
                case EnumNiveauCompte.Radical:
                    ValiderCompteComptabiliteGeneralePourRadical(compteContrat, compteComptaGene, radicalDeBaseDuCompte, ref br);
                    break;
            }
        }

        /// <summary>
        /// Détermine si le Compte est modifiable pour le ModePlanComptable en cours
        /// </summary>
        public static Boolean AutoriserModification(CompteContratSaisieVisuel compteContratVisuel, EnumProvenance modePlanComptable)
        {
            // Editing is allowed only when the record's provenance matches the current plan mode,
            // the same test that ValiderSuppression applies to deletion.
            return compteContratVisuel.Provenance == modePlanComptable;
        }

        /// <summary>
        /// Règles pour la suppression d'un CompteContrat
        /// </summary>
        public static void ValiderSuppression(CompteContratSaisieVisuel compteContratVisuel, EnumProvenance modePlanComptable, out BusinessResult br)
        {
            // br is created here so that the private steps can add to it directly.
            br = new BusinessResult();

            // Both rules run and accumulate; a mode mismatch does not prevent the usage check.
            ValiderModePourSuppression(compteContratVisuel.Provenance, modePlanComptable, ref br);

            if (compteContratVisuel.NiveauCompte == EnumNiveauCompte.Compte)
            {
                // Only accounts are checked against contracts. The dossier id comes from the
                // default EntreeComptaUIContext, not from the view.
                ValiderCompteContratNonUtiliseParContrat(compteContratVisuel.Id, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ref br);
            }
        }

        /// <summary>
        /// Validates a save as a chain: code, libellé, number formats, general-ledger account,
        /// then, for radicals, the mandatory correspondences and the complementary information. The
        /// first step leaving br unsuccessful ends the chain, so later fields are checked only once
        /// earlier ones pass.
        /// </summary>
        public static void ValiderEnregistrement(CompteContratSaisieVisuelView vueCompteContrat, Dictionary<string, Guid> radicauxStandards, bool gestionAss, bool gestionPrest, out BusinessResult br)
        {
            br = new BusinessResult();
            // The rules run on the view's UpdatingEntity, while the level that selects the
            // radical-only rules is read from the view itself.
            CompteContratSaisieVisuel compteContrat = vueCompteContrat.UpdatingEntity;
            //Règles
            ValiderCode(compteContrat, radicauxStandards, vueCompteContrat.Module, ref br);
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                return;
            }

            ValiderLibelle(compteContrat, ref br);
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                return;
            }

            ValiderSaisieNumeriqueCorrespondance(compteContrat, vueCompteContrat.Module, ref br);
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                return;
            }

            ValiderCompteComptabiliteGenerale(compteContrat, compteContrat.CompteContratComptable, radicauxStandards, vueCompteContrat.Module, ref br);
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                return;
            }
            if (vueCompteContrat.NiveauCompte == EnumNiveauCompte.Radical)
            {
                ValiderCorrespondancesSurRadical(compteContrat, ref br);
                if (!BusinessResultHelperCompta.IsSuccess(br))
                {
                    return;
                }
                ValiderInformationsComplementairesRadical(compteContrat, ref br);
            }
        }

        /// <summary>
        /// Returns the key of the nearest radical found with only radicauxStandards supplied. The
        /// general-ledger checks use this key as the required prefix.
        /// </summary>
        private static string ObtenirRadicalDeBaseDuCompte(string codeCompteContrat, Dictionary<string, Guid> radicauxStandards, IObjectProvider contexte)
        {
            BusinessResult result;
            EnumRadicalOrigine origine;
            var compteRadical = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(codeCompteContrat, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, null, null, radicauxStandards, out origine, out result);
            return compteRadical.Value.Key;
        }

        /// <summary>
        /// Initialisation d'un nouveau CompteContratSaisieVisuel
        /// </summary>
        public static void InitialiseCompteContratSaisieVisuel(CompteContratSaisieVisuel nouvelleEntite, EnumProvenance provenance, EnumNiveauCompte niveauCompte, Guid dossierId, Guid exerciceId, IEnumerable<Axe> listeAxe)
        {
            // The Id is assigned first because the analytic transformation below receives it to
            // tie the UI affectations to this entry. Text fields start as empty strings rather
            // than null; the string.IsNullOrEmpty checks in the validators treat both alike.
            nouvelleEntite.Id = Guid.NewGuid();
            nouvelleEntite.Provenance = provenance;
            nouvelleEntite.NiveauCompte = niveauCompte;
            nouvelleEntite.Code = string.Empty;
            nouvelleEntite.Libelle = string.Empty;
            nouvelleEntite.CompteContratComptable = string.Empty;
            nouvelleEntite.CompteChgeAssurance = string.Empty;
            nouvelleEntite.CompteChgeAPAssurance = string.Empty;
            nouvelleEntite.CompteChgeCAAssurance = string.Empty;
            nouvelleEntite.CompteChgeAPLoyer = string.Empty;
            nouvelleEntite.CompteChgeCALoyer = string.Empty;
            nouvelleEntite.CompteChgePrestationAnnexe = string.Empty;
            nouvelleEntite.CompteChgeAPPrestationAnnexe = string.Empty;
            nouvelleEntite.CompteChgeCAPrestationAnnexe = string.Empty;
            nouvelleEntite.CompteFournisseur = string.Empty;

            // Initialisation de l'analytique
            nouvelleEntite.AnalytiqueCompteContrat = new List<ParamSaisieAffectation>();
            // The UI affectation model is built from the dossier, the exercise, the new Id, the
            // analytic list and the axes.
            nouvelleEntite.ParamSaisieAffectationUI = ParamSaisieAffectationUITransformation.Transformer(dossierId, exerciceId, nouvelleEntite.Id,
                                                                                                         nouvelleEntite.AnalytiqueCompteContrat, listeAxe);

            nouvelleEntite.TVAId = null;
            nouvelleEntite.TVAARegulariserId = null;

            // Radicals outside the Lanlavik provenance start with TVANonRecuperable set to false,
            // which already satisfies the mandatory check in
            // ValiderInformationsComplementairesRadical. Every entry of AnalytiqueCompteContrat is
            // made non-mandatory in entry, with EstArretZoneSaisie set.
            if (nouvelleEntite.NiveauCompte == EnumNiveauCompte.Radical && nouvelleEntite.Provenance != EnumProvenance.Lanlavik)
            {
                nouvelleEntite.TVANonRecuperable = false;
                nouvelleEntite.AnalytiqueCompteContrat.ForEach(i => { i.EstAffectObligEnSaisie = false; });
                nouvelleEntite.AnalytiqueCompteContrat.ForEach(i => { i.EstArretZoneSaisie = true; });
            }
        }

        /// <summary>
        /// Initialiser le niveau de compte en création 
        /// </summary>
        public static void InitialiseNiveauCompteEnCreation(CompteContratSaisieVisuelView compteContrat, EnumNiveauCompte nouveauNiveauCompte)
        {
            // Uniquement pour la création d'un nouveau compte ou d'un nouveau radical dans le plan de compte dossier
            if (compteContrat.Provenance != EnumProvenance.Dossier || !string.IsNullOrEmpty(compteContrat.Code))
            {
                return;
            }
            // The level is set only for a new dossier entry that still has no code. A record of
            // another provenance, or one already coded, keeps its level.
            compteContrat.NiveauCompte = nouveauNiveauCompte;
        }


        /// <summary>
        /// Initialiser les valeurs du radical contrat dossier ou étalon
        /// Peu imposte la liste des radical passé en paramètre
        /// </summary>
        public static void InitialiserValeursRadicalContratDossierOuEtalon(Guid dossierId, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxStandards,
                                                                           EntityCollection<CompteContratSaisieVisuel> listeCompleteRadicaux, CompteContratSaisieVisuelView vueRadicalContrat, out CompteContratSaisieVisuel radicalLePlusProche, out BusinessResult br)
        {
            // br starts null and is then replaced by the result of MiseAJourLienRadical.
            br = null;
            var compteContrat = vueRadicalContrat.Entity;

            // Linking sets LienRadical on the view first. When no radical is found, or its id is
            // missing from listeCompleteRadicaux, there is nothing to copy from and the entry's
            // values are left unchanged.
            MiseAJourLienRadical(vueRadicalContrat, radicauxDossier, radicauxEtalon, radicauxStandards, listeCompleteRadicaux, out radicalLePlusProche, out br);
            if (!BusinessResultHelperCompta.IsSuccess(br) || radicalLePlusProche == null)
            {
                return;
            }

            var quotient = vueRadicalContrat.Module;
            var tailleNumeroCompte = quotient.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

            compteContrat.Libelle = radicalLePlusProche.Libelle;
            // Each account copied from the radical is completed to TailleNumeroCompte with
            // CaractereCompletionCompte0, so the new entry holds full-length numbers. The libellé
            // and the two type fields are copied as they are.
            compteContrat.CompteContratComptable = CompteRules.CompleterCompte(radicalLePlusProche.CompteContratComptable, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeAssurance = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeAssurance, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeAPAssurance = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeAPAssurance, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeCAAssurance = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeCAAssurance, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeAPLoyer = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeAPLoyer, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeCALoyer = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeCALoyer, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgePrestationAnnexe = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgePrestationAnnexe, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeAPPrestationAnnexe = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeAPPrestationAnnexe, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteChgeCAPrestationAnnexe = CompteRules.CompleterCompte(radicalLePlusProche.CompteChgeCAPrestationAnnexe, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.CompteFournisseur = CompteRules.CompleterCompte(radicalLePlusProche.CompteFournisseur, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
            compteContrat.TypeBien = radicalLePlusProche.TypeBien;
            compteContrat.TypeContrat = radicalLePlusProche.TypeContrat;

            // A dossier radical's TVA ids and TVANonRecuperable are copied as they are. Its
            // analytic entries are duplicated and reattached to this entry's Id rather than
            // shared. With no analytic list on the radical, the entry gets an empty one.
            if (radicalLePlusProche.Provenance == EnumProvenance.Dossier)
            {
                compteContrat.TVAId = radicalLePlusProche.TVAId;
                compteContrat.TVAARegulariserId = radicalLePlusProche.TVAARegulariserId;
                compteContrat.TVANonRecuperable = radicalLePlusProche.TVANonRecuperable;
                if (radicalLePlusProche.AnalytiqueCompteContrat != null)
                {
                    var idCompteContrat = compteContrat.Id;
                    compteContrat.AnalytiqueCompteContrat = radicalLePlusProche.AnalytiqueCompteContrat
                        .Select(i => ParamSaisieAffectationRules.Dupliquer(i, dossierId, i.ExerciceId, i.AxeId, idCompteContrat, i.ListeLigneAffectationAnalytique)).ToList();
                }
                else
                {
                    compteContrat.AnalytiqueCompteContrat = new List<ParamSaisieAffectation>();
                }
            }
            else if (radicalLePlusProche.Provenance == EnumProvenance.Etalon)
            {
                // An étalon radical's TVA ids are translated into dossier TVAs with the same code.
                // A field is overwritten only when the accumulated br is still successful and a
                // dossier id was found, so a failure on the first lookup also leaves the second
                // field unchanged. Lanlavik radicals reach neither branch and keep their TVA and
                // analytic values.
                var tvaIdResult = ObtenirTvaIdDepuisEtalonEmpruntContrat(dossierId, radicalLePlusProche.TVAId, vueRadicalContrat.Module);
                br.Merge(tvaIdResult);
                if (br.IsSuccess)
                {
                    if (tvaIdResult.Value != null)
                    {
                        compteContrat.TVAId = tvaIdResult.Value;
                    }
                }

                tvaIdResult = ObtenirTvaIdDepuisEtalonEmpruntContrat(dossierId, radicalLePlusProche.TVAARegulariserId, vueRadicalContrat.Module);
                br.Merge(tvaIdResult);
                if (br.IsSuccess)
                {
                    if (tvaIdResult.Value != null)
                    {
                        compteContrat.TVAARegulariserId = tvaIdResult.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Translates an étalon TVA id into a dossier TVA id by code. It loads the TVA from the
        /// étalon configured on the current dossier, then resolves a dossier TVA carrying that
        /// code. Value stays null in a successful result when no id is given, no étalon is
        /// configured, or the étalon TVA has no code. Load failures also leave it null but carry
        /// their violations.
        /// </summary>
        private static BusinessResult<Guid?> ObtenirTvaIdDepuisEtalonEmpruntContrat(Guid dossierId, Guid? tvaEtalonId, IObjectProvider contexte)
        {
            var brTvaId = new BusinessResult<Guid?>();
            if (!tvaEtalonId.HasValue)
            {
                return brTvaId;
            }

            var contextDossier = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            if (!contextDossier.IdEtalonEmpruntContrat.HasValue)
            {
                return brTvaId;
            }

            var tvaDataProvider = contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description);
            var brTvaEtalon = tvaDataProvider.ChargerTVA(contextDossier.DomaineEtalonEmpruntContrat, contextDossier.IdEtalonEmpruntContrat.Value, tvaEtalonId.Value);
            brTvaId.Merge(brTvaEtalon);
            if (!brTvaId.IsSuccess || brTvaEtalon.Value == null || brTvaEtalon.Value.Code.IsNullOrEmpty())
            {
                return brTvaId;
            }

            // The dossier TVA is resolved by ChargerCreerTVAParCode for the dossier's default
            // exercise and TailleNumeroCompte, matching on the étalon TVA code.
            var brTvaDossier = tvaDataProvider.ChargerCreerTVAParCode(dossierId, contextDossier.ExerciceParDefaut.Id, brTvaEtalon.Value.Code, contextDossier.TailleNumeroCompte);
            brTvaId.Merge(brTvaDossier);
            if (!brTvaId.IsSuccess || brTvaDossier.Value == null)
            {
                return brTvaId;
            }
            brTvaId.Value = brTvaDossier.Value.Id;
            return brTvaId;
        }


        /// <summary>
        /// Initialiser les valeurs du Compte contrat dossier 
        /// </summary>
        public static void InitialiserValeursCompteContratDossier(CompteDataProvider cptGeneralDataProvider, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxStandards,
                                                                 EntityCollection<CompteContratSaisieVisuel> listeCompleteRadicaux, CompteContratSaisieVisuelView vueCompteContrat, out CompteContratSaisieVisuel radicalLePlusProche, out BusinessResult br)
        {
            // The code is completed to full length first, so both the general-account lookup and
            // the radical search use the full-length number.
            br = new BusinessResult();
            radicalLePlusProche = null;
            var compteContrat = vueCompteContrat.Entity;

            vueCompteContrat.Code = CompteRules.CompleterCompte(vueCompteContrat.Code, CaractereCompletionCompte.ZeroPourDevient,
                                                                vueCompteContrat.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

            var compte = cptGeneralDataProvider.ChargerCompteParNumero(vueCompteContrat.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                                                       vueCompteContrat.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id,
                                                                       vueCompteContrat.Code);
            br.Merge(compte);
            if (!br.IsSuccess)
            {
                return;
            }

            // The libellé comes from the exercise information of the general account with that
            // number in the current dossier and default exercise, or is empty when there is none.
            // The radical link is refreshed afterwards.
            compteContrat.Libelle = compte.Value != null ? compte.Value.CompteInfosExercice.Libelle : string.Empty;
            MiseAJourLienRadical(vueCompteContrat, radicauxDossier, radicauxEtalon, radicauxStandards, listeCompleteRadicaux, out radicalLePlusProche, out br);
        }


        /// <summary>
        /// Links the view to its nearest radical and, if that succeeded, inserts the radical into
        /// the plan just before the account, unless the plan already holds it.
        /// </summary>
        public static void AjouterRadicalPlusProche(CompteContratSaisieVisuelView vueCompteContrat, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon,
                                                    Dictionary<string, Guid> radicauxStandards, EntityCollection<CompteContratSaisieVisuel> listeRadicaux, EntityCollection<CompteContratSaisieVisuel> planComptable,
                                                    out CompteContratSaisieVisuel radicalLePlusProche, out BusinessResult br)
        {
            MiseAJourLienRadical(vueCompteContrat, radicauxDossier, radicauxEtalon, radicauxStandards, listeRadicaux, out radicalLePlusProche, out br);
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                return;
            }
            AjouterRadicalLePlusProcheDansListePlanComptable(vueCompteContrat, ref planComptable);
        }

        /// <summary>
        /// Charge les règles pour le Plan de compte contrat dossier 
        /// Peu imposte la liste des radical passé en paramètre
        /// </summary>
        public static void ChargerRadicauxDansPlanComptableContratDossier(Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxStandards,
                                                                          EntityCollection<CompteContratSaisieVisuel> listeRadicaux, EntityCollection<CompteContratSaisieVisuel> planComptable, ListView<CompteContratSaisieVisuelView> vuePlanComptable, out BusinessResult br)
        {
            // Receives the radicals that no plan entry linked to. Those of Dossier provenance are
            // appended at the end of the plan, so dossier radicals without accounts still appear;
            // the others are dropped.
            var radicauxRestants = ChargerRadicauxDansPlanComptableContrat(radicauxDossier, radicauxEtalon, radicauxStandards, listeRadicaux, ref planComptable, vuePlanComptable, out br);

            if (!br.IsSuccess || radicauxRestants.IsNullOrEmpty())
            {
                return;
            }
            planComptable.AddRange(radicauxRestants.Where(radical => radical.Provenance == EnumProvenance.Dossier));
        }

        /// <summary>
        /// Charge les règles pour le Plan de compte contrat particulier
        /// </summary>
        public static void ChargerRadicauxDansPlanComptableContratEtalon(Dictionary<string, Guid> radicauxStandards, EntityCollection<CompteContratSaisieVisuel> listeRadicaux, EntityCollection<CompteContratSaisieVisuel> planComptable, ListView<CompteContratSaisieVisuelView> vuePlanComptable, out BusinessResult br)
        {
            // Étalon mode searches the standard radicals only, and any radicals left unlinked are
            // not added to the plan.
            ChargerRadicauxDansPlanComptableContrat(null, null, radicauxStandards, listeRadicaux, ref planComptable, vuePlanComptable, out br);
        }

        /// <summary>
        /// Charge la liste d'une p Plan de compte Contrat dossier ou étalon
        /// Retourne la liste des radical
        /// </summary>
        private static EntityCollection<CompteContratSaisieVisuel> ChargerRadicauxDansPlanComptableContrat(Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxStandards,
                                                                          EntityCollection<CompteContratSaisieVisuel> listeRadicaux, ref EntityCollection<CompteContratSaisieVisuel> planComptable, ListView<CompteContratSaisieVisuelView> vuePlanComptable, out BusinessResult br)
        {
            // Links every plan entry to its nearest radical and inserts that radical before it.
            // The plan and the view are copied first because planComptable grows while the loop
            // runs. The loop walks the snapshot and reads the linking view by snapshot position,
            // while insertion uses the entry's current position in planComptable. Each radical
            // found is removed from a copy of listeRadicaux, so the returned collection holds the
            // radicals no entry linked to. A failure returns that collection as it stands at that
            // point.
            br = new BusinessResult();
            BusinessResult result;
            CompteContratSaisieVisuel radicalLePlusProche;
            var listePlanComptable = new EntityCollection<CompteContratSaisieVisuel>();
            listePlanComptable.LoadFrom(planComptable);
            var vue = new List<CompteContratSaisieVisuelView>();
            vue.AddRange(vuePlanComptable);
            var listeRadicauxDossier = new EntityCollection<CompteContratSaisieVisuel>();
            listeRadicauxDossier.LoadFrom(listeRadicaux);
            foreach (var radical in listePlanComptable)
            {
                MiseAJourLienRadical(vue[listePlanComptable.IndexOf(radical)], radicauxDossier, radicauxEtalon, radicauxStandards, listeRadicaux, out radicalLePlusProche, out result);
                br.Merge(result);
                if (!BusinessResultHelperCompta.IsSuccess(br))
                {
                    return listeRadicauxDossier;
                }
                AjouterRadicalLePlusProcheDansListePlanComptable(vuePlanComptable[planComptable.IndexOf(radical)], ref planComptable);
                vue[listePlanComptable.IndexOf(radical)].LienRadical = radicalLePlusProche;
                listeRadicauxDossier.Remove(radicalLePlusProche);
            }

            return listeRadicauxDossier;
        }

        /// <summary>
        ///  Met à jour un lien radical pour une vue d'un CompteContratSaisieVisuelView
        /// Retourne l'Id du radical plus proche
        /// </summary>
        private static Guid MiseAJourLienRadical(CompteContratSaisieVisuelView vueCompteContrat, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon,
                                                 Dictionary<string, Guid> radicauxStandards, EntityCollection<CompteContratSaisieVisuel> listeRadicaux, out CompteContratSaisieVisuel radicalLePlusProche, out BusinessResult br)
        {
            // Searches all three dictionaries with the view's code. If no radical is found, a
            // RadicalLePlusProcheNonTrouve violation carrying the code is added, Guid.Empty is
            // returned and LienRadical is left untouched. Otherwise the entity with that id is
            // taken from listeRadicaux and set as LienRadical; it is null when the list lacks that
            // id.
            radicalLePlusProche = null;
            br = new BusinessResult();

            EnumRadicalOrigine origine;
            var radicalId = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(vueCompteContrat.Code, vueCompteContrat.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                  radicauxDossier, radicauxEtalon, radicauxStandards, out origine, out br);
            if (!radicalId.HasValue)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.RadicalLePlusProcheNonTrouve, BusinessViolationLevel.Error,
                                  ContratsErrorsCodes.RadicalLePlusProcheNonTrouve, vueCompteContrat.Code);
                return Guid.Empty;
            }
            radicalLePlusProche = RechercherCompteDansListeAPartirId(listeRadicaux, radicalId.Value.Value);
            vueCompteContrat.LienRadical = radicalLePlusProche;

            return radicalId.Value.Value;
        }

        /// <summary>
        /// Ajouter le plus proche radical d'un Plan Comptable
        /// </summary>
        private static void AjouterRadicalLePlusProcheDansListePlanComptable(CompteContratSaisieVisuelView vueCompteContrat, ref EntityCollection<CompteContratSaisieVisuel> planComptable)
        {
            // Inserts the linked radical at the account's current index, which places it right
            // before the account: for a plan [A, B] where B links to R, the result is [A, R, B]. A
            // radical already in the plan is not added twice.
            if (!planComptable.Contains(vueCompteContrat.LienRadical))
            {
                planComptable.Insert(planComptable.IndexOf(vueCompteContrat.Entity), vueCompteContrat.LienRadical);
            }
        }

        /// <summary>
        /// Rechercher un CompteContratSaisieVisuel à partir d'un Id dans une listComptes
        /// </summary>
        private static CompteContratSaisieVisuel RechercherCompteDansListeAPartirId(EntityCollection<CompteContratSaisieVisuel> listeComptes, Guid id)
        {
            // Linear scan returning the first entry with that Id, or null when none matches.
            foreach (CompteContratSaisieVisuel radical in listeComptes)
            {
                if (radical.Id.Equals(id))
                {
                    return radical;
                }
            }
            return null;
        }

        public static void RetirerRadicalSuperflux(CompteContratSaisieVisuelView vueCompteVisuel, EntityCollection<CompteContratSaisieVisuel> entitesPlanComptable, ListView<CompteContratSaisieVisuelView> vuesPlanComptable)
        {
            // Accounts and radicals are cleaned up differently; any other level leaves the plan
            // unchanged.
            switch (vueCompteVisuel.NiveauCompte)
            {
                case EnumNiveauCompte.Compte:
                    RetirerRadicalSuperfluxDepuisCompte(vueCompteVisuel, entitesPlanComptable, vuesPlanComptable);
                    break;
                case EnumNiveauCompte.Radical:
                    RetirerRadicalSuperfluxDepuisRadical(vueCompteVisuel, entitesPlanComptable);
                    break;
            }
        }

        public static CompteContratSaisieVisuel RetirerRadicalSuperfluxDepuisRadical(CompteContratSaisieVisuelView nouveauRadicalVisuel, EntityCollection<CompteContratSaisieVisuel> entitesPlanComptable)
        {
            // A new radical supersedes a Lanlavik radical with the same code. The first such entry
            // is removed from the plan and returned to the caller; null means nothing was removed.
            var radicalSupprimable = entitesPlanComptable.FirstOrDefault(ancienRadical => ancienRadical.NiveauCompte == EnumNiveauCompte.Radical
                                                                && ancienRadical.Provenance == EnumProvenance.Lanlavik && ancienRadical.Code.Equals(nouveauRadicalVisuel.Code));
            if (radicalSupprimable != null)
            {
                entitesPlanComptable.Remove(radicalSupprimable);
            }
            return radicalSupprimable;
        }

        private static void RetirerRadicalSuperfluxDepuisCompte(CompteContratSaisieVisuelView vueCompteVisuel, EntityCollection<CompteContratSaisieVisuel> entitesPlanComptable, ListView<CompteContratSaisieVisuelView> vuesPlanComptable)
        {
            // Only accounts whose linked radical is not a dossier radical are handled; dossier
            // radicals stay in the plan even when no account uses them.
            if (vueCompteVisuel.NiveauCompte != EnumNiveauCompte.Compte || vueCompteVisuel.LienRadical == null || vueCompteVisuel.LienRadical.Provenance == EnumProvenance.Dossier)
            {
                return;
            }
            // The radical is kept while any other account view of the plan still links to it,
            // compared with Equals; otherwise it is removed from the entities.
            var autreCompteAvecMemeRadical = vuesPlanComptable.FirstOrDefault(autreCompte =>
                                                                    autreCompte.NiveauCompte == EnumNiveauCompte.Compte
                                                                    && !autreCompte.Equals(vueCompteVisuel)
                                                                    && vueCompteVisuel.LienRadical.Equals(autreCompte.LienRadical));
            if (autreCompteAvecMemeRadical != null)
            {
                return;
            }
            entitesPlanComptable.Remove(vueCompteVisuel.LienRadical);
        }

        private static void VerifierCompteAppartientARadicauxNonControles(string compte, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards, IObjectProvider contexte, out BusinessResult br)
        {
            // Refuses a code whose nearest radical, searched across the dossier, étalon and
            // standard dictionaries, is listed in the ListeRadicalNonControle preference.
            br = new BusinessResult();
            BusinessResult resultRecherche;
            var tailleNumeroCompte = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
            EnumRadicalOrigine typeOrigineRadical;

            var radicalLePlusProcheBrut = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(compte, tailleNumeroCompte, radicauxDossier, radicauxEtalon, radicauxStandards,
                                                                                                      out typeOrigineRadical, out resultRecherche);
            // Without a nearest radical no preference entry can match, so the check passes.
            if (br.HasViolations() || !radicalLePlusProcheBrut.HasValue)
            {
                return;
            }
            var listeRadicauxNonControle = new List<string>();
            string listeRadicaux;
            // The preference functions are allocated around the read and released in finally, so
            // they are released even when reading throws.
            ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                listeRadicaux = ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle;
                if (!string.IsNullOrEmpty(listeRadicaux))
                {
                    // The preference is a semicolon-separated list of radical codes. "401;411"
                    // gives two entries; a value without a separator gives a single one.
                    if (listeRadicaux.IndexOf(";", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        listeRadicauxNonControle.AddRange(listeRadicaux.Split(';'));
                    }
                    else
                    {
                        listeRadicauxNonControle.Add(listeRadicaux);
                    }
                }
            }
            finally
            {
                ManagerPreferenceContrat.DesallouerFonctions();
            }

            // Matching is exact and case-sensitive against the radical key, not a prefix test on
            // the code. With "401" listed, an account whose nearest radical is "4011" passes.
            var listeTopee = listeRadicauxNonControle.Where(element => element.Equals(radicalLePlusProcheBrut.Value.Key));
            if (listeTopee.Any())
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.CreationCompteAppartientRadicalNonControlePreferences, BusinessViolationLevel.Error, ContratsErrorsCodes.CreationCompteAppartientRadicalNonControlePreferences);
            }
        }

        public static void TrierVuePlanComptable(ListView<CompteContratSaisieVisuelView> vuePlanComptable, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon,
                                                 Dictionary<string, Guid> radicauxStandards)
        {
            // Each entity's RadicalAssocie is set to the code of its linked radical, or to its own
            // code when it has no link. This happens before the comparer sorts the view, and the
            // NumeroTri sort is refreshed afterwards.
            foreach (var compte in vuePlanComptable)
            {
                if (compte.LienRadical != null)
                {
                    compte.Entity.RadicalAssocie = compte.LienRadical.Code;
                }
                else
                {
                    compte.Entity.RadicalAssocie = compte.Code;
                }
            }
            var classementParNiveau = new CompteContratSaisieVisuelViewComparer();
            var sorter = new SortListViewHelper<CompteContratSaisieVisuel, CompteContratSaisieVisuelView>();
            sorter.SortAscendingListView(vuePlanComptable, classementParNiveau);
            InitialiserTriPlanComptable(vuePlanComptable);
        }

        public static void InitialiserTriPlanComptable(ListView<CompteContratSaisieVisuelView> vuePlanComptable)
        {
            var sorter = new SortListViewHelper<CompteContratSaisieVisuel, CompteContratSaisieVisuelView>();
            // Reapplies an ascending sort on the NumeroTri property of the views.
            sorter.RefreshListViewAscendingSort(vuePlanComptable, CompteContratSaisieVisuelView.NumeroTriProperty.Name);
        }

        public static void MettreAjourRadicauxAssociesPlanComptableSaufCompteEnCours(ListView<CompteContratSaisieVisuelView> vuePlanComptable, CompteContratSaisieVisuelView compteEnCours,
                                                                                     Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxStandards, EntityCollection<CompteContratSaisieVisuel> listeRadicaux,
                                                                                     IObjectProvider contexte, out BusinessResult br)
        {
            // Recomputes the nearest radical of every entry except compteEnCours, which is
            // compared by reference. RadicalAssocie and LienRadical are updated only where the
            // radical key changed: if the search now returns "6122" for an entry whose
            // RadicalAssocie is "612", both fields are updated, while "612" again changes nothing.
            // The first search that reports violations ends the loop, and the updates already made
            // are kept.
            br = new BusinessResult();
            foreach (var compteContrat in vuePlanComptable)
            {
                if (compteContrat != compteEnCours)
                {
                    KeyValuePair<string, Guid>? radicalSurCompte;
                    EnumRadicalOrigine origineRadical;
                    radicalSurCompte = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(compteContrat.Code, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                                   radicauxDossier, radicauxEtalon, radicauxStandards, out origineRadical, out br);
                    if (br.HasViolations())
                    {
                        return;
                    }
                    if (!radicalSurCompte.HasValue)
                    {
                        continue;
                    }
                    if (string.Equals(radicalSurCompte.Value.Key, compteContrat.RadicalAssocie))
                    {
                        continue;
                    }
                    // An edit is opened only when none is in progress and is closed in finally
                    // only in that case, so an edit started by the caller stays open and these
                    // changes join it.
                    var etatEdition = true;
                    if (!compteContrat.IsEditing)
                    {
                        etatEdition = false;
                        compteContrat.BeginEdit();
                    }
                    try
                    {
                        compteContrat.RadicalAssocie = radicalSurCompte.Value.Key;
                        compteContrat.LienRadical = RechercherCompteDansListeAPartirId(listeRadicaux, radicalSurCompte.Value.Value);
                    }
                    finally
                    {
                        if (!etatEdition)
                        {
                            compteContrat.EndEdit();
                        }
                    }
                }
            }
        }

        #endregion
    }
}
