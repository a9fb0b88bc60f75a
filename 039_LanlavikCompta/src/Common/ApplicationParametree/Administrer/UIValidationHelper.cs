using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Rights;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Méthodes de validation utilisées dans les écrans métiers.
    /// </summary>
    public static class UIValidationHelper
    {
        #region Méthodes

        /// <summary>
        /// Valide l'objet passé en paramètre s'il est en création ou en édition.
        /// </summary>
        /// <param name="objet">L'objet à éventuellement valider.</param>
        /// <returns>
        /// Vrai si l'objet s'est validé correctement ou n'a pas subi de modification ; faux sinon.
        /// </returns>
        public static bool ValiderUpdatableObjectBase(this Lanlavik.Data.UpdatableObjectBase objet)
        {
            // A null object counts as valid, so callers need no null check before validating.
            if (objet != null)
            {
                // Objects neither being added nor edited are not validated and report success.
                if (objet.IsAdding || objet.IsEditing)
                {
                    return ValidateObject(objet);
                }
            }

            return true;
        }

        /// <summary>
        /// Valide l'objet et met fin à l'édition si la validation s'est correctement effectuée.
        /// </summary>
        /// <param name="objet">L'objet à valider.</param>
        /// <returns>
        /// Vrai si la validation s'est effectuée correctement ; faux sinon.
        /// </returns>
        public static bool ValidateObject(Lanlavik.Data.OwnedEditableObjectBase objet)
        {
            // The current UI culture is passed so validation messages come out in the user's
            // language.
            if (objet.Validate(System.Globalization.CultureInfo.CurrentUICulture))
            {
                // Editing ends only after a successful validation; on failure the object stays in
                // edit mode so the user can correct it.
                objet.EndEdit();
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
