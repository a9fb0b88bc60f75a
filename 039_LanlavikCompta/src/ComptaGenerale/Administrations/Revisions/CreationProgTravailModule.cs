/*
 * Backs the dialog that creates a work programme. On initialisation it starts a fresh entity and,
 * when a perimeter exists for the current domain, fills Programme from that perimeter and domain.
 * On save it sends Programme to the creation service and passes the outcome to the save pipeline
 * through e.Success. Without a perimeter Programme stays unset, which the form turns into an empty
 * id.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public class CreationProgTravailModule : UIItemModule<ProgTravailUI, CreationProgTravail.ProgTravailUIView>
    {
        public CreationProgTravailModule()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
        }
        #region Override

        public override void OnInitialized()
        {
            base.OnInitialized();

            CurrentEntity = new ProgTravailUI { Key = Guid.NewGuid() };

            var result = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
            CheckBusinessResult(result);

            if (result.IsSuccess && result.Value != null)
                CurrentEntity.Programme = ProgTravailRules.InitialiserProgrammeTravail(result.Value.Id, ClientContext.Current.DomainId);
        }
        #endregion
        #region EventHandler
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
             var result = ServiceProviderHelper<IParamProgTravailService>.Instance.CreerProgTravail(CurrentEntity.Programme);
            CheckBusinessResult(result);

            e.Success = result.IsSuccess;
        }

        #endregion
    }
}
