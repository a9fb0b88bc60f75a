/*
 * Static rules that map accounting dossier data onto the V2 Bellatro EDI export objects. Some
 * helpers only translate a value: the recipient name, the tax nature, the VAT periodicity or the
 * VAT declaration code. Others fill fields on a BellatroDossierV2 in place. The dictionary-driven
 * helpers look up Dictionnaire variables by code and read their values as booleans, either through
 * GetFirstValeurVariable or by parsing each value's text. In ObtenirValeurEDI and
 * DeduireConventionsEDI the first dictionary that holds the variable decides, while in
 * ObtenirListeBellatroDeclarationAssocieV2 a later dictionary overwrites an earlier one. No state
 * is shared between calls, and each method works only on its arguments.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.Constantes;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;

namespace Lanlavik.Compta.External.LienISAEDI.Rules
{
    /// <summary>
    /// règles associées au service entité
    /// </summary>
    public static class LienISAEDIServiceV2Rules
    {
        /// <summary>
        /// Swaps the DGI recipient constant for DGFIP, and any other name, null included, comes
        /// back unchanged. The static object.Equals on two strings compares their text, not their
        /// references.
        /// </summary>
        public static string TransformeDestinataireDGIEnDGFIP(string nomDestinataire)
        {
            var destinataire = nomDestinataire;
            if (object.Equals(destinataire, CstLienBellatroEDI.DGI))
            {
                destinataire = CstLienBellatroEDI.DGFIP;
            }
            return destinataire;
        }

        /// <summary>
        /// Mirror of TransformeDestinataireDGIEnDGFIP: only a value equal to the DGFIP constant
        /// becomes DGI, and every other input is returned as given.
        /// </summary>
        public static string TransformeDestinataireDGFIPEnDGI(string nomDestinataire)
        {
            var destinataire = nomDestinataire;
            if (object.Equals(destinataire, CstLienBellatroEDI.DGFIP))
            {
                destinataire = CstLienBellatroEDI.DGI;
            }
            return destinataire;
        }

        /// <summary>
        /// True (subject to IS) maps to the TypeIS constant and false maps to the IR constant, so
        /// there is no third outcome.
        /// </summary>
        public static string DeterminerAbreviationNatureImpot(bool estSoumis)
        {
            string res;
            if (estSoumis)
            {
                res = CstLienBellatroEDI.TypeIS;
            }
            else
            {
                res = CstLienBellatroEDI.IR;
            }

            return res;
        }

        /// <summary>
        /// Only the Societe denomination gives true, and individual businesses and every other enum
        /// value fall through to false.
        /// </summary>
        public static bool DeterminerSocieteClient(CFGIP.General.Parametres.Tiers.TypeDenomination typeDenomination)
        {
            var isSociete = false;
            switch (typeDenomination)
            {
                case CFGIP.General.Parametres.Tiers.TypeDenomination.Societe:
                    isSociete = true;
                    break;
            }

            return isSociete;
        }

        /// <summary>
        /// Fills the dossier name and the client identity in place from the denomination type. An
        /// individual business uses its Nom for both the dossier and client names and also sets the
        /// client Prenom. A company uses its Denomination for both names and leaves Prenom as it
        /// was. Any other type changes nothing, and bellatroDossierV2.Client must already exist.
        /// </summary>
        public static void DetermineNomDossierNomPrenomClient(BellatroDossierV2 bellatroDossierV2, CFGIP.General.Tiers.EntrepriseDescription entrepriseDescription)
        {
            switch (entrepriseDescription.TypeEntreprise)
            {
                case CFGIP.General.Parametres.Tiers.TypeDenomination.EntrepriseIndividuelle:
                    bellatroDossierV2.Nom = entrepriseDescription.Nom;
                    bellatroDossierV2.Client.Nom = entrepriseDescription.Nom;
                    bellatroDossierV2.Client.Prenom = entrepriseDescription.Prenom;
                    break;

                case CFGIP.General.Parametres.Tiers.TypeDenomination.Societe:
                    bellatroDossierV2.Nom = entrepriseDescription.Denomination;
                    bellatroDossierV2.Client.Nom = entrepriseDescription.Denomination;
                    break;
            }
        }

        /// <summary>
        /// Maps the optional VAT periodicity onto the dossier's Bellatro periodicity constant and
        /// its per-exercise CA12 flag, writing both in place.
        /// </summary>
        public static void DeterminerPeriodiciteTVAEtDepotExerciceCA12(BellatroDossierV2 bellatroDossierV2, CFGIP.General.Parametres.Tiers.PeriodiciteTVA? periodiciteTVA)
        {
            // A null periodicity leaves both dossier fields untouched, and so does an unlisted
            // enum value through the default branch.
            if (periodiciteTVA.HasValue)
            {
                switch (periodiciteTVA.Value)
                {
                    case CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Trimestrielle:
                        bellatroDossierV2.PeriodiciteTVA = CstLienBellatroEDI.Trimestrielle;
                        bellatroDossierV2.DepotExerciceCA12 = false;
                        break;

                    case CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Annuelle:
                        bellatroDossierV2.PeriodiciteTVA = CstLienBellatroEDI.Annuelle;
                        bellatroDossierV2.DepotExerciceCA12 = false;
                        break;

                    // Only the per-exercise periodicity marks the CA12 as filed per exercise,
                    // while the other three periodicities set DepotExerciceCA12 to false.
                    case CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Exercice:
                        bellatroDossierV2.PeriodiciteTVA = CstLienBellatroEDI.Exercice;
                        bellatroDossierV2.DepotExerciceCA12 = true;
                        break;

                    case CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Mensuelle:
                        bellatroDossierV2.PeriodiciteTVA = CstLienBellatroEDI.Mensuelle;
                        bellatroDossierV2.DepotExerciceCA12 = false;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Permet de créer un exercice factice à partir d'une liste d'exercices permettant de continuer l'export Albee, lorsque l'on a pas d'exercices dans la période choisie.
        /// </summary>
        /// <param name="listExercice"></param>
        /// <returns></returns>
        public static Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice CreerExerciceFictif(List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listExercice)
        {
            // The exercise with the latest end date is the base. First throws
            // InvalidOperationException on an empty list, so callers must pass at least one
            // exercise.
            var dernierExo = listExercice.OrderByDescending(exercice => exercice.DtFin).First();
            // The new exercise starts the day after that end and ends one year after it. For
            // example, an end of 31 December of year N gives 1 January to 31 December of N+1. Only
            // the two dates are set.
            var exercie = new Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice
            {
                DtDeb = dernierExo.DtFin.AddDays(1),
                DtFin = dernierExo.DtFin.AddYears(1)
            };
            return exercie;
        }

        /// <summary>
        /// Returns null unless assujettissement and periodicity are both known, the dossier is not
        /// NonAssujetti, and a code can be picked. For example, annual periodicity with a general
        /// dossier gives CA12, and annual with no dossier type gives null.
        /// </summary>
        public static string DeterminerCodeDeclTVAPourAbreviationTypeDeclaTVA(Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement? assujettissement, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA? periodicite, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier? typeDossier)
        {
            string codeDecla = null;
            if (assujettissement.HasValue && periodicite.HasValue)
            {
                if (assujettissement != Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement.NonAssujetti)
                {
                    // Monthly and quarterly filers get the CA3, and typeDossier is not consulted
                    // on this branch.
                    if (periodicite.Value == Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Mensuelle || periodicite.Value == Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Trimestrielle)
                    {
                        codeDecla = CstLienBellatroEDI.DeclarationCA3;
                    }
                    else if (periodicite.Value == Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Annuelle || periodicite.Value == Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA.Exercice)
                    {
                        // Annual and per-exercise filers file the CA12 for a general dossier or
                        // the CA12A for an agricultural one. A missing dossier type leaves
                        // null.
                        if (typeDossier.HasValue)
                        {
                            if (typeDossier.Value == Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.General)
                            {
                                codeDecla = CstLienBellatroEDI.DeclarationCA12;
                            }
                            else if (typeDossier.Value == Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.Agricole)
                            {
                                codeDecla = CstLienBellatroEDI.DeclarationCA12A;
                            }
                        }
                    }
                }
            }

            return codeDecla;
        }

        /// <summary>
        /// Permet de déterminer si on exporte un exercice son les déclarations de l'Exercice est null ou empty.
        /// </summary>
        /// <param name="bellatroExerciceV2"></param>
        /// <returns></returns>
        public static bool EstExerciceAvecDeclaration(BellatroExerciceV2 bellatroExerciceV2)
        {
            // True as soon as any one of the seventeen declaration lists holds an item. It gives
            // false only when IsNullOrEmpty holds for every list.
            return !(bellatroExerciceV2.ListeBellatroAcompteCVAEV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroDeclarationTVAV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroRemboursementTVAV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroCICEV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroSoldeTSV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroAcompteISV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroRequeteV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroAcompteTSV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroRCMV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroAcompteTVAV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroSoldeISV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroLiasseFiscaleV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroDecLoyerV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroCVAEV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroCreancesV2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroDAS2V2.IsNullOrEmpty() &&
                     bellatroExerciceV2.ListeBellatroIFUV2.IsNullOrEmpty());
        }

        /// <summary>
        /// Looks for a 1 January inside the exercise, first in the start year and then in the end
        /// year, and returns null if neither fits. An exercise from July of N to June of N+1 fails
        /// on 1 January N, which precedes its start, and returns 1 January N+1. An exercise from
        /// February to November of one year tests the same date twice and returns null. Whether the
        /// bounds themselves count as inside is decided by DateHelper.IsBetween.
        /// </summary>
        private static DateTime? PremierJanvierExistInExo(Exercice exercice)
        {
            DateTime? premierJanvierAEvaluer = new DateTime(exercice.DtDeb.Year, 1, 1);
            if (!DateHelper.IsBetween(premierJanvierAEvaluer, exercice.DtDeb, exercice.DtFin))
            {
                premierJanvierAEvaluer = new DateTime(exercice.DtFin.Year, 1, 1);
                if (!DateHelper.IsBetween(premierJanvierAEvaluer, exercice.DtDeb, exercice.DtFin))
                {
                    premierJanvierAEvaluer = null;
                }
            }
            return premierJanvierAEvaluer;
        }

        /// <summary>
        /// Méthode permettcant d'obtenir la valeur associé aux variable de dico Isuite Ep pour la convention EDI.
        /// </summary>
        /// <param name="nomVariable"></param>
        /// <returns></returns>
        public static bool ObtenirValeurEDI(List<Dictionnaire> dictionnaires, string nomVariable)
        {
            // Stays false when no dictionary holds the variable.
            var paramEDIConvention = false;
            foreach (var dico in dictionnaires)
            {
                // Null dictionaries and dictionaries without a variable list are skipped.
                if (dico != null && dico.ListeVariables != null)
                {
                    // The code is matched with an ordinal, case-sensitive comparison, unlike the
                    // case-insensitive lookup in DeterminerVariableDRP.
                    var variable = dico.ListeVariables.FirstOrDefault(var => string.Equals(var.Code, nomVariable));
                    if (variable != null && variable.ListeValeurs != null)
                    {
                        bool valeurBool;
                        // GetFirstValeurVariable<bool> yields false for an empty value list or a
                        // null first value, and bool.ToString gives "True" or "False", so the
                        // parse always succeeds here. The first dictionary with this variable and
                        // a value list therefore decides, even when its answer is false.
                        var valeurOk = bool.TryParse(GetFirstValeurVariable<bool>(variable).ToString(), out valeurBool);
                        if (valeurOk)
                        {
                            paramEDIConvention = valeurBool;
                            // Leaving the loop keeps later dictionaries from overriding the value
                            // already found.
                            break;
                        }
                    }
                }
            }

            return paramEDIConvention;
        }

        /// <summary>
        /// Permet de lire la premiere valeur d'une variable de dico.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="variable">Variable</param>
        /// <returns>valeur extraite</returns>
        public static T GetFirstValeurVariable<T>(Variable variable)
        {
            T cast;

            // default(T) is returned when the list is empty or the first value is null: false for
            // bool and null for reference types.
            cast = default(T);
            // The variable and its ListeValeurs must both be non-null, and both callers check this
            // before calling.
            ValeurVariableDico valeur = variable.ListeValeurs.FirstOrDefault();
            if (valeur != null && valeur.Valeur != null)
            {
                // Casting through object unboxes or casts the stored value as it is, with no
                // conversion. The stored value must already be of type T, for example a stored
                // string "true" does not become a bool, and a mismatch throws
                // InvalidCastException.
                cast = (T)(object)valeur.Valeur;
            }

            return cast;
        }

        /// <summary>
        /// Permet de déduire la partie "convention EDI" de Bellatro base.
        /// </summary>
        /// <param name="bellatroDossierV2"></param>
        public static void DeduireConventionsEDI(BellatroDossierV2 bellatroDossierV2, List<Dictionnaire> dictionnaires)
        {
            // These locals hold the variable once found, so later dictionaries do not override it.
            Variable variableFltrDRP = null;
            Variable variableFltrEDIPai = null;
            Variable variableFltrTVA = null;
            Variable variableFltrCGA = null;
            Variable variableFltrTDFC = null;
            Variable variableFltrBAN = null;
            Variable variableFltrBDF = null;
            Variable variableFltrPART = null;

            // Each convention flag is decided by the first non-null dictionary that holds its
            // variable.
            if (dictionnaires != null && dictionnaires.Count > 0)
            {
                // A null or empty dictionary list leaves all eight convention flags as they
                // already were on the dossier.
                foreach (var dico in dictionnaires)
                {
                    if (dico != null && dico.ListeVariables != null)
                    {
                        if (variableFltrDRP == null)
                        {
                            // Until the variable is found, each non-null dictionary rewrites the
                            // flag, setting it to false when that dictionary lacks the variable. A
                            // variable held by no dictionary therefore ends with the flag false.
                            // The variable argument is passed by value, so DeduireConventionEDI's
                            // own lookup never reaches this local.
                            bellatroDossierV2.ConventionEDIDRP = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRDRP, variableFltrDRP, dico);
                            // The local is filled by this second lookup, and once it is non-null
                            // the guard above skips this flag for the remaining dictionaries. The
                            // seven flags below follow the same two steps.
                            variableFltrDRP = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRDRP));
                        }

                        if (variableFltrEDIPai == null)
                        {
                            bellatroDossierV2.ConventionEDIPaiement = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTREDIPAI, variableFltrEDIPai, dico);
                            variableFltrEDIPai = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTREDIPAI));
                        }

                        if (variableFltrTVA == null)
                        {
                            bellatroDossierV2.ConventionEDITVA = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRTVA, variableFltrTVA, dico);
                            variableFltrTVA = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRTVA));
                        }

                        if (variableFltrCGA == null)
                        {
                            bellatroDossierV2.ConventionEDICGA = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRCGA, variableFltrCGA, dico);
                            variableFltrCGA = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRCGA));
                        }

                        if (variableFltrTDFC == null)
                        {
                            bellatroDossierV2.ConventionEDITDFC = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRTDFC, variableFltrTDFC, dico);
                            variableFltrTDFC = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRTDFC));
                        }

                        if (variableFltrBAN == null)
                        {
                            bellatroDossierV2.ConventionEDIBanque = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRBAN, variableFltrBAN, dico);
                            variableFltrBAN = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRBAN));
                        }

                        if (variableFltrBDF == null)
                        {
                            bellatroDossierV2.ConventionEDIBDF = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRBDF, variableFltrBDF, dico);
                            variableFltrBDF = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRBDF));
                        }

                        if (variableFltrPART == null)
                        {
                            bellatroDossierV2.ConventionEDIPART = DeduireConventionEDI(CstLienBellatroEDI.VariableFLTRPART, variableFltrPART, dico);
                            variableFltrPART = dico.ListeVariables.FirstOrDefault(v => string.Equals(v.Code, CstLienBellatroEDI.VariableFLTRPART));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'avoir un <see cref="BellatroDeclarationAssocieV2"/> à partir d'un <see cref="AssocieEDI"/>, une liste d'exercice et une liste de <see cref="Dictionnaire"/>.
        /// </summary>
        /// <param name="associe"></param>
        /// <param name="exercices"></param>
        /// <param name="dictionnaires"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroDeclarationAssocieV2>> ObtenirListeBellatroDeclarationAssocieV2(Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.AssocieEDI associe, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercices, List<Dictionnaire> dictionnaires)
        {
            // One entry is added per exercise, in list order, whether or not the associate
            // declared anything for it.
            var businessResult = new BusinessResult<List<BellatroDeclarationAssocieV2>>();
            businessResult.Value = new List<BellatroDeclarationAssocieV2>();
            foreach (var exercice in exercices)
            {
                var declaration = false;
                var edi = false;
                // Both flags stay false unless the exercise contains a 1 January and that date
                // falls within the associate's entry and exit dates. IsBetweenDateNullable judges
                // this, comparing date and time.
                var premierJanvierAEvaluer = PremierJanvierExistInExo(exercice);
                if (premierJanvierAEvaluer.HasValue && premierJanvierAEvaluer.IsBetweenDateNullable(associe.DateEntree, associe.DateSortie, Lanlavik.DateComparisonType.DateAndTime))
                {
                    // Dictionaries are visited in order, and a later match overwrites an earlier
                    // one, while a dictionary matching neither variable leaves the flags as they
                    // were. For example, a first dictionary with EDITIONDRP true for this exercise
                    // and a second with only TLTRDRP true end with declaration true and edi false.
                    foreach (var dico in dictionnaires)
                    {
                        if (dico.ListeVariables != null)
                        {
                            //déclarations effectue par l'associé
                            if (DeterminerVariableDRP(exercice.Id, dico.ListeVariables, CstLienBellatroEDI.VariableEDITIONDRP))
                            {
                                declaration = true;
                                edi = true;
                            }
                            else if (DeterminerVariableDRP(exercice.Id, dico.ListeVariables, CstLienBellatroEDI.VariableTLTRDRP))
                            {
                                declaration = true;
                                edi = false;
                            }
                        }
                    }
                }
                BellatroDeclarationAssocieV2 declarationAssocieV2 = new BellatroDeclarationAssocieV2();
                // The declaration is dated at the exercise end, not at the 1 January that was
                // tested.
                declarationAssocieV2.DateDeclaration = exercice.DtFin;
                declarationAssocieV2.Declaration = declaration;
                declarationAssocieV2.EDI = edi;
                businessResult.Value.Add(declarationAssocieV2);
            }

            return businessResult;
        }

        /// <summary>
        /// Permet de déterminer la valeur d'une variable de dico pour affecter la valeur de l'EDI.
        /// </summary>
        /// <param name="exerciceId"></param>
        /// <param name="variablesDico"></param>
        /// <param name="cstLienBellatroEDIVariableTLTRDRP"></param>
        /// <returns></returns>
        private static bool DeterminerVariableDRP(Guid exerciceId, List<Variable> variablesDico, string cstLienBellatroEDIVariableTLTRDRP)
        {
            var paramEDIDRP = false;
            // The code is matched case-insensitively, and only the first matching variable is
            // read.
            var variable = variablesDico.Where(vari => string.Equals(vari.Code, cstLienBellatroEDIVariableTLTRDRP, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            if (variable != null && variable.ListeValeurs != null)
            {
                foreach (var valeurVarDico in variable.ListeValeurs)
                {
                    // Returns true if any value tied to this exercise parses as true.
                    // bool.TryParse ignores case and surrounding white space, so a stored bool
                    // true and the text "true" both count. Values for other exercises are ignored,
                    // and an exerciceId for which IsNullOrEmpty holds always gives false.
                    if (valeurVarDico != null && !exerciceId.IsNullOrEmpty() && valeurVarDico.Exercice.IsEqual(exerciceId) && valeurVarDico.Valeur != null && bool.TryParse(valeurVarDico.Valeur.ToString(), out bool valeurBool) && valeurBool)
                    {
                        paramEDIDRP = true;
                    }
                }
            }

            return paramEDIDRP;
        }

        /// <summary>
        /// Permet d'obtenir la valeur de l'évaluation pour les cabinnets T3K.
        /// </summary>
        /// <param name="dictionnaires"></param>
        /// <returns></returns>
        public static string ObtenirCodeEvaluation(List<Dictionnaire> dictionnaires)
        {
            // No variable code is filtered, so the result comes from whichever variable holds the
            // last non-null value, and it stays null when there is none.
            string codeEva = null;
            // Every value of every variable in every dictionary is visited, so the last non-null
            // value seen wins. A null variable list or value list is skipped.
            foreach (var dico in dictionnaires)
            {
                foreach (var variable in dico.ListeVariables ?? Enumerable.Empty<Variable>())
                {
                    foreach (var valeur in variable.ListeValeurs ?? Enumerable.Empty<ValeurVariableDico>())
                    {
                        if (valeur.Valeur != null)
                        {
                            // Each value becomes text through ToString before it replaces the
                            // previous one.
                            codeEva = valeur.Valeur.ToString();
                        }
                    }
                }
            }

            return codeEva;
        }

        /// <summary>
        /// Permet de Formatter la converstion de la variable de dico en boolean
        /// </summary>
        /// <param name="codeVariable">Code de la variable</param>
        /// <param name="variable">Variable</param>
        /// <param name="dictionnaire">Dicitonnaire</param>
        /// <returns>Valeur de sortie</returns>
        private static bool DeduireConventionEDI(string codeVariable, Variable variable, Dictionnaire dictionnaire)
        {
            var valeur = false;
            // This lookup replaces the variable argument, so what the caller passes is never used
            // and the new value stays local. dictionnaire.ListeVariables must be non-null, which
            // DeduireConventionsEDI checks.
            variable = dictionnaire.ListeVariables.FirstOrDefault(variableFirst => string.Equals(variableFirst.Code, codeVariable));
            if (variable != null && variable.ListeValeurs != null)
            {
                bool valeurBool;
                // A bool formats as "True" or "False" under the invariant culture, so the parse
                // always succeeds. The result is the first stored value, or false when the value
                // list is empty or its first value is null.
                var valeurOk = bool.TryParse(GetFirstValeurVariable<bool>(variable).ToString(CultureInfo.InvariantCulture), out valeurBool);
                if (valeurOk)
                {
                    valeur = valeurBool;
                }
            }

            return valeur;
        }
    }
}
