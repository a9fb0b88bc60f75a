/*
 * Gives callers a typed way to open ConsultationRapprochementForm. The constructor hands the base
 * class two strings: one shared by every proxy here, and the view's full type name. The one method
 * packs its arguments into an object array and forwards it under its own name to the inherited
 * InvokeFunction. It then copies its two out values back from that same array. The class declares
 * no fields, so each call stands alone.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
#region Using Directives

    using System;
    using System.Collections.Generic;

    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochementForm"/>
    /// </summary>
    public class ConsultationRapprochementFormProxy : UIFormProxy<ConsultationRapprochementFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ConsultationRapprochementFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochementForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir ConsultationRapprochementForm
        /// </summary>
        /// <param name="rapprochement"> [OUT]  </param>
        /// <param name="listeRapprochementSupprime"> [OUT]  </param>
        public DialogResult OuvrirConsultationRapprochement(out Rapprochement rapprochement, out List<DateTime> listeRapprochementSupprime, ContexteRapprochement contexte)
        {
            // C# needs out parameters assigned before use, so both start as null. The caller gets
            // these nulls back if the invocation leaves slots 0 and 1 unchanged.
            rapprochement = null;
            listeRapprochementSupprime = null;
            // The array follows the parameter order, so the two out values sit at indexes 0 and 1
            // and the context is at index 2.
            object[] parameters = new object[] { rapprochement, listeRapprochementSupprime, contexte };
            DialogResult result = (DialogResult)InvokeFunction("OuvrirConsultationRapprochement", parameters);
            // The results are read from the array, which is the only thing InvokeFunction
            // received. A slot holding another type makes these casts throw InvalidCastException.
            rapprochement = (Rapprochement)parameters[0];
            listeRapprochementSupprime = (List<DateTime>)parameters[1];
            return result;
        }
    }

#endregion
}
