using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.SaisieCptTransfExtourne
{
    /// <summary>
    /// Vue : <see cref="CptTransfExtourne"/>.
    /// </summary>
    public class CptTransfExtourneView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CptTransfExtourne>
    {
        /// <summary>
        /// Cached cells. They are rebuilt when EstRadical changes so that the editor matches the
        /// row's type.
        /// </summary>
        private DynamicCell _celluleAncienCompte;
        private DynamicCell _celluleNouveauCompte;

        #region ViewMetas

        /// <summary>Identifie l'instance de la vue <see cref="CptTransfExtourneView"/></summary>
        public static readonly EntityInstanceProperty<CptTransfExtourne, CptTransfExtourneView> CptTransfExtourneViewInstance = new EntityInstanceProperty<CptTransfExtourne, CptTransfExtourneView>();
        /// <summary>
        /// Définition d'une propriété de l'entité <see cref="CptTransfExtourne" />
        /// </summary>
        public static readonly EntityValueProperty<CptTransfExtourne, CptTransfExtourneView, bool?> EstRadicalProperty = new EntityValueProperty<CptTransfExtourne, CptTransfExtourneView, bool?>("EstRadical");
        /// <summary>
        /// Définition d'une propriété de l'entité <see cref="CptTransfExtourne" />
        /// </summary>
        public static readonly EntityValueProperty<CptTransfExtourne, CptTransfExtourneView, string> AncienCompteProperty = new EntityValueProperty<CptTransfExtourne, CptTransfExtourneView, string>("AncienCompte");
        /// <summary>
        /// Définition d'une propriété de l'entité <see cref="CptTransfExtourne" />
        /// </summary>
        public static readonly EntityValueProperty<CptTransfExtourne, CptTransfExtourneView, string> NouveauCompteProperty = new EntityValueProperty<CptTransfExtourne, CptTransfExtourneView, string>("NouveauCompte");
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CptTransfExtourneView"/>.
        /// </summary>
        public CptTransfExtourneView()
        {
            // Attached to the static property definition, so the change event comes through for
            // any row view.
            EstRadicalProperty.Changed += this.EstRadicalProperty_Changed;
        }

        /// <summary>
        /// Recalcule les cellules des comptes selon le type
        /// </summary>
        /// <param name="sender">objet sender</param>
        /// <param name="e">event du changement de valeur</param>
        private void EstRadicalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CptTransfExtourne, CptTransfExtourneView, bool?> e)
        {
            if (e.EntityView.IsEditing)
            {
                // Ends the current edit before the cells are replaced, so the edit is not tied to
                // the old cells.
                e.EntityView.EndEdit();
            }
            // Rebuilds both cells with the new flag, which switches between the lookup and the
            // free text box.
            this._celluleAncienCompte = this.ObtenirCellule(AncienCompteProperty.Name);
            this._celluleNouveauCompte = this.ObtenirCellule(NouveauCompteProperty.Name);
            
        }

        /// <summary>
        /// Obtient la celulle opur lancien compte
        /// </summary>
        public DynamicCell CelluleAncienCompte
        {
            get
            {
                // Built lazily on first use, then reused until EstRadical changes.
                if (this._celluleAncienCompte == null)
                {
                    this._celluleAncienCompte = this.ObtenirCellule(AncienCompteProperty.Name);
                }

                return _celluleAncienCompte;
            }
        }

        /// <summary>
        /// Obtient la cellule pour le nouveau compte.
        /// </summary>
        public DynamicCell CelluleNouveauCompte
        {
            get
            {
                if (this._celluleNouveauCompte == null)
                {
                    this._celluleNouveauCompte = this.ObtenirCellule(NouveauCompteProperty.Name);
                }
                return this._celluleNouveauCompte;
            }
        }

        /// <summary>
        /// Retourne la cellule selon le radical ou pas
        /// </summary>
        /// <param name="cheminPropriete">Chemin propriete</param>
        /// <returns>Cellule</returns>
        private DynamicCell ObtenirCellule(string cheminPropriete)
        {
            // A null flag counts as an exact account, which uses the lookup.
            bool estRadical = this.EstRadical.GetValueOrDefault();

            var cell = new DynamicCell(this, cheminPropriete, Lanlavik.Data.DynamicDataType.String);
            if (!estRadical)
            {
                // FilterChar is set on the static property definitions, so the value applies to
                // every row, not only this one.
                AncienCompteProperty.FilterChar = "";
                AncienCompteProperty.FilterCharMode = FilterCharMode.Unauthorized;
                NouveauCompteProperty.FilterChar = "";
                NouveauCompteProperty.FilterCharMode = FilterCharMode.Unauthorized;
                // The lookup gets its folder and financial year when it initializes, not when the
                // cell is built.
                CompteIntervalleLookupModule.LookupEvents[cell].Initialize +=this.CptTransfExtourneView_Initialize;
                cell.LookupKind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
            }
            else
            {
                // In prefix mode there is no lookup kind, so the cell is edited as plain text.
                AncienCompteProperty.FilterChar = "0123456789";
                AncienCompteProperty.FilterCharMode = FilterCharMode.Authorized;
                NouveauCompteProperty.FilterChar = "0123456789";
                NouveauCompteProperty.FilterCharMode = FilterCharMode.Authorized;
            }

            return cell;
        }

        /// <summary>
        /// Initialiser les params de comptes
        /// </summary>
        /// <param name="sender">objet sender</param>
        /// <param name="e">event d'initialisation</param>
        private void CptTransfExtourneView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Remplissage des données dans les paramètres
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.GetContext(e.Manager).DossierId;
            // Uses the current folder's default financial year, so the accounts offered belong to
            // that year.
            e.Params.Filtres.FiltreCompte.ExerciceId = e.Manager.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            // Only accounts that exist can be picked; a typed value that matches no account is not
            // accepted.
            e.Params.AutoriseSaisieInexistant = false;
        }

        /// <summary>
        /// Obtient ou définit si le compte est un radical.
        /// </summary>
        public bool? EstRadical
        {
            get
            {
                return this.GetValue(EstRadicalProperty);
            }
            set
            {
                this.SetValue(EstRadicalProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'ancien compte.
        /// </summary>
        public string AncienCompte
        {
            get
            {
                return this.GetValue(AncienCompteProperty);
            }
            set
            {
                this.SetValue(AncienCompteProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le nouveau compte.
        /// </summary>
        public string NouveauCompte
        {
            get
            {
                return this.GetValue(NouveauCompteProperty);
            }
            set
            {
                this.SetValue(NouveauCompteProperty, value);
            }
        }
    }
}
