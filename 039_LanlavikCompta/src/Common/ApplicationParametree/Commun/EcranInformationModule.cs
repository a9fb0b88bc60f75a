using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module de la form associée pour la gestion du texte informatif pour les écrans
    /// </summary>
    public class EcranInformationModule : UIItemModule<UIEcranInformation, UIEcranInformationView>
    {
        #region METHODES

        #region PUBLIQUES

        /// <summary>
        /// Initialises the specified ecran info identifier.
        /// </summary>
        /// <param name="ecranInfo">The ecran info.</param>
        public void Initialiser(ParamEcranInformationForm ecranInfo)
        {
            // Reloads the screen information through the service, using the authorised scopes, the
            // active scope and the test-folder flag from the default context.
            BusinessResult<EcranInformation> businessResult = ServiceProviderHelper<IEcranUtilisationService>.Instance.ObtenirEcranInformation(ecranInfo.EcranInfoId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, ecranInfo.VersionId, ecranInfo.EstPourAdministration, ApplicationParametreeUIContext.DefaultContext.EstDossierDeTest);

            // When the result fails the check, the current entity is left unchanged.
            if(CheckBusinessResult(businessResult))
            {
                CurrentEntity = new UIEcranInformation
                {
                    Id = businessResult.Value.Id,
                    Titre = businessResult.Value.Titre,
                    
                    Logo = businessResult.Value.Logo,
                    ZoneInformation = businessResult.Value.ZoneInformation
                };
            }
        }

        /// <summary>
        /// Initialises the specified ecran info.
        /// </summary>
        /// <param name="ecranInfo">The ecran info.</param>
        public void Initialiser(EcranInformation ecranInfo)
        {
            // Builds the entity from the given object without calling the service. A null
            // ecranInfo throws here.
            CurrentEntity = new UIEcranInformation
            {
                Id = ecranInfo.Id,
                Titre = ecranInfo.Titre,
                
                Logo = ecranInfo.Logo,
                ZoneInformation = ecranInfo.ZoneInformation
            };
        }
        #endregion
        #endregion
    }
}
