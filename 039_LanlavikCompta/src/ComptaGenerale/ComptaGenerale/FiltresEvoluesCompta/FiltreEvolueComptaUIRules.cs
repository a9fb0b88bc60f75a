using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Data.Internal;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.AdvancedFilter;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Classe Utilitaire pour la saisie de filtres évolués
    /// </summary>
    public static class FiltreEvolueComptaUIRules
    {
        /// <summary>
        /// Cette méthode ouvre la fenêtre de choix d'une variable dictionnaire
        /// et retourne un FilterField à ajouter aux possibilités du FilterControl
        /// </summary>
        /// <returns>Un FilterElement pouvant être ajouté au AdvancedFilterControl</returns>
        public static BusinessResult<FilterField> OuvrirFenetreChoixVariableDictionnaire()
        {
            BusinessResult<FilterField> result = new BusinessResult<FilterField>();

            ParamSelectionVariable paramAcces = FiltreEvolueComptaRules.DonnerParamFenetreChoixVariableDictionnaire();

            DialogResult resFentetreChoixVariable = SelectionVariableFormProxy.Instance.ShowDialog(paramAcces);

            // In EstModeFAH the chosen variable is ignored and an empty successful result is
            // returned, so callers must check Value for null.
            if ((resFentetreChoixVariable == DialogResult.OK) && !ApplicationHelper.EstModeFAH)
            {
                List<String> listeReference = new List<String>();
                listeReference.Add(paramAcces.Variable);
                BusinessResult<IEnumerable<Variable>> resultDonnerListeVariable = new ObjectContext(null).InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description).DonnerListeVariableDepuisReferences(listeReference);

                result.Merge(resultDonnerListeVariable);

                // An unknown reference gives no elements; the result then stays successful with a
                // null Value rather than reporting an error.
                if (result.IsSuccess && resultDonnerListeVariable.Value != null && resultDonnerListeVariable.Value.HasElement())
                {
                    //On vérifie la syntaxe entrée par l'utilisateur pour faire la recherche de filtre.
                    //On vérifie qu'il n'y a pas un dictionnaire virtuel
                    String variableAvecVirBaIndicator = ValeursDicoRules.DecodeSyntaxe(paramAcces.Variable).CodeDictionnaire;
                    // The dictionary code is taken from the decoded syntax only for this check;
                    // the field keeps the undecoded text as its Id.
                    if (ValDicoRules.EstDictionnaireVirtuel(variableAvecVirBaIndicator))
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.DictionnaireVirtuelNonAutorise"));
                    }
                    else
                    {
                        result.Value = new FilterField();

                        //On utilise Var et non variableAvecVir parce qu'on ne veut pas supprimer le BA au niveau du filtre mais plutot plus tard avant de faire la recherche car ca mènerait à des confusions
                        result.Value.Id = paramAcces.Variable;
                        result.Value.Label = paramAcces.Variable;

                        // Only the first returned variable's type is used; the list was requested
                        // with a single reference.
                        BusinessResult<FieldType> resultConvertir = FiltreEvolueComptaRules.ConvertirTypeVariableVersFieldType(resultDonnerListeVariable.Value.First().Structure.TypeVariable);
                        result.Merge(resultConvertir);
                        // If the type conversion fails, Value stays a FilterField with no
                        // FieldType set, so callers must check IsSuccess as well as Value.
                        if (result.IsSuccess)
                        {
                            result.Value.FieldType = resultConvertir.Value;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Cette méthode ouvre la fenêtre de choix de constituant de donnée paramétrée
        /// et retourne un FilterField à ajouter aux possibilités du FilterControl
        /// </summary>
        /// <returns>Un FilterElement pouvant être ajouté au AdvancedFilterControl</returns>
        public static BusinessResult<FilterField> OuvrirFenetreChoixDonneeParametree()
        {
            BusinessResult<FilterField> result = new BusinessResult<FilterField>();

            LookupHelper fenetre = LookupHelper.CreateHelper();

            try
            {
                fenetre.KindId = "CO.Common.DonneeParametrees.SelectionLookup";

                fenetre.SelectedKeys = new List<string>();
                fenetre.IsMultiSelection = false;

                //On initialise les paramètres du lookup
                SelectionElementParametrableLookupModule.LookupEvents[fenetre].Initialize += FiltreEvolueComptaUIRules_Initialize;

                if (fenetre.ShowDialog() == DialogResult.OK && fenetre.SelectedKeys.Count > 0)
                {
                    String kind = (String)fenetre.SelectedKeys[0];

                    //On demande le type de la formule choisie
                    BusinessResult<EnumTypeDonnee?> resultTypeDonnee = RecupererTypeDonnee(kind);
                    result.Merge(resultTypeDonnee);
                    if (result.IsSuccess)
                    {
                        //Si la formule choisie retourne un objet, l'utilisateur en veut un attribut
                        //=> on n'accepte pas ce cas et on laisse l'utilisateur choisir une autre formule
                        if (resultTypeDonnee.Value.HasValue)
                        {
                            result.Value = new FilterField()
                            {
                                Id = kind,
                                Label = kind,
                                AllowedCriteria = null,
                                FieldType = FiltreEvolueComptaUIRules.EnumTypeDonneeToFieldType(resultTypeDonnee.Value.Value),
                                DefaultCriterion = null,
                                IsComboField = false
                            };
                        }
                    }
                }
            }
            finally
            {
                SelectionElementParametrableLookupModule.LookupEvents[fenetre].Initialize -= FiltreEvolueComptaUIRules_Initialize;
                fenetre = null;
            }

            return result;
        }

        /// <summary>
        /// Permet de savoir le type de donnée de la donnée paramétrée passée en paramètre
        /// </summary>
        /// <param name="formuleAccesDonnee">Chemin d'accès de la donnée dont on veut connaitre le type</param>        
        /// <returns>Le type de donnée de la donnée paramétrée, null sinon</returns>
        public static BusinessResult<EnumTypeDonnee?> RecupererTypeDonnee(String formuleAccesDonnee)
        {
            BusinessResult<EnumTypeDonnee?> result = new BusinessResult<EnumTypeDonnee?>();

            BusinessResult<DonneeDefinitionPourDescripteur> resultExpression = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierExpressionEtObtenirDonneeEnCours(formuleAccesDonnee);
            result.Merge(resultExpression);
            // A successful check that returns no definition leaves Value null, which callers read
            // as an object-typed data item.
            if (result.IsSuccess && resultExpression.Value != null)
            {
                result.Value = resultExpression.Value.TypeDonnee;
            }

            return result;
        }

        /// <summary>
        /// Converti le type d'une donnee paramétrée en FieldType
        /// </summary>
        /// <param name="typeNoeudATransformer">Le type de la donnée paramétr</param>
        /// <returns>Le FieldType associé</returns>
        private static FieldType EnumTypeDonneeToFieldType(EnumTypeDonnee typeNoeudATransformer)
        {
            switch (typeNoeudATransformer)
            {
                case EnumTypeDonnee.Bool:
                    return FieldType.Boolean;
                case EnumTypeDonnee.Decimal:
                case EnumTypeDonnee.Monetaire:
                    return FieldType.Decimal;
                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    return FieldType.Date;
                case EnumTypeDonnee.String:
                    return FieldType.String;
                // Types not listed map to FieldType.Unknown rather than failing, so the field can
                // still be added.
                default:
                    return FieldType.Unknown;
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser le modèle de selection d'élément paramétrable
        /// </summary>
        /// <param name="sender">Source de l'evenement</param>
        /// <param name="e">Arguments de l'évenement</param>
        private static void FiltreEvolueComptaUIRules_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupSelectionElement> e)
        {
            e.Params.TypeElementRecherche = TypeElementSelection.Donnee;

            // Lookup is restricted to single data items: simple relations and singletons are
            // allowed, multiple relations and n-uple links are not.
            e.Params.ClassesRacine = null;
            e.Params.EstAvecClassesContexte = true;
            e.Params.EstAvecClassesDP = true;
            e.Params.TypeFiltre = TypeFiltreSelectionElement.Aucun;
            e.Params.EstRelationMultipleAutorise = false;
            e.Params.EstRelationSimpleAutorise = true;
            e.Params.EstAvecLiaisonsNuple = false;
            e.Params.EstAvecSingleton = true;
            e.Params.SelectionParDefaut = null;
        }

        /// <summary>
        /// Méthode qui permet de completer le path pour les paramètres dictionnaires dans le filtre évolué passé en paramètre
        /// </summary>
        /// <param name="filtreExistant">Le filtre dans lequel on veut modifier le path pour les paramètres dictionnaire</param>
        /// <param name="champsAutorises">Liste des champs autorisés dans le filtre évolué pour la recherche</param>
        public static void CompleterPathValeurDico(IList<FilterElement> filtreExistant, IList<FilterField> champsAutorises)
        {
            // clause avec les autres champs
            Int32 i = 0;
            // The index counts every other-field clause in order, not just matched ones, so a
            // clause with no allowed field still uses up a slot. For example, clauses A, B, C
            // where only C matches give C the path "ListeVarDicoValeur[2]".
            foreach (Filter curFilter in FiltreEvolueComptaRules.DonnerListeAutresChamps(filtreExistant))
            {
                foreach (FilterField fieldFor in champsAutorises)
                {
                    if (curFilter.FilterFieldId.Equals(fieldFor.Id))
                    {
                        // The invariant culture keeps the index as plain digits whatever the
                        // user's regional settings are.
                        fieldFor.Path = "ListeVarDicoValeur[" + i.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]";
                        break;
                    }
                }
                ++i;
            }

            return;
        }

        /// <summary>
        /// Méthode permettant d'initialiser les paramétres d'un lookup formes societaires
        /// </summary>
        /// <param name="parametres">Les parametres que l'on veut initialiser</param>
        public static void InitialiserLookupFormeSocietaire(TypeDenominationParams parametres)
        {
            // The list is replaced rather than appended to, so any existing denomination types are
            // discarded.
            parametres.TypeDenomination = new List<TypeDenomination>();
            parametres.TypeDenomination.Add(TypeDenomination.Particulier);
            parametres.TypeDenomination.Add(TypeDenomination.Societe);
        }

        /// <summary>
        /// Méthode permettant de donner le libellé en clair associé à un filtre évolué
        /// </summary>
        /// <param name="filtre"> filtre sur lequel on veut généré le libellé en clair</param>
        /// <param name="champsAutorises"> liste des champs autorises dans l'AdvancedFiter</param>
        /// <returns>Le libellé en clair attendu</returns>
        public static String DonnerLibelleEnClair(List<FilterElement> filtre, IList<FilterField> champsAutorises)
        {
            // The instance is created and thrown away; its constructor is called before the
            // literal expression is built.
            new RegimeFiscalView();
            ObjectContext objectContext = new ObjectContext(null);
            return objectContext
                   .InstanceFor<FilterLiteralExpressionAdapter>(FilterLiteralExpressionAdapter.Description)
                   .GetLiteralExpression(filtre, champsAutorises);
        }

        /// <summary>
        ///  Méthode permettant de donner le libellé en clair associé à un filtre évolué
        /// </summary>
        /// <param name="fournisseurFiltreEvolue">Fournisseur de filtre évolué</param>
        /// <param name="AssistantCondition">savedContext représentant un filtre</param>
        /// <param name="fournisseurDictionnaire">Le dictionnaire qui correspond au test de144121</param>
        /// <returns>le libellé en clair</returns>
        public static BusinessResult<String> ObtientLibelleClairCondition(IFournisseurFiltreEvolueCompta fournisseurFiltreEvolue, String AssistantCondition, IFournisseurDictionnaire fournisseurDictionnaire)
        {
            BusinessResult<String> result = new BusinessResult<string>();

            result.Value = String.Empty;
            // A null or empty saved condition gives a successful result with an empty label,
            // without deserializing.
            if (!String.IsNullOrEmpty(AssistantCondition))
            {
                // Deserializing needs the known types from DonnerListeTypePourCondition; a saved
                // condition using other types cannot be read back.
                List<FilterElement> filtres = DataContractSerializerHelper.Deserialize<List<FilterElement>>(AssistantCondition, FiltreEvolueComptaRules.DonnerListeTypePourCondition());

                // The overload's result replaces this one entirely, including its empty default
                // Value.
                result = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(fournisseurFiltreEvolue, filtres, fournisseurDictionnaire);
            }

            return result;
        }

        /// <summary>
        /// Méthode permettant de donner le libellé en clair associé à un filtre évolué
        /// </summary>
        /// <param name="fournisseurFiltreEvolue">Fournisseur de filtre évolué</param>
        /// <param name="filtres">Filtre sur lequel on veut connaitre le libellé en clair</param>
        /// <param name="fournisseurDictionnaire">Le dictionnaire qui correspond au test de144121</param>
        /// <returns>le libellé en clair</returns>
        public static BusinessResult<String> ObtientLibelleClairCondition(IFournisseurFiltreEvolueCompta fournisseurFiltreEvolue, List<FilterElement> filtres, IFournisseurDictionnaire fournisseurDictionnaire)
        {
            BusinessResult<String> result = new BusinessResult<string>();

            result.Value = String.Empty;
            if (!EnumerableHelper.IsNullOrEmpty(filtres))
            {
                // Rights for the description are granted only in Production mode.
                Boolean possedeDroitsDesc = (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Production);

                // A null dictionary provider is passed on as the last flag, so this call can run
                // without a dictionary.
                BusinessResult<IList<FilterField>> resultFields = FiltreEvolueComptaRules.DonnerListeChampsAutorises(filtres, possedeDroitsDesc, false, fournisseurFiltreEvolue, fournisseurDictionnaire, fournisseurDictionnaire == null);
                
                result.Merge(resultFields);

                // If the allowed fields cannot be obtained, the label stays empty and the errors
                // are carried in the result.
                if (resultFields.IsSuccess)
                {
                    List<FilterField> champsAutorises = new List<FilterField>();
                    champsAutorises.AddRange(resultFields.Value);

                    List<FilterElement> filtreEvolueToString = filtres;
                    if (filtreEvolueToString != null)
                    {
                        result.Value = FiltreEvolueComptaUIRules.DonnerLibelleEnClair(filtreEvolueToString, champsAutorises);
                    }
                }               
            }

            return result;
        }

    }
}
