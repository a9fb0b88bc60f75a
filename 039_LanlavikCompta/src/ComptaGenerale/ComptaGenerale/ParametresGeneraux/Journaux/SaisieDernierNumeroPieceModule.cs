using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieDernierNumeroPiece;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Module de saisie du dernier numéro de pièce.
    /// </summary>
    public class SaisieDernierNumeroPieceModule : UIItemModule<DernierNumeroPieceUI, DernierNumeroPieceUIView>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieDernierNumeroPieceModule()
        {
            // The handler is attached to a property-level event, so every edit of the field is
            // copied into DernierNumeroPiece, which the save and the form read.
            DernierNumeroPieceUIView.DernierNumeroPieceProperty.Changed += this.DernierNumeroPieceProperty_Changed;
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
        }

        /// <summary>
        /// Événement déclenché lors de l'initialisation du module.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // These fields belong to this instance of the module, so each instance keeps its own
            // values.
            ExerciceCourantId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            DossierCourantId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            this.CurrentEntity = new DernierNumeroPieceUI();
        }

        /// <summary>
        /// Événement déclenché lorsqu'une sauvegarde est demandée au niveau du conteneur de module.
        /// </summary>
        /// <param name="sender">Instance de l'objet émetteur de l'événement.</param>
        /// <param name="e">Données de l'événement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saves for the dossier and fiscal year captured at initialization, not re-read at
            // save time.
            BusinessResult bResult = ServiceProviderHelper<IEcritureService>.Instance.ModifierDernierNoPieceExercice(DossierCourantId, ExerciceCourantId, DernierNumeroPiece);
            this.CheckBusinessResult(bResult);
            // Reporting failure lets the container keep the dialog open instead of treating the
            // save as done.
            e.Success = bResult.IsSuccess;
        }
        
        #region Procédures appelables par les vues

        /// <summary>
        /// Procédure qui permet d'initialiser le module.
        /// </summary>
        public void InitialiserModule()
        {
            Guid exerciceCourantId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            Guid dossierCourantId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            BusinessResult<string> bResult = ServiceProviderHelper<IEcritureService>.Instance.DonnerDernierNoPieceExercice(dossierCourantId, exerciceCourantId);
            this.CheckBusinessResult(bResult);
            // Set without opening an edit so that loading the current value does not mark the item
            // as changed.
            this.CurrentItem.SetValueWithoutEdit(DernierNumeroPieceUIView.DernierNumeroPieceProperty, bResult.Value);
            
        }

        void DernierNumeroPieceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DernierNumeroPieceUI, DernierNumeroPieceUIView, string> e)
        {
            this.DernierNumeroPiece = e.CurrentValue;
        }

        public string DernierNumeroPiece { get; set; }

        #endregion

        #region Variables privées

        private Guid ExerciceCourantId;
        /// <summary>
        /// Read when the module is created, from whatever default context exists then;
        /// OnInitialized overwrites it.
        /// </summary>
        private Guid DossierCourantId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;

        #endregion
    }
}
