using System.Data.SqlClient;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Interface qui construit une requĂŞte pagine par numĂŠro de ligne.
    /// </summary>
    public interface IConstructeurRequetePagineParNumeroLigne
    {
        /// <summary>
        /// Obtient le nombre de lignes par page
        /// </summary>
        /// <value>le nombre de lignes par page</value>
        int NombreLigneParPage { get;}

        /// <summary>
        /// Obtient le nom du champ numero de ligne
        /// </summary>
        /// <value>le nom du champ numero de ligne</value>
        string ChampNumeroLigne { get;}

        /// <summary>
        /// CrĂ©e la requĂŞte sql
        /// </summary>
        /// <param name="nomTable">A renseigner</param>
        /// <param name="numeroLigneDepart">A renseigner</param>
        /// <returns>la requĂŞte sql</returns>
        SqlCommand CreerSqlCommand(string nomTable, long numeroLigneDepart);
    }
}
