namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Paramétrage qui surcharge les formules d'une donnée
    /// </summary>
    public interface ISurchargeFormuleDonnee
    {
    }
}
