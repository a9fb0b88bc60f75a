/*
 * Answers a request from the native side that asks for the values of parameterised data items,
 * named by expressions, for a VAT declaration. CallFromNativeWorld deserialises the request and
 * reuses its list of items as both the input names and the output. When the main entity's date
 * differs from the instance date, it adds a deposit-date criterion to the acompte names.
 * TraiterDonneesDeclaration builds a valuation context for DateEntitePrincipale, then values the
 * plain expressions first and the iterable ones (marked "=X") after. Every valued item is appended
 * back to the request object, which is serialised as the reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Interop;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.EDI.Interop;
using Lanlavik.Compta.Common.GestionContexte;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.EDIs.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    /// <summary>
    /// Has no fields; all shared state goes through the ParametrageDonneeParametreeInterop passed
    /// between the static helpers.
    /// </summary>
    public class EdiTvaInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Only the "ObtenirDonneesParametrees" command is handled; any other command leaves
        /// e.Result and e.BusinessResult untouched.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (string.Compare(e.Command, "ObtenirDonneesParametrees", StringComparison.CurrentCulture) == 0)
            {
                var businessResult = new BusinessResult();


                ParametrageDonneeParametreeInterop paramInterop;
                var listeDonneeParametree = new List<string>();
                // The deserialised object doubles as the reply: its list supplies the requested
                // names here and is refilled with valued items before being serialised back in
                // e.Result.
                SoapFormater.DeserializeString<ParametrageDonneeParametreeInterop>(e.Arguments, out paramInterop);

                // Upper-cased name of the generated acompte class inside the declaration class,
                // used to find matching items case-insensitively.
                var nomTvaActgenere = DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, DonneesParametreesTVARules.CstCodeAssociationTVAAcompteGenere).ToUpper(CultureInfo.InvariantCulture);
                // Same name followed by a bracketed criterion selecting the instance whose deposit
                // date equals DateInstance, in short date format, upper-cased as a whole.
                var nomTvaActgenereAvecCritere = ($"{nomTvaActgenere}[{DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVAAcompteGenere, DonneesParametreesTVARules.CstCodeDonneeDtDepotAcpte)}=DATE(\"{paramInterop.DateInstance.ToShortDateString()}\")]").ToUpper(CultureInfo.InvariantCulture);

                foreach (var item in paramInterop.ListeDonneeParametree)
                {
                    // The criterion is added only when DateEntitePrincipale and DateInstance
                    // differ; when they are equal every name is passed on unchanged.
                    if (!paramInterop.DateEntitePrincipale.IsEqualTo(paramInterop.DateInstance) && item.NomVariable.ToUpper(CultureInfo.InvariantCulture).Contains(nomTvaActgenere))
                    {
                        item.NomVariable = item.NomVariable.Replace(nomTvaActgenere, nomTvaActgenereAvecCritere);
                    }

                    listeDonneeParametree.Add(item.NomVariable);
                }

                // The names are already copied into listeDonneeParametree, so the list is emptied
                // to hold only the valued results.
                paramInterop.ListeDonneeParametree.Clear();

                // With no requested names, no context is built and the reply carries an empty list
                // with a fresh BusinessResult.
                if (listeDonneeParametree.Count > 0)
                {
                    businessResult.Merge(TraiterDonneesDeclaration(paramInterop, listeDonneeParametree, nomTvaActgenere, nomTvaActgenereAvecCritere));
                }

                e.Result = SoapFormater.Serialize(paramInterop);
                e.BusinessResult = businessResult;
            }
        }

        /// <summary>
        /// Builds the valuation context, then splits names on the "=X" marker: names without it are
        /// valued one by one, names with it are expanded once per instance. Results are appended to
        /// parametrageInterop.ListeDonneeParametree, plain items first.
        /// </summary>
        private static BusinessResult TraiterDonneesDeclaration(ParametrageDonneeParametreeInterop parametrageInterop, List<string> listeDonneeParametree, string nomTvaActeGenere, string nomTvaAcpteGenereAvecCritere)
        {
            var businessResult = new BusinessResult();

            // The context is dated with DateEntitePrincipale; DateInstance only takes part through
            // the criterion already added to the names.
            var contexteTravailResult = PreparerContextePourUtiliserDonneesParametrees(parametrageInterop.DateEntitePrincipale);
            businessResult.Merge(contexteTravailResult);

            if (businessResult.IsSuccess)
            {
                // Traitement des données simples et itérables calculées
                var listeDonneesNonIterables = listeDonneeParametree.Where(x => !x.Contains("=X")).ToList();
                // Only names without the "=X" index placeholder go here; the others need an
                // instance count first.
                if (listeDonneesNonIterables.Count > 0)
                {
                    businessResult.Merge(ValoriserDonneesNonIterables(listeDonneesNonIterables, contexteTravailResult.Value, nomTvaActeGenere, nomTvaAcpteGenereAvecCritere, parametrageInterop));
                }

                // Traitement des données itérables
                if (businessResult.IsSuccess)
                {
                    // Reached only if context creation and the plain valuation both succeeded, so
                    // a failure there also skips every iterable item.
                    var listeDonneesIterables = listeDonneeParametree.Where(x => x.Contains("=X")).ToList();
                    if (listeDonneesIterables.Count > 0)
                    {
                        businessResult.Merge(ValoriserDonneesIterablesFiltreesParTypeTaxe(listeDonneesIterables, contexteTravailResult.Value, parametrageInterop));
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Appends the valued items to the request list only when valuation succeeded with a list;
        /// otherwise the list is left as cleared and only the errors are passed on.
        /// </summary>
        private static BusinessResult ValoriserDonneesNonIterables(List<string> listeDonneesNonIterables, UtiliserValeursClient utiliserDonneesParametrees, string nomTvaActeGenere, string nomTvaAcpteGenereAvecCritere, ParametrageDonneeParametreeInterop parametrageInterop)
        {
            var businessResult = new BusinessResult();
            var result = ValoriserDonneesParametrees(listeDonneesNonIterables, utiliserDonneesParametrees, nomTvaActeGenere, nomTvaAcpteGenereAvecCritere, parametrageInterop);
            businessResult.Merge(result);
            if (result.IsSuccess && result.Value != null)
            {
                parametrageInterop.ListeDonneeParametree.AddRange(result.Value);
            }

            return businessResult;
        }

        /// <summary>
        /// Builds the expression for classeLiee inside the declaration class of the STD perimeter,
        /// and returns the instances found for it together with the call's result.
        /// </summary>
        private static BusinessResult<List<InstanceClasseMetier>> GetListInstanceIterable(UtiliserValeursClient utiliserDonneesParametrees, string classeLiee)
        {
            var data = utiliserDonneesParametrees.ObtenirListeInstanceClasseMetierParFormule(DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, classeLiee));

            return data;
        }

        /// <summary>
        /// Cette méthode valorise les données itérables en traitant à part l'annexe TIC et la taxe rente infra
        /// </summary>
        /// <param name="listeDonneesIterables">La liste des données à transmettre à la déclaration</param>
        /// <param name="utiliserDonneesParametrees">Le contexte utiliser les données paramètrées</param>
        /// <param name="parametrageInterop">Les données renseignées de la déclaration</param>
        /// <returns>Le résultat</returns>
        private static BusinessResult ValoriserDonneesIterablesFiltreesParTypeTaxe(List<string> listeDonneesIterables, UtiliserValeursClient utiliserDonneesParametrees, ParametrageDonneeParametreeInterop parametrageInterop)
        {
            // Gives the ANNEXETIC and TAXERENTEINFRA classes their own path: their instances are
            // fetched once per class rather than once per item. When no instance exists, an empty
            // iterable entry is still produced.
            var businessResult = new BusinessResult();

            // Any name containing one of these prefixes is routed to the matching class path; all
            // remaining iterable names go through ValoriserDonneesIterables.
            var formuleANNEXETIC = "STD-TVADECLARATION.ANNEXETIC";
            var formuleTAXERENTEINFRA = "STD-TVADECLARATION.TAXERENTEINFRA";

            bool estANNEXETIC = false;
            bool estTAXERENTEINFRA = false;

            BusinessResult<List<InstanceClasseMetier>> listeInstanceANNEXETIC = null;
            BusinessResult<List<InstanceClasseMetier>> listeInstanceTAXERENTEINFRA = null;

            var formuleANNEXETICList = listeDonneesIterables.Where(x => x.Contains(formuleANNEXETIC)).ToList();
            if (formuleANNEXETICList.Count > 0)
            {
                listeInstanceANNEXETIC = GetListInstanceIterable(utiliserDonneesParametrees, "ANNEXETIC");
                // The flag is true only when the lookup returned instances; the lookup's error
                // status is not merged into businessResult here.
                estANNEXETIC = listeInstanceANNEXETIC != null && listeInstanceANNEXETIC.Value.HasElement();
            }

            var formuleTAXERENTEINFRAList = listeDonneesIterables.Where(x => x.Contains(formuleTAXERENTEINFRA)).ToList();
            if (formuleTAXERENTEINFRAList.Count > 0)
            {
                listeInstanceTAXERENTEINFRA = GetListInstanceIterable(utiliserDonneesParametrees, "TAXERENTEINFRA");
                estTAXERENTEINFRA = listeInstanceTAXERENTEINFRA != null && listeInstanceTAXERENTEINFRA.Value.HasElement();
            }

            // Holds the names that contain neither prefix, so each name is handled by exactly one
            // of the three paths.
            var autresListesDonnees = listeDonneesIterables.Where(x => !x.Contains(formuleANNEXETIC) && !x.Contains(formuleTAXERENTEINFRA)).ToList();

            // Both calls run even when their name list is empty: the flag is then false and the
            // loop has nothing to do, so nothing is added.
            businessResult.Merge(ValorisationFormulesAnnexeTic(estANNEXETIC, formuleANNEXETICList, utiliserDonneesParametrees, parametrageInterop, listeInstanceANNEXETIC?.Value, formuleANNEXETIC));
            businessResult.Merge(ValorisationFormulesTaxeRenteInfra(estTAXERENTEINFRA, formuleTAXERENTEINFRAList, utiliserDonneesParametrees, parametrageInterop, listeInstanceTAXERENTEINFRA?.Value, formuleTAXERENTEINFRA));

            if (autresListesDonnees.Count > 0)
            {
                businessResult.Merge(ValoriserDonneesIterables(autresListesDonnees, utiliserDonneesParametrees, parametrageInterop));
            }

            return businessResult;
        }

        /// <summary>
        /// With instances, values every name once per instance; without, it makes sure an empty
        /// iterable entry named formuleANNEXETIC exists in the reply.
        /// </summary>
        private static BusinessResult ValorisationFormulesAnnexeTic(bool estANNEXETIC, List<string> listeDonneesANNEXETIC, UtiliserValeursClient utiliserDonneesParametrees, ParametrageDonneeParametreeInterop parametrageInterop, List<InstanceClasseMetier> listeInstanceANNEXETIC, string formuleANNEXETIC)
        {
            var businessResult = new BusinessResult();

            if (estANNEXETIC)
            {
                businessResult.Merge(ValoriserDonneesIterablesAvecTaxe(listeDonneesANNEXETIC, utiliserDonneesParametrees, parametrageInterop, listeInstanceANNEXETIC));
            }
            else
            {
                // The loop variable is not used: the first pass creates the entry and later passes
                // find it, so at most one entry is added.
                foreach (var item in listeDonneesANNEXETIC)
                {
                    InitialiserObjetInteropDonneesIterable(parametrageInterop, formuleANNEXETIC);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Same as the ANNEXETIC path, for TAXERENTEINFRA names and instances.
        /// </summary>
        private static BusinessResult ValorisationFormulesTaxeRenteInfra(bool estTAXERENTEINFRA, List<string> listeDonneesTAXERENTEINFRA, UtiliserValeursClient utiliserDonneesParametrees, ParametrageDonneeParametreeInterop parametrageInterop, List<InstanceClasseMetier> listeInstanceTAXERENTEINFRA, string formuleTAXERENTEINFRA)
        {
            var businessResult = new BusinessResult();

            if (estTAXERENTEINFRA)
            {
                businessResult.Merge(ValoriserDonneesIterablesAvecTaxe(listeDonneesTAXERENTEINFRA, utiliserDonneesParametrees, parametrageInterop, listeInstanceTAXERENTEINFRA));
            }
            else
            {
                foreach (var item in listeDonneesTAXERENTEINFRA)
                {
                    InitialiserObjetInteropDonneesIterable(parametrageInterop, formuleTAXERENTEINFRA);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Expects a non-null instance list; the callers only reach here when their flag confirmed
        /// the list has elements.
        /// </summary>
        private static BusinessResult ValoriserDonneesIterablesAvecTaxe(List<string> listeDonneesIterables, UtiliserValeursClient utiliserDonneesParametrees, ParametrageDonneeParametreeInterop parametrageInterop, List<InstanceClasseMetier> listeInstance)
        {
            var businessResult = new BusinessResult();
            var donneesAValoriser = new List<string>();

            foreach (var item in listeDonneesIterables)
            {
                // Example: with 3 instances, a name containing "=X" produces three expressions
                // with "=1", "=2" and "=3".
                for (int i = 0; i < listeInstance.Count; i++)
                {
                    donneesAValoriser.Add(item.Replace("=X", $"={(i + 1)}"));
                }

                // Each name is valued as its own batch, so each becomes a separate iterable entry
                // or adds to the one matching its class.
                businessResult.Merge(ValoriserObjetInteropDonneesIterables(donneesAValoriser, utiliserDonneesParametrees, parametrageInterop));
                // Cleared so the next name's expansion does not carry this one's expressions.
                donneesAValoriser.Clear();
            }

            return businessResult;
        }

        /// <summary>
        /// Generic iterable path: each name gets its own instance lookup, for the linked class
        /// parsed from the name, before expansion.
        /// </summary>
        private static BusinessResult ValoriserDonneesIterables(List<string> listeDonneesIterables, UtiliserValeursClient utiliserDonneesParametrees, ParametrageDonneeParametreeInterop parametrageInterop)
        {
            var businessResult = new BusinessResult();
            var donneesAValoriser = new List<string>();

            foreach (var item in listeDonneesIterables)
            {
                // The parsed details give the linked class, used for the lookup, and the
                // declaration class, used for the placeholder name.
                var detailDonnee = DonneesParametreesTVARules.ObtenirDetailDonneeParametreeIterable(item);

                // Récupération des instances
                var result = utiliserDonneesParametrees.ObtenirListeInstanceClasseMetierParFormule(DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, detailDonnee.ClasseLiee));
                businessResult.Merge(result);
                // An empty or failed lookup produces no expressions; with several instances the
                // expansion matches the ValoriserDonneesIterablesAvecTaxe example.
                if (result.IsSuccessAndNotNull && result.Value.HasElement())
                {
                    for (int i = 0; i < result.Value.Count; i++)
                    {
                        donneesAValoriser.Add(item.Replace("=X", $"={(i + 1)}"));
                    }

                    businessResult.Merge(ValoriserObjetInteropDonneesIterables(donneesAValoriser, utiliserDonneesParametrees, parametrageInterop));
                }
                else if (businessResult.IsSuccess)
                {
                    // Reached only when no instance exists and no earlier error was merged; the
                    // reply then still holds an empty iterable entry named "Declaration.Linked"
                    // from the parsed classes.
                    var nomClasseLiee = $"{detailDonnee.ClasseDeclaration}.{detailDonnee.ClasseLiee}";
                    InitialiserObjetInteropDonneesIterable(parametrageInterop, nomClasseLiee);
                }

                // Cleared for every name, including those that produced no expressions.
                donneesAValoriser.Clear();
            }

            return businessResult;
        }

        /// <summary>
        /// Returns the reply's entry whose NomVariable equals nomClasseLiee exactly, or creates it
        /// as an iterable entry with an empty sub-list and appends it. Repeated calls with the same
        /// name therefore share one entry.
        /// </summary>
        private static DonneeParametreeInterop InitialiserObjetInteropDonneesIterable(ParametrageDonneeParametreeInterop parametrageInterop, string nomClasseLiee)
        {
            var donneeParametreeInterop = parametrageInterop.ListeDonneeParametree.FirstOrDefault(x => x.NomVariable.Equals(nomClasseLiee));
            if (donneeParametreeInterop == null)
            {
                donneeParametreeInterop = new DonneeParametreeInterop
                {
                    EstIterable = true,
                    ListeDonneeParametreeIterable = new List<DonneeParametreeIterableInterop>(),
                    NomVariable = nomClasseLiee,
                };
                parametrageInterop.ListeDonneeParametree.Add(donneeParametreeInterop);
            }

            return donneeParametreeInterop;
        }



        /// <summary>
        /// Values a batch of expanded expressions and adds one indexed sub-item per expression to
        /// the iterable entry of their class. A failed or empty valuation adds nothing and only
        /// returns the errors.
        /// </summary>
        private static BusinessResult ValoriserObjetInteropDonneesIterables(List<string> donneesAValoriser, UtiliserValeursClient utiliserDonneesParametrees, ParametrageDonneeParametreeInterop parametrageInterop)
        {
            var businessResult = new BusinessResult();
            DonneeParametreeInterop donneeInterop = null;
            string nomClasseLiee = string.Empty;
            var result = utiliserDonneesParametrees.ObtenirListeDonneeValoriseeParExpression(donneesAValoriser);
            businessResult.Merge(result);

            if (result.IsSuccessAndNotNull && result.Value.Count > 0)
            {
                var item = result.Value.FirstOrDefault();

                // The class name is the first returned key up to its first '['; all expressions in
                // a batch come from one name, so they share this prefix. The key must contain '['.
                nomClasseLiee = item.Key.Substring(0, item.Key.IndexOf('['));
                donneeInterop = InitialiserObjetInteropDonneesIterable(parametrageInterop, nomClasseLiee);

                // Sub-items follow the order of donneesAValoriser, numbered from 1, whether or not
                // a value came back for that expression.
                for (var i = 0; i < donneesAValoriser.Count; i++)
                {
                    var donneeParametreeIterableInterop = new DonneeParametreeIterableInterop
                                                          {
                                                              IndiceDonnee = i + 1,
                                                              NomDonnee = donneesAValoriser[i]
                                                          };
                    // Looks up the value by exact key; when the expression is missing from the
                    // result, the sub-item keeps only its index and name, with no value or type.
                    var kvp = result.Value.Where(x => x.Key.Equals(donneesAValoriser[i])).FirstOrDefault().Value;

                    if (kvp != null)
                    {
                        var valeur = kvp.ObtenirValeur();
                        // A null value becomes an empty string before normalisation, so numeric
                        // types here yield "" rather than "0".
                        donneeParametreeIterableInterop.ValeurString = ObtenirValeurSaisieInterop(kvp.TypeDonnee, valeur != null ? valeur.ToString() : string.Empty);
                        donneeParametreeIterableInterop.TypeVariable = ObtenirTypeVariableInterop(kvp.TypeDonnee);
                    }

                    donneeInterop.ListeDonneeParametreeIterable.Add(donneeParametreeIterableInterop);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Turns each returned key/value pair into a DonneeParametreeInterop with its name, interop
        /// type and normalised value text. Any type a returned value lacks is looked up from the
        /// expression.
        /// </summary>
        private static BusinessResult<List<DonneeParametreeInterop>> ValoriserDonneesParametrees(List<string> listeDonneeAValoriser, UtiliserValeursBase utiliserDonneesParametrees, string nomTvaAcpteGenere, string nomTvaAcpteGenereAvecCritere, ParametrageDonneeParametreeInterop paramInterop)
        {
            var valeursInteropResult = new BusinessResult<List<DonneeParametreeInterop>>();
            var result = utiliserDonneesParametrees.ObtenirListeDonneeValoriseeParExpression(listeDonneeAValoriser);

            valeursInteropResult.Merge(result);

            if (result.IsSuccess && result.Value != null)
            {
                valeursInteropResult.Value = new List<DonneeParametreeInterop>();
                EnumTypeDonnee typeDonnee;

                foreach (var kvp in result.Value)
                {
                    var donneeInterop = new DonneeParametreeInterop();
                    // Undoes the criterion added in CallFromNativeWorld, under the same date
                    // condition, so the reply uses the name as it was sent.
                    if (!paramInterop.DateEntitePrincipale.IsEqualTo(paramInterop.DateInstance) && kvp.Key.ToUpper(CultureInfo.InvariantCulture).Contains(nomTvaAcpteGenereAvecCritere))
                    {
                        donneeInterop.NomVariable = kvp.Key.Replace(nomTvaAcpteGenereAvecCritere, nomTvaAcpteGenere);
                    }
                    else
                    {
                        donneeInterop.NomVariable = kvp.Key;
                    }

                    // A present value gives both the type and the text; ValeurString stays null
                    // when the value itself is null, and normalisation fills it in later.
                    if (kvp.Value != null)
                    {
                        typeDonnee = kvp.Value.TypeDonnee;
                        if (kvp.Value.ObtenirValeur() != null)
                        {
                            donneeInterop.ValeurString = kvp.Value.ObtenirValeur().ToString();
                        }
                    }
                    else
                    {
                        // Without a value, the data service checks the expression for the dossier
                        // to learn its type.
                        var result2 = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierExpressionEtObtenirDonnee(kvp.Key, utiliserDonneesParametrees.ContexteSource.DossierId);
                        valeursInteropResult.Merge(result2);
                        if (!result2.IsSuccess)
                        {
                            // A failed or empty check stops the whole loop: later keys are skipped
                            // and the partly filled list is still returned with the merged errors.
                            break;
                        }

                        if (result2.Value == null)
                        {
                            break;
                        }

                        typeDonnee = result2.Value.TypeDonnee;
                    }

                    // For a null string, ObtenirValeurSaisieInterop gives "0" for numeric types
                    // and "" for text; Date and Heure stay null.
                    donneeInterop.TypeVariable = ObtenirTypeVariableInterop(typeDonnee);

                    donneeInterop.ValeurString = ObtenirValeurSaisieInterop(typeDonnee, donneeInterop.ValeurString);

                    valeursInteropResult.Value.Add(donneeInterop);
                }
            }

            return valeursInteropResult;
        }

        /// <summary>
        /// Normalises value text for the native side; types without a case, such as Date and Heure,
        /// pass through unchanged, including null.
        /// </summary>
        private static string ObtenirValeurSaisieInterop(EnumTypeDonnee typeDonneeValorisee, string valeurSaisie)
        {
            string valeurInterop = valeurSaisie;
            switch (typeDonneeValorisee)
            {
                case EnumTypeDonnee.Entier:
                    valeurInterop = valeurSaisie == null ? "0" : valeurSaisie;
                    break;

                case EnumTypeDonnee.String:
                    valeurInterop = valeurSaisie == null ? string.Empty : valeurSaisie;
                    valeurInterop = SupprimerCRLF(valeurInterop);
                    break;

                case EnumTypeDonnee.Bool:
                    // The comparison is ordinal against "True", so "True" gives "1" while "true",
                    // null or any other text gives "0".
                    valeurInterop = string.Equals(valeurSaisie, bool.TrueString) ? "1" : "0";
                    break;

                case EnumTypeDonnee.Monetaire:
                    valeurInterop = valeurSaisie == null ? "0" : valeurSaisie;
                    break;

                case EnumTypeDonnee.Pourcentage:
                    valeurInterop = valeurSaisie == null ? "0" : valeurSaisie;
                    break;
            }

            return valeurInterop;
        }

        /// <summary>
        /// Maps the internal data type to the interop type; any type without a case maps to Sans.
        /// </summary>
        private static EnumTypeDonneeInterop ObtenirTypeVariableInterop(EnumTypeDonnee typeDonneeValorisee)
        {
            var typeVariableInterop = EnumTypeDonneeInterop.Sans;
            switch (typeDonneeValorisee)
            {
                case EnumTypeDonnee.Entier:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeEntier;
                    break;

                case EnumTypeDonnee.String:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeTexte;
                    break;

                case EnumTypeDonnee.Bool:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeBooleen;
                    break;

                case EnumTypeDonnee.Date:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeDate;
                    break;

                case EnumTypeDonnee.Heure:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeHeure;
                    break;

                case EnumTypeDonnee.Monetaire:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeMontant;
                    break;

                case EnumTypeDonnee.Pourcentage:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeTaux;
                    break;

                case EnumTypeDonnee.TypeDuree:
                    typeVariableInterop = EnumTypeDonneeInterop.TypeDuree;
                    break;
            }

            return typeVariableInterop;
        }

        /// <summary>
        /// "\r\n" is replaced first so a Windows line break gives one space rather than two; for
        /// example "a\r\nb" becomes "a b".
        /// </summary>
        private static string SupprimerCRLF(string chaineATraiter)
        {
            return chaineATraiter.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>
        /// Builds a one-day working context on the declaration date for the current UI dossier and
        /// domain. It then completes it from the EDI service for the permanent dossier.
        /// </summary>
        private static BusinessResult<ContexteTravail> PreparerContextePourDonneesParametrees(DateTime dateDeclarationTva)
        {
            var resultResult = new BusinessResult<ContexteTravail>();
            // Start, end and reference dates are all set to the declaration date, so the period
            // covers that single day.
            resultResult.Value = new ContexteTravail
            {
                DateAPrendreEnCompte = dateDeclarationTva,
                DateDebutPeriode = dateDeclarationTva,
                DateFinPeriode = dateDeclarationTva,
                DossierDomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                PeriodeId = null,
                TypePlanComptable = null
            };

            DonneesParametreesTVARules.MettreAJourContexteApplication(resultResult.Value, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, UIContextBase<EntreeComptaUIContext>.DefaultContext.NomApplication, Progiciel.Windows.Application.Current.ApplicationVersion.ToString(), ApplicationHelper.ProgramPath);

            // The accounting context from the EDI service is stored, and the period updated, only
            // on success; otherwise the returned context keeps no ContexteComptaMetier.
            var donneeParam = ServiceProviderHelper<IDestinataireEDIService>.Instance.MettreAJourContexteTravailPourDossierPermanent(resultResult.Value);
            resultResult.Merge(donneeParam);
            if (resultResult.IsSuccess)
            {
                resultResult.Value.ContexteEdition.ContexteComptaMetier = donneeParam.Value;
                DonneesParametreesTVARules.MettreAJourContextePeriode(resultResult.Value);
            }

            return resultResult;
        }

        /// <summary>
        /// Chains the working context and UtiliserValeursClient.Creer. The second step runs only
        /// when the first succeeded, so callers must check IsSuccess before reading Value.
        /// </summary>
        private static BusinessResult<UtiliserValeursClient> PreparerContextePourUtiliserDonneesParametrees(DateTime dateDeclarationTva)
        {
            var resultResult = new BusinessResult<UtiliserValeursClient>();

            var contexteTravailResult = PreparerContextePourDonneesParametrees(dateDeclarationTva);
            resultResult.Merge(contexteTravailResult);
            if (resultResult.IsSuccess)
            {
                // MergeAll is the only step that can fill the returned Value, which
                // TraiterDonneesDeclaration passes on as the valuation context.
                resultResult.MergeAll(UtiliserValeursClient.Creer(contexteTravailResult.Value));
            }

            return resultResult;
        }
    }
}
