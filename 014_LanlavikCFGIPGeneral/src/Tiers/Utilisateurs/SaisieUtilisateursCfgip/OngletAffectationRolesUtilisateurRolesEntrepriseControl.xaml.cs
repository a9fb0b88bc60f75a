/*
 * Lets the user check or clear every node of a tree of companies and their establishment roles,
 * and search that tree by name. The constructor gives both tree commands the tree view as their
 * target and subscribes to the search control. Each search reads the role list from the data
 * context, then selects the first company or nested entry whose name contains the typed text,
 * ignoring case.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.Data.Query;
    using Lanlavik.Data.Query.Internal;
    using Lanlavik.Windows.Controls;
    using System.Windows.Controls;
    using System.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Input;

    using Lanlavik.Windows.Converter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Globalization;
    using Lanlavik.CFGIP.General.Parametres.Droits;

    /// <summary>
    /// Logique d'interaction pour OngletAffectationRolesUtilisateurRolesEntrepriseControl.xaml
    /// </summary>
    public partial class OngletAffectationRolesUtilisateurRolesEntrepriseControl
    {
        #region Constructeurs

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public OngletAffectationRolesUtilisateurRolesEntrepriseControl()
        {
           // Must run first: the named elements used on the next lines only exist after the XAML
           // is loaded.
           this.InitializeComponent(); 
           // The tree view travels as the command parameter so the commands know which tree's
           // nodes to clear or check.
           this.xDecocherTousLesNoeudsAction.CommandParameter = this.xTreeView;
           this.xCocherTousLesNoeudsAction.CommandParameter = this.xTreeView;
           // The search control is given a new grid that is never added to the window here; the
           // search results go to the tree instead.
           this.ControleRecherche.AttachedDataGrid = new Microsoft.Windows.Controls.DataGrid();
           this.ControleRecherche.QueryExecute += this.ControleRecherche_QueryExecute;


        }

        #endregion

        /// <summary>
        /// ControleRecherche_QueryExecute
        /// </summary>
        /// <param name="sender"> contrôle de recherche </param>
        /// <param name="e"> événement </param>
        private void ControleRecherche_QueryExecute(object sender, QueryControlExecuteEventArgs e)
        {
            // Only a search control sender is handled; any other sender makes the search do
            // nothing.
            SearchControl searchControl = sender as SearchControl;
            if (searchControl != null)
            {
                // The list comes from the data context, so nothing happens until a view of this
                // interface is bound.
                SaisieUtilisateursIxlefen.ISaisieUtilisateursIXLEFEN view = this.DataContext as SaisieUtilisateursIxlefen.ISaisieUtilisateursIXLEFEN;
                if (view != null)
                {
                    ListView<EntrepriseEtablissementRolesVisuelView> listeRoles = view.ObtenirListeDesRolesParEntreprise();
                    QuerySearchParams param = new QuerySearchParams
                        {
                            Criteria = searchControl.Criteria, 
                            Orientation = e.SearchOrientation ?? SearchOrientation.StartAtBeginning
                        };
                    // With an empty list the current tree selection is kept; otherwise a failed
                    // search sets the selection to null and clears it.
                    if (listeRoles.Count > 0)
                    {
                        var selectedRole = this.ChercherEntreprise(listeRoles, param);
                        this.xTreeView.SelectedItem = selectedRole;
                    }
                }
            }
        }

        /// <summary>
        /// On recherche l'entreprise dans la liste des roles d'une entreprise
        /// </summary>
        /// <param name="listeRoles">liste des entreprises et de leurs roles</param>
        /// <param name="param">parametres pour la recherche</param>
        /// <returns>EntrepriseEtablissementRolesVisuelView trouvé</returns>
        private EntrepriseEtablissementRolesVisuelView ChercherEntreprise(ListView<EntrepriseEtablissementRolesVisuelView> listeRoles, QuerySearchParams param)
        {
            // Depth-first: each company is tested before its own entries, and only then the next
            // company, so a company whose name matches wins over its children.
            foreach (EntrepriseEtablissementRolesVisuelView Entreprise in listeRoles)
            {
                // When the criteria are not a string, critere is null and nothing matches, so the
                // method returns null.
                var critere = param.Criteria as string;
                // Both sides are upper-cased in the UI culture, so "dup" matches "Société DUPONT".
                if (critere != null && Entreprise.Denomination.ToUpper(CultureInfo.CurrentUICulture).Contains(critere.ToUpper(CultureInfo.CurrentUICulture)))
                {
                    return Entreprise;
                }

                foreach (EntrepriseEtablissementRolesVisuelView role in Entreprise.ListeEtablissementRoles)
                {
                    if (critere != null && role.Denomination.ToUpper(CultureInfo.CurrentUICulture).Contains(critere.ToUpper(CultureInfo.CurrentUICulture)))
                    {
                        return role;
                    }
                }
            }

            return null;
        }        
    }
}
