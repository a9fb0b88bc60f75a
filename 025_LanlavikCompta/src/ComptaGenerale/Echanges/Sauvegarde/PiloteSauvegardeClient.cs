using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Pilote client de la sauvegarde d'un dossier : l'extraction est faite par le service de sauvegarde.
    /// </summary>
    public class PiloteSauvegardeClient : PiloteExtractionClient<DefinitionSauvegarde>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="contexte">Le contexte de la sauvegarde.</param>
        /// <param name="notifiable">Le composant de notification du traitement.</param>
        public PiloteSauvegardeClient(ContexteExtraction<DefinitionSauvegarde> contexte, INotifiable<Notification> notifiable)
            : base(contexte, notifiable)
        {
        }

        /// <summary>
        /// Sauvegarde de l'entreprise par le service de sauvegarde.
        /// </summary>
        protected override Func<ContexteExtraction<DefinitionSauvegarde>, Guid, object> ObtenirMethodeTraitement()
        {
            return ServiceProviderHelper<ISauvegardeService>.Instance.SauvegardeEntreprise;
        }
    }
}
