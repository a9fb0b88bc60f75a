/*
 * Shows activities as a tree of nodes. RafraichirArbre builds a tree from activities through
 * ArbreActiviteRules and loads it, and DonnerArbre rebuilds an ArbreActivite from the module's
 * current entities. The constructor hooks a static handler that opens each node view as it is
 * initialized.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using v10 = Lanlavik.Windows.Controls;
using v40 = Lanlavik.Windows.Themes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites
{
    public class ArbreActiviteModule : ArbreModuleBase<ArbreActiviteModule, NoeudActivite, NoeudActiviteView>
    {

        public ArbreActiviteModule() : base()
        {
            // The handler is attached to the static view-instance descriptor, so it fires for
            // every NoeudActiviteView initialized once a module has been created; the handler is
            // static and subscribed at most once, so no module instance is held by the event.
            NoeudActiviteView.NoeudActiviteViewInstance.Initialized -= new EventHandler<EntityInstancePropertyInitializedEventArgs<NoeudActivite, NoeudActiviteView>>(NoeudActiviteViewInstance_Initialized);
            NoeudActiviteView.NoeudActiviteViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<NoeudActivite, NoeudActiviteView>>(NoeudActiviteViewInstance_Initialized);
        }

        static void NoeudActiviteViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<NoeudActivite, NoeudActiviteView> e)
        {
            // When a view is initialized by a SetValues trigger, its expansion state is left as it
            // is; every other trigger sets the node to expanded.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            e.EntityView.EstNoeudDeveloppe = true;
        }

        #region Surcharges

        public virtual void RafraichirArbre(IEnumerable<IActivite> listeActivites)
        {
            var arbreActivite = ArbreActiviteRules.ContruireArbre(listeActivites);
            // Only the root's children are loaded, so they become the top-level nodes and the root
            // itself never appears.
            this.ChargerArbre(arbreActivite.Root.ListeNoeudEnfant);
        }

        public ArbreActivite DonnerArbre()
        {
            // CurrentEntities must actually be a List<NoeudActivite>; any other runtime type makes
            // this cast throw InvalidCastException.
            return ArbreActiviteRules.InitialiserArbre((List<NoeudActivite>)this.CurrentEntities);
        }
        #endregion

    }
}
