/*
 * Static UI helpers for declarations. One checks whether the exercice containing a given end date
 * is accepted by DeclarationRules for initialising declarations. The other two open a process tree
 * for a declaration or for an acompte, and they follow the same path: load the declaration
 * parametrage by its code, turn a missing parametrage or tree id into an error, build a context
 * that pairs the generic tree settings with declaration- or acompte-specific parameters, then pass
 * it to the matching proxy manager singleton. The load result is returned, so callers see any
 * error and no tree is opened in that case.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.ArbreProcess;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.UIRules {
    public static class ContexteArbreDeclarationUIRules {
        /// <summary>
        /// Loads the exercice of the dossier whose dates contain dateFin, then asks
        /// DeclarationRules whether that exercice qualifies; the answer is the result's Value.
        /// </summary>
        public static BusinessResult<bool> EstDateFinDansExerciceActifOuClosApres01012020(DateTime dateFin, Guid dossierId, IObjectProvider provider) {
            BusinessResult<bool> result = new BusinessResult<bool>();
            var chargerExerciceResult = provider
                .InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                .ChargerExerciceParDate(new FiltreExercice() { DossierId = dossierId }, dateFin);
            // Merging before the test carries any loading error into the returned result, so a
            // failed load comes back as a failure rather than as a plain negative answer.
            result.Merge(chargerExerciceResult);
            // A successful load with a null exercice means no exercice covers dateFin; Value is
            // then left as constructed and no rule is evaluated.
            if (result.IsSuccess && chargerExerciceResult.Value != null) {
                result.Value = DeclarationRules.EstExercicePourInitialiserDeclarations(chargerExerciceResult.Value);
            }
            return result;
        }
        /// <summary>
        /// Opens the declaration tree in the MENUDECLARATION menu; the tree and the branch to show
        /// first come from the declaration's parametrage, not from the caller.
        /// </summary>
        public static BusinessResult OuvrirArbreDeclaration(Declaration declaration, ClasseEcriture typeEcriture, bool estEcritureExtraComptable, List<PeriodeTravail> listePeriodeTravail, IObjectProvider provider) {
            var chargerDeclarationResult = ObtenirDeclarationParametrage(declaration.DeclarationParametrageCode, provider);
            if (chargerDeclarationResult.IsSuccess) {
                // ArbreId is read with .Value because ObtenirDeclarationParametrage adds an error
                // when the parametrage or its ArbreId is null or empty, which this success branch
                // expects to exclude.
                var arbreId = chargerDeclarationResult.Value.ArbreId.Value;
                // BrancheId is nullable and is passed through unchanged as the branch to open.
                var brancheId = chargerDeclarationResult.Value.BrancheId;
                var contexteArbre = ConstruireContexteArbreDeclaration(declaration.DateDeclaration, declaration.Id, arbreId, brancheId, typeEcriture, estEcritureExtraComptable, listePeriodeTravail);
                ArbreProcessDeclarationProxyManager.Instance.OuvrirArbre(contexteArbre, ArbreProcessProxyManager.MENUDECLARATION);
            }
            // The same result is returned whether or not the tree was opened, so the caller checks
            // it to learn about the ArbreInexistant case.
            return chargerDeclarationResult;
        }
        /// <summary>
        /// Same flow as OuvrirArbreDeclaration, but the parametrage code comes from the acompte,
        /// the context carries both the acompte and its parent declaration, and the tree opens in
        /// the MENUACOMPTE menu.
        /// </summary>
        public static BusinessResult OuvrirArbreAcompte(DeclarationAcompte declarationAcompte, Declaration declaration, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture typeEcriture, bool estEcritureExtraComptable, List<PeriodeTravail> listePeriodeTravail, IObjectProvider provider) {
            var chargerDeclarationResult = ObtenirDeclarationParametrage(declarationAcompte.DeclarationParametrageCode, provider);
            if (chargerDeclarationResult.IsSuccess) {
                var arbreId = chargerDeclarationResult.Value.ArbreId.Value;
                var brancheId = chargerDeclarationResult.Value.BrancheId;
                var contexteArbre = ConstruireContexteArbreAcompte(declarationAcompte, declaration, arbreId, brancheId, typeEcriture, estEcritureExtraComptable, listePeriodeTravail);
                ArbreProcessAcompteProxyManager.Instance.OuvrirArbre(contexteArbre, ArbreProcessProxyManager.MENUACOMPTE);
            }
            return chargerDeclarationResult;
        }
        #region Méthodes privées
        /// <summary>
        /// Looks up a parametrage by code and adds ArbreInexistant when the lookup succeeds but
        /// yields nothing usable; a failed lookup is returned as it is.
        /// </summary>
        private static BusinessResult<DeclarationParametrage> ObtenirDeclarationParametrage(string declarationParametrageCode, Lanlavik.ComponentModel.IObjectProvider provider) {
            var chargerDeclarationResult = provider.InstanceFor<DeclarationParametrageDataProvider>(DeclarationParametrageDataProvider.DataProviderDescription).ObtenirDeclarationParametrageParCode(declarationParametrageCode);
            // The null test on Value comes first so that the ArbreId check is never evaluated on a
            // missing parametrage.
            if (chargerDeclarationResult.IsSuccess && (chargerDeclarationResult.Value == null || GuidHelper.IsNullOrEmpty(chargerDeclarationResult.Value.ArbreId))) {
                chargerDeclarationResult.AddError(BusinessErrorKindsApplicationParametree.ArbreInexistant, BusinessErrorResApplicationParametree.Arbre.ArbreInexistant);
            }
            return chargerDeclarationResult;
        }
        /// <summary>
        /// Builds the declaration context from two parts, generic tree display settings and
        /// declaration parameters given by id and date, which the tree needs together.
        /// </summary>
        private static ContexteArbreDeclaration ConstruireContexteArbreDeclaration(DateTime dateDeclaration, Guid declarationId, Guid arbreId, Guid? brancheOuvertureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture typeEcriture, bool estEcritureExtraComptable, List<PeriodeTravail> listePeriodeTravail) {
            // Generic part shared with the acompte variant: the tree id, the branch shown on
            // opening, the work periods and the context information display flag set to true.
            var contextArbreGeneral = new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContextArbreProcess() {
                ArbreId = arbreId,
                Arbre = new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.Arbre() {
                    ParametreAffichage = new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreAffichage() { BrancheOuvertureId = brancheOuvertureId }
                },
                EstAfficheInformationContexte = true,
                ListePeriodeTravail = listePeriodeTravail
            };
            var contexteDeclaration = new ContexteDeclaration(
                new ParametreDeclaration() {
                    DeclarationId = declarationId,
                    DateDeclaration = dateDeclaration,
                    TypeEcriture = typeEcriture,
                    EstEcritureExtraComptable = estEcritureExtraComptable
                });
            return new ContexteArbreDeclaration(contextArbreGeneral, contexteDeclaration);
        }
        /// <summary>
        /// Differs from ConstruireContexteArbreDeclaration only in its specific part, which holds
        /// the whole acompte and declaration objects instead of an id and a date.
        /// </summary>
        private static ContexteArbreAcompte ConstruireContexteArbreAcompte(DeclarationAcompte declarationAcompte, Declaration declaration, Guid arbreId, Guid? brancheOuvertureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture typeEcriture, bool estEcritureExtraComptable, List<PeriodeTravail> listePeriodeTravail) {
            var contextArbreGeneral = new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContextArbreProcess() {
                ArbreId = arbreId,
                Arbre = new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.Arbre() {
                    ParametreAffichage = new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreAffichage() { BrancheOuvertureId = brancheOuvertureId }
                },
                EstAfficheInformationContexte = true,
                ListePeriodeTravail = listePeriodeTravail
            };
            var contexteAcompte = new ContexteAcompte(
                new ParametreAcompte() {
                    Acompte = declarationAcompte,
                    Declaration = declaration,
                    TypeEcriture = typeEcriture,
                    EstEcritureExtraComptable = estEcritureExtraComptable
                });
            return new ContexteArbreAcompte(contextArbreGeneral, contexteAcompte);
        }
        #endregion
    }
}
