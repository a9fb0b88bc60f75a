using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Expediteur mail pour le protocole SMTP
    /// </summary>
    [EnumDescription("ReferenceResources.CFGIP.ProtocoleInternet.Libelle")]
    public enum ExpediteurEmailSMTP
    {
        /// <summary>
        /// Le mail de l'expeditaire est basé sur le paramétrage
        /// </summary>
        [EnumValueDescription("Parametrage", "PARAM")]
        Parametrage = 0,

        /// <summary>
        /// Le mail de l'expeditaire est basé sur le mail du collaborateur connecté
        /// </summary>
        [EnumValueDescription("Collaborateur", "COLLA")]
        Collaborateur = 1,
    }
}
