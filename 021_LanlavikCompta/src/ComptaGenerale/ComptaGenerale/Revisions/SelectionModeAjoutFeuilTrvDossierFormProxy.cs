/*
 * Opens SelectionModeAjoutFeuilTrvDossierForm and returns a ModeAjoutFeuilTrv through an out
 * parameter along with the DialogResult. The value goes into slot 0 of the argument array sent to
 * the inherited InvokeFunction and is read back from that slot after the call.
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
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossierForm"/>
    /// </summary>
    public class SelectionModeAjoutFeuilTrvDossierFormProxy : UIFormProxy<SelectionModeAjoutFeuilTrvDossierFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SelectionModeAjoutFeuilTrvDossierFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossierForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir SelectionModeAjoutFeuilTrvDossierForm
        /// </summary>
        /// <param name="modeAjout"> [OUT]  </param>
        public DialogResult OuvrirModale(out ModeAjoutFeuilTrv modeAjout)
        {
            // The out value starts as a default-constructed ModeAjoutFeuilTrv rather than null. If
            // the invocation leaves slot 0 unchanged, the caller gets this default.
            modeAjout = new ModeAjoutFeuilTrv();
            object[] parameters = new object[] { modeAjout };
            DialogResult result = (DialogResult)InvokeFunction("OuvrirModale", parameters);
            // Read from parameters[0], the array's only slot, because the method's one parameter
            // is the out value.
            modeAjout = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv)parameters[0];
            return result;
        }
    }

#endregion
}
