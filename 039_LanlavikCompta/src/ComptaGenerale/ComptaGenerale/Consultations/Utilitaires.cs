using System;
using System.Diagnostics;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Utilitaires communs aux écrans de consultation.
    /// </summary>
    public static class Utilitaires
    {
        /// <summary>
        /// Vérifie (en DEBUG) que les colonnes d'une grille sont liées à des propriétés du type des lignes :
        /// le premier membre du chemin de liaison de chaque colonne liée doit être une propriété publique du type.
        /// Les colonnes sans liaison ne sont pas vérifiées.
        /// </summary>
        /// <param name="typeLigne">Le type des éléments affichés par la grille</param>
        /// <param name="colonnes">Les colonnes de la grille</param>
        [Conditional("DEBUG")]
        public static void AssertNomsColonnes(Type typeLigne, params object[] colonnes)
        {
            if (typeLigne == null || colonnes == null)
            {
                return;
            }

            foreach (object colonne in colonnes)
            {
                BindingBase liaison = null;
                if (colonne is System.Windows.Controls.DataGridBoundColumn colonneWpf)
                {
                    liaison = colonneWpf.Binding;
                }
                else if (colonne is Microsoft.Windows.Controls.DataGridBoundColumn colonneToolkit)
                {
                    liaison = colonneToolkit.Binding;
                }

                string chemin = (liaison as Binding)?.Path?.Path;
                if (string.IsNullOrEmpty(chemin))
                {
                    continue;
                }

                string propriete = chemin.Split('.')[0];
                Debug.Assert(typeLigne.GetProperty(propriete) != null,
                    string.Format("La colonne liée à '{0}' ne correspond à aucune propriété du type {1}.", chemin, typeLigne.Name));
            }
        }
    }
}
