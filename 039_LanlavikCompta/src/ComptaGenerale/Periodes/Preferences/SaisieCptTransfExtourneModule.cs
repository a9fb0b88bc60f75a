using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.SaisieCptTransfExtourne;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    /// <summary>
    /// Classe du modèle de la vue "SaisieCptTransfExtourneFrom.xaml"
    /// </summary>
    public partial class SaisieCptTransfExtourneModule : UIListModule<CptTransfExtourne, CptTransfExtourneView>
    {
        #region Properties
        /// <summary>
        /// Gets or sets the liste cpt transf ext.
        /// </summary>
        /// <value>
        /// The liste cpt transf ext.
        /// </value>
        public List<CptTransfExtourne> ListeCptTransfExtEnEntree
        {
            get
            {
                return this._listeCptTransfExtEnEntree;
            }
            set
            {
                this._listeCptTransfExtEnEntree = value;
            }
        }

        /// <summary>
        /// Gets or sets the lecture seule.
        /// </summary>
        /// <value>
        /// The lecture seule.
        /// </value>
        public RightType SaisieRightType
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the cpt transf ext concat retour.
        /// </summary>
        /// <value>
        /// The cpt transf ext concat retour.
        /// </value>
        public string CptTransfExtConcatRetour
        {
            get
            {
                // Rebuilt from CurrentEntities on every read, so it reflects edits made after
                // loading.
                return PrefClotureRules.ConcateneCptTransfExt(this.CurrentEntities);
            }
        }

        private List<CptTransfExtourne> _listeCptTransfExtEnEntree;

        #endregion

        #region Constructeur statique
        /// <summary>
        /// Constructeur de la classe statique <see cref="SaisieCptTransfExtourneModule"/>.
        /// </summary>
        static SaisieCptTransfExtourneModule()
        {
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieCptTransfExtourneModule"/>.
        /// </summary>
        public SaisieCptTransfExtourneModule()
        {
            // Attaches the default load, which the form starts with LoadExecutedDefault once the
            // input list is set.
            this.Manager.AppendExecutedDefault(this);

            // Loading reads ListeCptTransfExtEnEntree, so that list must be assigned before the
            // load runs.
            this.Manager.LoadExecuted += this.Manager_LoadExecuted;
            // The handler is attached to a static instance property, so it covers every row view.
            CptTransfExtourneView.CptTransfExtourneViewInstance.Validating += this.CptTransfExtourneViewInstance_Validating;
        }

        /// <summary>
        /// Récupérer les Liste des entités à afficher
        /// </summary>
        /// <param name="sender">paramètre sender</param>
        /// <param name="e">parmaètre event</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Fills the grid with the rows passed in by the caller, or with an empty list after a
            // failed split.
            this.CurrentEntities.LoadFrom(this.ListeCptTransfExtEnEntree);
        }

        /// <summary>
        /// Met à jour la valeurs de celons la ligne
        /// </summary>
        /// <param name="sender">objet</param>
        /// <param name="e">event</param>
        private void CptTransfExtourneViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CptTransfExtourne, CptTransfExtourneView> e)
        {
            //Dans le cas d'un ajout
            CptTransfExtourne cptTransfExt = new CptTransfExtourne();
            // The checks work on a separate entity built from the row's current values, not on the
            // row being edited. A null EstRadical counts as false.
            cptTransfExt.EstRadical = e.EntityView.EstRadical.GetValueOrDefault();
            cptTransfExt.AncienCompte = e.EntityView.AncienCompte;
            cptTransfExt.NouveauCompte = e.EntityView.NouveauCompte;

            BusinessResult result = new BusinessResult();
            // Validation runs only when the prefix flag is unchanged between the updating and the
            // updated entity. A row whose type was just switched is not checked in this pass.
            if (e.EntityView.UpdatingEntity.EstRadical == ((e.EntityView.UpdatedEntity as CptTransfExtourne).EstRadical))
            {
                result.Merge(PrefClotureRules.ControleValiditeCptTransfExt(cptTransfExt));
            }

            // Runs even when no check was made; in that case the result is empty.
            this.CheckBusinessResult(result);
        }

        #endregion
    }
}
