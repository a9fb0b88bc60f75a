using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Détermine les propriétés attachées du filtre de compte.
    /// </summary>
    public static class FiltreCompteInput
    {
        /// <summary>
        /// Compte de début du filtre.
        /// </summary>
        public static readonly DependencyProperty CompteDebutProperty =
            DependencyProperty.RegisterAttached(PamlDescription.CompteInputSetting.CompteDebut, typeof(string), typeof(FiltreCompteInput), new PropertyMetadata(null));

        /// <summary>
        /// Compte de fin du filtre.
        /// </summary>
        public static readonly DependencyProperty CompteFinProperty =
            DependencyProperty.RegisterAttached(PamlDescription.CompteInputSetting.CompteFin, typeof(string), typeof(FiltreCompteInput), new PropertyMetadata(null));

        /// <summary>
        /// Caractere de complétion du filtre.
        /// </summary>
        public static readonly DependencyProperty CaractereCompletionProperty =
           DependencyProperty.RegisterAttached(PamlDescription.CompteInputSetting.CaractereCompletion, typeof(string), typeof(FiltreCompteInput), new PropertyMetadata(null));

        /// <summary>
        /// Obtenir la valeur du compte de début.
        /// </summary>
        /// <param name="obj">CompteInput</param>
        /// <returns>Compte de début.</returns>
        public static string GetCompteDebut(DependencyObject obj)
        {
            // Attached string properties, null by default, that carry the account range and
            // completion character from the markup onto the account input.
            return (string)obj.GetValue(CompteDebutProperty);
        }

        /// <summary>
        /// Modifier la valeur du compte de début.
        /// </summary>
        /// <param name="obj">CompteInput.</param>
        /// <param name="value">Nouveau compte de début.</param>
        public static void SetCompteDebut(DependencyObject obj, string value)
        {
            obj.SetValue(CompteDebutProperty, value);
        }

        /// <summary>
        /// Obtenir la valeur du compte de fin.
        /// </summary>
        /// <param name="obj">CompteInput.</param>
        /// <returns>Compte de fin.</returns>
        public static string GetCompteFin(DependencyObject obj)
        {
            return (string)obj.GetValue(CompteFinProperty);
        }

        /// <summary>
        /// Modifier la valeur du compte de fin.
        /// </summary>
        /// <param name="obj">CompteInput.</param>
        /// <param name="value">Nouveau compte de fin.</param>
        public static void SetCompteFin(DependencyObject obj, string value)
        {
            obj.SetValue(CompteFinProperty, value);
        }

        /// <summary>
        /// Obtenir la valeur du caractère de complétion.
        /// </summary>
        /// <param name="obj">CompteInput.</param>
        /// <returns>Caractère de complétion.</returns>
        public static string GetCaractereCompletion(DependencyObject obj)
        {
            // Typed as string, not char, so the markup can leave it unset as null.
            return (string)obj.GetValue(CaractereCompletionProperty);
        }

        /// <summary>
        /// Modifier la valeur du caractère de complétion.
        /// </summary>
        /// <param name="obj">CompteInput.</param>
        /// <param name="value">Nouveau caractère de complétion.</param>
        public static void SetCaractereCompletion(DependencyObject obj, string value)
        {
            obj.SetValue(CaractereCompletionProperty, value);
        }
    }
}
