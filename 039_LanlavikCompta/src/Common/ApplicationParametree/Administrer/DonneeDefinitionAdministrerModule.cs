namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Le module associé au formulaire DonneeDefinitionAdministrerForm
    /// </summary>
    public class DonneeDefinitionAdministrerModule : Lanlavik.Windows.Data.UICustomModule<DonneeDefinition>
    {
    }
}
