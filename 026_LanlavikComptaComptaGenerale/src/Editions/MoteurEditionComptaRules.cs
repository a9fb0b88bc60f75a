/*
 * Prepares the field lists and the context used to fill report fields from the accounting data.
 * Expression names are sorted by shape: those with a hyphen are parameterised data, and those with
 * a dot but no hyphen are dictionary variables. Analytic fields are picked out by prefix and image
 * fields by exact name. The Renseigner methods then fill FieldData values through a lookup
 * supplied by the caller, matching names without regard to case. Other helpers turn report filters
 * into a ContexteTravail and map entry-type codes and entry classes onto the TypeEcriture used to
 * read dictionary values.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Lanlavik.Data;
using Lanlavik.Reporting.Data.Behaviors.Request;

using Lanlavik.Reporting.Data.ReportDescription;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;

using Expressions = System.Collections.Generic.IEnumerable<string>;
using data = System.Data;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class MoteurEditionComptaRules
    {

		/// <summary>
		/// Both analytic prefixes are two characters long, and the list version of
		/// DetermineExpressionsDicosAnalytiquesSansPrefixe relies on that when it cuts them off.
		/// </summary>
		public static readonly string PrefixeDictionnaireAnalytiqueCalcule = "D_";
		public static readonly string PrefixeDictionnaireAnalytiqueExtraComptable = "E_";
		/// <summary>
		/// These are dictionary field names for the folder's images, matched exactly and
		/// case-sensitively by the ZZISA extraction methods below.
		/// </summary>
		public static readonly string ChampDicoImg1 = "ZZISA.IMG1";
		public static readonly string ChampDicoImg2 = "ZZISA.IMG2";
		public static readonly string ChampDicoImg3 = "ZZISA.IMG3";
		public static readonly string ChampDicoImgVisuEnt = "ZZISA.IMGVENTR";
		public static readonly string ChampDicoImgFilig = "ZZISA.IMGFILIG";
		public static readonly string ChampDicoImgLogo = "ZZISA.IMGLOGO";
		/// <summary>
		/// This field is kept apart from the other image fields: only
		/// ExtraireChampsUniquesImagesSocieteFacturanteZZISA picks it out.
		/// </summary>
		public static readonly string ChampDicoImgLogoEntFac = "ZZISA.IMGLOGOFAC";
		/// <summary>
		/// Returns the names of the fields whose value is still null, copied into a list. A null
		/// input gives null rather than an empty list, so callers must check for it.
		/// </summary>
		public static IEnumerable<string> FiltrerChampsUniquesExpressionsNonRenseignees(IEnumerable<FieldData> fieldsData)
        {
            IEnumerable<string> expressionsNonRenseignees = null;

            if (fieldsData != null)
            {
                expressionsNonRenseignees = fieldsData
                    .Where(c => c.Value == null)
                    .Select(c => c.Field.Name)
                    .ToList();
            }

            return expressionsNonRenseignees;
        }

        public static bool EstExpressionDonneeParametree(string expression)
        {
            // A hyphen anywhere marks parameterised data. The dictionary filter below rejects
            // these, so the two filters never return the same expression.
            return !expression.IsNullOrEmpty() && expression.Contains('-');
        }

        public static IEnumerable<string> FiltrerChampsUniquesExpressionsDonneesParametrees(IEnumerable<string> fieldsName)
        {
            IEnumerable<string> expressionsNonRenseignees = null;

            if (fieldsName != null)
            {
                expressionsNonRenseignees = fieldsName
                    .Where(expr => EstExpressionDonneeParametree(expr))
                    .ToList();
            }

            return expressionsNonRenseignees;
        }

        public static IEnumerable<string> FiltrerChampsUniquesExpressionsVariableDictionnaire(IEnumerable<string> fieldsName)
        {
            IEnumerable<string> expressionsNonRenseignees = null;

            if (fieldsName != null)
            {
                expressionsNonRenseignees = fieldsName
                    .Where(expr => !EstExpressionDonneeParametree(expr) && expr.Contains('.'))
                    .ToList();
            }

            return expressionsNonRenseignees;
        }

        // Gère le fait qu'on ait des expressions qui ne soient non RFR et non dans le dico (attendu sur les diplc qui ne sont pas en base)
        public static void RenseignerValeursFieldsDataSansPlante(IEnumerable<FieldData> fieldsData, Expressions expressions,
            Func<string, object> fonctionRecuperatriceValeur)
        {
            foreach (string expression in expressions)
            {
                // Only the first field with a matching name is filled, ignoring case. Expressions
                // with no matching field are skipped without calling the lookup.
                var fieldData = fieldsData.FirstOrDefault(fld => string.Compare(fld.Field.Name, expression, StringComparison.OrdinalIgnoreCase) == 0);
                if (fieldData != null)
                {
                    try
                    {
                        // An ArgumentException from the lookup leaves the field's current value
                        // unchanged; any other exception still propagates.
                        fieldData.Value = fonctionRecuperatriceValeur(expression);
                    }
                    catch (ArgumentException)
                    {
                        // Le champ diplc ( expression non renseignée par le métier de ProcessusTraitementBusinessObject )
                        // n'est pas en base.
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same matching as the method above, but every exception from the lookup reaches
        /// the caller.
        /// </summary>
        public static void RenseignerValeursFieldsData(IEnumerable<FieldData> fieldsData, Expressions expressions,
            Func<string, object> fonctionRecuperatriceValeur)
        {
            foreach (string expression in expressions)
            {
                var fieldData = fieldsData.FirstOrDefault(fld => string.Compare(fld.Field.Name, expression, StringComparison.OrdinalIgnoreCase) == 0);
                if (fieldData != null)
                {
                    fieldData.Value = fonctionRecuperatriceValeur(expression);
                }
            }
        }

        public static ContexteTravail TransformerFiltresEditionEnContexteTravail(FiltresEdition filtres, ContexteTravailEdition contexteEdition)
        {
            // Defaults to an iteration that is not on a business class, so the period starts on
            // the closing date.
            return TransformerFiltresEditionEnContexteTravail(filtres, contexteEdition, false);
        }

        public static ContexteTravail TransformerFiltresEditionEnContexteTravail(FiltresEdition filtres, ContexteTravailEdition contexteEdition, bool estIterationClasseMetier)
        {
            var retour = new ContexteTravail();
            // For a business-class iteration the period runs from DateDebutN to DateFinN.
            // Otherwise both bounds are DateFinN, which collapses the period to the closing date.
            if (estIterationClasseMetier)
            {
                retour.DateDebutPeriode = filtres.DateDebutN;
            }
            else
            {
                retour.DateDebutPeriode = filtres.DateFinN; 
            }

            retour.DateFinPeriode = filtres.DateFinN;
            retour.DateAPrendreEnCompte = filtres.DateFinN;
            retour.DossierDomaineId = filtres.DomaineId;
            retour.DossierId = filtres.DossierId;
            retour.PeriodiciteProcessus = filtres.PeriodiciteProcessus;
            retour.ContexteEdition = contexteEdition;
            return retour;
        }

        public static List<ClasseEcriture> TransformerTypeEcriEnListeClasseEcriture(string typeEcritureDelphi)
        {
            List<ClasseEcriture> listeClassesEcriture = new List<ClasseEcriture>();
            // Hors_Bilan is always included, whatever the code is, including null or an unknown
            // code.
            listeClassesEcriture.Add(ClasseEcriture.Hors_Bilan);
            // Codes are compared ordinally and case-sensitively. Traces: "fi" gives Hors_Bilan and
            // Passée; "fy" gives Hors_Bilan, Passée and Future; "ge" gives Hors_Bilan and
            // Globales; "gy" gives Hors_Bilan, Globales and Future; any other code gives
            // Hors_Bilan only.
            if (string.Equals(typeEcritureDelphi, "fi", StringComparison.Ordinal) || string.Equals(typeEcritureDelphi, "fy", StringComparison.Ordinal))
            {
                listeClassesEcriture.Add(ClasseEcriture.Passée);
            }
            if (string.Equals(typeEcritureDelphi, "ge", StringComparison.Ordinal) || string.Equals(typeEcritureDelphi, "gy", StringComparison.Ordinal))
            {
                listeClassesEcriture.Add(ClasseEcriture.Globales);
            }
            if (string.Equals(typeEcritureDelphi, "fy", StringComparison.Ordinal) || string.Equals(typeEcritureDelphi, "gy", StringComparison.Ordinal))
            {
                listeClassesEcriture.Add(ClasseEcriture.Future);
            }
            return listeClassesEcriture;
        }


        public static IEnumerable<string> DetermineExpressionsDicosAnalytiquesSansPrefixe(IEnumerable<string> expressionsSource, string prefixe)
        {
            // Keeps the expressions that contain the prefix anywhere, matched case-sensitively.
            // Only those that start with the prefix are then stripped, and that test ignores case
            // under the current culture.
            List<string> expressionsDicosAnalytiques = expressionsSource.Where(expr => expr.Contains(prefixe)).ToList();

            if (expressionsDicosAnalytiques != null && expressionsDicosAnalytiques.HasElement())
            {
                for (int i = 0; i < expressionsDicosAnalytiques.Count; i++)
                {
                    if (expressionsDicosAnalytiques[i].StartsWith(prefixe, true, CultureInfo.CurrentCulture))
                    {

                        // Removes exactly two characters, the length of both prefix constants. For
                        // example, "D_CA.X" becomes "CA.X", while "XD_Y" is kept whole.
                        expressionsDicosAnalytiques[i] = expressionsDicosAnalytiques[i].Substring(2);

                    }
                }
            }

            return expressionsDicosAnalytiques;

        }

		public static IEnumerable<string> ExtraireChampsUniquesImagesDossierZZISA(IEnumerable<string> listeChampsDico)
		{
			// Matches exactly, by ordinal comparison, on six of the seven image fields; the
			// invoicing company's logo is left out here.
			return listeChampsDico.Where(champDico => (string.Equals(champDico, ChampDicoImg1) || string.Equals(champDico, ChampDicoImg2) || string.Equals(champDico, ChampDicoImg3) || string.Equals(champDico, ChampDicoImgVisuEnt) || string.Equals(champDico, ChampDicoImgFilig) || string.Equals(champDico, ChampDicoImgLogo))).ToList();
		}

		public static IEnumerable<string> ExtraireChampsUniquesImagesSocieteFacturanteZZISA(IEnumerable<string> listeChampsDico)
		{
			return listeChampsDico.Where(champDico => (string.Equals(champDico, ChampDicoImgLogoEntFac))).ToList();
		}

		public static string DetermineExpressionsDicosAnalytiquesSansPrefixe(string expression)
        {
            // D_ is tried first, so an expression holding both prefixes only loses D_. Replace
            // removes every occurrence, not just a leading one, so "D_X.D_Y" becomes "X.Y".
            if (expression.Contains(PrefixeDictionnaireAnalytiqueCalcule))
            {
                return expression.Replace(PrefixeDictionnaireAnalytiqueCalcule, "");
            }
            else if (expression.Contains(PrefixeDictionnaireAnalytiqueExtraComptable))
            {
                return expression.Replace(PrefixeDictionnaireAnalytiqueExtraComptable, "");
            }

            return expression;
        }

        /// <summary>
        /// Détermine le type d'écriture avec lequel fonctionner pour l'alimentation des valeurs du dictionnaire
        /// </summary>
        /// <param name="classeEcriture">Classe ecriture de l'état</param>
        /// <param name="gestionExtraComptable">Gestion extracomptable ?</param>
        /// <returns>Type ecriture qui permettra d'aller rechercher les bonnes valeurs de dico</returns>
        public static TypeEcriture TransformerListeClasseEcriEnTypeEcriture(ClasseEcritureEtat classeEcriture, bool gestionExtraComptable)
        {
            switch (classeEcriture)
            {
                case ClasseEcritureEtat.Passee:
                    return gestionExtraComptable ? TypeEcriture.PasseeExtraComptable : TypeEcriture.Passee;

                case ClasseEcritureEtat.Future:
                    return gestionExtraComptable ? TypeEcriture.FutureExtraComptable : TypeEcriture.Future;

                // Any other class of report falls back to past entries, extra-accounting or not
                // according to the flag.
                default:
                    return gestionExtraComptable ? TypeEcriture.PasseeExtraComptable : TypeEcriture.Passee;
            }

        }

        public static TypeEcriture TransformerListeClasseEcriEnTypeEcriture(IEnumerable<ClasseEcriture> listeClasseEcriture)
        {
            if (listeClasseEcriture != null && listeClasseEcriture.HasElement())
            {
                // Traced with the lists from TransformerTypeEcriEnListeClasseEcriture: "fi" gives
                // Passee, "fy" gives PasseeExtraComptable, "ge" gives Future, and "gy" gives
                // FutureExtraComptable.
                bool contientPassee = listeClasseEcriture.Contains(ClasseEcriture.Passée);
                bool contientFuture = listeClasseEcriture.Contains(ClasseEcriture.Future);
                bool contientGlobale = listeClasseEcriture.Contains(ClasseEcriture.Globales);

                if (contientPassee)
                {
                    return contientFuture ? TypeEcriture.PasseeExtraComptable : TypeEcriture.Passee;
                }
                else if (contientGlobale)
                {
                    return contientFuture ? TypeEcriture.FutureExtraComptable : TypeEcriture.Future;
                }
            }

            // A null or empty list gives Passee. So does a list with neither Passée nor Globales,
            // such as Hors_Bilan alone.
            return TypeEcriture.Passee;
        }


        public static IEnumerable<string> ExtraireVariablesDictionnairesNonVirtuel(IEnumerable<string> expressionsDonneesDictionnaires)
        {
            List<string> expressionsWithoutVirtual = new List<string>();
            // Each expression is decoded in turn, and the kept ones stay in input order in a new
            // list.
            foreach (var expressionDictionnaire in expressionsDonneesDictionnaires)
            {
                // Only expressions whose dictionary is not virtual are
                // kept.
                var infoDictionnaireInConfiguration = ValeursDicoRules.DecodeSyntaxe(expressionDictionnaire);

                if (!ValDicoRules.EstDictionnaireVirtuel(infoDictionnaireInConfiguration.CodeDictionnaire))
                {
                    expressionsWithoutVirtual.Add(expressionDictionnaire);
                }
            }
            return expressionsWithoutVirtual; 
        }
    }
}
