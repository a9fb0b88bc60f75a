namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    /// <summary>
    /// Implémente l'interface entre le client et le web service.
    /// </summary>
    /// <remarks>
    /// Documentation pour le client.
    /// </remarks>
    public class TableauBordMigrationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITableauBordMigrationService>
    {
        
        /// <summary>
        /// Constructeur par défaut de la classe.
        /// </summary>
        public TableauBordMigrationServiceProxy() : 
                base()
        {
        }
    }
}
