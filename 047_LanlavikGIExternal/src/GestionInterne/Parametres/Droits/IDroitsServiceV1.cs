using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
    /// <summary>
    /// Contrat du service DroitsServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDroitsServiceV1 : IServiceBase
    {
        /// <summary>
        /// Fournit la liste des fonctionnalités d'un collaborateur option Comptabilité
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur);

        /// <summary>
        /// Fournit la liste des fonctionnalités d'un collaborateur option commerciale
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur);

        /// <summary>
        /// Teste si la base est la base de facturation
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Boolean> EstBaseFacturation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
        /// Liste les modules (courrier, cto, gainor, sage, edi, ...) dont un droit est défini dans les droits de la base
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<System.String>> LireListeModulesActifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
        /// Lit la liste des droits (pour toutes les fonctions associées)
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<DroitV1>> LireListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
        /// Enregistre les droits fournis en paramètre
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.Collections.Generic.List<DroitV1> listeDroits);
    }
}
