namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Contrat sur les attributs d'une préférence.
    /// </summary>
    /// <typeparam name="TPreferenceEnum">Généricité sur les enum de préférences.</typeparam>
    public interface IPreferenceAttribut<TPreferenceEnum>
        where TPreferenceEnum : struct
    {
        /// <summary>
        /// Identifiant de la préférence.
        /// </summary>
        TPreferenceEnum EnumIdentifiant { get; set; }
    }
}
