/*
 * Opens GestionFeuilTrvDossierForm in two ways, adding and modifying, by forwarding each method
 * name and its packed arguments to the inherited InvokeFunction. Both take the same
 * ProgTrvPerioBranche. Only the modification path also returns an
 * InfosCommunesFeuilTrvEtDossierControle through an out parameter, read from the argument array
 * after the call.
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
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm"/>
    /// </summary>
    public class GestionFeuilTrvDossierFormProxy : UIFormProxy<GestionFeuilTrvDossierFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public GestionFeuilTrvDossierFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossierForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir GestionFeuilTrvDossierForm
        /// </summary>
        public DialogResult OuvrirModalAjout(ProgTrvPerioBranche feuilTrv)
        {   
            object[] parameters = new object[] { feuilTrv };
            return (DialogResult)InvokeFunction("OuvrirModalAjout", parameters);
        }    
        public Lanlavik.Windows.DialogResult OuvrirModalModification(ProgTrvPerioBranche feuilTrv, out InfosCommunesFeuilTrvEtDossierControle infosCommunes)
        {
            // The out value starts as null so slot 1 has a defined value. If the invocation does
            // not replace it, the caller receives null.
            infosCommunes = null;
            object[] parameters = new object[] { feuilTrv, infosCommunes };
            DialogResult result = (DialogResult)InvokeFunction("OuvrirModalModification", parameters);
            // Index 1 matches the position of infosCommunes in the signature. Moving that
            // parameter means changing both the array and this index.
            infosCommunes = (InfosCommunesFeuilTrvEtDossierControle)parameters[1];
            return result;
        }
    }

#endregion
}
