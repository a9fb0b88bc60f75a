using System;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls
{
    using System.Windows.Controls;

    /// <summary>
    /// Fonctions sur Textbox
    /// </summary>
    public static class TextBoxHelper
    {
        /// <summary>
        /// Va positionner le curseur au prochain caratère spécifié
        /// </summary>
        /// <param name="textBox">La textbox</param>
        /// <param name="caractere">Le caractère</param>
        /// <returns>Succès ou pas</returns>
        public static bool PositionnerCaracSuivant(TextBox textBox, char caractere)
        {
            // Notre "liste" d'exception est courte, en donnant le focus à la lookup nous obtenons la possibilité de pré-remplir la 
            //  lookup d'un libellé contenant le caractère "recherché" : sélectionner un libellé puis .
            Lanlavik.Windows.Controls.Lookup lookup = Lanlavik.Windows.Data.BindingHelper.GetFocusComponent() as Lanlavik.Windows.Controls.Lookup;
            // Null means no lookup label contained the character; a non-null value left after the
            // loop stops the caret search.
            string texteATrouver = null;
            if (lookup != null)
            {
                Lanlavik.Windows.Lookups.Managers.ILookupManagerProvider lookupManagerProvider = lookup;
                if (lookupManagerProvider != null)
                {
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.LibellePieceLookupManager ecrLookupManager = lookupManagerProvider.Manager as Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.LibellePieceLookupManager;
                    if (ecrLookupManager != null
                        && ecrLookupManager.ModuleAssocie != null && ecrLookupManager.EstLookupOuverte)
                    {
                        // Each selected label is assigned before the test, so when no label
                        // matches, the last one stays in texteATrouver and the method returns
                        // false.
                        foreach (string item in ecrLookupManager.ModuleAssocie.SelectionCourante)
                        {
                            if ((texteATrouver = item).Contains(Convert.ToString(caractere, CultureInfo.CurrentCulture)))
                            {
                                // The selection is committed before the lookup is closed, so the
                                // matching label is kept.
                                Lanlavik.Windows.Controls.Lookup.CommitSelectionCommand.Execute(lookupManagerProvider);
                                Lanlavik.Windows.Controls.Lookup.CloseLookupCommand.Execute(lookupManagerProvider);
                                texteATrouver = null;
                                break;
                            }
                        }
                    }
                }
            }
            // Reached with a value only when an open lookup had a selection and none of it
            // matched.
            if (texteATrouver != null)
                return false;

            bool estLettre = false;
            textBox.Focus();
            int position = textBox.CaretIndex;
            string texte = textBox.Text;
            // With the caret at the end of the text there is nothing to search, and the method
            // returns false.
            if (position < texte.Length)
            {
                int positionCaracSuivant = 0;

                // With no selection, or with everything selected, the search starts at the caret
                // itself; otherwise it starts one past it, so a match already selected is skipped.
                if (textBox.SelectionLength == 0 || texte.Length == textBox.SelectionLength)
                {
                    positionCaracSuivant = texte.IndexOf(caractere, position);
                }
                else
                {
                    positionCaracSuivant = texte.IndexOf(caractere, position + 1);
                }

                // IndexOf returns -1 when nothing is found, so this test also rejects a failed
                // search.
                if (positionCaracSuivant >= position)
                {
                    textBox.CaretIndex = positionCaracSuivant;
                    int nbCharSelectionne = DefinirNbCharSelectionne(texte, caractere, positionCaracSuivant);
                    textBox.Select(positionCaracSuivant, nbCharSelectionne);
                    estLettre = true;

                }
            }
            return estLettre;
        }

        /// <summary>
        /// Cette fonction permet de définir le nombre de caractères à sélectionner en fonction
        /// du nombre de caractères identique qui suivent. 
        /// Par exemple dans : "XXXX A   XXXX", si on fait Ctrl+A puis une barre espace, 
        /// le texte sélectionné est "XXXX". Au départ le sélection à faire est le mot suivant l'espace
        /// soit "A" et ensuite il faut continuer pour les espaces suivants.
        /// </summary>
        /// <param name="position">position à partir de laquelle on cherche</param>
        /// <param name="texte">texte analysé</param>
        /// <param name="caractere">le texte sélectionné sera composé de ce caractére suivi ou non du même caractère</param>
        /// <returns>Le nombre de caractères sélectionnés</returns>
        private static int DefinirNbCharSelectionne(string texte, char caractere, int position)
        {
            int nbCharSelectionne = 1;
            // Counts the run of identical characters starting at position: in "a   b" from index 1
            // with a space, the count is 3.
            while (position + nbCharSelectionne <= texte.Length - 1 && texte[position + nbCharSelectionne].Equals(caractere))
            {
                nbCharSelectionne++;
            }
            return nbCharSelectionne;
        }
    }
}
