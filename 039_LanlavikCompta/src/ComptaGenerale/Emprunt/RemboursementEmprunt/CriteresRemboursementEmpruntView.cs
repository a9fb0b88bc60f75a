using System;
using Lanlavik.Windows.Data;
using CG = Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Représente une entité de type 'Critères du remboursement'
    /// (Critères du remboursement de l'emprunt saisi)
    /// </summary>
	public class CriteresRemboursementEmpruntView : EntityViewBase<CG.CriteresRemboursementEmprunt>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public CriteresRemboursementEmpruntView()
        {
        }


        #region Members

        /// <summary>
        /// Clé primaire et clé étrangère vers la table SYCMG0200 du compte d'attente s'il n'est pas individualisé
        /// </summary>
        public System.Nullable<System.Guid> CompteAttenteId
        {
            // CompteAttenteId is a nullable Guid, and null means no suspense account has been
            // chosen. Its description ties it to the case where the suspense account is not
            // individualised. Nothing here clears it when CompteAttenteIndividualise changes.
            get
            {
                return GetValue(CompteAttenteIdProperty);
            }
            // Any Guid is stored as given, and no existence check against the account table
            // happens here.
            set
            {
                SetValue(CompteAttenteIdProperty, value);
            }
        }

        /// <summary>
        /// Le compte d'attente est-il individualisé ?
        /// </summary>
        public System.Nullable<System.Boolean> CompteAttenteIndividualise
        {
            // CompteAttenteIndividualise is a nullable flag. Null is distinct from false, and a
            // caller choosing whether to use CompteAttenteId must decide how to treat null.
            get
            {
                return GetValue(CompteAttenteIndividualiseProperty);
            }
            // Setting this flag does not touch CompteAttenteId. The two values are stored
            // independently.
            set
            {
                SetValue(CompteAttenteIndividualiseProperty, value);
            }
        }

        /// <summary>
        /// Clé primaire et clé étrangère vers la table SYCMG0200 du compte banque
        /// </summary>
        public System.Nullable<System.Guid> CompteBanqueId
        {
            // CompteBanqueId is a nullable Guid, and null means no bank account has been chosen.
            get
            {
                return GetValue(CompteBanqueIdProperty);
            }
            // The Guid is stored without validation through CompteBanqueIdProperty.
            set
            {
                SetValue(CompteBanqueIdProperty, value);
            }
        }

        /// <summary>
        /// Le mode de remboursement.
        /// </summary>
        public System.Nullable<CG.EnumModeRemboursementEmprunt> ModeRemboursement
        {
            // ModeRemboursement wraps the enum in Nullable. Null means no mode has been selected,
            // which is separate from every enum member.
            get
            {
                return GetValue(ModeRemboursementProperty);
            }
            // The value is stored as given, so a cast integer outside the defined enum members is
            // not rejected here.
            set
            {
                SetValue(ModeRemboursementProperty, value);
            }
        }

        
        #endregion

        /// <summary>
        /// This descriptor stands for the view instance itself, typed on the CG entity
        /// CriteresRemboursementEmprunt.
        /// </summary>
        public static readonly EntityInstanceProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView> CriteresRemboursementEmpruntViewInstance
        = new EntityInstanceProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView>();

        /// <summary>
        /// (Le used as value holder pour Compte d'attente - Columns details VF4.61 - 66045 - Uid / Guid  - Critères remboursement)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<System.Guid>> CompteAttenteIdProperty 
            = new EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<System.Guid>>
            (
                    "CompteAttenteId"
            );

        /// <summary>
        /// (Le used as value holder pour Compte d'attente individualisé - Columns details VF4.61 - 105953 - Booléen  - Critères remboursement)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<System.Boolean>> CompteAttenteIndividualiseProperty 
            = new EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<System.Boolean>>
            (
                    "CompteAttenteIndividualise"
            );

        /// <summary>
        /// (Le used as value holder pour Compte banque - Columns details VF4.61 - 66044 - Uid / Guid  - Critères remboursement)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<System.Guid>> CompteBanqueIdProperty 
            = new EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<System.Guid>>
            (
                    "CompteBanqueId"
            );

        /// <summary>
        /// (Le used as value holder pour Mode de remboursement - Columns details VF4.61 - 4879 - Enum  - Critères remboursement)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<CG.EnumModeRemboursementEmprunt>> ModeRemboursementProperty 
            = new EntityValueProperty<CG.CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView, System.Nullable<CG.EnumModeRemboursementEmprunt>>
            (
                    "ModeRemboursement"
            );
    }
}
