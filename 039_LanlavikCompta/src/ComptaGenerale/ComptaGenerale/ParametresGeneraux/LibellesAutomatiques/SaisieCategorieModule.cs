using System;
using System.ComponentModel;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using UIContext = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Edit module for one category. It keeps the free VAT rate and the VAT rate type mutually
    /// exclusive, and gives each newly activated favourite an order number.
    /// </summary>
    public class SaisieCategorieModule : UIItemModule<Categorie, CategorieView>
    {
		#region Définition de descripteurs de propriétés et de commandes
		/// <summary>
		/// Description de la propriété 'FavoriAccessible'
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<Categorie>>.ViewValueProperty<SaisieCategorieModule, Boolean> FavoriAccessibleProperty = new ViewBase<ItemOfEntity<Categorie>>.ViewValueProperty<SaisieCategorieModule, Boolean>("FavoriAccessible");

 		#endregion

        public SaisieCategorieModule()
		{

            // Traiter la valeur d'une propriété avant qu'elle ne soit modifiée.
            FavoriAccessibleProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ItemOfEntity<Categorie>, SaisieCategorieModule, Boolean>>(FavoriAccessibleProperty_Changing);

            // The two Changed handlers clear each other's field. Both act only on user edits
            // (EditionValue), so clearing one field in code does not clear the other in a loop.
            CategorieView.CodeTypeTauxTVAProperty.Changed += CodeTypeTauxTVAProperty_Changed;

            CategorieView.TauxLibreProperty.Changed += TauxLibreProperty_Changed;
            // Changing runs before the value is stored, so an invalid free rate is reported before
            // it is accepted.
            CategorieView.TauxLibreProperty.Changing += TauxLibreProperty_Changing;

            // Zero means "maximum not loaded yet". DonneNumeroOrdreMax calls the service only
            // while the value is zero.
            this.NoOrdreMax = 0;
		}

        /// <summary>
        /// Cette variable contiendra le numéro d'ordre maximum.
        /// </summary>
        public int NoOrdreMax { get; set; }

        public int DomaineId
        {
            get { return UIContext.GetContext(this).IdDomaine; }
        }

        public Guid DossierId
        {
            get { return UIContext.GetContext(this).DossierId; }
        }


#region EstDossierEtalon

        /// <summary>
        /// Permet de savoir si on est sur le dossier étalon afin de permettre la choix des fovoris
        /// </summary>
        public bool EstDossierEtalon
        {
            get
            {
                // This reads the default context's dossier, not this module's context. The getter
                // calls the service on every read, and VisibiliteFavori calls it on each
                // evaluation.
                BusinessResult<Dossier> result = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContext.DefaultContext.DossierId);
                // False on a failed result, a missing dossier or an EstEtalon that is not true.
                if (CheckBusinessResult(result) && result != null && result.Value != null && result.Value.EstEtalon == true)
                {
                    return true;
                }

                return false;

            }
        }
#endregion EstDossierEtalon

