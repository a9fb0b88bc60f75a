using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Enumération pour les protocoles internet 
    /// Il faut vérifier si ajout ou suppression de valeurs impacte ou non le fonctionnement de l'application
    /// </summary>
    [EnumDescription("ReferenceResources.CFGIP.ProtocoleInternet.Libelle")]
    public enum ProtocoleInternet
    {
        /// <summary>
        /// Protocole MAPI
        /// </summary>
        [EnumValueDescription("MAPI", "MAPI")]
        MAPI = 0,

        /// <summary>
        /// Protocole SMTP
        /// </summary>
        [EnumValueDescription("SMTP", "SMTP")]
        SMTP = 1,
    }
}
