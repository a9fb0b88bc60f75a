using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.GestCom
{
    /// <summary>
    /// Interface du service
    /// <para>Fonctions à utiliser pour obtenir les informations de la base de données</para>
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name = "IBaseDeDonneesService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IBaseDeDonneesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Cette méthode retourne le dossier physique de la base.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute]
        string DonnerDossierPhysiqueBase(out global::Lanlavik.Data.BusinessResult br);
    }
}
