/*
 * Reads EDI settings for a dossier from value dictionaries through ValDicoService, either as lists
 * of dictionaries or as a single yes/no flag. DonneValeurEDI calls DonnerDictionnaire, which calls
 * RecupererValeurDictionnaireDOISADDISA. That method answers from an instance cache holding the
 * last successful non-empty DOISA/DDISA load, or else queries the service. The MSDR1 read is
 * static, caches nothing and adds exercise and associate filters. When
 * ApplicationHelper.EstModeFAH is set, neither read calls the service, and the caller gets the
 * newly created BusinessResult as it was built.
 */
using Lanlavik.Data;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.Constantes;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.LienISAEDI.Rules;

namespace Lanlavik.Compta.External.LienISAEDI
{
    /// <summary>
    /// Instances carry a cache, so reusing one instance for repeated reads of the same dossier
    /// avoids repeated service calls, while a new instance always starts empty.
    /// </summary>
    public class LireValDico
    {
        /// <summary>Liste de valeurs stockées.
        /// </summary>
        private readonly Dictionary<System.Guid, List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> _valeurs;
        /// <summary>Constructeur.
        /// </summary>
        public LireValDico()
        {
            // Keyed by dossier Id; RecupererValeurDictionnaireDOISADDISA clears it before every
            // insert, so it never holds more than one entry.
            this._valeurs = new Dictionary<System.Guid, List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>();
        }

