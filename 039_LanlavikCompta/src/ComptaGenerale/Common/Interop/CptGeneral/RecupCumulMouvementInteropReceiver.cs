namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.CptGeneral
{
    using System.Collections.Generic;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
    using Lanlavik.Data;
    using Lanlavik.Runtime.InteropServices.Serialization;
    using Lanlavik.ServiceModel;
    using EntreeComptaUIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

    /// <summary>
    /// Classe pour la gestion des requêtes envoyées depuis VB6 pour les méthodes concernant le cumul des mouvements.
    /// </summary>
    public class RecupCumulMouvementInteropReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Identifiant de la commande de récupération du cumul des mouvements par numéro de compte.
        /// </summary>
        private const string commandCumulMvtParCompteNumero = "CumulMvtParCompteNumero";

        /// <summary>
        /// Backing field de la propriété <see cref="ContexteInstance"/>.
        /// </summary>
        private ObjectContext _contexte;

        /// <summary>
        /// Obtient le contexte d'instance.
        /// </summary>
        /// <value>Le contexte d'instance.</value>
        private ObjectContext ContexteInstance
        {
            get
            {
                if (this._contexte == null)
                {
                    this._contexte = new ObjectContext(null);
                }

                return this._contexte;
            }
        }

        /// <summary>
        /// Permet d'appeler les méthodes d'objets natifs (C++, COM, VB6, ...).
        /// </summary>
        /// <param name="sender">L'objet natif appelant la méthode (C++, COM, VB6, ...).</param>
        /// <param name="e">Informations sur les paramètres et la méthode à appeler.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Stays null unless the balance service fails, in which case it carries the failure
            // back to the caller.
            BusinessResult businessResult = null;

            // Unlike the VAT receiver, the command name is matched without regard to case.
            if (string.Equals(e.Command, commandCumulMvtParCompteNumero, System.StringComparison.OrdinalIgnoreCase))
            {
                ParamCumulMouvement paramInterop;
                SoapFormater.DeserializeString(e.Arguments, out paramInterop);

                List<IntervalleDetail> intervallesDeComptes = new List<IntervalleDetail>();

                // Each account range from the caller is copied into the service's range type; an
                // empty list still reaches the service.
                foreach (IntervalleComptes item in paramInterop.IntervallesComptes.Items)
                {
                    intervallesDeComptes.Add(new IntervalleDetail() { CompteDebut = item.CompteDebut, CompteFin = item.CompteFin });
                }

                // Only purchase and sales journals count toward the balance.
                List<TypeJournal> typeJournal = new List<TypeJournal>() { TypeJournal.Achat, TypeJournal.Vente };

                BusinessResult<decimal> cumulSolde = ServiceProviderHelper<ICumulMouvementService>.Instance.LanceRecuperationSoldeCumulMouvementContrat(
                    EntreeComptaUIContext.DefaultContext.DossierId,
                    paramInterop.DateDebut,
                    paramInterop.DateFin,
                    intervallesDeComptes,
                    typeJournal,
                    (int)this.ContexteInstance.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte);

                // On failure e.Result is left unset and the error is reported back through the
                // business result.
                if (cumulSolde.IsSuccess)
                {
                    CumulSoldeInterop cumulSoldeInterop = new CumulSoldeInterop() { CumulSolde = cumulSolde.Value };
                    e.Result = SoapFormater.Serialize(cumulSoldeInterop);
                }
                else
                {
                    businessResult = cumulSolde;
                }

                e.BusinessResult = businessResult;
            }
        }
    }
}
