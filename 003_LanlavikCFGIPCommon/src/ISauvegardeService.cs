/*
 * WCF contract with standard faults for administering SQL Server databases addressed by name:
 * taking them offline or online, attaching, detaching, renaming, shrinking, deleting, cleaning,
 * and storing a dataset label. Most operations return void and report their outcome through an out
 * BusinessResult that WCF sends back in the reply, while four return the BusinessResult directly
 * instead. The operations that return a Boolean give their answer in one place and their outcome
 * in the other, so callers need to read both.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service SauvegardeService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISauvegardeService : IServiceBase
    {
        [OperationContract]
        void BaseOffLine(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// Same call as BaseOffLine plus two flags, ignorerManageIndex and ignorerShrinkFile, which
        /// the caller sets for each use.
        /// </summary>
        [OperationContract]
        void BaseOffLineWithManageIndexOption(global::System.String baseName, global::System.Boolean ignorerManageIndex, global::System.Boolean ignorerShrinkFile, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void BaseOnLine(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// Takes the physical path of the files along with the base name.
        /// </summary>
        [OperationContract]
        void AttacheBase(global::System.String baseName, global::System.String baseCheminPhysique, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void BaseOffLineZip(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void DetacheBase(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        System.Boolean BaseExiste(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void SupprimeBase(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void BaseShrinkFile(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// Takes the old and new names plus garderAncNomLogique and reports through the out result,
        /// whereas RenommerBaseSuiteRemontee below returns its result.
        /// </summary>
        [OperationContract]
        void RenommerBase(global::System.String ancienNomBase, global::System.String nouveauNomBase, global::System.Boolean garderAncNomLogique, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult RenommerBaseSuiteRemontee(global::System.String ancienNomLogiqueBase, global::System.String nouveauNomLogiqueBase);

        [OperationContract]
        System.Boolean InstanceEnCourEstUneVersionSQL2008R2(out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void EffacerPoolDeConnexion(out global::Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// Addressed by a file name together with the backup Guid, not by a base name.
        /// </summary>
        [OperationContract]
        void SupprimeBaseTemporaireSauvegarde(global::System.String nomFichier, global::System.Guid idSauvegarde, out global::Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// Returns a Boolean plus the out result and is keyed by the backup Guid alone.
        /// </summary>
        [OperationContract]
        System.Boolean VerifieEtatTransfertFichierSauvegardeSurServeurSql(global::System.Guid idSauvegarde, out global::Lanlavik.Data.BusinessResult businessResult);

        [OperationContract]
        void NettoyerBaseSql(global::System.String repertoireBaseLocal, global::System.String baseName, global::System.String fileName, out global::Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// Reads the dataset label as a string inside a BusinessResult; the two operations after it
        /// write one, and the second of them targets a named base.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.String> LireDatasetLabelBase();

        [OperationContract]
        global::Lanlavik.Data.BusinessResult EnregistreDatasetLabelBase(global::System.String datasetLabel);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult EnregistreDatasetLabelBaseSurBaseSpecifique(global::System.String nomBase, global::System.String datasetLabel);
    }
}
