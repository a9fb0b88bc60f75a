/*
 * Drives the list of domains authorised to share settings. On load it asks the perimeter service
 * for the list. On save it checks two business rules against the current domain before sending the
 * edited rows back. Both handlers are attached in the constructor, before OnInitialized triggers
 * the default load, and both report problems through CheckBusinessResult.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using CO.Res.Unlocalized;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
	/// <summary> 
	/// Defines the DiffusionDomaineAutoriseModule user interface module.  
	/// </summary>
	public class DiffusionDomaineAutoriseModule : UIListModule<DomaineAutoriseParametrage, DiffusionDomaineAutorise.DomaineAutoriseParametrageView>
	{
		#region Construction
		/// <summary>
		/// Initialise le module <c>DiffusionDomaineAutoriseModule</c>.
		/// </summary>
		public DiffusionDomaineAutoriseModule()
		{
			this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
		}
		#endregion // End Construction 

		#region initializations added after initializer

		public override void OnInitialized()
		{
			base.OnInitialized();

			this.Manager.LoadExecutedDefault(this);
		}

		#endregion
		
		#region event handlers

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The whole current list is checked and sent as one batch.
            List<DomaineAutoriseParametrage> oListeDomaineAenregistrer = this.Entity.CurrentItems;
            // The rules compare the rows with the domain the user is working in, read from the
            // shared UI context.
            int iIDDomaineEnCours = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

            //vérification respect des Règles métiers
            if (this.CheckBusinessResult(DiffusionDomaineRules.EstDomaineAutorise(oListeDomaineAenregistrer, iIDDomaineEnCours)) &&
                this.CheckBusinessResult(DiffusionDomaineRules.EstListeDomaineDistinct(oListeDomaineAenregistrer)))
            {
                // Reached only if both rules pass; the && stops at the first failing rule, so the
                // distinctness check and its messages are skipped when the domain rule fails. A
                // failure in either rule or in the service call sets e.Success to false.
                if (!this.CheckBusinessResult(ServiceProviderHelper<IPerimetreService>.Instance.EnregistrementDiffusionDomaineAutorise(oListeDomaineAenregistrer)))
                    e.Success = false;
            }
            else
                e.Success = false;
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // LoadFrom runs only when CheckBusinessResult accepts the result, so on failure the
            // list keeps its previous content.
            BusinessResult<List<DomaineAutoriseParametrage>> oRes = ServiceProviderHelper<IPerimetreService>.Instance.ChargementListeDomaineAutorise();

            if (this.CheckBusinessResult(oRes))
                this.CurrentEntities.LoadFrom(oRes.Value);
        }

        #endregion
    }
}
