using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Situation de famille
    /// </summary>
    [EnumDescription("IXLEFEN.Common.Parametres.Tiers.SituationFamiliale")]
    public enum SituationFamiliale
    {
        /// <summary>
        /// Non connue
        /// </summary>
        [EnumValueDescription("NonConnue")]
        NonConnue = 0,
        /// <summary>
        /// Celibataire.
        /// </summary>
        [EnumValueDescription("Celibataire")]
        Celibataire = 1,
        /// <summary>
        /// Marié.
        /// </summary>
        [EnumValueDescription("Marie")]
        Marie = 2,
        /// <summary>
        /// Divorcé.
        /// </summary>
        [EnumValueDescription("Divorce")]
        Divorce = 3,
        /// <summary>
        /// Séparé.
        /// </summary>
        [EnumValueDescription("Separe")]
        Separe = 4,
        /// <summary>
        /// Veuf(ve).
        /// </summary>
        [EnumValueDescription("Veuf")]
        Veuf = 5,
        /// <summary>
        /// Vie maritale.
        /// </summary>
        [EnumValueDescription("VieMaritale")]
        VieMaritale = 6,
        /// <summary>
        /// Pacsé.
        /// </summary>
        [EnumValueDescription("Pacse")]
        Pacse = 7,
        /// <summary>
        /// Concubinage : même valeur que VieMaritale.
        /// </summary>
        Concubin = VieMaritale,
        /// <summary>
        /// Divorcé : même valeur que Divorce.
        /// </summary>
        Divocre = Divorce,
        /// <summary>
        /// Pacsé : même valeur que Pacse.
        /// </summary>
        Pacs = Pacse,
        /// <summary>
        /// Autre situation : même valeur que NonConnue.
        /// </summary>
        Autre = NonConnue,
    }
}
