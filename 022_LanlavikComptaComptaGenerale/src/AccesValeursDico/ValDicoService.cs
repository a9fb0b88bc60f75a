using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Service des valeurs des dictionnaires instancié par les services externes : chaque opération est passée au
    /// service <see cref="IValDicoService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ValDicoService
    {
        /// <summary>
        /// Service des valeurs des dictionnaires du contexte courant.
        /// </summary>
        private static IValDicoService Service
        {
            get { return ServiceProviderHelper<IValDicoService>.Instance; }
        }

        /// <summary>
        /// Variables des dictionnaires donnés.
        /// </summary>
        public BusinessResult<List<Variable>> ChargerListeVariable(List<string> listeCodeDictionnaire)
        {
            return Service.ChargerListeVariable(listeCodeDictionnaire);
        }

        /// <summary>
        /// Dictionnaires des codes donnés (tous les dictionnaires si la liste est nulle).
        /// </summary>
        public BusinessResult<List<Dictionnaire>> ChargerListeDictionnaire(List<string> listeCodeDictionnaire)
        {
            return Service.ChargerListeDictionnaire(listeCodeDictionnaire);
        }

        /// <summary>
        /// Valeurs des dictionnaires donnés selon les critères.
        /// </summary>
        public BusinessResult<List<Dictionnaire>> LireValeursDictionnaires(List<Dictionnaire> listeDicos, CriteresValeurs criteres, ContenuDictionnaire contenuDico, ContenuVariable contenuVariable)
        {
            return Service.LireValeursDictionnaires(listeDicos, criteres, contenuDico, contenuVariable);
        }

        /// <summary>
        /// Purge des valeurs des dictionnaires donnés selon les critères.
        /// </summary>
        public BusinessResult PurgerDictionnaires(List<Dictionnaire> listeDicos, CriteresValeurs criteres)
        {
            return Service.PurgerDictionnaires(listeDicos, criteres);
        }

        /// <summary>
        /// Sous-divisions des dictionnaires.
        /// </summary>
        public BusinessResult<List<SousDivisionDico>> ChargerListeSousDivisionDico()
        {
            return Service.ChargerListeSousDivisionDico();
        }

        /// <summary>
        /// Types des listes de variables.
        /// </summary>
        public BusinessResult<List<TypeListeVariable>> ChargerListeTypesListesVariables()
        {
            return Service.ChargerListeTypesListesVariables();
        }

        /// <summary>
        /// Eléments de la liste de variables donnée.
        /// </summary>
        public BusinessResult<List<ElementListeVariable>> ChargerListeElementsListeVariable(string codeListe)
        {
            return Service.ChargerListeElementsListeVariable(codeListe);
        }

        /// <summary>
        /// Variables des références données (DICO.VARIABLE...), dans l'ordre des références ; une référence sans variable
        /// n'en donne aucune.
        /// </summary>
        public BusinessResult<List<Variable>> ChargerListeVariableDepuisReferences(List<string> listeReferences)
        {
            BusinessResult<List<Variable>> result = new BusinessResult<List<Variable>> { Value = new List<Variable>() };
            foreach (string reference in listeReferences)
            {
                BusinessResult<Variable> brVariable = Service.ChargerVariableDepuisReference(reference);
                result.Merge(brVariable);
                if (!result.IsSuccess)
                {
                    break;
                }
                if (brVariable.Value != null)
                {
                    result.Value.Add(brVariable.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Création d'un dictionnaire : il est enregistré avec sa structure.
        /// </summary>
        public BusinessResult CreerDictionnaire(Dictionnaire dictionnaire)
        {
            return Service.EnregistrerValeursDictionnaires(new List<Dictionnaire> { dictionnaire });
        }

        /// <summary>
        /// Création d'une variable dans son dictionnaire (CodeDico), qui doit exister.
        /// </summary>
        public BusinessResult CreerVariable(Variable variable)
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<List<Dictionnaire>> brDictionnaires = Service.ChargerListeDictionnaire(new List<string> { variable.CodeDico });
            result.Merge(brDictionnaires);
            if (!result.IsSuccess)
            {
                return result;
            }

            Dictionnaire dictionnaire = brDictionnaires.Value == null ? null : brDictionnaires.Value.FirstOrDefault(dico => string.Equals(dico.Code, variable.CodeDico, StringComparison.OrdinalIgnoreCase));
            if (dictionnaire == null)
            {
                result.AddError(BusinessErrorKindsCompta.ValDico.VariableInexistante, BusinessErrorResCompta.ValDico.DictionnaireInexistantFmt, variable.CodeDico);
                return result;
            }

            // Le dictionnaire est enregistré avec la seule nouvelle variable.
            result.Merge(Service.EnregistrerValeursDictionnaires(new List<Dictionnaire>
            {
                new Dictionnaire { Code = dictionnaire.Code, Libelle = dictionnaire.Libelle, Structure = dictionnaire.Structure, ListeVariables = new List<Variable> { variable } }
            }));
            return result;
        }

        /// <summary>
        /// Variables des dictionnaires donnés, avec leur type, pour convertir des valeurs en enregistrements.
        /// </summary>
        public static BusinessResult<List<Variable>> ChargerListeVariablePourConversion(List<string> listeCodeDictionnaire)
        {
            return Service.ChargerListeVariable(listeCodeDictionnaire.Distinct(StringComparer.OrdinalIgnoreCase).ToList());
        }

        /// <summary>
        /// Enregistrement des valeurs regroupées par enregistrement (dictionnaire, dossier, exercice, indice, type d'écriture).
        /// </summary>
        public static BusinessResult EnregistrerListeEnregistrements(List<Enregistrement> listeEnregistrements)
        {
            return Service.EnregistrerEnregistrements(listeEnregistrements);
        }

        /// <summary>
        /// Lecture des valeurs des enregistrements donnés : pour chacun, les valeurs de son dictionnaire pour son dossier
        /// (code), son exercice (code), son indice et son type d'écriture ; seules les variables demandées sont rendues
        /// (toutes si l'enregistrement n'en demande aucune), chacune avec sa première valeur.
        /// </summary>
        public static BusinessResult<List<Enregistrement>> LireValeursDictionnaires(List<Enregistrement> listeEnregistrements)
        {
            BusinessResult<List<Enregistrement>> result = new BusinessResult<List<Enregistrement>> { Value = new List<Enregistrement>() };
            DossierService dossierService = new DossierService();
            ExerciceService exerciceService = new ExerciceService();
            foreach (Enregistrement enregistrement in listeEnregistrements)
            {
                BusinessResult<Dossier> brDossier = dossierService.ChargerDossierParCode(enregistrement.CodeDossier, NiveauContenuDossier.Minimal);
                result.Merge(brDossier);
                if (!result.IsSuccess)
                {
                    break;
                }
                if (brDossier.Value == null)
                {
                    // Un enregistrement d'un dossier inconnu n'a pas de valeur.
                    continue;
                }
                BusinessResult<Exercice> brExercice = exerciceService.DonnerExerciceParCode(brDossier.Value.Id, enregistrement.Exercice);
                result.Merge(brExercice);
                if (!result.IsSuccess)
                {
                    break;
                }

                CriteresValeurs criteres = new CriteresValeurs
                {
                    Dossiers = new List<Guid> { brDossier.Value.Id },
                    Exercices = brExercice.Value == null ? null : new List<Guid> { brExercice.Value.Id },
                    Indices = enregistrement.Indice.HasValue ? new List<int> { enregistrement.Indice.Value } : null,
                    TypesEcriture = new List<TypeEcriture> { EnumHelper.GetValueOfEnum<TypeEcriture>(enregistrement.TypeEcriture) }
                };
                BusinessResult<List<Dictionnaire>> brDictionnaires = Service.LireValeursDictionnaires(new List<Dictionnaire> { new Dictionnaire { Code = enregistrement.CodeDico } },
                    criteres, ContenuDictionnaire.StructureEtValeurs, ContenuVariable.StructureEtValeurs);
                result.Merge(brDictionnaires);
                if (!result.IsSuccess)
                {
                    break;
                }

                Enregistrement enregistrementLu = new Enregistrement
                {
                    CodeDico = enregistrement.CodeDico,
                    CodeDossier = enregistrement.CodeDossier,
                    Exercice = enregistrement.Exercice,
                    Indice = enregistrement.Indice,
                    Objet = enregistrement.Objet,
                    TypeEcriture = enregistrement.TypeEcriture,
                    ListeVariables = new List<VariableValeur>()
                };
                IEnumerable<Variable> variables = (brDictionnaires.Value ?? new List<Dictionnaire>())
                    .Where(dico => string.Equals(dico.Code, enregistrement.CodeDico, StringComparison.OrdinalIgnoreCase) && dico.ListeVariables != null)
                    .SelectMany(dico => dico.ListeVariables);
                foreach (Variable variable in variables)
                {
                    if (!enregistrement.ListeVariables.IsNullOrEmpty()
                        && !enregistrement.ListeVariables.Any(demandee => string.Equals(demandee.CodeVariable, variable.Code, StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    ValeurVariableDico valeur = variable.ListeValeurs == null ? null : variable.ListeValeurs.FirstOrDefault();
                    enregistrementLu.ListeVariables.Add(new VariableValeur
                    {
                        CodeVariable = variable.Code,
                        TypeVariable = variable.Structure == null ? default(TypeTechniqueVariable) : ValDicoRules.DonneTypeTechnique(variable.Structure.TypeVariable),
                        ValeurVariable = valeur == null ? null : valeur.Valeur
                    });
                }
                result.Value.Add(enregistrementLu);
            }
            return result;
        }

        /// <summary>
        /// Fusion de deux associés dans les dictionnaires ciblant les associés : les valeurs de l'associé à supprimer
        /// sont enregistrées pour l'associé à conserver, puis purgées.
        /// </summary>
        public static BusinessResult FusionnerAssocies(Guid associeAConserver, Guid associeASupprimer)
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<List<Dictionnaire>> brDictionnaires = Service.ChargerListeDictionnaire(null);
            result.Merge(brDictionnaires);
            if (!result.IsSuccess || brDictionnaires.Value == null)
            {
                return result;
            }

            List<Dictionnaire> dictionnairesAssocies = brDictionnaires.Value.Where(dico => dico.Structure != null && dico.Structure.Cible == CibleDictionnaire.Associe)
                                                                            .Select(dico => new Dictionnaire { Code = dico.Code })
                                                                            .ToList();
            if (dictionnairesAssocies.Count == 0)
            {
                return result;
            }

            CriteresValeurs criteres = new CriteresValeurs { Associes = new List<Guid> { associeASupprimer } };
            BusinessResult<List<Dictionnaire>> brValeurs = Service.LireValeursDictionnaires(dictionnairesAssocies, criteres, ContenuDictionnaire.StructureEtValeurs, ContenuVariable.StructureEtValeurs);
            result.Merge(brValeurs);
            if (!result.IsSuccess)
            {
                return result;
            }

            if (!brValeurs.Value.IsNullOrEmpty())
            {
                foreach (ValeurVariableDico valeur in brValeurs.Value.Where(dico => dico.ListeVariables != null)
                                                                     .SelectMany(dico => dico.ListeVariables)
                                                                     .Where(variable => variable.ListeValeurs != null)
                                                                     .SelectMany(variable => variable.ListeValeurs))
                {
                    valeur.Associe = associeAConserver;
                }
                result.Merge(Service.EnregistrerValeursDictionnaires(brValeurs.Value));
            }

            if (result.IsSuccess)
            {
                result.Merge(Service.PurgerDictionnaires(dictionnairesAssocies, criteres));
            }
            return result;
        }
    }
}