        /// <summary>
        /// Recuperation des valeurs dans les dico DOISA et DDISA
        /// </summary>
        /// <param name="dossierID">ID dossier à lire</param>
        /// <returns>Les valeurs des dictionnaires et de leurs variables.</returns>
        public BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> RecupererValeurDictionnaireDOISADDISA(System.Guid dossierID)
        {
            var lBusinessResult = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>();
            // A hit returns the cached list object itself, not a copy, so a caller that edits the
            // returned list changes what later calls for this dossier receive.
            if (_valeurs.ContainsKey(dossierID))
            {
                lBusinessResult.Value = _valeurs[dossierID];
            }
            else
            {
                //on fait appel au service de valeur dictionnaire.
                ValDicoService dicoService = new ValDicoService();

                // The request names the dictionaries and variables to read: DOISA with eight
                // variables and DDISA with one.
                List<Dictionnaire> lListeDictionnaires = new List<Dictionnaire>();
                Dictionnaire lDictionnaire = new Dictionnaire
                {
                    Code = CstLienBellatroEDI.DictionnaireDOISA,
                };
                lDictionnaire.ListeVariables = new List<Variable>
                                                   {
                                                       new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableFLTRDRP,
                                                           },
                                                       new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableFLTREDIPAI,
                                                           },
                                                       new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableFLTRTVA,
                                                           },
                                                       new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableFLTRCGA,
                                                           },
                                                       new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableFLTRTDFC,
                                                           },
                                                       new Variable
                                                                       {
                                                                           Code = CstLienBellatroEDI.VariableFLTRBAN,
                                                                       },
                                                       new Variable
                                                                       {
                                                                           Code = CstLienBellatroEDI.VariableFLTRBDF,
                                                                       },
                                                       new Variable
                                                                       {
                                                                           Code = CstLienBellatroEDI.VariableFLTRPART,
                                                                       }
                                                   };
                lListeDictionnaires.Add(lDictionnaire);
                // Reassigning the variable creates a second, separate Dictionnaire object; the
                // DOISA one is already in the list and is not affected.
                lDictionnaire = new Dictionnaire
                {
                    Code = CstLienBellatroEDI.DictionnaireDDISA,
                };
                lDictionnaire.ListeVariables = new List<Variable>
                                                    { 
                                                        new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableCOMPLDOS,
                                                           }
                                                    };
                lListeDictionnaires.Add(lDictionnaire);


                // These two content modes are passed unchanged to LireValeursDictionnaires and
                // match the settings used by the MSDR1 read.
                ContenuDictionnaire lContenuDictionnaire = ContenuDictionnaire.TraduireLibelle;
                var valContenuVariable = ContenuVariable.LibelleSansNonSelectionnable;

                // Restricts the read to this single dossier.
                CriteresValeurs lCriteresValeurs = new CriteresValeurs { Dossiers = new List<System.Guid>() };
                lCriteresValeurs.Dossiers.Add(dossierID);

                //On appelle le service de la compta Metier.
                if (!ApplicationHelper.EstModeFAH)
                {
                    // Skipped when EstModeFAH is set, which leaves lBusinessResult as the result
                    // created at the top of the method.
                    lBusinessResult = dicoService.LireValeursDictionnaires(lListeDictionnaires, lCriteresValeurs,
                                                                           lContenuDictionnaire, valContenuVariable);
                }
                // Only a successful, non-empty answer is cached; failures and empty answers are
                // returned as they are, and the next call queries the service again.
                if (lBusinessResult.IsSuccess && !lBusinessResult.Value.IsNullOrEmpty())
                {
                    // Clearing first keeps a single dossier in memory: reading dossier A, then B,
                    // then A again makes three service calls, whereas reading A three times makes
                    // only one.
                    _valeurs.Clear();
                    _valeurs.Add(dossierID, lBusinessResult.Value);
                }
            }
            // On a cache hit the result is a new BusinessResult that carries only the cached
            // Value, without anything else from the original load.
            return lBusinessResult;
        }

        /// <summary>
        /// Recuperation des valeurs dans les dico MSDR1
        /// </summary>
        /// <param name="dossierID">ID du dossier</param>
        /// <param name="associeID">ID de l'associe</param>
        /// <param name="exercices">Les exercices à extraire</param>
        /// <returns>Les dictionnaires d'un dossier dans un associé.</returns>
        public static BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> RecupererValeurDictionnaireMSDR1(System.Guid dossierID, System.Guid associeID, List<Exercice> exercices)
        {
            //on fait appel au service de valeur dictionnaire.
            ValDicoService dicoService = new ValDicoService();

            // Unlike the DOISA/DDISA read, this method builds a new request on every call and
            // stores nothing between calls.
            List<Dictionnaire> lListeDictionnaires = new List<Dictionnaire>();
            Dictionnaire lDictionnaire = new Dictionnaire
            {
                Code = CstLienBellatroEDI.DictionnaireMSDR1,
            };
            // The MSDR1 dictionary starts with TLTRDRP; EDITIONDRP is appended to the same
            // ListeVariables below, so the request covers both variables.
            lDictionnaire.ListeVariables = new List<Variable>
                                                   {
                                                       new Variable
                                                           {
                                                               Code = CstLienBellatroEDI.VariableTLTRDRP,
                                                           }
                                                   };
            lListeDictionnaires.Add(lDictionnaire);

            //EDITIONDRP
            lDictionnaire.ListeVariables.Add(new Variable
            {
                Code = CstLienBellatroEDI.VariableEDITIONDRP
            });
            lListeDictionnaires.Add(lDictionnaire);

            ContenuDictionnaire lContenuDictionnaire = ContenuDictionnaire.TraduireLibelle;
            var valContenuVariable = ContenuVariable.LibelleSansNonSelectionnable;

            CriteresValeurs lCriteresValeurs = new CriteresValeurs { Dossiers = new List<System.Guid>() };
            lCriteresValeurs.Dossiers.Add(dossierID);
            lCriteresValeurs.Exercices = new List<System.Guid>();

            // The exercices list must not be null, because foreach over null throws
            // NullReferenceException.
            foreach (var exercice in exercices)
            {
                // Exercises whose Id satisfies IsNullOrEmpty are left out of the filter.
                if (!exercice.Id.IsNullOrEmpty())
                {
                    lCriteresValeurs.Exercices.Add(exercice.Id);
                }
            }
            // The associate filter is the associate Id as text in the "B" Guid format: 32 hex
            // digits in hyphenated groups, wrapped in braces.
            lCriteresValeurs.Subdivisions = new List<string> { associeID.ToString("B") };
            var lBusinessResult = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>();

            //On appelle le service de la compta Metier.
            if (!ApplicationHelper.EstModeFAH)
            {
                // When EstModeFAH is set this call is skipped, and the result created just above
                // is returned unchanged.
                lBusinessResult = dicoService.LireValeursDictionnaires(lListeDictionnaires, lCriteresValeurs,
                                                                           lContenuDictionnaire, valContenuVariable);
            }
            return lBusinessResult;
        }

        /// <summary>
        /// Retourne le dictionnaire via son nom
        /// </summary>
        /// <param name="dossierID">Id du dossier</param>
        /// <param name="nomDictionnaire">Nom du dictionnaire</param>
        /// <returns>Le dictionnaire</returns>
        public BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> DonnerDictionnaire(System.Guid dossierID, string nomDictionnaire)
        {
            // Value starts as an empty list, so callers can iterate it even when the load fails or
            // no dictionary matches.
            var businessResult = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>
                                     {
                                         Value = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>()
                                     };
            // Goes through the cached DOISA/DDISA read, so only dictionaries that this load
            // returns can be found here.
            var lBusinessResult = RecupererValeurDictionnaireDOISADDISA(dossierID);
            businessResult.Merge(lBusinessResult);
            if (lBusinessResult.IsSuccess && !lBusinessResult.Value.IsNullOrEmpty())
            {
                foreach (var dictio in lBusinessResult.Value)
                {
                    // string.Equals(string, string) compares ordinally and is case-sensitive, so
                    // the name must match the code exactly; every dictionary with that code is
                    // kept, and a name matching none gives an empty Value.
                    if (string.Equals(dictio.Code, nomDictionnaire))
                    {
                        businessResult.Value.Add(dictio);
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Retourne valeur EDI à partir d'un dictionnaire et son nom de variable
        /// </summary>
        /// <param name="dossierID">Id du dossier à extraire</param>
        /// <param name="nomDictionnaire">Le nom du dictionnaire</param>
        /// <param name="nomVariable">Le nom de la variable dans le dictionnaire</param>
        /// <returns>La valeur EDI true ou false</returns>
        public BusinessResult<bool> DonneValeurEDI(System.Guid dossierID, string nomDictionnaire, string nomVariable)
        {
            // Defaults to false, so a failed load, an unknown dictionary name or an empty match
            // all read as false for callers that look only at Value.
            BusinessResult<bool> businessResult = new BusinessResult<bool> { Value = false };
            var lBusinessResult = DonnerDictionnaire(dossierID, nomDictionnaire);
            businessResult.Merge(lBusinessResult);
            if (lBusinessResult.IsSuccess && !lBusinessResult.Value.IsNullOrEmpty())
            {
                // Finding the variable in the matched dictionaries and turning it into true or
                // false is handed to LienISAEDIServiceV2Rules.ObtenirValeurEDI.
                businessResult.Value = LienISAEDIServiceV2Rules.ObtenirValeurEDI(lBusinessResult.Value, nomVariable);
            }
            return businessResult;
        }
    }
}
