/*
 * Declares the WCF contract for loading preference categories with their rubrics, the jokers of a
 * rubric, a user's rights in a folder, and the mail-notification and internet settings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    [ServiceContract(Name = "IPreferenceService")]
	[StandardFaults]
    public interface IPreferenceServiceDynamic_ForWCF
    {
		/// <summary>
		/// Here the status travels in an out BusinessResult next to the returned list; WCF sends
		/// out parameters back in the same reply message.
		/// </summary>
		[OperationContract]
        List<PreferenceCategorie> ChargerListePreferenceCategorieEtRubrique(out BusinessResult businessResult);        
		
		[OperationContract]
        List<PreferenceJoker> ChargerListeJokerPourUneRubrique(Guid idRubrique, out BusinessResult businessResult);        
		
		/// <summary>
		/// Unlike the two list loads, the remaining operations wrap their data in a typed
		/// BusinessResult.
		/// </summary>
		[OperationContract]
        BusinessResult<PreferenceInfosDroits> ChargerInfosDroits(Guid dossierId, Guid utilisateurId);        
		
		/// <summary>
        /// Renvoi le paramétrage d'envoi des notifications des mails
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ParametrageNotificationEnvoiMail> ObtenirParametrageNotificationMail();        
		
		[OperationContract]
        BusinessResult<ParametrageInternet> ObtenirParametrageInternet();        
    }
}
