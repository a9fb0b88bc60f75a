/*
 * Backs the parameter dialog: after base initialization it adds one new item through the manager,
 * giving the form an entity to edit and later copy.
 */
using Lanlavik.Windows.Data;
using Lanlavik.EInvoicing.UI.ChoixCreationUtilisateursEFacture;
using Lanlavik.EInvoicing.UIEntities;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// Objet UI de form : ChoixCreationUtilisateursEFacture
    /// </summary>
    public class ChoixCreationUtilisateursEFactureModule : UIItemModule<ParamCreationUtilisateurs, ParamCreationUtilisateursView>
    {
        /// <see cref="UIItemModule{TItem,TItemView,TManager}.OnInitialized"/>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Without this item, the form's later copy of Module.CurrentEntity would have no
            // entity to copy.
            Manager.Add();
        }
    }
}
