namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Compte d'un dossier étalon tel qu'il est envoyé à ElreNex.
    /// </summary>
    public class ElreNexCompteEtalon : ElreNexCompte
    {
    }
}
