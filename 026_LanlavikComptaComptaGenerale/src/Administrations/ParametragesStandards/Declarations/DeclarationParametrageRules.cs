/*
 * Filters declaration settings down to the generation criteria valid at a given date, and works on
 * deep copies so the caller's lists are left untouched. ObtenirListeDeclarationParametrageADate
 * first copies each DeclarationParametrage through the Dupliquer overloads, then prunes the
 * criteria of the copies in place. The Dupliquer extension overloads chain downward: a declaration
 * copies its criteria and EDI forms, and each criterion copies its data items, so every nested
 * list in the result is a new list. Other properties are assigned as they are, so any
 * reference-typed value among them is shared with the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Représente les règles associées à Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.DeclarationParametrage
    /// </summary>
    public static class DeclarationParametrageRules
    {
        #region ObtenirDeclarationParametrageADate
        /// <summary>
        /// Obtenir une liste de déclaration de paramétrage à une date donnée.
        /// </summary>
        /// <param name="listeDeclParamAFiltrer"></param>
        /// <param name="dateValidite"></param>
        public static List<DeclarationParametrage> ObtenirListeDeclarationParametrageADate(List<DeclarationParametrage> listeDeclParamAFiltrer, DateTime dateValidite)
        {
            // The method group Dupliquer resolves to the DeclarationParametrage overload here.
            // Each declaration, its criteria and their data lists are therefore new, and removing
            // criteria below never touches listeDeclParamAFiltrer. An empty input gives an empty
            // list, and a null input makes Select throw.
            var resultat = new List<DeclarationParametrage>(listeDeclParamAFiltrer.Select(Dupliquer));

            foreach (var declaration in resultat)
            {
                // Rejected criteria are gathered first and removed after the loop, because
                // removing from ListeCritereGeneration while enumerating it would make the
                // enumerator throw.
                var listeDeclCritereRejetee = new List<DeclarationCritereGeneration>();

                foreach (var declCritereGeneration in declaration.ListeCritereGeneration)
                {
                    // A criterion is kept when each bound is either absent or satisfied. The start
                    // must be absent or have dateValidite on or after it, as tested by DateHelper,
                    // and the end must be absent or have dateValidite on or before it. Both bounds
                    // are inclusive, so a date equal to either bound keeps the criterion. A
                    // criterion whose start lies after the requested date fails the first test and
                    // is rejected.
                    if ((!declCritereGeneration.DateDebutValidite.HasValue || DateHelper.IsGreaterThanOrEqualTo(dateValidite, declCritereGeneration.DateDebutValidite.Value))
                        && (!declCritereGeneration.DateFinValidite.HasValue || DateHelper.IsLessThanOrEqualTo(dateValidite, declCritereGeneration.DateFinValidite.Value)))
                    {
                        continue;
                    }

                    listeDeclCritereRejetee.Add(declCritereGeneration);
                }

                // A declaration can end up with an empty criteria list and is still returned, so
                // the output always has as many declarations as the input.
                declaration.ListeCritereGeneration.RemoveRange(listeDeclCritereRejetee);
            }

            return resultat;
        }
        #endregion

        #region DuppliquerEntity
        /// <summary>
        /// Dupplique une entité "DeclarationParametrage" 
        /// </summary>
        /// <param name="source"></param>
        /// <returns>DeclarationParametrage</returns>
        public static DeclarationParametrage Dupliquer(this DeclarationParametrage source)
        {
            // Collections get fresh lists. Criteria and EDI forms are copied element by element,
            // while ListeTypePartenaireAutorise is a new list holding the same elements. A null
            // source list makes Select or the List constructor throw ArgumentNullException.
            return new DeclarationParametrage()
            {
                ArbreId = source.ArbreId,
                BrancheId = source.BrancheId,
                ClasseMetierCompteBancaire = source.ClasseMetierCompteBancaire,
                Code = source.Code,
                CodeAffiche = source.CodeAffiche,
                DeclarationParentCode = source.DeclarationParentCode,
                DonneeEnvoiSansReglement = source.DonneeEnvoiSansReglement,
                DonneeFlagGenere = source.DonneeFlagGenere,
                DonneeMontantInitial = source.DonneeMontantInitial,
                EstAutoriseDeclarationRectificative = source.EstAutoriseDeclarationRectificative,
                EstAutoriseDesactivation = source.EstAutoriseDesactivation,
                EstDemandeRemboursement = source.EstDemandeRemboursement,
                EstEnvoiManuel = source.EstEnvoiManuel,
                EstReglement = source.EstReglement,
                EstReglementPartiel = source.EstReglementPartiel,
                EstSituationPossible = source.EstSituationPossible,
                EtatCode = source.EtatCode,
                EtatPerimetreId = source.EtatPerimetreId,
                EtatTypeEtatId = source.EtatTypeEtatId,
                ExpressionControleEDI = source.ExpressionControleEDI,
                FormatEDI = source.FormatEDI,
                Libelle = source.Libelle,
                ListeCritereGeneration = new List<DeclarationCritereGeneration>(source.ListeCritereGeneration.Select(Dupliquer)),
                ListeFormulaireEDI = new List<DeclarationFormulaireEDI>(source.ListeFormulaireEDI.Select(Dupliquer)),
                ListeTypePartenaireAutorise = new List<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>(source.ListeTypePartenaireAutorise),
                Millesime = source.Millesime,
                NbMaxCompteBancaire = source.NbMaxCompteBancaire,
                Type = source.Type,
                TypePeriode = source.TypePeriode
            };
        }

        /// <summary>
        /// Dupplique une entité "DeclarationCritereGeneration" 
        /// </summary>
        /// <param name="source"></param>
        /// <returns>DeclarationCritereGeneration</returns>
        public static DeclarationCritereGeneration Dupliquer(this DeclarationCritereGeneration source)
        {
            // The validity dates are copied so the date filter can test the copy, and the data
            // items to fill are duplicated through the innermost overload.
            return new DeclarationCritereGeneration()
            {
                ClasseMetierAInstancier = source.ClasseMetierAInstancier,
                Code = source.Code,
                DateDebutValidite = source.DateDebutValidite,
                DateFinValidite = source.DateFinValidite,
                DonneeDate = source.DonneeDate,
                DonneeDateLimiteEnvoi = source.DonneeDateLimiteEnvoi,
                DonneeMontantInitial = source.DonneeMontantInitial,
                DonneeTestDeCreation = source.DonneeTestDeCreation,
                EstAjoutManuel = source.EstAjoutManuel,
                ExpressionRechercheInstance = source.ExpressionRechercheInstance,
                Libelle = source.Libelle,
                ListeDonneeAAlimenter = new List<DeclarationCritereGenerationDonnee>(source.ListeDonneeAAlimenter.Select(Dupliquer))
            };
        }

        /// <summary>
        /// Dupplique une entité "DeclarationCritereGenerationDonnee" 
        /// </summary>
        /// <param name="source"></param>
        /// <returns>DeclarationCritereGenerationDonnee</returns>
        public static DeclarationCritereGenerationDonnee Dupliquer(this DeclarationCritereGenerationDonnee source)
        {
            return new DeclarationCritereGenerationDonnee()
            {
                DonneeAAlimenter = source.DonneeAAlimenter,
                DonneeValeur = source.DonneeValeur,
                Ordre = source.Ordre
            };
        }

        /// <summary>
        /// Dupplique une entité "DeclarationFormulaireEDI" 
        /// </summary>
        /// <param name="source"></param>
        /// <returns>DeclarationFormulaireEDI</returns>
        public static DeclarationFormulaireEDI Dupliquer(this DeclarationFormulaireEDI source)
        {
            return new DeclarationFormulaireEDI()
            {
                Code = source.Code,
                Libelle = source.Libelle
            };
        }
        #endregion
    }
}
