/*
 * Opens ReportDossierTravailForm with four settings passed in one call. Three are bool flags,
 * named for forbidding document additions, forbidding sheet additions and allowing every comment
 * to be carried over. The fourth is a destination period Guid. They are boxed into an object array
 * and forwarded by method name to the inherited InvokeFunction, whose object result is cast to
 * DialogResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
#region Using Directives

    using System;

    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailForm"/>
    /// </summary>
    public class ReportDossierTravailFormProxy : UIFormProxy<ReportDossierTravailFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ReportDossierTravailFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir ReportDossierTravailForm
        /// </summary>
        public DialogResult ShowDialogAvecPassageDeParametre(   bool estInterditAjoutDocument,  
                                                                bool estInterditAjoutFeuille,  
                                                                bool estAutoriseAuReportTousCommentaire, 
                                                                Guid periodeDedestination)
        {   
            // The array must follow the parameter list exactly. Swapping two of the bool flags
            // would still compile but deliver each value to the wrong parameter. The bools and the
            // Guid are value types and are boxed as they enter the array.
            object[] parameters = new object[] { estInterditAjoutDocument, estInterditAjoutFeuille, estAutoriseAuReportTousCommentaire, periodeDedestination };
            return (DialogResult)InvokeFunction("ShowDialogAvecPassageDeParametre", parameters);
        }    
    }
#endregion
}
