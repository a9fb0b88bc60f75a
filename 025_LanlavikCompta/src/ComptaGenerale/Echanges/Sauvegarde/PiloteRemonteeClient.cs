using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Pilote client de la remontée d'un dossier : l'intégration est faite par le service de sauvegarde.
    /// </summary>
    public class PiloteRemonteeClient : PiloteIntegrationClient<DefinitionRemontee>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="contexte">Le contexte de la remontée.</param>
        /// <param name="notifiable">Le composant de notification du traitement.</param>
        public PiloteRemonteeClient(ContexteIntegration<DefinitionRemontee> contexte, INotifiable<Notification> notifiable)
            : base(contexte, notifiable)
        {
        }

        /// <summary>
        /// Remontée de l'entreprise par le service de sauvegarde.
        /// </summary>
        protected override Func<ContexteIntegration<DefinitionRemontee>, Guid, object> ObtenirMethodeTraitement()
        {
            return ServiceProviderHelper<ISauvegardeService>.Instance.RemonteEntreprise;
        }
    }
}
