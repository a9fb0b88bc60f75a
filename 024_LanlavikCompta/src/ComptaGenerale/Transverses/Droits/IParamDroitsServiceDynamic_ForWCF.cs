/*
 * Declares a WCF contract for rights-administration questions: whether a user code is a rights
 * administrator, whether that right is linked to any user, and which role ids belong to that
 * feature. Each operation reports its status through an out BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    [ServiceContract(Name = "IParamDroitsService")]
	[StandardFaults]
    public interface IParamDroitsServiceDynamic_ForWCF
    {
		[OperationContract]
        bool UtilisateurEstAdministrateurDroits(string codeUtilisateur, out BusinessResult br);        
		
		[OperationContract]
        bool DroitAdministrateurDroitsLieAUnUtilisateur(out BusinessResult br);        
		
		[OperationContract]
        List<Guid> LireRolesPourFonctionnaliteAdministrateurDroits(out BusinessResult br);        
    }
}
