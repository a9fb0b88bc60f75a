using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvts
{
    /// <summary>
    /// Classe représentant les informations sur OD des mouvements des comptes.
    /// </summary>
    public class VirmtMvtSurCptODView : EntityViewBase<VirmtMvtSurCptOD>
    {
        #region desEntityValueProperties

        /// <summary>
        /// Propriété Journal.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Guid?> JournalIdProperty = new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Guid?>("JournalId");

        /// <summary>
        /// Propriété NumeroPiece.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, String> NumeroPieceProperty =
            new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, String>("NumeroPiece");

        /// <summary>
        /// Propriété LibellePiece.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, String> LibellePieceProperty =
            new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, String>("LibellePiece");

        /// <summary>
        /// Propriété Date d'écriture.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, DateTime?> DateEcritureProperty =
            new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, DateTime?>("DateEcriture");

        /// <summary>
        /// Propriété Lettrage des mouvements soldés.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, bool?> EstLettreMvtsSoldesProperty =
            new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, bool?>("EstLettreMvtsSoldes");



        /// <summary>
        /// Propriété Type de transfert.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.TypeTransfertVirMvtsOD> TypeTransfertProperty =
                new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.TypeTransfertVirMvtsOD>("TypeTransfert");

        /// <summary>
        /// Propriété Sens de montant.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.SensMontantVirMvtsOD> SensMontantProperty =
                new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.SensMontantVirMvtsOD>("SensMontant");

        /// <summary>
        /// Propriété Type de date de l'OD.
        /// </summary>
        public static readonly EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.TypeDateVirMvtOD> TypeDateVirMvtODProperty =
            new EntityValueProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.TypeDateVirMvtOD>("TypeDateVirMvtOD");

        #endregion

        #region desEntityInstanceProperties
        /// <summary>
        /// Propriété représentant l'instance en cours d'infos sur OD des mouvements des comptes.
        /// </summary>
        public static readonly EntityInstanceProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView> VirmtMvtSurCptODViewInstance =
            new EntityInstanceProperty<VirmtMvtSurCptOD, VirmtMvtSurCptODView>();
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de la classe VirmtMvtSurCptODView
        /// </summary>
        static VirmtMvtSurCptODView()
        {
            //Mise à jour du type de date en fonction du type de transfert.
            TypeTransfertProperty.Changed += TypeTransfertProperty_Changed;

            // Limits enforced through the property descriptor: a document number of at most 8
            // characters and a label of at most 30.
            NumeroPieceProperty.MaxLength = 8;
            LibellePieceProperty.MaxLength = 30;
        }

        /// <summary>
        /// Runs for every view instance, since the handler is attached once in the static
        /// constructor; it overwrites whatever date type the user had picked whenever the transfer
        /// type changes.
        /// </summary>
        private static void TypeTransfertProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VirmtMvtSurCptOD, VirmtMvtSurCptODView, Enumerations.TypeTransfertVirMvtsOD> e)
        {
            // Only the Comptabilisee transfer type gets the adjustment line's own date; every
            // other value, including any enum member added later, falls back to the previous
            // entry's date.
            if (!e.EntityView.TypeTransfert.Equals(Enumerations.TypeTransfertVirMvtsOD.Comptabilisee))
                e.EntityView.TypeDateVirMvtOD = Enumerations.TypeDateVirMvtOD.EcriturePrecedente;
            else
                e.EntityView.TypeDateVirMvtOD = Enumerations.TypeDateVirMvtOD.LigneOD;
        }
        #endregion

        #region desPropriétés
        /// <summary>
        /// Journal.
        /// </summary>
        public Guid? JournalId
        {
            // Null means no journal is selected for the generated adjustment entry.
            get { return GetValue(JournalIdProperty); }
            set { SetValue(JournalIdProperty, value); }
        }

        /// <summary>
        /// Numéro de la pièce.
        /// </summary>
        public String NumeroPiece
        {
            // Writes longer than 8 characters fall under the MaxLength set in the static
            // constructor.
            get { return GetValue(NumeroPieceProperty); }
            set { SetValue(NumeroPieceProperty, value); }
        }

        /// <summary>
        /// Libellé du pièce.
        /// </summary>
        public String LibellePiece
        {
            // Writes longer than 30 characters fall under the MaxLength set in the static
            // constructor.
            get { return GetValue(LibellePieceProperty); }
            set { SetValue(LibellePieceProperty, value); }
        }

        /// <summary>
        /// Date d'écriture.
        /// </summary>
        public DateTime? DateEcriture
        {
            // Null means no entry date has been entered.
            get { return GetValue(DateEcritureProperty); }
            set { SetValue(DateEcritureProperty, value); }
        }

        /// <summary>
        /// Lettrage des mouvements soldés.
        /// </summary>
        public bool? EstLettreMvtsSoldes
        {
            // Three-state flag: null is distinct from false.
            get { return GetValue(EstLettreMvtsSoldesProperty); }
            set { SetValue(EstLettreMvtsSoldesProperty, value); }
        }

        /// <summary>
        /// Type de transfert.
        /// </summary>
        public Enumerations.TypeTransfertVirMvtsOD TypeTransfert
        {
            // Setting this raises the Changed handler, which also resets TypeDateVirMvtOD, so set
            // the date type after the transfer type or it will be overwritten.
            get { return GetValue(TypeTransfertProperty); }
            set { SetValue(TypeTransfertProperty, value); }
        }

        /// <summary>
        /// Sens de montant.
        /// </summary>
        public Enumerations.SensMontantVirMvtsOD SensMontant
        {
            get { return GetValue(SensMontantProperty); }
            set { SetValue(SensMontantProperty, value); }
        }

        /// <summary>
        /// Type de date OD.
        /// </summary>
        public Enumerations.TypeDateVirMvtOD TypeDateVirMvtOD
        {
            // Assigned automatically by TypeTransfertProperty_Changed; a value set before the
            // transfer type changes does not survive that change.
            get { return GetValue(TypeDateVirMvtODProperty); }
            set { SetValue(TypeDateVirMvtODProperty, value); }
        }
        #endregion
    }
}
