using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// WCF contract for rights administration. Its operations return the value directly and report
    /// errors through the out BusinessResult, so callers must inspect br before trusting the bool
    /// or list, which may be null on error.
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IParamDroitsService : IServiceBase
    {
        /// <summary>
        /// Indique si l'utilisateur est administrateurDroits
        /// </summary>
        /// <param name="codeUtilisateur">Code utilisateur</param>
        /// <returns></returns>
        [OperationContract]
        bool UtilisateurEstAdministrateurDroits(string codeUtilisateur, out BusinessResult br);

        ///<summary>
        /// Détècte si l'utilisateur en cours dispose du droit administrateur droits s'il est lié à un utilisateur dans le dossier
        ///</summary>
        [OperationContract]
        bool DroitAdministrateurDroitsLieAUnUtilisateur(out BusinessResult br);

        /// <summary>
        /// Récupere la liste des Roles Id ayant les droits pour administrer le droit(GestNotif)
        /// </summary>
        /// <param name="br"> retourne le businessResult en cas d'erreur</param>
        /// <returns>Liste des roles Id ou null en cas d'erreur </returns>
        [OperationContract]
        List<Guid> LireRolesPourFonctionnaliteAdministrateurDroits(out BusinessResult br);

    }
}
