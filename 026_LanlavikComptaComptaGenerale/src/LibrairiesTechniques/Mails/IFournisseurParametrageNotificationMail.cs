using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Interface des fournisseurs des paramétrages des notifications des mails
    /// </summary>
    public interface IFournisseurParametrageNotificationMail
    {
        /// <summary>
        /// Fournir le paramétrage des mails
        /// </summary>
        /// <returns></returns>
        BusinessResult<ParametrageNotificationEnvoiMail> FournirParametrage();

    }
}
