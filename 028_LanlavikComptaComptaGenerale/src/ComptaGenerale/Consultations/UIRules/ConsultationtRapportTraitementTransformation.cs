/*
 * Converts a dictionary of report counts keyed by treatment type into a list of UI rows, with one
 * row for each key, so the screen can show how many processing reports exist for each treatment
 * type.
 */
using System.Collections.Generic;
using System;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    ///<summary>
    /// Classe des méthodes de transformations des Rapports de traitement
    ///</summary>
    public static class ConsultationtRapportTraitementTransformation
    {
        /// <summary>
        /// Transformation d'un Dictionnaire [EnumTreatmentType,NbRapports] en Liste de rapport traitement
        /// </summary>
        public static List<TypeTraitementAvecComptageUI> DictionnaireVersListeTypeTraitementAvecComptageUI(Dictionary<EnumTreatmentType, Int32> dictionnaire)
        {
            // An empty dictionary gives an empty list; a null one makes the foreach throw.
            List<TypeTraitementAvecComptageUI> listTypeTraitementAvecComptageUI = new List<TypeTraitementAvecComptageUI>();
            // The rows follow the dictionary's enumeration order, which Dictionary does not
            // guarantee to be sorted, so callers that need an order must sort the list.
            foreach (KeyValuePair<EnumTreatmentType, Int32> TypeTraitementAvecOccurence in dictionnaire)
            {
                listTypeTraitementAvecComptageUI.Add(new TypeTraitementAvecComptageUI()
                                                         {
                                                            TypeTraitement = TypeTraitementAvecOccurence.Key,
                                                            NbRapports = TypeTraitementAvecOccurence.Value
                                                        });
            }
            return listTypeTraitementAvecComptageUI;
        }
    }
}
