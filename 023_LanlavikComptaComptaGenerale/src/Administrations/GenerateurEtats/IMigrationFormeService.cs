using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>Les opérations du service migration des états du générateur d'états</summary>
    [ServiceContract(Name = "IMigrationFormeService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.GenerateurEtats")]
    [StandardFaults]
    public interface IMigrationFormeService : IServiceBase
    {
        /// <summary>Migration générique des formes par type pour BELLATRO</summary>
        /// <param name="typeDeFormeAMigrer">Le type de forme à migrer</param>
        /// <param name="forceMiseAjour">Force mise à jour</param>
        /// <param name="estPerimetreBellatro">Indicateur si périmètre Bellatro</param>
        /// <param name="estPerimetreUti">Indicateur si périmètre Uti</param>
        [OperationContract]
        BusinessResult<RetourMigrationForme> MigrerFormesParType(TypeForme typeDeFormeAMigrer, bool forceMiseAjour, bool estPerimetreBellatro, bool estPerimetreUti);

        /// <summary>Migration générique des formes par type pour BELLATRO</summary>
        /// <param name="listeCEtatForme"><see cref="List{CEtat}" /> Eliste de criteres Etat forme</param>
        /// <param name="forceMiseAjour"><see cref="bool" />Force mise à jour</param>
        /// <returns><see cref="BusinessResult{RetourMigrationForme}" /> retour migration forme</returns>
        [OperationContract]
        BusinessResult<RetourMigrationForme> MigrerFormesParListe(List<CEtatForme> listeCEtatForme, bool forceMiseAjour);

        /// <summary>
        /// Returns nothing, so a failure while adding the report is not surfaced as a business
        /// result to the caller.
        /// </summary>
        [OperationContract]
        void AjouterRapportTraitementForme(TreatmentReport rapport);
    }
}
