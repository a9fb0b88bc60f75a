namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Gestionnaire du module Saisie des catégories des libellés automatiques.
    /// </summary>
    /// <since>2013-05-09</since>
    /// <feature>2.5</feature>
    public class CategorieModuleManager : UIListModuleManager
    {
        /// <summary>
        /// Accesseur module Liste paramétrage des catégories.
        /// </summary>
        private SaisieParametrageCategorieModule Module
        {
            get
            {
                // The "as" cast yields null when the UI module is of another type, so every use of
                // Module below fails on a null reference rather than on a cast.
                return this.UIModule as SaisieParametrageCategorieModule;
            }
        }

        /// <summary>
        /// Ajouter une catégorie.
        /// </summary>
        /// <param name="e">Information exécution.</param>
        protected override bool OnAppendExecuted(ExecutedEventArgs e)
        {
            // Passing null opens the dialog for a new category; a null result means the dialog was
            // cancelled and nothing is added.
            Categorie cat = UIFormProxy<SaisieCategorieFormProxy>.Instance.AfficherModale(null);

            if (cat != null)
            {
                ((ListViewBase<SaisieParametrageCategorie.CategorieView>)this.Module.CurrentItems).AddEntity(cat);
                // Turning the filter off and back on reapplies it, so the new category appears
                // only if it matches the current filter criteria.
                Wait.ShowWaitStatus();
                this.Module.CurrentItems.Filtered = false;
                this.Module.CurrentItems.Filtered = true;
            }

            // Returns true whether or not a category was added, so a cancelled dialog still counts
            // as handled.
            return true;
        }
    }
}
