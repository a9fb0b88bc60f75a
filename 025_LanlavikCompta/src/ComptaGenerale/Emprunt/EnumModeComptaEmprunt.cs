namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Mode de comptabilisation des écritures d'ordre de clôture des emprunts (préférence) ; les
    /// valeurs sont relues depuis les préférences enregistrées, le code n'en nomme aucune.
    /// </summary>
    public enum EnumModeComptaEmprunt
    {
    }
}
