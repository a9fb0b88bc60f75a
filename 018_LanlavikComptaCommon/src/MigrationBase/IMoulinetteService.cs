using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.MigrationBase
{
    /// <summary>
    /// Service de moulinette de la base comptable : traitements de mise à jour de la base et suivi
    /// de la vérification des projets CNT.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMoulinetteService : IServiceBase
    {
        /// <summary>
        /// Enregistre la date de dernière vérification de moulinette CNT en base.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerDateDerniereVerificationCNT(DateTime date);

        /// <summary>
        /// Lit la date de dernière vérification de moulinette CNT en base.
        /// </summary>
        [OperationContract]
        BusinessResult<DateTime?> ObtenirDateDerniereVerificationCNT();

        /// <summary>
        /// Vérifie si la base contient au moins un projet CNT.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> VerifierPresenceCNT();

        /// <summary>
        /// Inverse les clés étrangères de la base après les moulinettes.
        /// </summary>
        [OperationContract]
        BusinessResult InverserFKs();

        /// <summary>
        /// Lance les traitements qui suivent les moulinettes.
        /// </summary>
        [OperationContract]
        BusinessResult LancerTraitementsApresMoulinettes();

        /// <summary>
        /// Met à jour les tables de la base.
        /// </summary>
        [OperationContract]
        BusinessResult MettreAJourTables(bool forcerMiseAJour);

        /// <summary>
        /// Redimensionne la base à la taille nécessaire (en Mo).
        /// </summary>
        [OperationContract]
        BusinessResult RedimensionnerBDD(int tailleNecessaire);
    }
}