#region VisibiliteFavori
        /// <summary>
		/// Retourne le visibilité du groupBox Favori
		/// </summary>
		public Visibility VisibiliteFavori
		{
            // Favourites can be set only from the étalon dossier. Elsewhere the favourite group is
            // hidden.
            get
            {
                //Si l'utilisateur est sur le dossier étalon. Alors il peut initialiser les favoris.
                if (this.EstDossierEtalon == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
		}
#endregion VisibiliteFavori

#region OrdreAccessible

        /// <summary>
        /// Recomputed when FavoriAccessible changes, so the order field turns interactive or
        /// inactive as soon as the favourite checkbox is toggled.
        /// </summary>
        [DependOn("FavoriAccessible")]
		public RightType OrdreAccessible
        {
            // Interactive only when the favourite exists and EstActif is true. A null EstActif
            // counts as inactive.
            get
            {
                // Si l'élément courant et son objet favori sont renseignés.
                if ((this.CurrentItem != null) && (this.CurrentItem.Favori != null))
                {
                    // Si l'état actif de l'objet Favori est renseigné.
                    if (this.CurrentItem.Favori.EstActif != null)
                    {
                        // Si l'objet Favori est actif.
                        if (this.CurrentItem.Favori.EstActif.Value)
                        {
                            // L'utilisateur obtient une interaction sur l'objet NoOrdre.
                            return RightType.Update;
                        }
                    }
                }

                // L'utilisateur n'obtient aucune interaction sur l'objet NoOrdre.
                return RightType.Hidden;
            }
        }

#endregion OrdreAccessible

#region FavoriAccessible

        /// <summary>
        /// Retourne booléen de l'objet Favori.
        /// </summary>
        public Boolean FavoriAccessible
        {
            // A missing favourite or a null EstActif shows as unchecked.
            get
            {
                // Si l'élément courant n'est pas nulle.
                if ((this.CurrentItem != null) && (this.CurrentItem.Favori != null))
                {
                    // Contient la valeur booléenne de l'objet Est Actif.
                    if (this.CurrentItem.Favori.EstActif != null)
                    {
                        // L'objet Favori est actif.
                        return this.CurrentItem.Favori.EstActif.Value;
                    }
                }

                return false;
            }

            // SetValue raises FavoriAccessibleProperty.Changing, and
            // FavoriAccessibleProperty_Changing does the actual update of the Favori object.
            set
            {
                // Modifie la valeur courante du l'objet Favori qui sera sauvegarder dans le service.
                SetValue(FavoriAccessibleProperty, value);
            }
        }
#endregion FavoriAccessible

        /// <summary>
        /// Propriété qui ouvre la fenêtre permettant de choisir une icône
        /// </summary>
        public DelegateCommand OuvrirSelectionIconeCommand
        {
            get
            {
                if (_OuvrirSelectionIconeCommand == null)
                {
                    _OuvrirSelectionIconeCommand = new DelegateCommand("OuvrirSelectionIconeCommand", typeof(SaisieCategorieModule),
                                new Action<Object>(this.OuvrirSelectionIconeCommand_Execute));

                }
                return _OuvrirSelectionIconeCommand;
            }
        }

        /// <summary>
        /// Commande d'ouverture de la fenêtre de sélection d'une icône.
        /// </summary>
        private DelegateCommand _OuvrirSelectionIconeCommand = null;

        private void OuvrirSelectionIconeCommand_Execute(Object parameter)
        {
            // A null result means the icon selection was cancelled, and the current icon is kept.
            String result = UIFormProxy<SelectionIconeCategorieFormProxy>.Instance.AfficherModale(this.CurrentItem.NomIcone);

            if (result != null)
            {
                // The item enters edit mode only if it is not already in it, so a change made
                // earlier in the same edit session is not restarted.
                if(!this.CurrentItem.IsEditing)
                {
                    this.CurrentItem.BeginEdit();
                }
                
                this.CurrentItem.NomIcone = result;
            }
        }

#region FavoriAccessibleProperty_Changing

        // Modifier le type d'objet Favori qui sera sauvegarder dans le service. 
        private void FavoriAccessibleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<Categorie>, SaisieCategorieModule, Boolean> e)
        {
            // Rendre l'objet LienProvenanceFavori en mode modification.
            this.CurrentItem.Favori.LienProvenanceFavori.BeginEdit();

            // Si l'élément est FALSE
            if (this.CurrentItem.Favori.EstActif != true)
            {
                //Le favori doit être concerné par le dossier en cours
                this.CurrentItem.Favori.DossierId = UIContext.DefaultContext.DossierId;

                //Le favori ne doit pas être en comparaison
                this.CurrentItem.Favori.EstComparaison = false;

                //Le favori doit avoir un identifiant
                if (CurrentItem.Favori.Id.IsNullOrEmpty() == true)
                {
                    CurrentItem.Favori.Id = Guid.NewGuid();
                }

                // Transmettre l'Id du type d'objet Métier.
                this.CurrentItem.Favori.LienProvenanceFavori.LienFortId = this.CurrentItem.Id;

                // Porte la provenance du favori : les catégories de libellés automatiques.
                this.CurrentItem.Favori.ProvenanceFavori = ProvenanceFavoris.CategoriesLibellesAutomatiques;

                // Transmettre le numéro d'ordre de position de l'objet courant Favori.
                this.CurrentItem.Favori.NoOrdre = this.DonneNumeroOrdreMax();

                // Transmettre la valeur EstActif pour l'objet courant.
                this.CurrentItem.Favori.EstActif = true;
            }

            // Si l'élément courant est TRUE
            else
            {
                // Transmettre la valeur EstActif pour l'objet courant.
                this.CurrentItem.Favori.EstActif = false;

                //retourner le noOrdre à null
                this.CurrentItem.Favori.NoOrdre = null;
            }

            // Terminer la modification de l'objet LienProvenanceFavori.
            this.CurrentItem.Favori.LienProvenanceFavori.EndEdit();
        }
#endregion FavoriAccessibleProperty_Changing

#region TauxLibreProperty_Changed

        /// <summary>
        /// TauxLibreProperty_Changed
        /// On n’utilise plus qu’un seul type de taux donc le champ CodeType est nulle pour indiquer que l’on
        /// utilise un taux libre.
        /// </summary>
        private void TauxLibreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Categorie, CategorieView, decimal?> e)
        {
            //Si l'évenement est une saisie
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                //Si le TVA libre est saisie
                if (e.CurrentValue.HasValue == true)
                {
                    //On met à null le type de taux sélectionné
                    this.CurrentItem.CodeTypeTauxTVA = null;
                }
            }
        }
