/*
 * Exposes dictionary and dictionary-variable data to external callers by translating between the
 * V1/V2 contract types and the ComptaGenerale.AccesValeursDico business types, in both directions.
 * Each public entry point except DecodeReferenceValeur first returns an empty result when
 * ApplicationHelper.EstModeFAH is set. Otherwise it copies the caller's ExternalContextV1 into
 * ServiceContext.Current, calls the business ValDicoService, and merges that call's violations
 * into a SimpleBusinessResultV2. It maps the returned values only when the business call
 * succeeded. Variable values are read and written as Enregistrement records, each grouping the
 * values that share a dictionary code, CodeDossier, Exercice, Indice, Objet and TypeEcriture.
 * Enumerations are translated by switch statements whose default branches decide how values
 * without their own case are exposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Holds no fields, so each call builds its own business service instance and result objects.
    /// The context copied into ServiceContext.Current at the start of a call is the only state
    /// carried into the business layer.
    /// </summary>
    public class ValDicoServiceV1 : ServiceModel.ServiceBase, IValDicoServiceV1
    {
        #region Implementation de IValDicoServiceV1

        /// <summary>
        /// An empty code list returns an empty list at once. A null list is not caught here and is
        /// passed on to the business service, whose own handling of null decides what is loaded.
        /// After mapping, every requested code that came back without a matching dictionary is
        /// reported as a violation.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<DictionnaireV1>> ChargerListeDictionnaire(Progiciel.ServiceModel.ExternalContextV1 context, List<string> listeCodesDictionnaire)
        {
            Data.SimpleBusinessResultV2<List<DictionnaireV1>> resultat = new Data.SimpleBusinessResultV2<List<DictionnaireV1>>();
            // The null check keeps a null list out of the early return. For example, null goes on
            // to the business call, while an empty list (Count 0) returns an empty, successful
            // result without copying the context.
            if(Compta.Common.ApplicationHelper.EstModeFAH || (listeCodesDictionnaire != null && !listeCodesDictionnaire.Any()))
            {
                resultat.Value = new List<DictionnaireV1>();
                return resultat;
            }
            // The external context is copied before the business service is created and called, so
            // that call runs under the caller's context rather than whatever
            // ServiceContext.Current held before.
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService metier = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService();
            var result = metier.ChargerListeDictionnaire(listeCodesDictionnaire);
            // Violations and exceptions from the business result are merged with the Erreur kind
            // whether or not the call succeeded. Value is filled only on success, so a failed call
            // returns these violations with Value left unset.
            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                resultat.Value = new List<DictionnaireV1>();
                DictionnaireV1 dicoV1;
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire value in result.Value)
                {
                    dicoV1 = new DictionnaireV1();
                    dicoV1.Code = value.Code;
                    dicoV1.Libelle = value.Libelle;
                    // Each returned dictionary's Structure is read directly here and in the
                    // switches below, so every dictionary the business layer returns must carry a
                    // Structure.
                    dicoV1.EstTableau = value.Structure.EstTableau;
                    dicoV1.EstPeriodique = value.Structure.EstPeriodique;
                    // Only Nominal is kept as Nominal. Standard, and any other TypeDictionnaire
                    // value, is exposed as Standard.
                    switch (value.Structure.TypeDico)
                    {
                        case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire.Nominal:
                            dicoV1.TypeDictionnaire = TypeDictionnaireV1.Nominal;
                            break;
                        default:
                            dicoV1.TypeDictionnaire = TypeDictionnaireV1.Standard;
                            break;
                    }
                    // The four targets with a V1 counterpart are mapped one to one. Aucun, and any
                    // target without a case, becomes Aucune.
                    switch (value.Structure.Cible)
                    {
                        case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Exercice:
                            dicoV1.Cible = CibleDictionnaireV1.Exercice;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Dossier:
                            dicoV1.Cible = CibleDictionnaireV1.Dossier;
                            break;                        
                        case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Utilisateur:
                            dicoV1.Cible = CibleDictionnaireV1.Utilisateur;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Associe:
                            dicoV1.Cible = CibleDictionnaireV1.Associe;
                            break;
                        default:
                            dicoV1.Cible = CibleDictionnaireV1.Aucune;
                            break;
                    }
                    switch (value.Structure.Proprietaire)
                    {
                        case Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.UT:
                            dicoV1.Proprietaire = TypeProprieteV1.Entreprise;
                            break;
                        default:
                            // Every owner other than Entreprise, including unmapped ones, is
                            // exposed as Lanlavik.
                            dicoV1.Proprietaire = TypeProprieteV1.Lanlavik;
                            break;
                    }
                    resultat.Value.Add(dicoV1);
                }

                //On rajoute un message si des dictionnaires ne sont pas trouvés
                if (listeCodesDictionnaire != null)
                {
                    // Except compares with the default, case-sensitive string comparer and yields
                    // each missing code once. For example, request ["A","B","B","c"] with
                    // dictionaries "A" and "C" returned produces violations for "B" once and for
                    // "c", because "c" does not equal "C".
                    var dicosAvecMessages = listeCodesDictionnaire.Except(resultat.Value.Select(dico => dico.Code));
                    foreach (var dico in dicosAvecMessages)
                    {
                        // Each missing code adds an Error-level violation of kind
                        // DictionnaireNonTrouve. These violations are added even though the
                        // business call itself succeeded, and they sit alongside the dictionaries
                        // that were found. The message is formatted with the current UI culture.
                        resultat.Violations.Add(new Data.SimpleViolationV2() {
                           ErrorKind = ValdicoErrorKinds.DictionnaireNonTrouve,
                           Level = Data.SimpleViolationLevelV2.Error,
                           Message = string.Format(System.Globalization.CultureInfo.CurrentUICulture, "Le dictionnaire {0} n'a pas été trouvé.", dico)
                       });
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Unlike ChargerListeDictionnaire, both a null and an empty code list return an empty list
        /// at once, so the business layer is only reached with at least one code.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<VariableV1>> ChargerListeVariable(Progiciel.ServiceModel.ExternalContextV1 context, List<string> listeCodesDictionnaire)
        {
            var resultat = new Data.SimpleBusinessResultV2<List<VariableV1>>();
            if (Compta.Common.ApplicationHelper.EstModeFAH || listeCodesDictionnaire == null || !listeCodesDictionnaire.Any())
            {
                resultat.Value = new List<VariableV1>();
                return resultat;
            }
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService metier = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService();
            var result = metier.ChargerListeVariable(listeCodesDictionnaire);
            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                resultat.Value = new List<VariableV1>();
                VariableV1 varV1;
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable value in result.Value)
                {
                    // The shared converter throws ArgumentNullException on a null element, so a
                    // null variable in the business result aborts the whole call instead of being
                    // skipped.
                    varV1 = TransformerVariableEnVariableV1(value);
                    resultat.Value.Add(varV1);
                }
            }
            return resultat;
        }
        
        /// <summary>
        /// Shared by ChargerListeVariable and ChargerListeVariableDepuisReferences so that both
        /// expose variables identically. CodeDictionnaire comes from the variable's own CodeDico.
        /// Every other field except Code is read from Structure, which must therefore be non-null.
        /// </summary>
        private static VariableV1 TransformerVariableEnVariableV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable variable)
        {
            if (variable == null)
            {
                throw new ArgumentNullException("variable");
            }
            VariableV1 varV1 = new VariableV1();
            varV1.Code = variable.Code;
            varV1.CodeDictionnaire = variable.CodeDico;
            varV1.Libelle = variable.Structure.Libelle;
            // Each of the seven business variable types has a V1 twin. Aucun, and any value
            // without a case, becomes TypeVariableV1.Aucun.
            switch (variable.Structure.TypeVariable)
            {
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Logique:
                    varV1.TypeVariable = TypeVariableV1.Logique;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Numerique:
                    varV1.TypeVariable = TypeVariableV1.Numerique;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Montant:
                    varV1.TypeVariable = TypeVariableV1.Montant;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Alphanumerique:
                    varV1.TypeVariable = TypeVariableV1.Alphanumerique;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Date:
                    varV1.TypeVariable = TypeVariableV1.Date;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Periode:
                    varV1.TypeVariable = TypeVariableV1.Periode;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.SousDivision:
                    varV1.TypeVariable = TypeVariableV1.SousDivision;
                    break;
                default:
                    varV1.TypeVariable = TypeVariableV1.Aucun;
                    break;
            }
            varV1.TypeListe = variable.Structure.Liste;
            // Format is converted from double to decimal, and null is kept as null. An explicit
            // double-to-decimal cast throws OverflowException for NaN, infinities or magnitudes
            // beyond decimal's range. Ordinary values such as 2.0 become 2m.
            varV1.Format = variable.Structure.Format.HasValue ? (decimal?)variable.Structure.Format.Value : null;
            return varV1;
        }

        /// <summary>
        /// Same flow as ChargerListeVariable, except that the business lookup takes a list of
        /// references instead of dictionary codes. Null or empty input returns an empty list
        /// without touching the context.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<VariableV1>> ChargerListeVariableDepuisReferences(Progiciel.ServiceModel.ExternalContextV1 context, List<string> listeReferences)
        {
            var resultat = new Data.SimpleBusinessResultV2<List<VariableV1>>();
            if (Compta.Common.ApplicationHelper.EstModeFAH || listeReferences == null || !listeReferences.Any())
            {
                resultat.Value = new List<VariableV1>();
                return resultat;
            }
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            var result = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService().ChargerListeVariableDepuisReferences(listeReferences);
            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                resultat.Value = new List<VariableV1>();
                VariableV1 varV1;
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable value in result.Value)
                {
                    varV1 = TransformerVariableEnVariableV1(value);
                    resultat.Value.Add(varV1);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Takes no filter, so every list type the business service returns is exposed, with only
        /// Code and Libelle copied across.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<TypeListeVariableV1>> ChargerListeTypesListesVariables(Progiciel.ServiceModel.ExternalContextV1 context)
        {
            Data.SimpleBusinessResultV2<List<TypeListeVariableV1>> resultat = new Data.SimpleBusinessResultV2<List<TypeListeVariableV1>>();
            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                resultat.Value = new List<TypeListeVariableV1>();
                return resultat;
            }
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService metier = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService();
            var result = metier.ChargerListeTypesListesVariables();
            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                resultat.Value = new List<TypeListeVariableV1>();
                TypeListeVariableV1 typeLstV1;
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.TypeListeVariable value in result.Value)
                {
                    typeLstV1 = new TypeListeVariableV1();
                    typeLstV1.Code = value.Code;
                    typeLstV1.Libelle = value.Libelle;
                    resultat.Value.Add(typeLstV1);
                }
            }
            return resultat;
        }

        /// <summary>
        /// A null, empty or whitespace-only list code returns an empty list without any business
        /// call. Each element keeps the TypeListe it reports rather than being forced to codeListe.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<ElementListeVariableV1>> ChargerListeElementsListeVariable(Progiciel.ServiceModel.ExternalContextV1 context, string codeListe)
        {
            Data.SimpleBusinessResultV2<List<ElementListeVariableV1>> resultat = new Data.SimpleBusinessResultV2<List<ElementListeVariableV1>>();
            if (Compta.Common.ApplicationHelper.EstModeFAH || string.IsNullOrWhiteSpace(codeListe))
            {
                resultat.Value = new List<ElementListeVariableV1>();
                return resultat;
            }
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService metier = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService();
            var result = metier.ChargerListeElementsListeVariable(codeListe);
            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                resultat.Value = new List<ElementListeVariableV1>();
                ElementListeVariableV1 elementV1;
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ElementListeVariable value in result.Value)
                {
                    elementV1 = new ElementListeVariableV1();
                    elementV1.TypeListe = value.TypeListe;
                    elementV1.Code = value.Code;
                    elementV1.Libelle = value.Libelle;
                    resultat.Value.Add(elementV1);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Ensures the dictionary exists, then creates the variable in it. The dictionary is looked
        /// up by dictionnaireV1.Code and is created only when that lookup returns nothing. The
        /// variable is created only while the merged result is still successful, so a failed lookup
        /// or a failed dictionary creation prevents any variable creation.
        /// </summary>
        public Data.SimpleBusinessResultV2 CreerVariable(Progiciel.ServiceModel.ExternalContextV1 context, DictionnaireV1 dictionnaireV1, VariableV1 variableV1)
        {
            Data.SimpleBusinessResultV2 resultat = new Data.SimpleBusinessResultV2();
            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                return resultat;
            }

            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService metier = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService();

            //On charge un éventuel dictionnaire existant portant le même code que le nouveau
            var dicosExistants = metier.ChargerListeDictionnaire(new List<string>() { dictionnaireV1.Code });

            //On fusionne les éventuelles Violations/Exceptions rencontrées lors du chargement des Dictionnaires
            resultat.Merge(dicosExistants, COSimpleBusinessResultV2.Erreur);

            //Et s'il n'y a pas eu de problème lors de l'appel au service
            if (dicosExistants.IsSuccess)
            {
                // Collects the results of both creation calls, the dictionary's and then the
                // variable's, and each time it is merged into resultat with the Erreur kind.
                Data.BusinessResult createDicoResult = new Data.BusinessResult();

                //on crée le dictionnaire s'il n'existe pas déjà
                if (dicosExistants.Value.Count == 0)
                {
                    //On remplit les informations relatives au nouveau dictionnaire
                    var dictionnaire = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire();
                    dictionnaire.Code = dictionnaireV1.Code;
                    dictionnaire.Libelle = dictionnaireV1.Libelle;
                    dictionnaire.Structure = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire();
                    // Aucune maps to the business Aucun, and Associe, Dossier and Exercice map one
                    // to one. Utilisateur, and any value without a case, becomes Utilisateur. This
                    // default differs from the read direction, where an unmapped business target
                    // becomes Aucune.
                    switch (dictionnaireV1.Cible)
                    {
                        case CibleDictionnaireV1.Aucune:
                            dictionnaire.Structure.Cible = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Aucun;
                            break;
                        case CibleDictionnaireV1.Associe:
                            dictionnaire.Structure.Cible = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Associe;
                            break;
                        case CibleDictionnaireV1.Dossier:
                            dictionnaire.Structure.Cible = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Dossier;
                            break;
                        case CibleDictionnaireV1.Exercice:
                            dictionnaire.Structure.Cible = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Exercice;
                            break;
                        default:
                            dictionnaire.Structure.Cible = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Utilisateur;
                            break;
                    }
                    dictionnaire.Structure.EstPeriodique = dictionnaireV1.EstPeriodique;
                    dictionnaire.Structure.EstTableau = dictionnaireV1.EstTableau;
                    // Lanlavik becomes IS, and every other owner becomes UT. Reading back through
                    // ChargerListeDictionnaire turns UT into Entreprise and anything else into
                    // Lanlavik, so both V1 owners survive a create-then-read round trip.
                    switch (dictionnaireV1.Proprietaire)
                    {
                        case TypeProprieteV1.Lanlavik:
                            dictionnaire.Structure.Proprietaire = Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.IS;
                            break;
                        default:
                            dictionnaire.Structure.Proprietaire = Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.UT;
                            break;
                    }
                    switch (dictionnaireV1.TypeDictionnaire)
                    {
                        case TypeDictionnaireV1.Nominal:
                            dictionnaire.Structure.TypeDico = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire.Nominal;
                            break;
                        default:
                            dictionnaire.Structure.TypeDico = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire.Standard;
                            break;
                    }
                    //puis on le crée
                    createDicoResult.Merge(metier.CreerDictionnaire(dictionnaire));
                    // Merging here is what lets the following IsSuccess check see a failed
                    // dictionary creation and skip creating the variable.
                    resultat.Merge(createDicoResult, COSimpleBusinessResultV2.Erreur);
                }

                //si la creation du dictionnaire à reussi(où si le dictionnaire existait déjà)
                if (resultat.IsSuccess)
                {
                    //on remplit les informations relatives au nouvelle variable.
                    var variable = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable();
                    // The variable's dictionary code comes from variableV1.CodeDictionnaire, not
                    // from dictionnaireV1.Code, so the dictionary checked or created above and the
                    // one the variable is attached to are linked only if the caller passes
                    // matching codes.
                    variable.Code = variableV1.Code;
                    variable.CodeDico = variableV1.CodeDictionnaire;
                    variable.Structure = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariable();
                    variable.Structure.Libelle=variableV1.Libelle;
                    // The decimal Format is widened to double for the business structure, and null
                    // stays null. This is the reverse of the cast in
                    // TransformerVariableEnVariableV1.
                    variable.Structure.Format= variableV1.Format.HasValue ? (double?)variableV1.Format.Value : null;
                    variable.Structure.Liste=variableV1.TypeListe;
                    // The seven V1 types map to their business twins, and Aucun or any value
                    // without a case becomes the business Aucun.
                    switch (variableV1.TypeVariable)
                    {
                        case TypeVariableV1.Alphanumerique:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Alphanumerique;
                            break;
                        case TypeVariableV1.Date:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Date;
                            break;
                        case TypeVariableV1.Logique:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Logique;
                            break;
                        case TypeVariableV1.Montant:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Montant;
                            break;
                        case TypeVariableV1.Numerique:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Numerique;
                            break;
                        case TypeVariableV1.Periode:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Periode;
                            break;
                        case TypeVariableV1.SousDivision:
                            variable.Structure.TypeVariable=Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.SousDivision;
                            break;
                        default:
                            variable.Structure.TypeVariable = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Aucun;        
                            break;
                    }
                    
                    //puis on crée cette variable
                    createDicoResult.Merge(metier.CreerVariable(variable));
                    resultat.Merge(createDicoResult, COSimpleBusinessResultV2.Erreur);
                }
            }
            // If the initial dictionary lookup failed, nothing was created and the result carries
            // only the lookup's violations.
            return resultat;
        }

        public Data.SimpleBusinessResultV2<List<ValeurVariableV1>> ChargerListeValeursVariables(Progiciel.ServiceModel.ExternalContextV1 context, List<ValeurVariableV1> listeValeursALire)
        {
            // Passing a null folder list makes the conversion keep each value's own CodeDossier.
            return ChargerListeValeursVariablesListeDossiers(context, null, listeValeursALire);
        }

        public Data.SimpleBusinessResultV2<List<ValeurVariableV1>> ChargerListeValeursVariables(Progiciel.ServiceModel.ExternalContextV1 context, string codeDossier, List<ValeurVariableV1> listeValeursALire)
        {
            // The single folder is wrapped in a one-element array. A null codeDossier gives an
            // array holding null, and in conversion the expression codeDossier ?? item.CodeDossier
            // then falls back to each value's own folder, so it behaves like the overload without
            // a folder.
            return ChargerListeValeursVariablesListeDossiers(context, new[] {codeDossier}, listeValeursALire);
        }

        /// <summary>
        /// Reads stored values for the requested dictionary variables. Requests are first grouped
        /// into Enregistrement records, possibly once per folder. The records are then read through
        /// the static business LireValeursDictionnaires, and the filled records are flattened back
        /// into ValeurVariableV1 items.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<ValeurVariableV1>> ChargerListeValeursVariablesListeDossiers(Progiciel.ServiceModel.ExternalContextV1 context, IEnumerable<string> listeCodeDossier, List<ValeurVariableV1> listeValeursALire)
        {
            Data.SimpleBusinessResultV2<List<ValeurVariableV1>> resultat = new Data.SimpleBusinessResultV2<List<ValeurVariableV1>>();
            if (Compta.Common.ApplicationHelper.EstModeFAH || listeValeursALire == null || !listeValeursALire.Any())
            {
                resultat.Value = new List<ValeurVariableV1>();
                return resultat;
            }
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            // Accumulates the conversion results and then the read result, so one failure anywhere
            // makes result fail and leaves resultat.Value unset.
            Data.BusinessResult result = new Data.BusinessResult();

            Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>> resultConversion;
            
            var listeEnregistrements = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>();

            if (listeCodeDossier != null)
            {
                // Each folder converts the whole request list with that folder forced onto every
                // value. For example, two folders and three requested values yield records
                // covering six values, grouped separately per folder. An empty folder list adds no
                // records at all.
                foreach (string codeDossier in listeCodeDossier)
                {
                    resultConversion = ConvertitListeValeursVariablesEnListeEnregistrements(codeDossier, listeValeursALire);

                    result.Merge(resultConversion);

                    // Stops at the first folder whose conversion fails. Records gathered for
                    // earlier folders stay in listeEnregistrements.
                    if (!result.IsSuccess) break;

                    listeEnregistrements.AddRange(resultConversion.Value);
                }
            }
            else
            {
                // With no folder list, each value's own CodeDossier decides which record it joins.
                resultConversion = ConvertitListeValeursVariablesEnListeEnregistrements(listeValeursALire);
                result.Merge(resultConversion);

                if (result.IsSuccess)
                {
                    listeEnregistrements.AddRange(resultConversion.Value);
                }
            }

            // The read runs even if a conversion failed, using whatever records were gathered so
            // far, possibly none. Its outcome is merged into result, and no values are returned
            // unless everything succeeded.
            var resultLecture = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService.LireValeursDictionnaires(listeEnregistrements);

            result.Merge(resultLecture);

            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                // Values are rebuilt from the records the read returned, so their order and
                // grouping follow those records rather than the order of listeValeursALire.
                resultat.Value = ConvertiListeEnregistrementsEnListeValeursVariables(resultLecture.Value); 
            }
            
            return resultat;
        }

        /// <summary>
        /// Null or empty input returns a successful result with nothing saved and no context copy.
        /// </summary>
        public Data.SimpleBusinessResultV2 EnregistrerListeValeurVariables(Progiciel.ServiceModel.ExternalContextV1 context, string codeDossier, List<ValeurVariableV1> listeValeursAEnregistrer)
        {
            Data.SimpleBusinessResultV2 resultat = new Data.SimpleBusinessResultV2();
            if (Compta.Common.ApplicationHelper.EstModeFAH || listeValeursAEnregistrer == null || !listeValeursAEnregistrer.Any())
            {
                return resultat;
            }
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            // Values sharing a dictionary, Exercice, Indice, Objet and TypeEcriture are merged
            // into one record for the given folder before saving.
            var resultConversion = ConvertitListeValeursVariablesEnListeEnregistrements(codeDossier,listeValeursAEnregistrer);
            resultat.Merge(resultConversion, COSimpleBusinessResultV2.Erreur);
            // Conversion fails when the variable definitions for the given dictionary codes cannot
            // be loaded. In that case nothing is sent to EnregistrerListeEnregistrements.
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            // Violations raised while converting are merged into the returned result and stop the
            // save, and the caller's codeDossier is applied to every item.
            resultat.Merge(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService.EnregistrerListeEnregistrements(resultConversion.Value), COSimpleBusinessResultV2.Erreur);

            return resultat;
        }
        #endregion

        /// <summary>
        /// Convenience overload for records whose folder comes from each value's own CodeDossier.
        /// </summary>
        private static Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>> ConvertitListeValeursVariablesEnListeEnregistrements(List<ValeurVariableV1> listeValeursVariables)
        {
            return ConvertitListeValeursVariablesEnListeEnregistrements(null, listeValeursVariables);
        }
        /// <summary>
        /// Builds one Enregistrement per distinct key made of CodeDico, folder, Exercice, Indice,
        /// Objet and TypeEcriture. Each value becomes a VariableValeur in its record, typed by
        /// looking up its variable definition. The list must be non-null, because it is enumerated
        /// to collect dictionary codes before any check.
        /// </summary>
        private static Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>> ConvertitListeValeursVariablesEnListeEnregistrements(string codeDossier, List<ValeurVariableV1> listeValeursVariables)
        {
            var resultat = new Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>>();
            // Checked again here because this helper is also reached from paths that test the flag
            // themselves, and it keeps the method returning an empty list rather than querying the
            // business layer.
            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                resultat.Value = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>();
                return resultat;
            }

            // Loads the definitions of all variables of the dictionaries being written, so that
            // each value's technical type can be looked up. Duplicate dictionary codes are passed
            // on as they are.
            var typesVariables = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService.ChargerListeVariablePourConversion(listeValeursVariables.Select(valeurVar => valeurVar.CodeDictionnaire).ToList());
            resultat.Merge(typesVariables);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            // A successful load with a null list yields no records at all, even though values were
            // supplied.
            if (typesVariables.Value == null)
            {
                resultat.Value = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>();
                return resultat;
            }
            var listeEnregistrements = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement>();
            foreach (ValeurVariableV1 item in listeValeursVariables)
            {
                // The method's codeDossier, when not null, overrides every value's CodeDossier,
                // and the records are keyed on the resulting folder.
                var dossier = codeDossier ?? item.CodeDossier;
                string typeEcriture = DonneTypeEcriture(item.TypeEcriture);

                // Finds an existing record with the same key by a linear scan. String parts
                // compare case-insensitively, while Exercice and Indice compare with ==. For
                // example, values (D1, "abc", Exercice 2, Indice 0) and (d1, "ABC", Exercice 2,
                // Indice 0), with the same Objet and write type, join one record holding two
                // variables.
                var enregistrement = listeEnregistrements.Where(enregistrements => string.Equals(enregistrements.CodeDico, item.CodeDictionnaire, StringComparison.OrdinalIgnoreCase))
                                        .Where(enregistrements => string.Equals(enregistrements.CodeDossier, dossier, StringComparison.OrdinalIgnoreCase))
                                        .Where(enregistrements => enregistrements.Exercice == item.Exercice)
                                        .Where(enregistrements => enregistrements.Indice == item.Indice)
                                        .Where(enregistrements => string.Equals(enregistrements.Objet, item.Objet, StringComparison.OrdinalIgnoreCase))
                                        .Where(enregistrements => string.Equals(enregistrements.TypeEcriture, typeEcriture, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                //si l'enregistrement n'existe pas encore, on l'instancie
                if (enregistrement == null)
                {
                    // A new record takes the key parts of the first value that needed it, so its
                    // CodeDico and CodeDossier keep that value's casing.
                    enregistrement = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement();
                    enregistrement.CodeDico = item.CodeDictionnaire;
                    enregistrement.CodeDossier = dossier;
                    enregistrement.Exercice = item.Exercice;
                    enregistrement.Indice = item.Indice;
                    enregistrement.Objet = item.Objet;
                    enregistrement.TypeEcriture = typeEcriture;
                    enregistrement.ListeVariables = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur>();
                    listeEnregistrements.Add(enregistrement);
                }

                //on complète l'enregistrement candidat
                var variableValeurCandidate = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur();
                variableValeurCandidate.CodeVariable = item.CodeVariable;
                variableValeurCandidate.ValeurVariable = item.Valeur;
                // The variable type is matched case-insensitively on both dictionary code and
                // variable code. If no definition matches, FirstOrDefault yields the enum's
                // default value, which is what DonneTypeTechnique then receives.
                var typeVariable = typesVariables.Value.Where(varAvecType => string.Equals(varAvecType.CodeDico, item.CodeDictionnaire, StringComparison.OrdinalIgnoreCase) && string.Equals(varAvecType.Code, item.CodeVariable, StringComparison.OrdinalIgnoreCase))
                                                      .Select(varAvecType => varAvecType.Structure.TypeVariable).FirstOrDefault();
                variableValeurCandidate.TypeVariable = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoRules.DonneTypeTechnique(typeVariable);

                enregistrement.ListeVariables.Add(variableValeurCandidate);
            }
            resultat.Value = listeEnregistrements;
            return resultat;
        }

        /// <summary>
        /// Converts the contract write type into the business string form via GetDataValue.
        /// Creation maps to Debit, Majuscule to Credit and Modification to Modification. NonMaj,
        /// and any value without a case, maps to NonMaj.
        /// ConvertiListeEnregistrementsEnListeValeursVariables applies the reverse pairing.
        /// </summary>
        private static string DonneTypeEcriture(TypeEcritureV1 typeEcritureV1)
        {
            string typeEcriture;
            switch (typeEcritureV1)
            {
                case TypeEcritureV1.Creation:
                    typeEcriture = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Debit.GetDataValue();
                    break;
                case TypeEcritureV1.Majuscule:
                    typeEcriture = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Credit.GetDataValue();
                    break;
                case TypeEcritureV1.Modification:
                    typeEcriture = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Modification.GetDataValue();
                    break;
                default:
                    typeEcriture = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.NonMaj.GetDataValue();
                    break;
            }
            return typeEcriture;
        }

        /// <summary>
        /// Flattens records into one ValeurVariableV1 per stored variable, repeating the record's
        /// key fields on each item.
        /// </summary>
        private static List<ValeurVariableV1> ConvertiListeEnregistrementsEnListeValeursVariables(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement> listeEnregistrements)
        {
            List<ValeurVariableV1> listeValeurVariable = new List<ValeurVariableV1>();
            ValeurVariableV1 valeurVarV1;
            foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement enregistrement in listeEnregistrements)
            {
                // Records without a variable list are skipped, so they contribute nothing to the
                // output.
                if(enregistrement.ListeVariables != null)
                {
                    foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur variableValeur in enregistrement.ListeVariables)
                    {
                        valeurVarV1 = new ValeurVariableV1();
                        valeurVarV1.CodeDictionnaire = enregistrement.CodeDico;
                        valeurVarV1.CodeVariable = variableValeur.CodeVariable;
                        valeurVarV1.CodeDossier = enregistrement.CodeDossier;
                        valeurVarV1.Exercice = enregistrement.Exercice;
                        valeurVarV1.Indice = enregistrement.Indice;
                        valeurVarV1.Objet = enregistrement.Objet;
                        // The stored string is turned back into the business enum, then paired in
                        // reverse of DonneTypeEcriture: Debit gives Creation, Credit gives
                        // Majuscule, Modification stays Modification, and anything else gives
                        // NonMaj.
                        switch (Data.EnumHelper.GetValueOfEnum<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture>(enregistrement.TypeEcriture))
                        {
                            case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Debit:
                                    valeurVarV1.TypeEcriture = TypeEcritureV1.Creation;
                                break;
                            case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Credit:
                                valeurVarV1.TypeEcriture = TypeEcritureV1.Majuscule;
                                break;
                            case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Modification:
                                    valeurVarV1.TypeEcriture = TypeEcritureV1.Modification;
                                break;
                            default:
                                    valeurVarV1.TypeEcriture = TypeEcritureV1.NonMaj;
                                break;
                        }
                        valeurVarV1.Valeur = variableValeur.ValeurVariable;
                        listeValeurVariable.Add(valeurVarV1);
                    }
                }
            }
            return listeValeurVariable;
        }

        /// <summary>
        /// Takes no filter. Every subdivision the business service returns is mapped, and on
        /// failure Value stays unset.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<SubdivisionDicoV1>> ChargerListeSubdivisionDico(Progiciel.ServiceModel.ExternalContextV1 context)
        {
            Data.SimpleBusinessResultV2<List<SubdivisionDicoV1>> resultat = new Data.SimpleBusinessResultV2<List<SubdivisionDicoV1>>();
            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                resultat.Value = new List<SubdivisionDicoV1>();
                return resultat;
            }

            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService metier = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService();
            var result = metier.ChargerListeSousDivisionDico();
            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);
            if (result.IsSuccess)
            {
                resultat.Value = ConvertitListeSousDivisionDicoEnListeSubdivisionDicoV1(result.Value);
            }
            
            return resultat;
        }

        /// <summary>
        /// A null list becomes an empty list. Each item is added before its fields are set, which
        /// is safe because the list holds the same object reference.
        /// </summary>
        private static List<SubdivisionDicoV1> ConvertitListeSousDivisionDicoEnListeSubdivisionDicoV1(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SousDivisionDico> listeSousDivisionDico)
        {
            List<SubdivisionDicoV1> values = new List<SubdivisionDicoV1>();
            if (listeSousDivisionDico == null)
            {
                return values;
            }
            foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SousDivisionDico subdiv in listeSousDivisionDico)
                {
                SubdivisionDicoV1 subdivision = new SubdivisionDicoV1();
                values.Add(subdivision);
                subdivision.Code = subdiv.Code;
                subdivision.CodeDictionnaire = subdiv.CodeDictionnaire;
                subdivision.Libelle = subdiv.Libelle;
            }
            return values;
        }
        #region Depecation V3.0.0 (obsolete datant de la V2.0)

        /// <summary>
        /// Décode une valeur de variables de dictionnaires en une Description
        /// </summary>
        /// <param name="context">Contexte d'accès aux données</param>
        /// <param name="referenceValeur">Valeur de la variable à décoder</param>
        /// <returns>Résultat de retour du service, avec en Value la valeur décodée</returns>
        [Obsolete("Utilisez ValeursDicoExternalRules.DecodeReferenceValeur")]
        public Data.SimpleBusinessResultV2<DescriptionVariableV1> DecodeReferenceValeur(Progiciel.ServiceModel.ExternalContextV1 context, string referenceValeur)
        {
            // Unlike the other entry points, this method does not check EstModeFAH. It always
            // copies the context and decodes through ValeursDicoExternalRules, and it never adds
            // violations.
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            return new Data.SimpleBusinessResultV2<DescriptionVariableV1> { Value = ValeursDicoExternalRules.DecodeReferenceValeur(referenceValeur) };
        }

        #endregion
        /// <summary>
        /// Delegates the merge of two associates to the static business FusionnerAssocies.
        /// CreateFrom turns the business result into a SimpleBusinessResultV2 using the Erreur
        /// kind.
        /// </summary>
        public Data.SimpleBusinessResultV2 FusionnerAssocies(Progiciel.ServiceModel.ExternalContextV1 context, Guid associeAConserver, Guid associeASupprimer)
        {
            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                return new Data.SimpleBusinessResultV2();
            }

            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            var resultatsMetier = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService.FusionnerAssocies(associeAConserver, associeASupprimer);

            return Data.BusinessResultHelper.CreateFrom(resultatsMetier, COSimpleBusinessResultV2.Erreur);
        }

        /// <summary>
        /// Value starts as an empty list, so unlike the other readers it is never null, even on
        /// failure. The criteria are translated into business dictionaries, value criteria and
        /// content flags, and the result is filled from the business LireValeursDictionnaires.
        /// </summary>
        public Data.SimpleBusinessResultV2<List<DictionnaireV2>> LireValeursDictionnaires(Progiciel.ServiceModel.ExternalContextV1 contexte, CriteresDictionnairesV1 criteres)
        {
            Data.SimpleBusinessResultV2<List<DictionnaireV2>> resultat = new Data.SimpleBusinessResultV2<List<DictionnaireV2>>()
            {
                Value = new List<DictionnaireV2>()
            };

            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                return resultat;
            }

            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);

            // criteres and criteres.CriteresValeurs are dereferenced directly, so both must be
            // non-null. A null or empty ListeCodeDico becomes an empty search list.
            List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicoRecherche=ConvertirListeCodeDicoEnListeDico(criteres.ListeCodeDico);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs criteresValeurs = ConvertirCriteresValeursV1EnCriteresValeurs(criteres.CriteresValeurs);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire contenuDictionnaire = ConvertirContenuDictionnaireV1EnContenuDictionnaire(criteres.ContenuDictionnaire);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable contenuVariable = ConvertirContenuVariableV1EnContenuVariable(criteres.ContenuVariable);

            Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> result = !Compta.Common.ApplicationHelper.EstModeFAH ?
                                    new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService().LireValeursDictionnaires(listeDicoRecherche, criteresValeurs, contenuDictionnaire, contenuVariable) :
                                    new Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>>();

            resultat.Merge(result, COSimpleBusinessResultV2.Erreur);

            // Dictionaries are added only when the merged result succeeded and the business list
            // is neither null nor empty.
            if (resultat.IsSuccess && !result.Value.IsNullOrEmpty())
            {
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire dictionnaire in result.Value)
                {
                    resultat.Value.Add(ConvertirDictionnaireEnDictionnaireV2(dictionnaire));
                }
            }

            return resultat;
        }
        
        /// <summary>
        /// Wraps each code in a Dictionnaire carrying only Code, the form the business search and
        /// purge calls take. Null or empty input gives an empty list.
        /// </summary>
        private static List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> ConvertirListeCodeDicoEnListeDico(List<string> listeCodeDico)
        {
            List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicoRecherche = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>();
            if (listeCodeDico != null && listeCodeDico.Count > 0)
            {
                foreach (string codeDico in listeCodeDico)
                {
                    listeDicoRecherche.Add(new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire() { Code = codeDico });
                }
            }
            return listeDicoRecherche;
        }
       
        /// <summary>
        /// Copies each criteria list reference across unchanged. Only TypesEcriture is converted
        /// element by element.
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs ConvertirCriteresValeursV1EnCriteresValeurs(CriteresValeursV1 criteresV1)
        {
            return new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs() { Exercices = criteresV1.Exercices
                                                                         , Dossiers = criteresV1.Dossiers
                                                                         , Associes = criteresV1.Associes
                                                                         , Utilisateurs = criteresV1.Utilisateurs
                                                                         , Activites = criteresV1.Activites
                                                                         , Indices = criteresV1.Indices
                                                                         , Subdivisions = criteresV1.Subdivisions
                                                                         , TypesEcriture = ConvertirListeTypeEcritureV1EnListeTypeEcriture(criteresV1.TypesEcriture) };
        }

        /// <summary>
        /// Each known V1 write type is paired with its business twin, using the same pairing as
        /// DonneTypeEcriture. A value without a case adds nothing, so the output can be shorter
        /// than the input.
        /// </summary>
        private static List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture> ConvertirListeTypeEcritureV1EnListeTypeEcriture(List<TypeEcritureV1> typeEcritureV1s)
        {
            List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture> liste = new List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture>();
            if (typeEcritureV1s != null && typeEcritureV1s.Count > 0)
            {
                foreach (TypeEcritureV1 type in typeEcritureV1s)
                {
                    switch (type)
                    {
                        case TypeEcritureV1.NonMaj:
                            liste.Add(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.NonMaj);
                            break;
                        case TypeEcritureV1.Creation:
                            liste.Add(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Debit);
                            break;
                        case TypeEcritureV1.Majuscule:
                            liste.Add(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Credit);
                            break;
                        case TypeEcritureV1.Modification:
                            liste.Add(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Modification);
                            break;
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Translates flags bit by bit, starting from Aucun. For example, Structure |
        /// ListeVariables gives both business flags, and any other V1 bits are dropped.
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire ConvertirContenuDictionnaireV1EnContenuDictionnaire(ContenuDictionnaireV1 contenuDictionnaireV1)
        {
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire valeur = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire.Aucun;
            if (contenuDictionnaireV1.HasFlag(ContenuDictionnaireV1.Structure))
            {
                valeur = valeur | Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire.Structure;
            }
            if (contenuDictionnaireV1.HasFlag(ContenuDictionnaireV1.ListeVariables))
            {
                valeur = valeur | Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire.ListeVariables;
            }
            return valeur;
        }

        /// <summary>
        /// Works like the dictionary-content translation. Structure and ListeDesValeurs are each
        /// carried over when set, and other bits are ignored.
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable ConvertirContenuVariableV1EnContenuVariable(ContenuVariableV1 contenuVariableV1)
        {
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable valeur = Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable.Aucun;
            if (contenuVariableV1.HasFlag(ContenuVariableV1.Structure))
            {
                valeur = valeur | Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable.Structure;
            }
            if (contenuVariableV1.HasFlag(ContenuVariableV1.ListeDesValeurs))
            {
                valeur = valeur | Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable.ListeDesValeurs;
            }
            return valeur;
        }

        /// <summary>
        /// Maps one dictionary with its variables and structure. Code and Libelle are copied as
        /// they are.
        /// </summary>
        private static DictionnaireV2 ConvertirDictionnaireEnDictionnaireV2(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire dictionnaire)
        {
            return new DictionnaireV2()
            {
                Code = dictionnaire.Code,
                Libelle = dictionnaire.Libelle,
                ListeVariables = ConvertirListeVariableEnListeVariableV2(dictionnaire.ListeVariables),
                Structure = ConvertirStructureDictionnaireEnStructureDictionnaireV1(dictionnaire.Structure)
            };
        }

        /// <summary>
        /// A null or empty variable list becomes an empty V2 list rather than null.
        /// </summary>
        private static List<VariableV2> ConvertirListeVariableEnListeVariableV2(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable> variables)
        {
            List<VariableV2> variablesV1 = new List<VariableV2>();
            if (variables != null && variables.Count > 0)
            {
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable variable in variables)
                {
                    variablesV1.Add(ConvertirVariableEnVariableV2(variable));
                }
            }
            return variablesV1;
        }

        /// <summary>
        /// Structure may come back null through ConvertirStructureVariableEnStructureVariableV1.
        /// ListeValeurs always comes back as a list.
        /// </summary>
        private static VariableV2 ConvertirVariableEnVariableV2(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable variable)
        {
            return new VariableV2() { Code = variable.Code, CodeDico = variable.CodeDico, StructureVariable = ConvertirStructureVariableEnStructureVariableV1(variable.Structure), ListeValeurs = ConvertirListeValeurVariableDicoEnListeValeurVariableDicoV1(variable.ListeValeurs) };
        }

        /// <summary>
        /// Returns null for a missing structure. Format, Reprise, Detail and VarPte are copied as
        /// they are, and only the variable type is translated.
        /// </summary>
        private static StructureVariableV1 ConvertirStructureVariableEnStructureVariableV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariable structureVariable)
        {
            if (structureVariable != null)
            {
                return new StructureVariableV1()
                {
                    Libelle = structureVariable.Libelle,
                    TypeVariable = ConvertirTypeVariableEnTypeVariableV1(structureVariable.TypeVariable),
                    Format = structureVariable.Format,
                    Liste = structureVariable.Liste,
                    Reprise = structureVariable.Reprise,
                    Detail = structureVariable.Detail,
                    VarPte = structureVariable.VarPte
                };
            }
            return null;
        }

        /// <summary>
        /// Starts from Aucun, so any business type without a case, including Aucun itself, stays
        /// Aucun.
        /// </summary>
        private static TypeVariableV1 ConvertirTypeVariableEnTypeVariableV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable typeVariable)
        {
            TypeVariableV1 typeVariableV1 = TypeVariableV1.Aucun;
            switch (typeVariable)
            {
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Logique:
                    typeVariableV1 = TypeVariableV1.Logique;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Numerique:
                    typeVariableV1 = TypeVariableV1.Numerique;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Montant:
                    typeVariableV1 = TypeVariableV1.Montant;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Alphanumerique:
                    typeVariableV1 = TypeVariableV1.Alphanumerique;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Date:
                    typeVariableV1 = TypeVariableV1.Date;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Periode:
                    typeVariableV1 = TypeVariableV1.Periode;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.SousDivision:
                    typeVariableV1 = TypeVariableV1.SousDivision;
                    break;
            }
            return typeVariableV1;
        }

        /// <summary>
        /// A null or empty list becomes an empty V1 list. Each element is mapped in order.
        /// </summary>
        private static List<ValeurVariableDicoV1> ConvertirListeValeurVariableDicoEnListeValeurVariableDicoV1(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico> valeurVariableDicos)
        {
            List<ValeurVariableDicoV1> valeurVariableDicosV1 = new List<ValeurVariableDicoV1>();
            if (valeurVariableDicos != null && valeurVariableDicos.Count > 0)
            {
                foreach (Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico valeurVariableDico in valeurVariableDicos)
                {
                    valeurVariableDicosV1.Add(ConvertirValeurVariableDicoEnValeurVariableDicoV1(valeurVariableDico));
                }
            }
            return valeurVariableDicosV1;
        }

        /// <summary>
        /// The element must be non-null. Exercice, Dossier, Associe and Utilisateur move to the
        /// Id-suffixed V1 properties, and Activite and Subdivision move to their Code-prefixed
        /// names.
        /// </summary>
        private static ValeurVariableDicoV1 ConvertirValeurVariableDicoEnValeurVariableDicoV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico valeur)
        {
            return new ValeurVariableDicoV1()
            {
                Valeur = valeur.Valeur,
                TypeEcriture = ConvertirTypeEcritureEnTypeEcritureV1(valeur.TypeEcriture),
                ExerciceId = valeur.Exercice,
                DossierId = valeur.Dossier,
                AssocieId = valeur.Associe,
                UtilisateurId = valeur.Utilisateur,
                CodeActivite = valeur.Activite,
                CodeSubdivision = valeur.Subdivision,
                Indice = valeur.Indice
            };
        }

        /// <summary>
        /// Starts from NonMaj, so NonMaj and any unlisted business value map to NonMaj.
        /// </summary>
        private static TypeEcritureV1 ConvertirTypeEcritureEnTypeEcritureV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture typeEcriture)
        {
            TypeEcritureV1 typeEcritureV1 = TypeEcritureV1.NonMaj;
            switch (typeEcriture)
            {
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Debit:
                    typeEcritureV1 = TypeEcritureV1.Creation;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Credit:
                    typeEcritureV1 = TypeEcritureV1.Majuscule;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.Modification:
                    typeEcritureV1 = TypeEcritureV1.Modification;
                    break;
            }
            return typeEcritureV1;
        }

        /// <summary>
        /// The structure must be non-null because it is dereferenced directly. Niveau is exposed
        /// only through this V2 path.
        /// </summary>
        private static StructureDictionnaireV1 ConvertirStructureDictionnaireEnStructureDictionnaireV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureDictionnaire structureDictionnaire)
        {
            // Anything other than Nominal becomes Standard, and anything other than Lanlavik
            // becomes Entreprise. This owner mapping differs from ChargerListeDictionnaire, which
            // turns anything other than Entreprise into Lanlavik.
            return new StructureDictionnaireV1() { TypeDictionnaire = structureDictionnaire.TypeDico == Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire.Nominal ? TypeDictionnaireV1.Nominal : TypeDictionnaireV1.Standard
                                                 , Cible = ConvertirCibleDictionnaireEnCibleDictionnaireV1(structureDictionnaire.Cible)
                                                 , EstPeriodique = structureDictionnaire.EstPeriodique
                                                 , EstTableau = structureDictionnaire.EstTableau
                                                 , Proprietaire = structureDictionnaire.Proprietaire == Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.IS ? TypeProprieteV1.Lanlavik : TypeProprieteV1.Entreprise
                                                 , Niveau = structureDictionnaire.Niveau
            };
        }

        /// <summary>
        /// Starts from Aucune, so Aucun and any target without a case map to Aucune, the same
        /// outcome as the switch in ChargerListeDictionnaire.
        /// </summary>
        private static CibleDictionnaireV1 ConvertirCibleDictionnaireEnCibleDictionnaireV1(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire cible)
        {
            CibleDictionnaireV1 cibleV1 = CibleDictionnaireV1.Aucune;
            switch (cible)
            {
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Exercice:
                    cibleV1 = CibleDictionnaireV1.Exercice;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Dossier:
                    cibleV1 = CibleDictionnaireV1.Dossier;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Utilisateur:
                    cibleV1 = CibleDictionnaireV1.Utilisateur;
                    break;
                case Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire.Associe:
                    cibleV1 = CibleDictionnaireV1.Associe;
                    break;
            }
            return cibleV1;
        }

        #region PurgerDictionnaires
        /// <summary>
        /// Builds the same dictionary list and value criteria as LireValeursDictionnaires, so the
        /// same non-null requirements on criteresV1 apply. The business purge result is then
        /// wrapped with the Erreur kind.
        /// </summary>
        public Data.SimpleBusinessResultV2 PurgerDictionnaires(Progiciel.ServiceModel.ExternalContextV1 contexte, CriteresDictionnairesV1 criteresV1)
        {
            if (Compta.Common.ApplicationHelper.EstModeFAH)
            {
                return new Data.SimpleBusinessResultV2();
            }

            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);
            List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicoRecherche = ConvertirListeCodeDicoEnListeDico(criteresV1.ListeCodeDico);
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs criteresValeurs = ConvertirCriteresValeursV1EnCriteresValeurs(criteresV1.CriteresValeurs);
            Data.BusinessResult resultPurge = new Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValDicoService().PurgerDictionnaires(listeDicoRecherche, criteresValeurs);
            return Data.BusinessResultHelper.CreateFrom(resultPurge, COSimpleBusinessResultV2.Erreur);
        }
        #endregion
    }
}
