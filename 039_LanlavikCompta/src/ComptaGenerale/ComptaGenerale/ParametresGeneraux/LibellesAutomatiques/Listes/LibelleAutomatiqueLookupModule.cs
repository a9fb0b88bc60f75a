using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes
{
    /// <summary>
    /// Lookup over the automatic labels of one dossier, with a title that changes with the label
    /// context.
    /// </summary>
    public class LibelleAutomatiqueLookupModule : UICustomLookupModule<LibelleAutomatiqueLookupModule, LibelleAutomatique, LibelleAutomatiqueView, Guid, LibelleAutomatiqueLookupParams>
    {
        #region Champs statiques

        /// <summary>
        /// Description de la propriété TitreListe
        /// </summary>
        public static readonly ViewValueProperty<UILookupModuleEntity<LibelleAutomatique, LibelleAutomatiqueLookupParams>, LibelleAutomatiqueLookupModule, String> TitreListeProperty = new ViewValueProperty<UILookupModuleEntity<LibelleAutomatique, LibelleAutomatiqueLookupParams>, LibelleAutomatiqueLookupModule, System.String>("TitreListe");
        #endregion

        #region Champs
        /// <summary>
        /// Obtient ou définit la valeur de la propriété TitreListe
        /// </summary>
        public String TitreListe
        {
            // Set during LoadEntities, so it stays empty until the first load succeeds.
            get { return (String)GetValue(TitreListeProperty); }
            set { SetValue(TitreListeProperty, value); }
        }
        #endregion

        /// <summary>
        /// Fournisseur de données pour le LibelleAutomatique
        /// </summary>
        protected LibelleAutomatiqueDataProvider LibelleAutomatiqueDataProvider
        {
            get
            {
                return InstanceFor<LibelleAutomatiqueDataProvider>(LibelleAutomatiqueDataProvider.Description);
            }
        }
        /// <summary>
        ///  Constructeur de la classe LibelleAutomatiqueLookupModule
        /// </summary>
        public LibelleAutomatiqueLookupModule()
            : base() 
        {
            // Définition du paramétrage de CategorieAlimenteeIdProperty
            CategorieLookupModule.LookupEvents[LibelleAutomatiqueView.CategorieAlimenteeIdProperty].Initialize += LibelleAutomatiqueLookupModule_InitializeLookupCategorie; 
        }

        /// <summary>
        /// Paramétrage de la liste des categories qui seront proposé pour alimenter les libelles automatiques.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void LibelleAutomatiqueLookupModule_InitializeLookupCategorie(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            // The category lookup takes the dossier of this lookup's own parameters, so both lists
            // stay on the same client file; it is filtered to bank statement categories that are
            // not consultation categories.
            e.Params.DossierId = this.Params.Entity.DossierId;
            e.Params.EstCategorieConsultation = false;
            e.Params.EstCategorieReleveBancaire = true;
            // Typed values must match an existing category, yet creation stays enabled, so new
            // categories can only come from the lookup's creation path.
            e.Params.AutoriseSaisieInexistant = false; //Il n'autorise pas la saisie des categories non renseignées ou inexistante
            e.Params.ActiverGestionEtalon = true; // Permettre de pouvoir choisir soit via idfonctionnel soit via id de la rubrique via la selection du CategorieId
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Conversion de la vue vers le texte
        /// </summary>
        /// <param name="view">Vue</param>
        /// <returns>Texte</returns>
        protected override string ViewToText(LibelleAutomatiqueView view)
        {
            // Trim is applied to LibellePiece with no null guard, so every loaded entity must
            // carry a non-null LibellePiece or the lookup text conversion throws.
            return view.Entity.LibellePiece.Trim();
        }

        /// <summary>
        /// Délégué pour instancier une entité
        /// </summary>
        /// <param name="key">La clé</param>
        /// <returns>Entité renseignée ou null</returns>
        protected override LibelleAutomatique KeyToEntity(Guid key)
        {
            // The key is ignored and a blank entity is returned, so resolving a key never reaches
            // the data provider.
            return new LibelleAutomatique();
        }
        
        /// <summary>
        /// Chargement des libellés automatiques pour le lookup
        /// </summary>
        /// <returns>Liste des libellés automatiques</returns>
        protected override IEnumerable<LibelleAutomatique> LoadEntities()
        {
            IEnumerable<LibelleAutomatique> resultat = new List<LibelleAutomatique>();

            // The dossier is loaded first because its Code feeds the list title; if this load
            // fails, no title is set and the lookup returns an empty list without querying the
            // labels.
            BusinessResult<Dossier> dossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(Params.Entity.DossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.AvecDonnees);
            if (this.CheckBusinessResult(dossier))
            {
                // Définition du titre de la liste des libellés
                if (this.Params.Entity.TypeLibelle == ContexteLibelleAuto.LookupParametrageLiaisonComptable)
                {
                    this.TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueLookup.TitreLibelleSaisie", dossier.Value.Code);
                }
                else
                {
                    this.TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueLookup.TitreCritereReconnaissance", dossier.Value.Code);
                }

                // The domain comes from the client context while the dossier comes from the lookup
                // parameters, so both must point to the same client file for the result to match
                // the title. The false argument is passed unchanged to the provider.
                BusinessResult<IEnumerable<LibelleAutomatique>> retour = LibelleAutomatiqueDataProvider.ChargerListeLibellesAutomatiques(
                    ClientContext.Current.DomainId, this.Params.Entity.DossierId, false, this.Params.Entity.TypeLibelle
                    );

                // On a failed load the empty list created above is returned, so callers always get
                // a non-null sequence.
                if (this.CheckBusinessResult(retour))
                {
                    resultat = retour.Value;
                }
            }

            return resultat;
        }
    }
}