#endregion TauxLibreProperty_Changed


#region TauxLibreProperty_Changing

        /// <summary>
        /// Méthode vérifiant le taux TVA libre proposé.
        /// </summary>
        /// <param name="sender">Objet émetteur de l’évènement</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void TauxLibreProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Categorie, CategorieView, Decimal?> e)
        {
            //Si le taux TVA a une valeur
            if (e.ProposedValue.HasValue==true)
	            {
                    //Vérifie la validité du taux TVA
                    CheckBusinessResult(TVARules.VerifierTaux(e.ProposedValue.Value));
	            }
        }
#endregion TauxLibreProperty_Changing

#region CodeTypeTauxTVAProperty_Changed

        /// <summary>
        /// CodeTypeTauxTVAProperty_Changed
        /// Evenement qui met le taux libre a null à chaque fois que l'on modifie le le type de taux TVA
        /// </summary>
        private void CodeTypeTauxTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Categorie, CategorieView, string> e)
        {
            //Si l'événement est une saisie et qu'un type de taux TVA est sélectionné
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI && !e.CurrentValue.IsNullOrEmpty())
            {
                //Vider le taux TVA libre
                this.CurrentItem.TauxLibre = null;
            }
        }
#endregion CodeTypeTauxTVAProperty_Changed

        /// <summary>
        /// Methode permettant de récupérer le numero d'ordre max si ca existe.
        /// </summary>
        /// <returns>Le numéro d'ordre à attribuer au favori</returns>
        private int DonneNumeroOrdreMax()
        {
            //on vérifie si la valeur est nulle car cela coute trop chère de charger systématiquement
            if (NoOrdreMax.Equals(0))
            {
                
                // First call only. Gets the highest order number already used by this dossier's
                // libellés-automatiques favourites.
                BusinessResult<int?> resultat = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.IFavorisService>.Instance.ChargerNumeroOrdreMax(DossierId, ProvenanceFavoris.CategoriesLibellesAutomatiques);
                // A failed call or a null value gives 1. A stored maximum from 0 to 998 gives max
                // + 1; for example, 5 gives 6. A value of 999 or more gives 999.
                if (CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    //Si le maximum est plus petit : on met au maximum le "+1"
                    if ((resultat.Value.HasValue == true) && (resultat.Value.Value >= 0))
                    {
                        // Caps order numbers at 999. Several favourites activated at the cap all
                        // share 999.
                        if ((resultat.Value.HasValue == true) && (resultat.Value.Value < 999))
                        {
                            this.NoOrdreMax = resultat.Value.Value + 1;
                        }
                        //si le maximum est plus grand on met la valeur a 999 
                        else
                            this.NoOrdreMax = 999;
                    }
                    else
                        //si le maximum est plus grand on met la valeur a 999 
                        this.NoOrdreMax = 999;
                }
                else
                        //si le résultat est nul on met la valeur à 1
                this.NoOrdreMax = 1;
            }
            else
            {
                //si le numéro d'ordre max est inférieure à 999 on rajoute + 1
                if ((NoOrdreMax>0) && (NoOrdreMax < 999))
                {
                    // Later activations in the same session add 1 to the cached value and make no
                    // service call. For example, 6 becomes 7, then 8, until it reaches 999.
                    NoOrdreMax = NoOrdreMax + 1;
                }
                else
                    NoOrdreMax = 999;
            }

            // The value is also kept in NoOrdreMax, so each call moves the counter forward even if
            // the favourite is deactivated afterwards.
            return NoOrdreMax;
        }


        /// <summary>
        /// Permet d'initialiser le contexte de la modale (l'élément courant)
        /// </summary>
        /// <param name="categorie">Catégorie à rendre courante</param>
        public void InitialiserContexte(Categorie categorie)
        {
            // Makes the category the manager's current item. CurrentItem, and every property based
            // on it, then refers to this category.
            Manager.MoveCurrentTo(categorie);
        }
    }
}
