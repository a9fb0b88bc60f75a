using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// View over PalierEmprunt, a repayment step. It holds the identifiers that attach the step to
    /// a domain, a dossier and a loan. The accounting values live in the nested PalierComptable
    /// view.
    /// </summary>
    public class PalierEmpruntView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt>
    {
        #region Properties

        /// <summary>
        /// Propriété associé à l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView> PalierEmpruntViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView>();
        /// <summary>
        /// Propriété associé à la donnée DomaineId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Int32> DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Int32>("DomaineId");

        /// <summary>
        /// Propriété associé à la donnée EmpruntId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Guid> EmpruntIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Guid>("EmpruntId");

        /// <summary>
        /// Propriété associé à la donnée DossierId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Guid>("DossierId");

        /// <summary>
        /// Propriété associé à la donnée Id
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, System.Guid>("Id");

        /// <summary>
        /// Propriété associé à la référence PalierComptable
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, PalierEmpruntComptable, PalierEmpruntComptableView> PalierComptableProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt, PalierEmpruntView, PalierEmpruntComptable, PalierEmpruntComptableView>("PalierComptable");
        #endregion Properties

        #region Accessors

        /// <summary>
        /// Identifiant du sous domaine dans lequel est exécuté cette opération. Positionné auto en interne.
        /// </summary>
        
        public System.Int32 DomaineId
        {
            // According to its summary, DomaineId is set internally. A setter is still exposed, so
            // a value written here can be replaced later.
            get { return GetValue<System.Int32>(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant de l'emprunt.
        /// </summary>
        
        public System.Guid EmpruntId
        {
            // EmpruntId links the step back to its loan by Guid. Nothing in this view checks that
            // the loan exists or belongs to the same DossierId.
            get { return GetValue<System.Guid>(EmpruntIdProperty); }
            set { SetValue(EmpruntIdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant du dossier dans lequel ont lieu les opérations.
        /// </summary>
        
        public System.Guid DossierId
        {
            // DossierId should match the dossier of the loan named by EmpruntId; this view does
            // not enforce it.
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Identifiant du critère.
        /// </summary>
        
        public System.Guid Id
        {
            // This Id identifies the step itself and is different from EmpruntId.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Owned by MC, generated on the fly
        /// </summary>
        
        public PalierEmpruntComptableView PalierComptable
        {
            // Get-only. The PalierEmpruntComptableView is paired with the PalierEmpruntComptable
            // reference in PalierComptableProperty, and its date and amount are edited through the
            // returned view.
            get { return GetValue<PalierEmpruntComptableView>(PalierComptableProperty); }
        }

        #endregion Accessors
    }
}
