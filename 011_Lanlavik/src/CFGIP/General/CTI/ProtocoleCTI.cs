using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.CTI
{
    /// <summary>
    /// Enumération pour les protocoles CTI
    /// Il faut vérifier si ajout ou suppression de valeurs impacte ou non le fonctionnement de l'application
    /// </summary>
    [EnumDescription("CFGIP.General.CTI.ProtocoleCTI")]
    public enum ProtocoleCTI
    {
        /// <summary>
        /// Protocole SIP
        /// </summary>
        [EnumValueDescription("SIP", "SIP")]
        SIP = 0,

        /// <summary>
        /// Protocole TEL
        /// </summary>
        [EnumValueDescription("TEL", "TEL")]
        TEL = 1,
    }
}
