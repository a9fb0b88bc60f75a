using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.SMS;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Actions sur les destinataires des Sms récemment saisis.
    /// </summary>
    public class DestinataireSmsLookupModule : UICustomLookupModule<DestinataireSmsLookupModule, DestinataireSmsLookupEntite, System.Guid>
    {
        #region UICustomLookupModule<DestinataireSmsLookupModule,DestinataireSmsLookupEntite,System.Guid> Membres

        /// <summary>
        /// Méthode permettant de récupérer l'entité associé à la clé.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override DestinataireSmsLookupEntite KeyToEntity(System.Guid key)
        {
            // The lookup reads the same cache of allowed numbers that the dialog fills before it
            // opens, not the database.
            return InstanceFor(DestinataireSmsBusinessDataProvider.Description).DonneDestinataires().Where(d => d.Id.IsEqual(key)).FirstOrDefault();
        }

        /// <summary>
        /// Méthode permettant de charger les entités
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<DestinataireSmsLookupEntite> LoadEntities()
        {
            return InstanceFor(DestinataireSmsBusinessDataProvider.Description).DonneDestinataires();
        }

        /// <summary>
        /// Méthode permettant de récupérer le texte associé à une clé
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<DestinataireSmsLookupEntite> view)
        {
            // The phone number itself is the text shown in the lookup and matched against typed
            // input.
            return view.Entity.NumeroTelephone;
        }

        /// <summary>
        /// Si la valeur n'a pas été trouvée on crée une nouvelle entité si possible.
        /// </summary>
        /// <param name="text">Le texte inconnu</param>
        /// <returns>Retourne l'entité associée</returns>
        protected override DestinataireSmsLookupEntite UnknownValueToNewEntity(string text)
        {
            DestinataireSmsLookupEntite result = null;

            // Empty text gives no entity, so nothing is added to the cache for a cleared field.
            if (!string.IsNullOrEmpty(text))
            {
                // A typed number gets a fresh id and is added to the cache, so later key lookups
                // and the conversion at send time can resolve it.
                result = new DestinataireSmsLookupEntite
                {
                    Id = System.Guid.NewGuid(),
                    NumeroTelephone = text
                };

                InstanceFor(DestinataireSmsBusinessDataProvider.Description).AjouteNouveauDestinataire(result);
            }

            return result;
        }

        #endregion
    }
}
