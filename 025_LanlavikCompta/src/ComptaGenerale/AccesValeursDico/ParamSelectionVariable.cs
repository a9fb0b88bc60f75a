using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Paramètres de la sélection d'une variable de dictionnaire.
    /// </summary>
    public class ParamSelectionVariable
    {
        /// <summary>
        /// Référence de la variable sélectionnée (ou à présélectionner)
        /// </summary>
        public string Variable { get; set; }

        /// <summary>
        /// Codes des dictionnaires proposés
        /// </summary>
        public List<string> ListeCodeDico { get; set; }

        /// <summary>
        /// Types de dictionnaires proposés
        /// </summary>
        public List<TypeDictionnaire> ListeTypeDico { get; set; }

        /// <summary>
        /// Objets (cibles) des dictionnaires proposés
        /// </summary>
        public List<CibleDictionnaire> ListeTypeObjet { get; set; }

        /// <summary>
        /// Types de variables proposés
        /// </summary>
        public List<TypeVariable> ListeTypeVariable { get; set; }

        /// <summary>
        /// Périodicités des dictionnaires proposés
        /// </summary>
        public List<TypePeriodicite> ListeTypePeriodicite { get; set; }

        /// <summary>
        /// Restreint aux dictionnaires tableaux (vrai) ou non tableaux (faux), sans restriction si null
        /// </summary>
        public bool? TypeTableauDico { get; set; }

        /// <summary>
        /// Indique si le choix de la période est proposé
        /// </summary>
        public bool MontrerChoixPeriode { get; set; }

        /// <summary>
        /// Indique si le choix de l'indice est proposé
        /// </summary>
        public bool MontrerIndice { get; set; }

        /// <summary>
        /// Indique si plusieurs objets peuvent être sélectionnés
        /// </summary>
        public bool MultiObjet { get; set; }

        /// <summary>
        /// Indique si une variable peut être considérée comme un dictionnaire
        /// </summary>
        public bool PossibiliteConsidererVarCommeDico { get; set; }
    }
}
