using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Wire name is IMigrationEtatService; the operations return a migration result, except the
    /// report call.
    /// </summary>
    [ServiceContract(Name = "IMigrationEtatService")]
    [StandardFaults]
    public interface IMigrationEtatServiceDynamic_ForWCF
    {
        /// <summary>
        /// Several flags pick the target scope (BELLATRO or UTI) and whether personalisations and
        /// layouts migrate, and whether up-to-date ones are overwritten.
        /// </summary>
        [OperationContract]
        BusinessResult<RetourMigrationEtat> MigrerTypeEtat(TypeEtat typeEtatAMigrer, bool forceMiseAJour,bool estPerimetreBellatro, bool estMigrerPersonnalisation, bool estPerimetreUti, bool estMigrerFormesEtat, bool forcerMiseAJourForme);


        /// <summary>
        /// Returns void, so the client gets no BusinessResult; failures surface only as faults.
        /// </summary>
        [OperationContract]
        void AjouterRapportTraitementEtat(TreatmentReport rapport);

        /// <summary>
        /// Service de migration des états passés en paramètres. Les états doivent provenir du fichier modèle (perimetreIdBase = perimetre fichier)
        /// </summary>
        /// <param name="listeIdentifiantsEtats">la liste des états à migrer</param>
        /// <param name="forceMiseAJour">true si les états doivent être migrés même s'ils sont à jour ou personnalisés</param>
        /// <param name="estMigrerPersonnalisation">true si les personnalisations des états doivent être migrées</param>
        /// <param name="estMigrerFormesEtat">true si les formes de états doivent être migrées</param>
        /// <param name="forcerMiseAJourForme">true si les formes de états doivent être migrées même s'ils sont à jour ou personnalisés</param>
        [OperationContract]
        BusinessResult<RetourMigrationEtat> MigrerEtatParFichier(List<CEtat> listeIdentifiantsEtats, bool forceMiseAJour, bool estMigrerPersonnalisation, bool estMigrerFormesEtat, bool forcerMiseAJourForme);
    }
}
