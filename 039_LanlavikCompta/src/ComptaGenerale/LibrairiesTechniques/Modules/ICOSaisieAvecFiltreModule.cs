/*
 * Bundles the contracts of a filtered entry module: UI module and view, editable and updatable
 * adapter, both IEditableObject variants, change notification, object provider and owner, and
 * receipt of notifications.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using IWP = Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    /// <summary>
    /// Beyond the inherited contracts it adds one step: the business module calls BrancherVueModule
    /// with its UIForm data context to attach its view.
    /// </summary>
    public interface ICOSaisieAvecFiltreModule :
        Lanlavik.Windows.Data.Internal.IUIModule,
        Lanlavik.Windows.Data.Internal.IViewBase,
        Lanlavik.Data.IEditableAdapter,
        Lanlavik.Data.IUpdatableObject,
        Lanlavik.Data.IOwnedEditableObjectBase,
        Lanlavik.Data.IOwnedBindableObjectBase,
        System.ComponentModel.INotifyPropertyChanged,
        Lanlavik.Data.IEditableObject,
        System.ComponentModel.IEditableObject,
        Lanlavik.Data.IEditableAdapterBase,
        Lanlavik.ComponentModel.IObjectProviderOwner,
        Lanlavik.ComponentModel.IObjectProvider,
        Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule
    {
        /// <summary>
        /// Methode appellé par le module metier pour rattachement de sa vue
        /// </summary>
        /// <param name="uIFormMetier">DataContext du module métier (Un UIForm)</param>
        void BrancherVueModule(Lanlavik.Progiciel.Windows.UIForm uIFormMetier);
    }
}
