namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    // ReSharper disable once InconsistentNaming
    public class EmptyOut
    {
    }
}
