/*
 * Forwards four calls on ConsultationAideBrancheForm to the inherited InvokeFunction, each as its
 * method name plus an object array of its arguments. They are a modal opening that returns a
 * DialogResult, a non-modal opening, a refresh and a close. The class declares no fields, so
 * nothing here tracks whether a non-modal view is open when RafraichirNonModale or Fermer is
 * called.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
#region Using Directives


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
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationAideBrancheForm"/>
    /// </summary>
    public class ConsultationAideBrancheFormProxy : UIFormProxy<ConsultationAideBrancheFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ConsultationAideBrancheFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationAideBrancheForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir ConsultationAideBrancheForm
        /// </summary>
        public DialogResult OuvrirModale(ConsultationAideBrancheUI branche)
        {   
            object[] parameters = new object[] { branche };
            // InvokeFunction returns object, so the result is cast to DialogResult. This is the
            // only method of the four that returns a value.
            return (DialogResult)InvokeFunction("OuvrirModale", parameters);
        }    

        /// <summary>
        /// Builds the same one-argument array as OuvrirModale, but discards whatever the invocation
        /// returns.
        /// </summary>
        public void OuvrirNonModale(ConsultationAideBrancheUI branche)
        {   
            object[] parameters = new object[] { branche };
            InvokeFunction("OuvrirNonModale", parameters);
        }    
        public void Fermer()
        {   
            // Fermer takes no parameters, so an empty array is passed rather than null.
            object[] parameters = new object[] { };
            InvokeFunction("Fermer", parameters);
        }    
        public void RafraichirNonModale(ConsultationAideBrancheUI branche)
        {   
            object[] parameters = new object[] { branche };
            InvokeFunction("RafraichirNonModale", parameters);
        }    
    }

#endregion
}
