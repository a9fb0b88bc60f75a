using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// Module des recherches des différents titres
    /// </summary>
    /// <typeparam name="TSelf">Type du lookup module</typeparam>
    public class TitreLookupModule<TSelf> : UICustomLookupModule<TSelf, Titre, Guid, CFGIP.General.Tiers.Lookup.TitreLookupParam>
        where TSelf : TitreLookupModule<TSelf>, new()
    {
        /// <summary>
        /// Init un nouvelle instance de <see cref="TitreLookupModule{T}"/>
        /// </summary>
        public TitreLookupModule()
        {
            // S'abonner à l'événement de Liste/Fiche pour récuperer les listes de commands autorisable
            Manager.NeedCommandBindings += Manager_NeedCommandBindings;
        }

        /// <summary>
        /// Liste des commands autorisées pour la Liste/Fiche
        /// </summary>
        /// <param name="sender">Liste/Fiche</param>
        /// <param name="e">Liste des commands</param>
        private void Manager_NeedCommandBindings(object sender, GetCommandBindingsEventArgs e)
        {
            // The binding is added each time the list or detail view asks for its commands, so the
            // command only works where that request is raised; the handler needs
            // Params.UpdatingEntity to be set.
            e.CommandBindings.Add(new CommandBinding(OuvrirSaisieTitreCommand, OuvrirSaisieTitre));
        }

        /// <summary>
        /// Retourne le Titre a partir d'une clé
        /// </summary>
        /// <param name="key">Clé de titre</param>
        /// <returns>Titre associé</returns>
        protected override Titre KeyToEntity(Guid key)
        {
            // An empty key means no title is selected, so no read is made and null is returned.
            if (key.IsNullOrEmpty())
                return null;

            BusinessResult result;
            Titre titre = InstanceFor<CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider>(CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre { Id = key }, out result);
            // A failed read gives null rather than an exception, so the caller sees an unresolved
            // key like an empty one.
            if (result.IsSuccess)
                return titre;

            return null;
        }

        /// <summary>
        /// Retourne a Liste des Titre disponible
        /// </summary>
        /// <returns>Liste des titres</returns>
        protected override IEnumerable<Titre> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<Titre> enumerableTitres = InstanceFor<CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider>(CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireListeTitres(out result);

            // Unlike a read by key, a failed list load is raised as an error so the lookup does
            // not show an empty list as if it were valid.
            if (result.HasViolations())
                ThrowBusinessResult(result);

            // The list is sorted by code, the same text that ViewToText shows, so users scan it in
            // the order they type.
            return enumerableTitres.OrderBy(item => item.Code);
        }

        /// <summary>
        /// Convertion de l'entité en string
        /// </summary>
        /// <param name="view">Entité à convertir</param>
        /// <returns>Code du titre sélectionné</returns>
        protected override string ViewToText(EntityViewBase<Titre> view)
        {
            // The code is shown, not the label; view.Entity must not be null here.
            return view.Entity.Code;
        }

        /// <summary>
        /// Routed command pour ouvrir une fenêtre afin de saisir un nouveau titre dans le cadre d'un complément d'identification
        /// </summary>
        public static RoutedCommand OuvrirSaisieTitreCommand = new RoutedCommand("OuvrirSaisieTitre", typeof(UICustomLookupModule<TitreLookupModule, Titre, Guid, CFGIP.General.Tiers.Lookup.TitreLookupParam>));

        /// <summary>
        /// Méthode qui crée la structure attendue pour ouvrir la fenêtre de saisi de nouveau titre 
        /// </summary>
        public void OuvrirSaisieTitre(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog gets the label column setting from the entity being edited, so it matches
            // the current screen.
            SaisieTitreParam param = new SaisieTitreParam() { AfficherColonneLibelleListe = Params.UpdatingEntity.AfficherColonneLibelleListe };
            
            // Affichage de la modale
            SaisieTitreFormProxy.Instance.ShowDialog(param);
        }

        /// <summary>
        /// Permet d'afficher la command sur la fenêtre
        /// </summary>
        public Visibility VisibiliteOuvrirSaisieCommand
        {
            get
            {
                // Tied to AfficherSaisieTitre, the button that opens title entry is hidden unless
                // the entity allows it.
                if (Params.UpdatingEntity.AfficherSaisieTitre)
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }
    }
}
