using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Privilège (programme et action) qui commande un élément d'écran : il désigne la fonction de droits
    /// <c>Programme.Action</c> du gestionnaire de fonctions, dont l'élément suit les droits.
    /// </summary>
    public class PrivilegeIdentifier
    {
        /// <summary>
        /// Action du programme (CREER, IMPRIMER...).
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Programme soumis à droits.
        /// </summary>
        public string Program { get; set; }

        /// <summary>
        /// Identifiant de la fonction de droits désignée par le privilège.
        /// </summary>
        public string FunctionId
        {
            get { return Program + "." + Action; }
        }

        /// <summary>
        /// Rattache l'élément à la fonction du premier privilège identifié (un élément ne suit qu'une fonction).
        /// </summary>
        /// <param name="element">Élément d'écran.</param>
        /// <param name="privileges">Privilèges déclarés pour l'élément.</param>
        public static void AppliquerFonction(DependencyObject element, IEnumerable<PrivilegeIdentifier> privileges)
        {
            PrivilegeIdentifier privilege = privileges.FirstOrDefault(p => p != null && !string.IsNullOrEmpty(p.Program));
            if (privilege != null)
            {
                FunctionManager.SetFunction(element, privilege.FunctionId);
            }
        }
    }
}
