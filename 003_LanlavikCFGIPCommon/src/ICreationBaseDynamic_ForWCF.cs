namespace Lanlavik.CFGIP.Common {
    using System;
    
    /// <summary>
    ///ICreationBase のインターフェイス
    /// </summary>
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    [System.ServiceModel.ServiceContractAttribute(Name = "ICreationBase")]
    public interface ICreationBaseDynamic_ForWCF {
        
        /// <summary>
        ///CreationBaseSQL
        /// </summary>
        /// <param name="cheminBase">タイプ "System.String" のオブジェクト</param>
        /// <param name="typeApplication">タイプ "System.String" のオブジェクト</param>
        /// <param name="scriptSQL">タイプ "System.String" のオブジェクト</param>
        /// <param name="repertoireBaseSQL">タイプ "System.String" のオブジェクト</param>
        /// <param name="useReferenceScript">タイプ "System.Boolean" のオブジェクト</param>
        /// <param name="businessResult">タイプ "Lanlavik.Data.BusinessResult" のオブジェクト</param>
        [System.ServiceModel.OperationContractAttribute()]
        void CreationBaseSQL(string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        ///CreationBaseValdico
        /// </summary>
        /// <param name="cheminBase">タイプ "System.String" のオブジェクト</param>
        /// <param name="repertoireBaseSQL">タイプ "System.String" のオブジェクト</param>
        /// <param name="businessResult">タイプ "Lanlavik.Data.BusinessResult" のオブジェクト</param>
        /// <returns>タイプ "System.String" のオブジェクト</returns>
        [System.ServiceModel.OperationContractAttribute()]
        string CreationBaseValdico(string cheminBase, string repertoireBaseSQL, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        ///CreationBaseSQLSansDonnees
        /// </summary>
        /// <param name="cheminBase">タイプ "System.String" のオブジェクト</param>
        /// <param name="typeApplication">タイプ "System.String" のオブジェクト</param>
        /// <param name="scriptSQL">タイプ "System.String" のオブジェクト</param>
        /// <param name="repertoireBaseSQL">タイプ "System.String" のオブジェクト</param>
        /// <param name="useReferenceScript">タイプ "System.Boolean" のオブジェクト</param>
        /// <param name="businessResult">タイプ "Lanlavik.Data.BusinessResult" のオブジェクト</param>
        [System.ServiceModel.OperationContractAttribute()]
        void CreationBaseSQLSansDonnees(string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out Lanlavik.Data.BusinessResult businessResult);
    }
}
