using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// View over TauxEtenduEmprunt, an extended interest rate. It holds the identifiers and exposes
    /// the accounting-engine counterpart as the nested TauxComptable view.
    /// </summary>
    public class TauxEtenduEmpruntView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt>
    {
        #region Properties

        /// <summary>
        /// Propriété associé à l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView> TauxEtenduEmpruntViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView>();
        /// <summary>
        /// Propriété associé à la donnée Id
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Guid>("Id");

        /// <summary>
        /// Propriété associé à la donnée DomaineId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Int32> DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Int32>("DomaineId");

        /// <summary>
        /// Propriété associé à la donnée DossierId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Guid>("DossierId");

        /// <summary>
        /// Propriété associé à la donnée EmpruntId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Guid> EmpruntIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, System.Guid>("EmpruntId");

        /// <summary>
        /// Propriété associé à la référence TauxComptable
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView> TauxComptableProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt, TauxEtenduEmpruntView, TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView>("TauxComptable");
        #endregion Properties

        #region Accessors

        /// <summary>
        /// Identifiant
        /// </summary>
        
        public System.Guid Id
        {
            // Id identifies this rate entry and is different from EmpruntId.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant du sous domaine protégé dans lequel sont exécutés les écritures associées au taux étendu.
        /// </summary>
        
        public System.Int32 DomaineId
        {
            // According to its summary, this is the protected sub-domain in which the entries for
            // the extended rate are run. Unlike the step and simple-rate views, it is described as
            // a value to fill in rather than one set internally.
            get { return GetValue<System.Int32>(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant du dossier dans lequel ont lieu les opérations.
        /// </summary>
        
        public System.Guid DossierId
        {
            // DossierId is expected to match the loan's dossier; nothing in this view checks it.
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant de l'emprunt associé.
        /// </summary>
        
        public System.Guid EmpruntId
        {
            // EmpruntId ties this rate to its loan by Guid.
            get { return GetValue<System.Guid>(EmpruntIdProperty); }
            set { SetValue(EmpruntIdProperty, value); }
        }

        /// <summary>
        /// Owned by MC
        /// </summary>
        
        public TauxEtenduEmpruntComptableView TauxComptable
        {
            // Get-only. TauxComptableProperty pairs this with the TauxEtenduEmpruntComptable
            // reference, and the engine-side rate values are edited through the returned view.
            get { return GetValue<TauxEtenduEmpruntComptableView>(TauxComptableProperty); }
        }

        #endregion Accessors
    }
}
