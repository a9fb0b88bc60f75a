/*
 * Translates formula expressions from their internal form, where referenced elements appear as
 * Guids between markers, into a business form that shows their codes. RenseignerExpressionMetier
 * fills ExpressionMetier on each formula by running ObtenirExpressionMetier over the caller's
 * dependency list. Before that it adds a cached list describing the virtual data. Each dependency
 * first rewrites its class-or-tuple id and then its element id.
 */
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using static System.IO.Path;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class TraductionFormuleRules
    {
        /// <summary>
        /// Built on the first read of _listeDependancesSurDonneesVirtuelles and reused by every
        /// later call.
        /// </summary>
        private static List<DescriptionDependanceFormule> _dependancesSurDonneesVirtuelles;

        /// <summary>
        /// Renseigner la copie pour initialiser l'expresssion métier.
        /// </summary>
        /// <param name="listeDonneeFormule"></param>
        public static void RenseignerExpressionMetierParCopieExpressionInterne(IEnumerable<DonneeFormule> listeDonneeFormule)
        {
            if (listeDonneeFormule != null)
            {
                foreach (var donneFormule in listeDonneeFormule)
                {
                    // Copies without any translation; a null internal expression becomes an empty
                    // string.
                    donneFormule.ExpressionMetier = donneFormule.ExpressionInterne ?? string.Empty;
                }
            }
        }

        public static void RenseignerExpressionMetier(IEnumerable<DonneeFormule> listeDonneeFormule, List<DescriptionDependanceFormule> listeDonneeDansFormule)
        {
            RenseignerExpressionMetier(listeDonneeFormule, listeDonneeDansFormule, null);
        }

        public static void RenseignerExpressionMetier(IEnumerable<DonneeFormule> listeDonneeFormule, List<DescriptionDependanceFormule> listeDonneeDansFormule, Action actionProgression)
        {
            if (listeDonneeFormule != null && listeDonneeDansFormule != null)
            {
                // The caller's list is modified: each call appends the virtual-data entries to it
                // again.
                listeDonneeDansFormule.AddRange(_listeDependancesSurDonneesVirtuelles);

                foreach (var donneFormule in listeDonneeFormule)
                {
                    donneFormule.ExpressionMetier = donneFormule.ExpressionInterne ?? string.Empty;
                    if (!string.IsNullOrWhiteSpace(donneFormule.ExpressionMetier))
                    {
                        donneFormule.ExpressionMetier = ObtenirExpressionMetier(donneFormule.ExpressionMetier, listeDonneeDansFormule);
                    }

                    //Action de progression
                    if (actionProgression != null)
                    {
                        // Runs once per formula, including formulas whose expression is blank.
                        actionProgression();
                    }
                }
            }
        }
        /// <summary>
        /// Applies every dependency in list order to the running text; a null list returns the
        /// input unchanged.
        /// </summary>
        public static string ObtenirExpressionMetier(string expressionInterne, List<DescriptionDependanceFormule> listeElement)
        {
            var expressionMetier = expressionInterne;
            if (listeElement != null)
            {
                foreach (var elementUtiliseDansFormule in listeElement)
                {
                    expressionMetier = ObtenirExpressionMetier(expressionMetier, elementUtiliseDansFormule.ClasseOuNupleId, elementUtiliseDansFormule.SuffixeClasseOuNuple, elementUtiliseDansFormule.CodeClasseOuNuple);
                    expressionMetier = ObtenirExpressionMetier(expressionMetier, elementUtiliseDansFormule.ElementReferenceId, elementUtiliseDansFormule.SuffixeDonneeOuRelation, elementUtiliseDansFormule.CodeDonneeOuRelation);
                }
            }

            return expressionMetier;
        }

        /// <summary>
        /// The Guid is written in its default lowercase hyphenated form, so only that spelling is
        /// replaced. Example: with code 'C' and suffix 'S', '#id#+§id§' becomes 'C+S-C'.
        /// </summary>
        public static string ObtenirExpressionMetier(string expressionInterne, Guid elementReferenceId, string suffixe, string code)
        {
            return expressionInterne.Replace(string.Format(CultureInfo.InvariantCulture, "#{0}#", elementReferenceId), code)
                                    .Replace(string.Format(CultureInfo.InvariantCulture, "§{0}§", elementReferenceId), string.Format(CultureInfo.InvariantCulture, "{0}-{1}", suffixe, code));
        }
      
        private static IEnumerable<DescriptionDependanceFormule> _listeDependancesSurDonneesVirtuelles
        {
            get
            {
                if (_dependancesSurDonneesVirtuelles == null)
                {
                    _dependancesSurDonneesVirtuelles = new List<DescriptionDependanceFormule>();
                    foreach (var elementVirtuel in Lanlavik.Data.EnumHelper.GetValues<EnumDonneesVirtuelles>())
                    {
                        // Each virtual data value gives its Guid text from its data value and its
                        // code from its parameter value, with GeneralesRules.PrefixeSTD as the
                        // suffix. A data value that is not valid Guid text makes the Guid
                        // constructor throw.
                        _dependancesSurDonneesVirtuelles.Add(new DescriptionDependanceFormule() { ElementReferenceId = new Guid(EnumHelper.GetDataValue(elementVirtuel)),
                                                                                                 SuffixeDonneeOuRelation = GeneralesRules.PrefixeSTD,
                                                                                                 CodeDonneeOuRelation = EnumHelper.GetEnumParamValue<EnumDonneesVirtuelles>(elementVirtuel).ToString()});
                    }
                }

                 return  _dependancesSurDonneesVirtuelles;
             }
        }
    }

}
