namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Type d'un libellé automatique
    /// </summary>
    public enum TypeLibelleAutoV1
    {
        Reconnaissance,
        NumMouvement,
        NumOperation
    }
}
