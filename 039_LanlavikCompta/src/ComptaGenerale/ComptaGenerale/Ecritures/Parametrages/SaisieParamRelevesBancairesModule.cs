using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>Module de la saisie du paramétrage des relevés bancaires automatiques</summary>
    public class SaisieParamRelevesBancairesModule : UIItemModule<ParamRelevesBancairesAutomatiques, ParamRelevesBancairesAutomatiquesView>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieParamRelevesBancairesModule()
            : base()
        {
            // Chaque enregistrement envoie le paramétrage édité au service.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Charge le paramétrage enregistré et le présente à la saisie.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            BusinessResult<ParamRelevesBancairesAutomatiques> resultat = ServiceProviderHelper<IParamReleveBancaireService>.Instance.ChargerParamReleveBancaireAutomatique();
            if (CheckBusinessResult(resultat) && resultat.Value != null)
            {
                Manager.MoveCurrentTo(resultat.Value);
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            e.Success = CheckBusinessResult(ServiceProviderHelper<IParamReleveBancaireService>.Instance.EnregistrerParamReleveBancaireAutomatique(CurrentItem.UpdatingEntity));
        }
    }
}
