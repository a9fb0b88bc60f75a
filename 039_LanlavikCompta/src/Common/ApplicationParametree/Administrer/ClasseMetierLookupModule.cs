using System;
using System.Collections.Generic;
using System.Linq;


using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
#region Références EntCC
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
#endregion


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// ClasseMetierLookupModule.
    /// </summary>
    public class ClasseMetierLookupModule : UICustomLookupModule<ClasseMetierLookupModule, ClasseMetier, Guid, ParamLookupClasseMetier>
    {
        /// <summary>
        /// Set on every LoadEntities call from the parameters, so the manager button runs whichever
        /// action the last load saw.
        /// </summary>
        private System.Action _commandeGestionClasseMetier;

        /// <summary>
        /// Cette méthode renvoie le classeMetier correspondant à la clé.
        /// </summary>
        /// <param name="key">valeur de la propriété <see cref="EntityViewBase{E}.KeyValue"/> recherchée</param>
        /// <returns>Retourne le classeMetier associé à la clé.</returns>
        protected override ClasseMetier KeyToEntity(Guid key)
        {
            ClasseMetier classeMetier = null;

            // si liste en paramétres (en mode SPU)
            if (Params.Entity.ListeClasseMetier != null)
            {
                // A class found in the list passed as a parameter wins, and the data provider is
                // not called for it.
                classeMetier = Params.Entity.ListeClasseMetier.FirstOrDefault(cm => cm.Id.IsEqual(key));
            }

            // Also reached when the passed list has no matching id, so a key missing from that
            // list is still looked up in the data provider.
            if (classeMetier == null)
            {
                // Uses the raw VersionId, while LoadEntities goes through
                // UIVersionRules.ObtenirVersionIdPourChargement for the list.
                var retClasse = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(key, Params.Entity.VersionId);
                CheckBusinessResult(retClasse);
                classeMetier = retClasse.Value;
            }

            return classeMetier;
        }
        /// <summary>
        /// Charger la liste des classesMetier.
        /// </summary>
        /// <returns>Retourne un <see cref="Enumerable{ClasseMetier}"/> de type ClasseMetier.</returns>
        protected override IEnumerable<ClasseMetier> LoadEntities()
        {
            // Visibility is only decided here, so before the first load the button stays hidden
            // whatever the parameters say.
            _commandeGestionClasseMetier = Params.Entity.CommandeBoutonAjouter;
            VisibiliteCommandeAdministrer = !(_commandeGestionClasseMetier is null);

            //ensemble des classes à renvoyer dans le lookup
            IEnumerable<ClasseMetier> ensembleClasse = null;

            //si lookup en mode SPU : liste passée en paramètre
            if (Params.Entity.ListeClasseMetier != null)
            {
                // When a list is passed it is used as given and the data provider is never
                // queried, but the filters below still apply to it.
                ensembleClasse = Params.Entity.ListeClasseMetier;
            }
            else
            {
                //sinon : chargement via le dataprovider
                var retClasse = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirListeClasseMetier(UIVersionRules.ObtenirVersionIdPourChargement(Params.Entity.VersionId));
                // A failed result leaves ensembleClasse null, and the fallback below turns it into
                // an empty list.
                if (CheckBusinessResult(retClasse))
                {
                    ensembleClasse = retClasse.Value;
                } 
            }

            //si aucun résultat
            if (ensembleClasse == null)
            {
                ensembleClasse = new List<ClasseMetier>();
            }

            //Filtrage si il y a des processus Id
            if (!Params.Entity.ListeProcessusId.IsNullOrEmpty())
            {
                // The filters are deferred Where clauses that read Params when the sequence is
                // enumerated, not when it is built. Changing Params before the lookup enumerates
                // changes the result.
                ensembleClasse = ensembleClasse.Where(c => Params.Entity.ListeProcessusId.Any(p => p.IsEqual(c.ProcessusId)));
            }

            //Filtrage si il y a des perimetres Id
            if (!Params.Entity.ListePerimetreId.IsNullOrEmpty())
            {
                ensembleClasse = ensembleClasse.Where(c => Params.Entity.ListePerimetreId.Any(p => p.IsEqual(c.PerimetreId)));
            }

            //Filtrage si la liste des classes à filtrer a des éléments
            if (!Params.Entity.ListeFiltreClasseMetierId.IsNullOrEmpty())
            {
                // This list excludes the ids it holds, unlike the process and scope lists above,
                // which keep only the ids they hold.
                ensembleClasse = ensembleClasse.Where(c => !Params.Entity.ListeFiltreClasseMetierId.Any(g => g.IsEqual(c.Id)));
            }

            //filtrage singleton
            if (Params.Entity.EstSingletonFiltre.HasValue)
            {
                // With EstSingletonFiltre null, singleton and non-singleton classes are both kept.
                ensembleClasse = ensembleClasse.Where(c =>
                    Params.Entity.EstSingletonFiltre.Value == c.EstSingleton);
            }
            //filtrage des types de classe à ne pas voir dans le lookup
            return ensembleClasse.Where(cmv => (cmv.TypeClasseMappage == null || Params.Entity.ListeTypeClasseMappeeAIgnorer == null || !Params.Entity.ListeTypeClasseMappeeAIgnorer.Contains(cmv.TypeClasseMappage.Value)))
                .OrderBy(c => c.Libelle);
        }

        /// <summary>
        /// Retourne l'id a partir de l'entité.
        /// </summary>
        /// <param name="entity">ClasseMetier dont on souhaite récupérer l'id.</param>
        /// <returns>Retourne l'id de l'entité.</returns>
        protected override Guid EntityToKey(ClasseMetier entity)
        {
            if (entity == null)
            {
                // The framework must never hand a null entity here; a null is treated as a caller
                // error.
                throw new ArgumentNullException(nameof(entity), "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }
            return entity.Id;
        }
        /// <summary>
        /// Retourne le libelle de l'entitview anciennement appellé ToString.
        /// </summary>
        /// <param name="view">l'entité dont on veut le libelle.</param>
        /// <returns>Retourne le libelle sous forme de string.</returns>
        protected override string ViewToText(EntityViewBase<ClasseMetier> view)
        {
            // A null view or entity shows as an empty text instead of throwing.
            if (view is not null && view.Entity is not null)
            {
                return view.Entity.Libelle;
            }
            return string.Empty;

        }
        #region bellatro3.2 : Gestion des métiers
        /// <summary>
        /// Permet d'ouvrir le gestionnaire des classes métiers.
        /// </summary>
        public ViewCommand GestionClasseMetierCommand => GetValue(GestionClasseMetierCommandProperty);

        /// <summary>
        /// Handler sur la ViewCommand GestionClasseMetierCommande.
        /// </summary>
        /// <param name="sender">bellatro3.2 object ClasseMetierLookupModule.</param>
        /// <param name="e">bellatro3.2 PropertyExecutedEventArgs.</param>
        private static void GestionClasseMetierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasseMetierLookupModule> e)
        {
            // With no action supplied the command does nothing; the button is also hidden in that
            // case.
            if (e.EntityView._commandeGestionClasseMetier != null)
            {
                e.EntityView._commandeGestionClasseMetier.Invoke();
            }
        }

        /// <summary>
        /// Propriété définissant la visibilité du bouton d'administration.
        /// </summary>
        public bool VisibiliteCommandeAdministrer { get; set; }
        /// <summary>
        /// ViewCommand object.
        /// </summary>
        public static readonly ViewCommandProperty<ClasseMetierLookupModule> GestionClasseMetierCommandProperty =

                                                new ViewCommandProperty<ClasseMetierLookupModule>(
                                                                nameof(GestionClasseMetierCommand),
                                                                GestionClasseMetierCommandProperty_Execute);
        #endregion
    }
}
