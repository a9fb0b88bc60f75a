using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// View over TauxSimpleEmprunt, a simple interest rate. It has the same identifier set as the
    /// extended-rate view, but its engine counterpart is named TauxSimpleComptable.
    /// </summary>
    public class TauxSimpleEmpruntView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt>
    {
        #region Properties

        /// <summary>
        /// Propriété associé à l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView> TauxSimpleEmpruntViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView>();
        /// <summary>
        /// Propriété associé à la donnée DomaineId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Int32> DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Int32>("DomaineId");

        /// <summary>
        /// Propriété associé à la donnée EmpruntId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Guid> EmpruntIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Guid>("EmpruntId");

        /// <summary>
        /// Propriété associé à la donnée DossierId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Guid>("DossierId");

        /// <summary>
        /// Propriété associé à la donnée Id
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, System.Guid>("Id");

        /// <summary>
        /// Propriété associé à la référence TauxSimpleComptable
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, Lanlavik.Compta.MoteurComptable.Emprunt.TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView> TauxSimpleComptableProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt, TauxSimpleEmpruntView, Lanlavik.Compta.MoteurComptable.Emprunt.TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView>("TauxSimpleComptable");
        #endregion Properties

        #region Accessors

        /// <summary>
        /// Identifiant du sous domaine dans lequel cette opération est exécutée. Positionné auto en interne.
        /// </summary>
        
        public System.Int32 DomaineId
        {
            // According to its summary, DomaineId is set internally; a setter is still exposed.
            get { return GetValue<System.Int32>(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant de l'emprunt concerné.
        /// </summary>
        
        public System.Guid EmpruntId
        {
            // EmpruntId names the loan this rate applies to. The view does not check that the loan
            // exists.
            get { return GetValue<System.Guid>(EmpruntIdProperty); }
            set { SetValue(EmpruntIdProperty, value); }
        }

        /// <summary>
        /// Renseigner l'identifiant du dossier dans lequel ont lieu les opérations.
        /// </summary>
        
        public System.Guid DossierId
        {
            // DossierId should agree with the loan's dossier; this view does not enforce it.
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Identifiant du critère.
        /// </summary>
        
        public System.Guid Id
        {
            // Id identifies this rate entry and is different from EmpruntId.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Owned by MC
        /// </summary>
        
        public TauxSimpleEmpruntComptableView TauxSimpleComptable
        {
            // Get-only. TauxSimpleComptableProperty pairs this with the engine's
            // TauxSimpleEmpruntComptable, and changes are made through the returned view.
            get { return GetValue<TauxSimpleEmpruntComptableView>(TauxSimpleComptableProperty); }
        }

        #endregion Accessors
    }
}
