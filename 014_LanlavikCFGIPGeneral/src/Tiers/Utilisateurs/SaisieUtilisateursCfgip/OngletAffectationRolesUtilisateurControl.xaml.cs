namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Converter;
using Lanlavik.Windows.Data;

    /// <summary>
    /// Logique d'interaction pour OngletAffectationRolesUtilisateurControl.xaml
    /// </summary>
    public partial class OngletAffectationRolesUtilisateurControl 
    {
        #region Constructeurs

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public OngletAffectationRolesUtilisateurControl()
        {
            // InitializeComponent must run first so the named lists and the converter resource
            // exist before the Loaded handler reads them.
            this.InitializeComponent(); 
            Loaded += new RoutedEventHandler(this.OngletAffectationRolesUtilisateurControl_Loaded);
            
        }

        #endregion

        #region évènements

        /// <summary>
        /// chargement du contrôle : associe les rôles possibles au convertisseur et rafraîchit les rôles sélectionnés
        /// </summary>
        /// <param name="sender">paramètre obligatoire pour la gestion des évènements</param>
        /// <param name="e">paramètre obligatoire pour la gestion des évènements</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "Pas de localisation du message d'erreur pour le moment.")]
        private void OngletAffectationRolesUtilisateurControl_Loaded(object sender, RoutedEventArgs e)
        {
            // FindResource throws when the key is missing, so the null check below only covers a
            // resource declared as null.
            AssociationListeConverter converter = (AssociationListeConverter)this.FindResource("xAssociationListeConverter");
            if (converter != null)
            {
                // The converter needs the possible roles to map the selected items; it is set on
                // Loaded because the lists' sources are only bound once the data context is in
                // place.
                converter.AssociatedItems = this.xListRolesPossibles.ItemsSource as IList;
            }
            
            BindingExpression eb = BindingOperations.GetBindingExpression(this.xListRolesSelectionnes, ItemsControl.ItemsSourceProperty);
            if (eb != null)
            {
                // The selected list is refreshed after the converter gets its roles, so that its
                // binding is evaluated again with them.
                eb.UpdateTarget();
            }
        }
        #endregion
    }
}
