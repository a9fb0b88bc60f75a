/*
 * Holds the list of ModeleSvgGE entities and their ModeleSvgGEView views for the model selection
 * dialog. InitialiserModule loads the given models and then starts editing on the current items.
 * When rows are deleted, the confirmation message names the code of the first row, and a static
 * Delete handler deletes the model through the diffusion service, using the view's domain id and
 * code.
 */
using System.ComponentModel.Composition;

using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class SelectionModeleGEModule : UIListModule<ModeleSvgGE, ModeleSvgGEView>
    {
        static SelectionModeleGEModule()
        {
            // Attached once for the whole type in the static constructor, so a single static
            // handler serves every instance of the module.
            ModeleSvgGEView.ModeleSvgGEViewInstance.Delete += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyBaseEventArgs<ModeleSvgGE, ModeleSvgGEView>>(ModeleSvgGEViewInstance_Delete);
        }

        public SelectionModeleGEModule()
        {
            // Attached for each instance, unlike the static Delete handler.
            CurrentItemsProperty.DeleteRequestMessage += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<ModeleSvgGEView>>(CurrentItemsProperty_DeleteRequestMessage);
        }

        public void InitialiserModule(List<ModeleSvgGE> modelesExistants)
        {
            this.CurrentEntities.LoadFrom(modelesExistants);
            // Editing starts only once the entities are loaded.
            this.CurrentItems.BeginEdit();
        }

        private void CurrentItemsProperty_DeleteRequestMessage(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<ModeleSvgGEView> e)
        {
            // Only the first item's code goes into the message, even when several items are
            // deleted.
            e.Message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SelectionModeleGEForm.MsgConfirmSupression", e.DeleteItems[0].Code);
        }

        private static void ModeleSvgGEViewInstance_Delete(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyBaseEventArgs<ModeleSvgGE, ModeleSvgGEView> e)
        {
            var resultModele = Lanlavik.ServiceModel.ServiceProviderHelper<IDiffusionGEService>.Instance.SupprimerModeleSvgGE(e.EntityView.DomaineId.Value, e.EntityView.Code);
            // The service result is checked on the deleted view itself; nothing is returned to the
            // caller.
            e.EntityView.CheckBusinessResult(resultModele);
        }
    }
}
