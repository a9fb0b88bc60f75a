namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages
{
#region Using Directives


    using Lanlavik.Compta.WindowsHelper;
    using Lanlavik.Windows;
    using Lanlavik.Windows.UI.EntitiesContracts;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Sollicitations;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.AssocProgTrv;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm"/>
    /// </summary>
    public class ParamAssocPrgTravailModaleFormProxy : UIFormProxy<ParamAssocPrgTravailModaleFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ParamAssocPrgTravailModaleFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir ParamAssocPrgTravailModaleForm
        /// </summary>
        public DialogResult OuvrirAssociationChangerProgTrv()
        {   
            // The form method takes no arguments, so the array stays empty; any argument added on
            // the form side must also be added here in the same order.
            object[] parameters = new object[] { };
            // The form is found by name at run time, so renaming OuvrirAssociationChangerProgTrv
            // on the form breaks this only when it runs; the cast assumes a DialogResult return.
            return (DialogResult)InvokeFunction("OuvrirAssociationChangerProgTrv", parameters);
        }    
    }

#endregion
}
