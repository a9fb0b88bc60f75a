using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvts
{
    /// <summary>
    /// Classe représentant les informations de virement des mouvements des comptes.
    /// </summary>
    public class VirmtMvtSurCptUIView : EntityViewBase<VirmtMvtSurCptUI>
    {
        #region desEntityValueProperties
        /// <summary>
        /// Propriété Key d'identification.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView, Guid> KeyProperty =
            new EntityValueProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView, Guid>("Key");
        #endregion

        #region desEntityReferenceProperties
        /// <summary>
        /// Représente les infos de base sur le virement des mouvements des comptes.
        /// </summary>
        public static readonly EntityReferenceProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView, VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView> InfosBaseProperty =
            new EntityReferenceProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView, VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView>("InfosBase");

        /// <summary>
        /// Représente les infos sur OD des mouvements des comptes.
        /// </summary>
        public static readonly EntityReferenceProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView, VirmtMvtSurCptOD, VirmtMvtSurCptODView> InfosVirODProperty =
            new EntityReferenceProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView, VirmtMvtSurCptOD, VirmtMvtSurCptODView>("InfosVirOD");
        #endregion

        #region desEntityInstanceProperties
        /// <summary>
        /// Propriété représentant l'instance en cours d'infos de virement des mouvements des comptes.
        /// </summary>
        public static readonly EntityInstanceProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView> VirmtMvtSurCptUIViewInstance =
            new EntityInstanceProperty<VirmtMvtSurCptUI, VirmtMvtSurCptUIView>();
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de la classe VirmtMvtSurCptUIView
        /// </summary>
        public VirmtMvtSurCptUIView()
            : base()
        {
        }
        #endregion

        #region desPropriétés
        /// <summary>
        /// Propriété Key d'identification.
        /// </summary>
        public Guid Key
        {
            // Identifier of the transfer as a whole; a non-nullable Guid, so an unset key reads as
            // Guid.Empty.
            get { return GetValue(KeyProperty); }
            set { SetValue(KeyProperty, value); }
        }

        /// <summary>
        /// Représente les infos de base sur le virement des mouvements des comptes.
        /// </summary>
        public VirmtMvtSurCptInfoBaseView InfosBase
        {
            // Read-only: the sub-view comes from the reference descriptor and cannot be replaced
            // through this property, only edited through its own members.
            get { return GetValue(InfosBaseProperty); }
        }

        /// <summary>
        /// Représente les infos sur OD des mouvements des comptes.
        /// </summary>
        public VirmtMvtSurCptODView InfosVirOD
        {
            // Read-only like InfosBase; changes to the adjustment entry settings go through the
            // returned view, whose transfer-type handler then updates the date type.
            get { return GetValue(InfosVirODProperty); }
        }
        #endregion
    }
}
