namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations
{
    /// <summary>
    /// Type de personnalisation de Mes éditions.
    /// </summary>
    public enum TypePersonnalisation
    {
        CommercialDossierClient,
        ComptableDossierClient,
        Local,
        LocalInterne
    }
}
