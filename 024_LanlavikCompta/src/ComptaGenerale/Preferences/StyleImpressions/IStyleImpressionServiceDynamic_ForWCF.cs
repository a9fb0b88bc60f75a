using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    /// <summary>
    /// The wire contract is named IStyleImpressionService.
    /// </summary>
    [ServiceContract(Name = "IStyleImpressionService")]
	[StandardFaults]
    public interface IStyleImpressionServiceDynamic_ForWCF
    {
		/// <summary>
		/// Two overloads of the save operation, one with a domain id. The second has its own wire
		/// name to stay distinct from the first.
		/// </summary>
		[OperationContract]
        BusinessResult EnregistrerModifierStyle(StyleImpression style, Guid dossierId);        
		
		[OperationContract(Name = "EnregistrerModifierStyleDomaine")]
        BusinessResult EnregistrerModifierStyle(StyleImpression style, Guid dossierId, int domainId);        
		
		/// <summary>
        /// appelée par pour un dossier ou un collaborateur.
        /// </summary>
        /// <param name="codeStyle"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerStyle(string codeStyle, Guid dossierId);        
		
		/// <summary>
		/// Styles are identified by a string code within a dossier; this lookup and deletion use
		/// the same pair of keys.
		/// </summary>
		[OperationContract]
        BusinessResult<StyleImpression> ObtenirStyleParCode(string codeStyle, Guid dossierId);        
		
		[OperationContract]
        BusinessResult<List<StyleImpression>> ObtenirListeStyle(Guid dossierId);        
		
		/// <summary>
        /// Indique si le style est un des styles étalon.
        /// </summary>
        /// <param name="codeStyle">Code de style.</param>
        /// <param name="dossierId">Dossier.</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Boolean> StyleExisteEtalon(String codeStyle, Guid dossierId);        
		
		/// <summary>
		/// Takes only the dossier, not a style code, so the answer applies to all reference styles
		/// of that dossier.
		/// </summary>
		[OperationContract]
        BusinessResult<bool> EstPrefObligatoireSurEtalons(Guid dossierId);        
    }
}
