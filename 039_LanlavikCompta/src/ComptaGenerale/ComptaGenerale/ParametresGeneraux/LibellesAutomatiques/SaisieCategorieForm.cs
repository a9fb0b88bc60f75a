/*
 * Shows a modal dialog for editing one category of automatic labels and returns the category only
 * when the user confirms with OK. AfficherModale first builds a new category if given null, and
 * adds a new favori if the category has none. It then makes that category the module's current
 * item and opens the dialog. The constructor creates the module right after the components, so
 * Module is usable before any AfficherModale call.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Markup;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public partial class SaisieCategorieForm : UIForm
    {
        public new SaisieCategorieModule Module
        {
            // The cast only succeeds because InitializeModule stores a SaisieCategorieModule in
            // InternalModule.
            get { return (SaisieCategorieModule)this.InternalModule; }
        }

        public SaisieCategorieForm()
        {
            this.InitializeComponent();
            // This must run before AfficherModale, which reads DomaineId and DossierId from the
            // module.
            this.InitializeModule(); // Initialisation du module
        }

        private void InitializeModule()
        {
            this.InternalModule = (IUIModule)UIModuleFactory.CreateModule<SaisieCategorieModule>();
        }

        /// <summary>
        /// Affiche la modale de saisie d'une catégorie de libellés
        /// </summary>
        /// <param name="categorie">Catégorie à modifier, ou null pour en créer une nouvelle</param>
        public Categorie AfficherModale(Categorie categorie)
        {
            if (categorie == null)
            {
                // The new category takes its domaine and dossier from the module's context. Id and
                // IdFonctionnel each get a separate new Guid.
                categorie = new Categorie
                                {
                                    DomaineId = this.Module.DomaineId,
                                    DossierId = this.Module.DossierId,
                                    Id = Guid.NewGuid(),
                                    IdFonctionnel = Guid.NewGuid(),
                                    NomIcone = "",
                                    EstSupprime = false,
                                    EstCategorieConsultation = false,
                                    EstCategorieReleveBancaire = false
                                };
            }

            if (categorie.Favori == null)
            {
                // The module's favori toggle calls BeginEdit on Favori.LienProvenanceFavori
                // without a null check, so both objects must exist before the dialog opens.
                categorie.Favori = new Favori
                                       {
                                           ProvenanceFavori = ProvenanceFavoris.CategoriesLibellesAutomatiques,
                                           LienProvenanceFavori = new LienProvenanceFavori(),
                                           Id = Guid.NewGuid()
                                       };
            }


            // This runs before ShowDialog so the dialog opens bound to this category as the
            // current item.
            this.Module.InitialiserContexte(categorie);

            DialogResult dialogResult = this.ShowDialog(categorie);

            // The edited category is returned only on OK. On any other result the caller gets
            // null, even though the object may already have been changed in place.
            if (dialogResult == DialogResult.OK)
            {
                return categorie;
            }

        	return null;
        }
    }
}
