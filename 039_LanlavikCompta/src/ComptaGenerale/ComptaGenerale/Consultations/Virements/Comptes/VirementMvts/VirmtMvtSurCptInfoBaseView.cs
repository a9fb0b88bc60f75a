using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvts
{
    /// <summary>
    /// Classe représentant les informations de base du virement des mouvements sur comptes.
    /// </summary>
    public class VirmtMvtSurCptInfoBaseView : EntityViewBase<VirmtMvtSurCptInfoBase>
    {
        #region desEntityValueProperties

        /// <summary>
        /// Propriété Compte destination.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, Guid?> CompteDestProperty = new EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, Guid?>("CompteDest");

        /// <summary>
        /// Propriété Transfert du commentaire sur compte.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, bool?> EstTransfereCommentaireCompteProperty =
            new EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, bool?>("EstTransfereCommentaireCompte");

        /// <summary>
        /// Propriété Transfert des documents attachés sur compte.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, bool?> EstTransfereDocAttacheCompteProperty =
            new EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, bool?>("EstTransfereDocAttacheCompte");

        /// <summary>
        /// Propriété Type de virement.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, Enumerations.TypeVirementMvts>
            TypeVirementProperty = new EntityValueProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView, Enumerations.TypeVirementMvts>("TypeVirement");
        #endregion

        #region desEntityInstanceProperties
        /// <summary>
        /// Propriété représentant l'instance en cours du virement des mouvements sur comptes .
        /// </summary>
        public static readonly EntityInstanceProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView> VirmtMvtSurCptInfoBaseViewInstance =
            new EntityInstanceProperty<VirmtMvtSurCptInfoBase, VirmtMvtSurCptInfoBaseView>();
        #endregion

        #region desPropriétés

        /// <summary>
        /// Compte destination.
        /// </summary>
        public Guid? CompteDest
        {
            // The getter and setter go through the shared static descriptor, so the value lives in
            // the wrapped entity rather than in a field here; null means no destination account is
            // chosen yet.
            get { return GetValue(CompteDestProperty); }
            set { SetValue(CompteDestProperty, value); }
        }

        /// <summary>
        /// Transfert du commentaire sur compte.
        /// </summary>
        public bool? EstTransfereCommentaireCompte
        {
            // Nullable on purpose: null stands for "not chosen", distinct from false, so a check
            // for false alone does not cover an unset choice.
            get { return GetValue(EstTransfereCommentaireCompteProperty); }
            set { SetValue(EstTransfereCommentaireCompteProperty, value); }
        }

        /// <summary>
        /// Transfert des documents attachés sur compte.
        /// </summary>
        public bool? EstTransfereDocAttacheCompte
        {
            // Same three-state rule as the comment flag: null, true and false are all possible and
            // must be handled separately.
            get { return GetValue(EstTransfereDocAttacheCompteProperty); }
            set { SetValue(EstTransfereDocAttacheCompteProperty, value); }
        }

        /// <summary>
        /// Type de virement.
        /// </summary>
        public Enumerations.TypeVirementMvts TypeVirement
        {
            // Non-nullable, so an unset entity reads as the enum's default member rather than
            // null.
            get { return GetValue(TypeVirementProperty); }
            set { SetValue(TypeVirementProperty, value); }
        }
        #endregion
    }
}
