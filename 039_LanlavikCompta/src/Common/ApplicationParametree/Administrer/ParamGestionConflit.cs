using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramétrage pour la modale de gestion des conflits sur les éléments de version
    /// </summary>
    public class ParamGestionConflit
    {
        /// <summary>
        /// Liste des conflits sur les éléments
        /// </summary>
        public IEnumerable<UIConflitVersionElement> ListeConflit { get; set; }

        /// <summary>
        /// Délégué d'action pour gérer la réorganisation des listes
        /// </summary>
        public Action<IEnumerable<UIConflitVersionElement>, IEnumerable<UIConflitVersionElement>, IEnumerable<UIConflitVersionElement>> ActionRetour { get; set; }

        /// <summary>
        /// Représente le contexte d'ouverture du module
        /// true : si les conflits se font lors d'un ajout d'élément dans la composition
        /// false : si les conflits se font lors d'une apparition d'un élément générique ou spécifique en cours de saisie
        /// </summary>
        public bool AjoutDansComposition { get; set; }
    }
}
