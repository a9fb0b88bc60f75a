using Lanlavik.CFGIP.General.Sms;
using Lanlavik.Data;
using Lanlavik.Windows;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Entry point for composing an SMS, limited to the given allowed recipients.
    /// </summary>
    public static class UISmsManager
    {
        /// <summary>
        /// Editer une entité SMS.
        /// </summary>
        /// <param name="entiteSms">Entité Sms à remplir.</param>
        /// <param name="destinatairesAutorises">Liste de destinataires autorisés. </param>
        /// <returns>Résultat métier de l'opération.</returns>
        public static BusinessResult<EntiteSms> EditionSms(EntiteSms entiteSms, IList<string> destinatairesAutorises)
        {
            BusinessResult<EntiteSms> result = new BusinessResult<EntiteSms>();
            // The result of the edit form is merged into a fresh result, so callers get a new
            // BusinessResult object instead of the proxy's own.
            BusinessResult<EntiteSms> brEditionSms = UIFormProxy<SaisieEnvoiSmsFormProxy>.Instance.EditionSms(entiteSms, destinatairesAutorises);
            result.Merge(brEditionSms);
            return result;
        }
    }
}
