namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Data.Expressions;


    /// <summary>
    /// Rules du Filtre évolué.
    /// </summary>
    public static class FiltreEvolueComptaRules
    {
        /// <summary>
        /// Nom du fichier de resx associé aux traductions des exceptions de ce fichier.
        /// </summary>
        private const string FiltreEvolueComptaResx = "ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta";

        /// <summary>
        /// Retourne <c>true</c> si le champ donné n'est pas un champ lié à l'info juridique. Il faut qu'il soit validé par les DicoValidatorFiltre.
        /// Cela sert à vérifier dans le couche WCF que le filtre est bien validé, de même que le champ NiveauCollaborateur que l'on ne veut plus
        /// et qui disparaitra lors de la prochaine validation.
        /// </summary>
        /// <param name="filterFieldId">ID du champ.</param>
        /// <returns><c>true</c> s'il s'agit d'un des champs de l'info juridique utilisable.</returns>
        public static bool EstAutreChamp(string filterFieldId)
        {
            return !string.Equals(filterFieldId, Constantes.FilterFieldId.CategRevenuId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.RegimeFiscalId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.FormeSocietaireId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.FormeJuridiqueId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.ActiviteId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.CategServiceId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.NiveauCollaborateurNePlusUtiliserId) &&
                !string.Equals(filterFieldId, Constantes.FilterFieldId.SubstitutionConditionVrai);
        }

        /// <summary>
        /// Retourne dans une <see cref="BusinessResult{T}"/> une liste contenant les CodeVariable (ex: " VAVA000000 ") du type indiqué (XXDDPPNNNN) qui existent à l'intérieur d'une <see cref="BusinessResult"/>.
        /// </summary>
        /// <param name="br">Le <see cref="BusinessResult"/>.</param>
        /// <returns>Le <see cref="BusinessResult{T}"/>.</returns>
        public static BusinessResult<List<string>> ExtraireCodeVariableInexistante(BusinessResult br)
        {
            BusinessResult<List<string>> resultat = new BusinessResult<List<string>>();
            resultat.Value = new List<string>();
            string code;

            // A null collection means no variable was reported missing, and the returned list
            // stays empty.
            BusinessViolationCollection listeViolationAsv = br.AllViolations(BusinessErrorKindsCompta.ValDico.VariableInexistante);

            if (listeViolationAsv != null)
            {
                foreach (Lanlavik.Data.Internal.BusinessViolation violationAsv in listeViolationAsv)
                {
                    // Takes the text between the first "[" and the first "]" of the message as the
                    // variable code. A message without brackets gives IndexOf = -1, so the start
                    // becomes 0 and the length goes negative, which makes Substring throw.
                    code = violationAsv.Message.Substring(violationAsv.Message.IndexOf("[", StringComparison.OrdinalIgnoreCase) + 1, violationAsv.Message.IndexOf("]", StringComparison.OrdinalIgnoreCase) - violationAsv.Message.IndexOf("[", StringComparison.OrdinalIgnoreCase) - 1);
                    // Each code is kept once, so a variable reported several times gives a single
                    // entry and a single warning.
                    if (resultat.Value.IndexOf(code) == -1)
                    {
                        resultat.Value.Add(code);
                        resultat.AddWarning(BusinessErrorKindsCompta.ValDico.VariableInexistante, violationAsv.Message);
                    }
                }

                // The violations are taken out of the source result so that a missing variable no
                // longer counts as an error there. The caller sees it only as the warnings copied
                // into the returned result.
                while (listeViolationAsv.Count != 0)
                {
                    // The first element of the extracted collection is removed from br.Violations
                    // before it is dropped from the local collection, so both stay in step until
                    // the local one is empty.
                    br.Violations.Remove(listeViolationAsv[0]);
                    listeViolationAsv.RemoveAt(0);
                }
            }

            return resultat;
        }

        /// <summary>
        /// <para>Évalue le filtre spécifié.</para>
        /// <para>Ne mettre que les champs pour lesquels les ValeursReference existent, ou bien que
        /// les listeVariableInexistante ne soient pas présents.</para>
        /// </summary>
        /// <param name="filtre">Filtre.</param>
        /// <param name="champsAutorises">Champs autorisés.</param>
        /// <param name="listeVariableInexistante">Liste de variable inexistante.</param>
        /// <param name="valeursReference">Valeurs de référence.</param>
        /// <returns><c>true</c> si les valeurs de réference sont cohérentes avec le filtre, et <c>false</c> sinon.</returns>
        public static bool EstFiltreVerifie(IList<FilterElement> filtre, IList<FilterField> champsAutorises, List<string> listeVariableInexistante, ValeurReference valeursReference)
        {
            // By default the caller's filter and fields are used as they are. They are replaced
            // only when a substitution really took place.
            IList<FilterElement> filtreRemplace = filtre;
            IList<FilterField> champsAutorisees = champsAutorises;

            if (listeVariableInexistante != null)
            {
                // The substitution changes the filter elements, so it runs on a deep copy and the
                // caller's filter is left as it was.
                List<FilterElement> listeFiltreClone = new List<FilterElement>();
                CloneableManager.DeepCopy(filtre, listeFiltreClone);

                // The copy and the extra field are used only if at least one condition pointed at
                // a missing variable. Otherwise the original filter is evaluated.
                if (SubstituerConditionVariableInexistante(listeFiltreClone, listeVariableInexistante))
                {
                    filtreRemplace = listeFiltreClone;
                    List<FilterField> listeChampClone = new List<FilterField>();
                    CloneableManager.DeepCopy(champsAutorises, listeChampClone);

                    // A substituted condition refers to the always-true field, so that field must
                    // be among the allowed fields or the expression cannot be built. It is added
                    // only if it is not already there, so it is never listed twice.
                    FilterField champConditionVrai = DonnerChampConditionVrai();
                    if (listeChampClone.Find(c => string.Equals(c.Id, champConditionVrai.Id)) == null)
                    {
                        listeChampClone.Add(champConditionVrai);
                    }

                    champsAutorisees = listeChampClone;
                }
            }

            // Builds the expression from the filter and the allowed fields, compiles it into a
            // predicate on ValeurReference, and applies it to the given reference values.
            return ExpressionManager.GetPredicate<ValeurReference>(ExpressionHelper.BuildExpression(filtreRemplace, champsAutorisees))(valeursReference);
        }

        /// <summary>
        /// Donne l'information juridique qui n'est pas déjà dans les sous-critères du filtre évolue, et ne sont pas les champs de l'info juridique autorisés sur le filtre évolué.
        /// </summary>
        /// <param name="filtre">Filtre dont on vérifie si un sous-critère n'est pas un champ lié à l'information juridique et utilisable.</param>
        /// <returns>La liste de champ qui n'est pas un champ autorisé et n'est pas déjà dans le filtre.</returns>
        private static IList<Filter> DonnerListeAutresChamps(FilterElement filtre)
        {
            List<Filter> retour = new List<Filter>();

            // A leaf is returned only if it is not a legal-information field or the substitution
            // field. A group is searched recursively, and an element with neither a filter nor a
            // group gives an empty list.
            if (filtre.Filter != null)
            {
                if (EstAutreChamp(filtre.Filter.FilterFieldId))
                {
                    retour.Add(filtre.Filter);
                }
            }
            else if (filtre.Group != null)
            {
                if (filtre.Group.Filters != null)
                {
                    foreach (FilterElement filterEnfant in filtre.Group.Filters)
                    {
                        foreach (Filter filterField in DonnerListeAutresChamps(filterEnfant))
                        {
                            // Duplicates are removed by field id, so a variable used in several
                            // sub-criteria of a group appears only once, and the first occurrence
                            // wins.
                            if (EstAutreChamp(filterField.FilterFieldId) && !retour.Exists(fe => string.Equals(fe.FilterFieldId, filterField.FilterFieldId)))
                            {
                                retour.Add(filterField);
                            }
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Donne la liste de variable dictionnaire du filtre qui n'est pas déjà dans le filtre existant.
        /// </summary>
        /// <param name="filtreExistant">Le critère demandés.</param>
        /// <returns>La liste de champ qui n'est pas un champ autorisé et n'est pas déjà dans le filtre.</returns>
        public static List<Filter> DonnerListeAutresChamps(IList<FilterElement> filtreExistant)
        {
            // Returns the dictionary-variable or configured-data conditions of the whole filter,
            // with no duplicates and in the order they first appear. This order sets the indexes
            // used later in ListeVarDicoValeur and ListeDonneeParametreeChemin.
            List<Filter> retour = new List<Filter>();

            if (filtreExistant != null)
            {
                foreach (FilterElement champ in filtreExistant)
                {
                    foreach (Filter filterEnfant in DonnerListeAutresChamps(champ))
                    {
                        // Duplicates are also removed across top-level elements, because each
                        // element is deduplicated only within itself.
                        if (!retour.Exists(fe => string.Equals(fe.FilterFieldId, filterEnfant.FilterFieldId)))
                        {
                            retour.Add(filterEnfant);
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Substitue les champs inapplicables du filtre avec des conditions toujours vraies.
        /// </summary>
        /// <param name="filtreExistant">Le filtre evolue de compta.</param>
        /// <param name="estPrestataire">Indique si le modèle de dossier est prestataire.</param>
        /// <param name="estNiveauCollaInterdit">Indique si le chemin interdit le niveau collaborateur.</param>
        /// <returns><c>true</c> si l'une des conditions du filtre evolue est inapplicable, <c>false</c> Sinon.</returns>
        public static bool SubstituerConditionPrestataireInapplicable(IList<FilterElement> filtreExistant, bool estPrestataire, bool estNiveauCollaInterdit)
        {
            bool retour = false;

            if (filtreExistant != null)
            {
                // Every element is visited without stopping at the first match, so all
                // inapplicable conditions are replaced in one pass.
                foreach (FilterElement champ in filtreExistant)
                {
                    if (SubstituerConditionPrestataireInapplicable(champ, estPrestataire, estNiveauCollaInterdit))
                    {
                        retour = true;
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Substitue les champs inapplicables du filtre avec des conditions toujours vraies.
        /// </summary>
        /// <param name="filtreExistant">Le filtre evolue de compta.</param>
        /// <param name="listeVariableInexistante">Variables inexistantes.</param>
        /// <returns><c>true</c> si l'une des conditions du filtre evolue est inapplicable, <c>false</c> Sinon.</returns>
        public static bool SubstituerConditionVariableInexistante(IList<FilterElement> filtreExistant, List<string> listeVariableInexistante)
        {
            bool retour = false;

            if (filtreExistant != null)
            {
                // The loop does not stop early, because each element may hold conditions that
                // still need replacing.
                foreach (FilterElement champ in filtreExistant)
                {
                    if (SubstituerConditionVariableInexistante(champ, listeVariableInexistante))
                    {
                        retour = true;
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Substitue les champs inapplicables du filtre avec des conditions toujours vraies.
        /// </summary>
        /// <param name="filtre">Filtre à modifier.</param>
        /// <param name="listeVariableInexistante">Variables inexistantes.</param>
        /// <returns><c>true</c> si l'une des conditions du filtre evolue est inapplicable, <c>false</c> Sinon.</returns>
        public static bool SubstituerConditionVariableInexistante(FilterElement filtre, List<string> listeVariableInexistante)
        {
            bool retour = false;

            // This method modifies the filter in place. An element with no leaf is taken to be a
            // group, and its Filters must not be null.
            if (filtre.Filter != null)
            {
                // The field id is compared exactly with the listed references. A condition is
                // replaced only when its id matches a missing variable.
                if (listeVariableInexistante.IndexOf(filtre.Filter.FilterFieldId) != -1)
                {
                    // The leaf becomes "SubstitutionConditionVrai = true". The reference value
                    // sets that field to true, so the condition always holds and does not change
                    // the result of its group.
                    filtre.Filter.FilterFieldId = Constantes.FilterFieldId.SubstitutionConditionVrai;
                    filtre.Filter.Criterion = Criterion.Equal;
                    filtre.Filter.Value = true;
                    retour = true;
                }
            }
            else
            {
                foreach (FilterElement filterEnfant in filtre.Group.Filters)
                {
                    if (SubstituerConditionVariableInexistante(filterEnfant, listeVariableInexistante))
                    {
                        retour = true;
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Substitue le filtre inapplicable si un champ du filtre n'est pas utilisable par le prestataire compatible ou non.
        /// </summary>
        /// <param name="filtre">Le filtre à décoder.</param>
        /// <param name="estPrestataire">Indique si le modèle de dossier est prestataire.</param>
        /// <param name="estNiveauCollaInterdit">Indique si le chemin interdit le niveau collaborateur.</param>
        /// <returns><c>true</c> Si un des champs est inapplicable, <c>false</c> Sinon.</returns>
        private static bool SubstituerConditionPrestataireInapplicable(FilterElement filtre, bool estPrestataire, bool estNiveauCollaInterdit)
        {
            bool retour = false;

            if (filtre.Filter != null)
            {
                // && binds tighter than | here, so the second test reads (!estPrestataire |
                // estNiveauCollaInterdit) && field is NiveauCollaborateur. Activity and service
                // category are replaced only when the file is not a service provider. The
                // collaborator level is replaced when the file is not a provider or when the path
                // forbids it.
                if ((!estPrestataire && (string.Equals(filtre.Filter.FilterFieldId, Constantes.FilterFieldId.CategServiceId)
                   || string.Equals(filtre.Filter.FilterFieldId, Constantes.FilterFieldId.ActiviteId))) || (!estPrestataire | estNiveauCollaInterdit && string.Equals(filtre.Filter.FilterFieldId, Constantes.FilterFieldId.NiveauCollaborateurNePlusUtiliserId)))
                {
                    filtre.Filter.FilterFieldId = Constantes.FilterFieldId.SubstitutionConditionVrai;
                    filtre.Filter.Criterion = Criterion.Equal;
                    filtre.Filter.Value = true;
                    retour = true;
                }
                else if (string.Equals(filtre.Filter.FilterFieldId, Constantes.FilterFieldId.SubstitutionConditionVrai))
                {
                    retour = true;
                }
            }
            else
            {
                // As in the variable version, an element with no leaf is treated as a group, and
                // its Filters must not be null.
                foreach (FilterElement filterEnfant in filtre.Group.Filters)
                {
                    if (SubstituerConditionPrestataireInapplicable(filterEnfant, estPrestataire, estNiveauCollaInterdit))
                    {
                        retour = true;
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Retourne <c>true</c> si le filtre évolué possède des critères non individualisable: catégorie de service, activité, niveau collaborateur.
        /// Retourne aussi <c>true</c> si l'expression du filtre n'a pas été évaluée à cause des versions du module Filtre et du module GroupesEtId impossible à faire correspondre.
        /// </summary>
        /// <param name="filtre">Filtre à utiliser.</param>
        /// <returns><c>true</c> s'il y a des critères non individualisable. <c>false</c> sinon.</returns>
        public static bool PossedeCritereNonIndiv(FiltreEvolueCompta filtre)
        {
            bool possede = false;
            // A null condition list has no non-individualisable criteria. The search stops at the
            // first one found.
            if (filtre.AssistantCondition != null)
            {
                foreach (FilterElement champ in filtre.AssistantCondition)
                {
                    if (PossedeCritereNonIndiv(champ))
                    {
                        possede = true;
                        break;
                    }
                }
            }

            return possede;
        }

        /// <summary>
        /// Retourne <c>true</c> si le filtre évolué possède des critères non individualisable: catégorie de service, activité, niveau collaborateur.
        /// Retourne aussi <c>true</c> si l'expression du filtre n'a pas été évaluée à cause des versions du module Filtre et du module GroupesEtId impossible à faire correspondre.
        /// </summary>
        /// <param name="element">Élément de filtre à vérifier.</param>
        /// <returns><c>true</c> s'il y a des critères non individualisable. <c>false</c> sinon.</returns>
        private static bool PossedeCritereNonIndiv(FilterElement element)
        {
            // Only the field id of a leaf decides the result. An element with neither a filter nor
            // a group gives false.
            if (element.Filter != null)
            {
                return EstCritereNonIndiv(element.Filter.FilterFieldId);
            }
            else if (element.Group != null)
            {
                if (element.Group.Filters != null)
                {
                    foreach (FilterElement filterInterne in element.Group.Filters)
                    {
                        if (PossedeCritereNonIndiv(filterInterne))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Vérifie si le champ donné fait partie de ceux nécessitant minimum la catégorie de service (prestataire ou non) ou le niveau collaborateur.
        /// </summary>
        /// <param name="filterFieldId">ID du champ.</param>
        /// <returns><c>true</c> s'il ne s'agit pas d'un champ individualisable.</returns>
        private static bool EstCritereNonIndiv(string filterFieldId)
        {
            // These are the same three fields that SubstituerConditionPrestataireInapplicable may
            // replace for a non-provider file or a forbidden path.
            return string.Equals(filterFieldId, Constantes.FilterFieldId.NiveauCollaborateurNePlusUtiliserId) ||
                string.Equals(filterFieldId, Constantes.FilterFieldId.CategServiceId) ||
                string.Equals(filterFieldId, Constantes.FilterFieldId.ActiviteId);
        }

        /// <summary>
        /// Donne le paramètre de la FenetreChoixVariableDictionnaire pour le filtre évolué.
        /// </summary>
        /// <returns>Le paramètre de la fenêtre de choix des variables.</returns>
        public static ParamSelectionVariable DonnerParamFenetreChoixVariableDictionnaire()
        {
            ParamSelectionVariable parametre = new ParamSelectionVariable();
            parametre.ListeTypeObjet = new List<CibleDictionnaire>() {
                CibleDictionnaire.Compte,
                CibleDictionnaire.Library
            };
            parametre.ListeTypeDico = new List<TypeDictionnaire>() {
                TypeDictionnaire.Dossier
            };
            parametre.ListeTypeVariable = new List<TypeVariable>() {
                TypeVariable.Logique,
                TypeVariable.Alphanumerique,
                TypeVariable.Date,
                TypeVariable.Montant,
                TypeVariable.Taux
            };
            parametre.ListeTypePeriodicite = new List<TypePeriodicite>() {
                TypePeriodicite.Exercice,
                TypePeriodicite.Ouvert
            };
            parametre.MontrerChoixPeriode = true;

            return parametre;
        }

        /// <summary>
        /// Donne une valeur par défaut en fonction du type de variable du dictionnaire.
        /// </summary>
        /// <param name="typeVariable">Type de la variable.</param>
        /// <returns>Valeur en fonction du type.</returns>
        public static object DonnerValeurParDefaut(TypeVariable typeVariable)
        {
            // Montant and Taux give the decimal 0m, and Booleen gives false. Chaine, Date and any
            // other type give null.
            switch (typeVariable)
            {
                case TypeVariable.Alphanumerique:
                    return null;
                case TypeVariable.Logique:
                    return false;
                case TypeVariable.Montant:
                case TypeVariable.Taux:
                    return 0m;
                case TypeVariable.Date:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Donne le champ permettant d'avoir une condition toujours vrai, qui remplace les conditions invalides pour certaines raisons (par exemple, un sous-critère ayant une variable dictionnaire inexistante).
        /// </summary>
        /// <returns>Le champ de condition de substitution.</returns>
        private static FilterField DonnerChampConditionVrai()
        {
            // A new field is built on each call. Callers compare it by Id, so two instances with
            // the same Id count as the same field.
            return new FilterField()
            {
                Id = Constantes.FilterFieldId.SubstitutionConditionVrai,
                FieldType = FieldType.Boolean,
                Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.SubstitutionConditionVrai"),
                AllowedCriteria = Criterion.Equal,
                Path = "SubstitutionConditionVrai"
            };
        }

        /// <summary>
        /// Donne la liste des champs autorisés du filtre évolué.
        /// </summary>
        /// <param name="filtreExistant">Le filtre existant.</param>
        /// <param name="estPrestataire">Indique s'il s'agit d'un dossier prestataire ou non.</param>
        /// <param name="estNiveauCollaInterdit">Indique si le chemin interdit le niveau collaborateur.</param>
        /// <param name="fournisseurFiltreEvolueCompta">FournisseurFiltreEvolueCompta.</param>
        /// <param name="fournisseurDictionnaire">Fournisseur du dictionnaire.</param>
        /// <param name="proposerDonneesParametrees">Indique si la liste doit contenir les données paramétrées ou toutes les variables dictionnaires.</param>
        /// <returns>La liste des champs.</returns>
        public static BusinessResult<IList<FilterField>> DonnerListeChampsAutorises(IList<FilterElement> filtreExistant, bool estPrestataire, bool estNiveauCollaInterdit, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire, bool proposerDonneesParametrees)
        {
            // The legal-information fields are always offered first, in a fixed order. Any
            // dictionary fields are appended after them, and DefinirTypeChamp relies on the count
            // taken at that point.
            BusinessResult<IList<FilterField>> retour = new BusinessResult<IList<FilterField>>();
            retour.Value = new List<FilterField>();

            FilterField champ;

            // Info Juridique
            champ = new FilterField();
            champ.Id = Constantes.FilterFieldId.CategRevenuId;
            champ.Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.CategRevenu");
            champ.LookupKind = "CFGIP.General.CategorieRevenuAdvancedFilter";
            champ.AllowedCriteria = AdvancedFilterHelper.CriterionLookupKindWithBelong;
            champ.Path = "CategRevenuId";
            retour.Value.Add(champ);

            champ = new FilterField();
            champ.Id = Constantes.FilterFieldId.RegimeFiscalId;
            champ.Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.RegimeFiscal");
            champ.LookupKind = "CFGIP.General.RegimeFiscalAdvancedFilter";
            champ.AllowedCriteria = AdvancedFilterHelper.CriterionLookupKindWithBelong;
            champ.Path = "RegimeFiscalId";
            retour.Value.Add(champ);

            champ = new FilterField();
            champ.Id = Constantes.FilterFieldId.FormeSocietaireId;
            champ.Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.FormeSocietaire");
            champ.LookupKind = "CFGIP.General.TypeDenomination";
            champ.AllowedCriteria = Criterion.Equal | Criterion.Encoding;
            champ.Path = "FormeSocietaireId";
            retour.Value.Add(champ);

            champ = new FilterField();
            champ.Id = Constantes.FilterFieldId.FormeJuridiqueId;
            champ.Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.FormeJuridique");
            champ.LookupKind = "CFGIP.General.CategorieJuridiqueAdvancedFilter";
            champ.AllowedCriteria = AdvancedFilterHelper.CriterionLookupKindWithBelong;
            champ.Path = "FormeJuridiqueId";
            retour.Value.Add(champ);

            // Activity and service category can be chosen only on a service-provider file.
            if (estPrestataire)
            {
                champ = new FilterField();
                champ.Id = Constantes.FilterFieldId.ActiviteId;
                champ.Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.Activite");
                champ.LookupKind = "CFGIP.General.ActiviteAdvancedFilter";
                champ.AllowedCriteria = AdvancedFilterHelper.CriterionLookupKindWithBelong;
                champ.Path = "ActiviteId";
                retour.Value.Add(champ);

                champ = new FilterField();
                champ.Id = Constantes.FilterFieldId.CategServiceId;
                champ.Label = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.CategService");
                champ.LookupKind = "CFGIP.General.CategorieServiceAdvancedFilter";
                champ.AllowedCriteria = AdvancedFilterHelper.CriterionLookupKindWithBelong;
                champ.Path = "CategServiceId";
                retour.Value.Add(champ);
            }

            // As in the private overload, && binds tighter than |. The substitution runs, and
            // changes filtreExistant in place, only for a non-provider file or a forbidden path.
            // The always-true field is offered when a condition was, or already had been,
            // replaced.
            if (!estPrestataire | estNiveauCollaInterdit && SubstituerConditionPrestataireInapplicable(filtreExistant, estPrestataire, estNiveauCollaInterdit))
            {
                retour.Value.Add(DonnerChampConditionVrai());
            }

            if (filtreExistant != null)
            {
                // Configured data and dictionary variables exclude each other. Only one of the two
                // lists of extra fields is built.
                if (proposerDonneesParametrees)
                {
                    BusinessResult<List<FilterField>> listeChampResult = DonnerListeDonneeParametree(filtreExistant, fournisseurFiltreEvolueCompta);
                    retour.Merge(listeChampResult);
                    // Configured-data fields are added only when no error came up, counting
                    // earlier merges into retour.
                    if (retour.IsSuccess && listeChampResult.Value != null)
                    {
                        retour.Value.AddRange(listeChampResult.Value);
                    }
                }
                else
                {
                    // Variables inconnues
                    List<Filter> listeFilterVariableDico = DonnerListeAutresChamps(filtreExistant);
                    if (listeFilterVariableDico.HasElement())
                    {
                        List<string> listeReferenceVariableDico = new List<string>();
                        // Records where the dictionary fields start in retour.Value. Example: with
                        // 4 legal fields plus Activite and CategService, the first variable is at
                        // index 6.
                        int nbElementAvantInsertionVarDico = retour.Value.Count;
                        int indVariable = 0;

                        foreach (Filter filterField in listeFilterVariableDico)
                        {
                            // decoderReferenceResult.Value is read right after the merge, with no
                            // success check, so a reference that cannot be decoded has to return a
                            // non-null value.
                            BusinessResult<DescriptionVariable> decoderReferenceResult = ValDicoRules.DecodeReferenceValeur(filterField.FilterFieldId, fournisseurDictionnaire);
                            retour.Merge(decoderReferenceResult);
                            listeReferenceVariableDico.Add(ValeursDicoRules.CodeReferenceVariable(decoderReferenceResult.Value.CodeDictionnaire, decoderReferenceResult.Value.CodeVariable));

                            champ = new FilterField();
                            champ.Id = filterField.FilterFieldId;
                            champ.Label = filterField.FilterFieldId;
                            // The path points at the variable's position in ListeVarDicoValeur.
                            // DonnerValeurReference fills that list in the same order, using
                            // DonnerListeAutresChamps on the same filter.
                            champ.Path = "ListeVarDicoValeur[" + indVariable.ToString(CultureInfo.InvariantCulture) + "]";
                            indVariable++;
                            retour.Value.Add(champ);
                        }

                        BusinessResult<List<Variable>> listeVariableResult = fournisseurFiltreEvolueCompta.ChargerListeVariableDepuisReferences(listeReferenceVariableDico);
                        retour.Merge(listeVariableResult);
                        if (listeVariableResult.IsSuccess && listeVariableResult.Value != null)
                        {
                            // The types are set only when the variables were loaded. Otherwise the
                            // dictionary fields keep their default FieldType.
                            retour.Merge(DefinirTypeChamp(retour.Value, listeFilterVariableDico, listeReferenceVariableDico, nbElementAvantInsertionVarDico, listeVariableResult.Value));
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Définit le <see cref="FieldType"/> des variables dictionnaires
        /// en fonction de son <see cref="Variable"/>.
        /// </summary>
        /// <param name="listeChampAutorise">Liste des champs autorisés.</param>
        /// <param name="listeFilterVariableDico">Liste de filtres de variable.</param>
        /// <param name="listeReferenceVariableDico">Liste de référence des variables dico.</param>
        /// <param name="nbElementAvantInsertionVarDico">Nombre de champs présents avant l'ajout des variables dico.</param>
        /// <param name="listeVariable">Liste des variables.</param>
        /// <returns>Le résultat.</returns>
        private static BusinessResult DefinirTypeChamp(IList<FilterField> listeChampAutorise, List<Filter> listeFilterVariableDico, List<string> listeReferenceVariableDico, int nbElementAvantInsertionVarDico, List<Variable> listeVariable)
        {
            BusinessResult resultat = new BusinessResult();

            // Index i of the references matches the field at nbElementAvantInsertionVarDico + i
            // and the filter at i, because all three lists were filled in the same loop.
            for (int indElement = 0; indElement < listeReferenceVariableDico.Count; indElement++)
            {
                Variable variable = listeVariable.Find(v => string.Equals(ValeursDicoRules.CodeReferenceVariable(v.CodeDico, v.Code), listeReferenceVariableDico[indElement]));
                if (variable != null)
                {
                    BusinessResult<FieldType> typeChampResult = ConvertirTypeVariableVersFieldType(variable.Structure.TypeVariable);
                    resultat.Merge(typeChampResult);
                    // resultat collects every conversion. After the first unsupported type, later
                    // fields are not typed either.
                    if (resultat.IsSuccess)
                    {
                        listeChampAutorise[nbElementAvantInsertionVarDico + indElement].FieldType = typeChampResult.Value;
                    }
                }
                else
                {
                    // A variable that is not in the dictionary is only a warning. Its type is then
                    // guessed from the value saved in the condition.
                    resultat.AddWarning(BusinessErrorKindsCompta.ValDico.VariableInexistante, BusinessErrorResCompta.ValDico.VariableInexistantFmt, listeReferenceVariableDico[indElement]);
                    DefinirTypeChampNonTrouve(listeChampAutorise[nbElementAvantInsertionVarDico + indElement], listeFilterVariableDico[indElement].Value);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donne le FieldType en fonction de la valeur de comparaison donnée arbitairement.
        /// </summary>
        /// <param name="champNonTrouve">Champ non trouvé en paramètre.</param>
        /// <param name="valeurComparaison">Valeur pour avoir le bon type.</param>
        private static void DefinirTypeChampNonTrouve(FilterField champNonTrouve, object valeurComparaison)
        {
            // Types are tested from the stored comparison value. A null value or any other type
            // falls back to Boolean.
            if (valeurComparaison is bool)
            {
                champNonTrouve.FieldType = FieldType.Boolean;
            }
            else if (valeurComparaison is decimal)
            {
                champNonTrouve.FieldType = FieldType.Decimal;
            }
            else if (valeurComparaison is int)
            {
                champNonTrouve.FieldType = FieldType.Integer;
            }
            else if (valeurComparaison is string)
            {
                champNonTrouve.FieldType = FieldType.String;
            }
            else if (valeurComparaison is DateTime)
            {
                champNonTrouve.FieldType = FieldType.Date;
            }
            else
            {
                champNonTrouve.FieldType = FieldType.Boolean;
            }
        }

        /// <summary>
        /// Donne les données paramétrées du filtre évolué, dont les anciennes variables dico sont reconnues comme données en premier lieu.
        /// </summary>
        /// <param name="filtreExistant">Le filtre existant.</param>
        /// <param name="fournisseurFiltreEvolueCompta">Le fournisseur des données.</param>
        /// <returns>La liste des champs du filtre évolué.</returns>
        private static BusinessResult<List<FilterField>> DonnerListeDonneeParametree(IList<FilterElement> filtreExistant, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta)
        {
            BusinessResult<List<FilterField>> resultat = new BusinessResult<List<FilterField>>();
            resultat.Value = new List<FilterField>();
            List<Filter> listeFilterVariableDico = DonnerListeAutresChamps(filtreExistant);

            // Données paramétrée
            BusinessResult<Dictionary<string, DonneeValorisee>> donneeResult = fournisseurFiltreEvolueCompta.ChargerListeDonneeDefinitionDepuisChemin(listeFilterVariableDico.Select(filtre => filtre.FilterFieldId).ToList());
            resultat.Merge(donneeResult);

            // Fields are built only when the provider returned at least one definition. Otherwise
            // no configured-data field is offered, even for an unknown path.
            if (resultat.IsSuccess && !donneeResult.Value.IsNullOrEmpty())
            {
                int indInsereDonneeParametree = 0;
                FilterField loChamp;
                foreach (var listeFilters in listeFilterVariableDico)
                {
                    DonneeValorisee donnee;
                    // Each path is looked up on its own. A path missing from the dictionary gives
                    // a warning and a field typed from its stored value, so one missing item does
                    // not block the others.
                    bool donneeExiste = donneeResult.Value.TryGetValue(listeFilters.FilterFieldId, out donnee);
                    if (donneeExiste)
                    {
                        resultat.Value.Add(new FilterField()
                        {
                            Id = listeFilters.FilterFieldId,
                            Label = listeFilters.FilterFieldId,
                            Path = "ListeDonneeParametreeValeur[" + indInsereDonneeParametree + "]",
                            FieldType = ConvertirTypeDonneeParamVersFieldType(donnee.TypeDonnee)
                        });
                    }
                    else
                    {
                        // Données paramétrée inexistante en base
                        resultat.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.DonneeParametreeInexistante", listeFilters.FilterFieldId);

                        // Si impossible de retrouver la donnée paramétrée, recherche le type à partir de la valeur stockée dans le filtre
                        loChamp = new FilterField()
                        {
                            Id = listeFilters.FilterFieldId,
                            Label = listeFilters.FilterFieldId,
                            Path = "ListeDonneeParametreeValeur[" + indInsereDonneeParametree + "]"
                        };

                        // Unlike DefinirTypeChampNonTrouve, a value of another type or a null
                        // value leaves FieldType at its default.
                        if (listeFilters.Value is bool)
                        {
                            loChamp.FieldType = FieldType.Boolean;
                        }
                        else if (listeFilters.Value is decimal)
                        {
                            loChamp.FieldType = FieldType.Decimal;
                        }
                        else if (listeFilters.Value is int)
                        {
                            loChamp.FieldType = FieldType.Integer;
                        }
                        else if (listeFilters.Value is string)
                        {
                            loChamp.FieldType = FieldType.String;
                        }
                        else if (listeFilters.Value is DateTime)
                        {
                            loChamp.FieldType = FieldType.Date;
                        }

                        resultat.Value.Add(loChamp);
                    }

                    indInsereDonneeParametree++;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donne la liste des valeurs par défaut d'une liste de variables dico.
        /// </summary>
        /// <param name="listeVarDicoId">Liste des variables.</param>
        /// <param name="fournisseurFiltreEvolue">Fournisseur de la liste des variables.</param>
        /// <param name="fournisseurDictionnaire">Fournisseur du dictionnaire.</param>
        /// <param name="avecErreurSiVariableInexistante">Indique si l'on ajoute une erreur si une variable est inexistante.</param>
        /// <returns>La liste des valeurs par défaut.</returns>
        public static BusinessResult<List<object>> DonnerListeValeurParDefaut(List<string> listeVarDicoId, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolue, IFournisseurDictionnaire fournisseurDictionnaire, bool avecErreurSiVariableInexistante)
        {
            BusinessResult<List<object>> resultat = new BusinessResult<List<object>>();
            List<object> listeValeurParDefaut = new List<object>();
            resultat.Value = listeValeurParDefaut;

            BusinessResult<List<Variable>> listeVariableResult = fournisseurFiltreEvolue.ChargerListeVariableDepuisReferences(listeVarDicoId);
            resultat.Merge(listeVariableResult);

            if (resultat.IsSuccess)
            {
                if (listeVariableResult.Value != null)
                {
                    // The output list has one entry per reference, in the same order: a default
                    // value if the variable was found, null if not. A decoding failure stops the
                    // loop and leaves the list shorter.
                    for (int indRef = 0; indRef < listeVarDicoId.Count; indRef++)
                    {
                        BusinessResult<DescriptionVariable> decoderReferenceResult = ValDicoRules.DecodeReferenceValeur(listeVarDicoId[indRef], fournisseurDictionnaire);
                        resultat.Merge(decoderReferenceResult);
                        if (!decoderReferenceResult.IsSuccess)
                        {
                            break;
                        }

                        bool variableTrouvee = RechercherVariable(decoderReferenceResult.Value, listeVariableResult.Value, listeValeurParDefaut);

                        if (!variableTrouvee)
                        {
                            listeValeurParDefaut.Add(null);
                        }

                        // & evaluates both operands. An error is added only when the caller asks
                        // for one, and DonnerValeurReferenceDictionnaire then turns it into a
                        // warning.
                        if (!variableTrouvee & avecErreurSiVariableInexistante)
                        {
                            resultat.AddError(BusinessErrorKindsCompta.ValDico.VariableInexistante, BusinessErrorResCompta.ValDico.VariableInexistantFmt, listeVarDicoId[indRef]);
                        }
                    }
                }
                else
                {
                    // A null variable list is reported as a single error. The text uses the list's
                    // ToString, not the references it holds.
                    resultat.AddError(BusinessErrorKindsCompta.ValDico.VariableInexistante, BusinessErrorResCompta.ValDico.VariableInexistantFmt, listeVarDicoId.ToString());
                }
            }

            return resultat;
        }

        /// <summary>
        /// Recherche la variable correspondant à la description puis ajoute une valeur par défaut dans la liste associée.
        /// </summary>
        /// <param name="descriptionVariable">Description de variable qu'il faut trouver.</param>
        /// <param name="listeVariable">Liste des variables sur laquelle on recherche.</param>
        /// <param name="listeValeurParDefaut">Liste de valeur par défaut.</param>
        /// <returns>Vrai si trouvée, faux sinon.</returns>
        private static bool RechercherVariable(DescriptionVariable descriptionVariable, List<Variable> listeVariable, List<object> listeValeurParDefaut)
        {
            bool variableTrouvee = false;
            // Only the first variable whose code and dictionary code both match is used. Exactly
            // one default value is added when it is found.
            foreach (Variable variable in listeVariable)
            {
                if (string.Equals(variable.Code, descriptionVariable.CodeVariable) && string.Equals(variable.CodeDico, descriptionVariable.CodeDictionnaire))
                {
                    listeValeurParDefaut.Add(DonnerValeurParDefaut(variable.Structure.TypeVariable));
                    variableTrouvee = true;
                    break;
                }
            }

            return variableTrouvee;
        }

        /// <summary>
        /// Donne le ValeurReference associée au filtre évolué.
        /// </summary>
        /// <param name="filtreExistant">Contient le contenu utilisé par le filtre évolué.</param>
        /// <param name="typeEcriture">Le type d'écriture indique à quel période appartiennent les données comptables.</param>
        /// <param name="exerciceP">Permet d'initialiser les informations de période.</param>
        /// <param name="fournisseurValDico">Le fournisseur pour accéder aux valeurs du dictionnaire.</param>
        /// <param name="fournisseurFiltreEvolue">Le fournisseur du filtre évolué.</param>
        /// <param name="fournisseurDictionnaire">Le fournisseur du dictionnaire.</param>
        /// <param name="estPrestataire">Indique si le modèle attribué au dossier est un modèle prestataire.</param>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="entreprise">Entreprise contenant l'information juridique, le code du compte, etc.</param>
        /// <param name="listeVariableInexistante">Liste des variables inexistantes.</param>
        /// <param name="utiliserDonneesParametrees">Indique si l'on utilise les données parametrees.</param>
        /// <param name="utiliserValeursDonneesParametrees">Indique si la valeur de données paramétrées doit provenir des valeurs de base ou de l'existant.</param>
        /// <returns>La valeur de référence.</returns>
        public static BusinessResult<ValeurReference> DonnerValeurReference(FiltreEvolueCompta filtreExistant, TypeEcriture typeEcriture, Exercice exerciceP, IFournisseurValDico fournisseurValDico, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolue, IFournisseurDictionnaire fournisseurDictionnaire, bool estPrestataire, Guid dossierId, Entreprise entreprise, out List<string> listeVariableInexistante, bool utiliserDonneesParametrees, UtiliserValeursBase utiliserValeursDonneesParametrees)
        {
            BusinessResult<ValeurReference> resultat = new BusinessResult<ValeurReference>();
            // Stays null unless reading the dictionary values finds at least one missing variable.
            listeVariableInexistante = null;
            resultat.Value = new ValeurReference();
            resultat.Value.ListeVarDicoValeur = new List<object>();
            resultat.Value.ListeVarDicoId = new List<string>();

            // Cherche les variables dico utilisées dans le filtre pour avoir la valeur de la variable
            if (filtreExistant.PossedeVariableDico)
            {
                foreach (Filter filterField in DonnerListeAutresChamps(filtreExistant.AssistantCondition))
                {
                    resultat.Value.ListeVarDicoId.Add(filterField.FilterFieldId);
                }
            }
            else if (utiliserDonneesParametrees)
            {
                // Cherche les données paramétrées utilisées dans le filtre pour avoir la valeur de la variable
                resultat.Value.ListeDonneeParametreeChemin = new List<string>();
                resultat.Value.ListeDonneeParametreeValeur = new List<object>();
                foreach (Filter filterField in DonnerListeAutresChamps(filtreExistant.AssistantCondition))
                {
                    resultat.Value.ListeDonneeParametreeChemin.Add(filterField.FilterFieldId);
                }
            }

            // Remplit pour l'utiliser dans l'expression
            if (resultat.IsSuccess && entreprise != null)
            {
                RenseignerInfosJuridiques(entreprise, resultat.Value);
                if (estPrestataire)
                {
                    // Provider files get the fixed collaborator level 9 for the
                    // NiveauCollaborateur conditions.
                    resultat.Value.NiveauCollaId = 9;
                }

                // Configured-data values are read with ListeDonneeParametreeChemin, which is null
                // if the filter holds dictionary variables. That list was set only in the branch
                // above.
                if (utiliserDonneesParametrees)
                {
                    // The values come back in path order, which matches the
                    // ListeDonneeParametreeValeur[n] paths of the fields.
                    BusinessResult<List<object>> valeurDonneesParameteresResult = RecupererValeursDonneesParametrees(resultat.Value.ListeDonneeParametreeChemin, fournisseurFiltreEvolue, utiliserValeursDonneesParametrees);
                    resultat.Merge(valeurDonneesParameteresResult);
                    if (resultat.IsSuccess && !valeurDonneesParameteresResult.Value.IsNullOrEmpty())
                    {
                        resultat.Value.ListeDonneeParametreeValeur = valeurDonneesParameteresResult.Value;
                    }
                }
                else
                {
                    BusinessResult<List<string>> listeVariablesInexistantesResult = DonnerValeurReferenceDictionnaire(typeEcriture, exerciceP, fournisseurValDico, fournisseurFiltreEvolue, fournisseurDictionnaire, dossierId, resultat.Value);
                    resultat.Merge(listeVariablesInexistantesResult);
                    if (resultat.IsSuccess && !listeVariablesInexistantesResult.Value.IsNullOrEmpty())
                    {
                        listeVariableInexistante = listeVariablesInexistantesResult.Value;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Renseigne la ValeurReference suivant les informations juridiques de l'entreprise.
        /// </summary>
        /// <param name="entreprise">L'entreprise.</param>
        /// <param name="valeurInfoJuridique">Valeur de l'info juridique.</param>
        private static void RenseignerInfosJuridiques(Entreprise entreprise, ValeurReference valeurInfoJuridique)
        {
            valeurInfoJuridique.FormeSocietaireId = entreprise.Description.TypeEntreprise;
            // Always true, so the conditions replaced by SubstitutionConditionVrai = true are
            // always met.
            valeurInfoJuridique.SubstitutionConditionVrai = true;

            // Each criterion is filled only when the company has a value. Otherwise the reference
            // field keeps its default, and a condition on it compares against that default.
            if (entreprise.Description.RegimeFiscal.HasValue)
            {
                valeurInfoJuridique.RegimeFiscalId = RegimeFiscalRules.CreerEntityKeyRegimeFiscal(entreprise.Description.RegimeFiscal.Value);
            }

            if (!string.IsNullOrEmpty(entreprise.Description.CategorieJuridique))
            {
                valeurInfoJuridique.FormeJuridiqueId = Lanlavik.CFGIP.General.Rules.Parametres.Tiers.CategorieJuridiqueRules.CreerEntityKeyCategorieJuridique(entreprise.Description.CategorieJuridique);
            }

            if (!string.IsNullOrEmpty(entreprise.Description.CategorieRevenu))
            {
                valeurInfoJuridique.CategRevenuId = CategorieRevenuRules.CreerEntityKeyCategorieRevenu(entreprise.Description.CategorieRevenu);
            }

            if (!entreprise.Description.InformationsComptables.CategorieServiceId.IsNullOrEmpty())
            {
                valeurInfoJuridique.CategServiceId = CategorieServiceRules.CreerEntityKeyCategorieService(entreprise.Description.InformationsComptables.CategorieServiceId.Value);
            }

            if (!entreprise.Description.InformationsComptables.CodeActiviteId.IsNullOrEmpty())
            {
                valeurInfoJuridique.ActiviteId = ActiviteRules.CreerEntityKeyActivite(entreprise.Description.InformationsComptables.CodeActiviteId.Value);
            }
        }

        /// <summary>
        /// Donne les valeurs des données paramétrées à partir de leur chemin.
        /// </summary>
        /// <param name="listeDonneeParametreeChemin">Chemins des données paramétrées.</param>
        /// <param name="fournisseurFiltreEvolue">Fournisseur de la liste des variables.</param>
        /// <param name="utiliserDonneesParametrees">Valeurs depuis les données de base ou les données existantes.</param>
        /// <returns>Le résultat avec la liste.</returns>
        private static BusinessResult<List<object>> RecupererValeursDonneesParametrees(List<string> listeDonneeParametreeChemin, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolue, UtiliserValeursBase utiliserDonneesParametrees)
        {
            BusinessResult<List<object>> resultat = new BusinessResult<List<object>>();
            resultat.Value = new List<object>();

            BusinessResult<Dictionary<string, DonneeValorisee>> donneeResult = fournisseurFiltreEvolue.ChargerListeDonneeValeurDepuisChemin(utiliserDonneesParametrees, listeDonneeParametreeChemin);
            resultat.Merge(donneeResult);
            if (resultat.IsSuccess && !donneeResult.Value.IsNullOrEmpty())
            {
                foreach (var chemin in listeDonneeParametreeChemin)
                {
                    // The indexer throws if the provider left out a requested path. So the
                    // dictionary must hold every path whenever it is not empty.
                    DonneeValorisee donnee = donneeResult.Value[chemin];
                    object valeurChamp = DonneeValoriseeRules.ObtenirValeur(donnee);
                    // An unset boolean is read as false, so a boolean condition can still be
                    // evaluated.
                    if (valeurChamp == null && donnee != null && donnee.TypeDonnee == EnumTypeDonnee.Bool)
                    {
                        valeurChamp = false;
                    }
                    else if (donnee != null && donnee.TypeDonnee == EnumTypeDonnee.Entier && valeurChamp != null && valeurChamp is decimal)
                    {
                        // Dans le WCF le fait de renvoyer la valeur passe par un redécimal pour la sérialisation
                        valeurChamp = Convert.ToInt32(valeurChamp, CultureInfo.InvariantCulture);
                    }

                    resultat.Value.Add(valeurChamp);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donne les valeurs dictionnaires.
        /// </summary>
        /// <param name="typeEcriture">Le type d'écriture, il indiquera à quel période appartiennent les données comptables.</param>
        /// <param name="exerciceP">Permet d'initialiser les informations de période.</param>
        /// <param name="fournisseurValDico">Le fournisseur pour accéder aux valeurs du dictionnaire.</param>
        /// <param name="fournisseurFiltreEvolue">Le fournisseur du filtre évolué.</param>
        /// <param name="fournisseurDictionnaire">Le fournisseur du dictionnaire.</param>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="valeurReference">Valeur de référence pour compléter avec les variables dictionnaires.</param>
        /// <returns>Le résultat.</returns>
        private static BusinessResult<List<string>> DonnerValeurReferenceDictionnaire(TypeEcriture typeEcriture, Exercice exerciceP, IFournisseurValDico fournisseurValDico, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolue, IFournisseurDictionnaire fournisseurDictionnaire, Guid dossierId, ValeurReference valeurReference)
        {
            BusinessResult<List<string>> resultat = new BusinessResult<List<string>>();
            List<object> privListeValeurParDefeaut = new List<object>();
            if (valeurReference.ListeVarDicoId.HasElement())
            {
                BusinessResult<List<object>> privValeurParDefautResult = DonnerListeValeurParDefaut(valeurReference.ListeVarDicoId, fournisseurFiltreEvolue, fournisseurDictionnaire, true);
                // Missing variables are moved from errors to warnings and remembered, so the
                // filter can still be evaluated with their conditions replaced.
                BusinessResult<List<string>> variablesInexistantesResult = ExtraireCodeVariableInexistante(privValeurParDefautResult);
                if (variablesInexistantesResult.Value != null && variablesInexistantesResult.Value.HasElement())
                {
                    resultat.Value = variablesInexistantesResult.Value;
                }

                // Merged after the extraction, so only the remaining errors make resultat fail.
                resultat.Merge(privValeurParDefautResult);
                resultat.Merge(variablesInexistantesResult);
                if (resultat.IsSuccess && privValeurParDefautResult.Value != null)
                {
                    privListeValeurParDefeaut = privValeurParDefautResult.Value;
                }
            }

            if (resultat.IsSuccess && valeurReference.ListeVarDicoId.HasElement())
            {
                // The default values found above are passed in, which gives an unset variable a
                // value of the right type.
                BusinessResult<List<object>> listeValeurVariableResult = ValDicoRules.LireListeValeurVariable(valeurReference.ListeVarDicoId, privListeValeurParDefeaut, dossierId, typeEcriture, exerciceP, fournisseurValDico);
                // Only the side effect of the extraction is needed here. The missing-variable
                // errors are removed before the merge so they do not make resultat fail.
                ExtraireCodeVariableInexistante(listeValeurVariableResult);/* Laisser ici car cela permet de retirer du result les erreurs de variables inexistantes pour ajouter à l'autre result les warnings de variables dico inexistantes. */
                resultat.Merge(listeValeurVariableResult);
                if (listeValeurVariableResult.Value != null)
                {
                    // Values are copied in the order of ListeVarDicoId, so the index in
                    // ListeVarDicoValeur[n] matches. The returned list must have at least that
                    // many elements.
                    for (int indRef = 0; indRef < valeurReference.ListeVarDicoId.Count; indRef++)
                    {
                        valeurReference.ListeVarDicoValeur.Add(listeValeurVariableResult.Value[indRef]);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Convertit le type de la variable dico en un type <see cref="FieldType"/>.
        /// </summary>
        /// <param name="typeVariableDico">Le type de la variable à convertir.</param>
        /// <returns>Le type <see cref="FieldType"/>.</returns>
        public static BusinessResult<FieldType> ConvertirTypeVariableVersFieldType(TypeVariable typeVariableDico)
        {
            BusinessResult<FieldType> result = new BusinessResult<FieldType>();

            switch (typeVariableDico)
            {
                case TypeVariable.Alphanumerique:
                    result.Value = FieldType.String;
                    break;
                case TypeVariable.Logique:
                    result.Value = FieldType.Boolean;
                    break;
                case TypeVariable.Date:
                    result.Value = FieldType.Date;
                    break;
                case TypeVariable.Montant:
                case TypeVariable.Taux:
                    result.Value = FieldType.Decimal;
                    break;
                // Any other variable type is refused with an error, and the field is then left
                // without a type.
                default:
                    result.AddError(BusinessErrorKindsCompta.FiltreEvolueCompta.TypeDonneeIncompatible, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta.ErreurTypeDonneeIncompatible"));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Convertit le type de la donnée de paramétrage en un type <see cref="FieldType"/>.
        /// </summary>
        /// <param name="typeDonnee">Le type de la donnée de paramétrage.</param>
        /// <returns>Le type <see cref="FieldType"/>.</returns>
        public static FieldType ConvertirTypeDonneeParamVersFieldType(EnumTypeDonnee typeDonnee)
        {
            FieldType retour;

            switch (typeDonnee)
            {
                case EnumTypeDonnee.Bool:
                    retour = FieldType.Boolean;
                    break;
                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    retour = FieldType.Date;
                    break;
                case EnumTypeDonnee.Decimal:
                case EnumTypeDonnee.Monetaire:
                    retour = FieldType.Decimal;
                    break;
                case EnumTypeDonnee.Entier:
                    retour = FieldType.Integer;
                    break;
                // Any other type of configured data is treated as a string.
                default:
                    retour = FieldType.String;
                    break;
            }

            return retour;
        }

        /// <summary>
        /// Donne la liste des types utilisés pour les conditions du filtre évolué.
        /// </summary>
        /// <returns>La liste des types.</returns>
        public static List<Type> DonnerListeTypePourCondition()
        {
            List<Type> retour = new List<Type>();
            retour.Add(typeof(CategorieRevenu));
            retour.Add(typeof(RegimeFiscal));
            retour.Add(typeof(TypeDenomination));
            retour.Add(typeof(CategorieJuridique));
            retour.Add(typeof(CategorieService));
            retour.Add(typeof(Activite));
            return retour;
        }

        /// <summary>
        /// Donne la liste des types utilisés pour le FiltreEvolue.
        /// </summary>
        /// <returns>La liste des types.</returns>
        public static List<Type> DonnerListeTypePourFiltreEvolueCompta()
        {
            // Only TypeDenomination is declared as a known type for (de)serialisation. This list
            // has to stay the same between SerialiserFiltreEvolue and DeserialiserFiltreEvolue.
            List<Type> retour = new List<Type>();
            retour.Add(typeof(TypeDenomination));
            return retour;
        }

        /// <summary>
        /// Sérialise le filtre évolue en chaine XML.
        /// </summary>
        /// <param name="filtre">Le filtre.</param>
        /// <returns>Le filtre en chaine XML.</returns>
        public static string SerialiserFiltreEvolue(List<FilterElement> filtre)
        {
            string retour = null;

            // A null filter gives null, not an empty XML document.
            if (filtre != null)
            {
                retour = DataContractSerializerHelper.SerializeObject(filtre, DonnerListeTypePourFiltreEvolueCompta());
            }

            return retour;
        }

        /// <summary>
        /// Donne l'objet filtre à partir d'une chaine XML.
        /// </summary>
        /// <param name="filtreXML">La chaine XML du filtre.</param>
        /// <returns>Filtre Evolué de Compta.</returns>
        public static List<FilterElement> DeserialiserFiltreEvolue(string filtreXML)
        {
            List<FilterElement> retour = null;

            // A null or empty string gives null, matching what SerialiserFiltreEvolue returns for
            // a null filter.
            if (!string.IsNullOrEmpty(filtreXML))
            {
                retour = DataContractSerializerHelper.Deserialize<List<FilterElement>>(filtreXML, DonnerListeTypePourFiltreEvolueCompta());
            }

            return retour;
        }
    }
}
