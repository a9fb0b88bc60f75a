/*
 * Builds and saves the editable list of key entries for parent–child class relations of the active
 * perimeter. On load, the module fetches the existing relation keys and the class relations, keeps
 * relations whose child cardinality is one-to-one or zero-to-one, and builds one UIRelation row
 * per relation listing the child class's nuples and data definitions, each marked as part of the
 * key or not. On save, the changed entries of modified rows are split into ticked entries, which
 * are added or updated, and unticked entries, which are deleted. Both lists are converted back to
 * CleRelation records with renumbered Ordre and sent in a single service call. A parameter-change
 * notification goes out through one lazily created NotificationManager only when that call
 * succeeds.
 */
#region Usings

using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion Usings

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Row handling comes from UIListModule; this class only supplies the handlers attached to its
    /// Manager's load and save events and the conversions between service records and UI rows.
    /// </summary>
    public class CleRelationAdministrerModule : UIListModule<UIRelation, UIRelationView>
    {
        #region Variables locales
        /// <summary>
        /// Backing field for NotificationManager; it stays null until the property is first read.
        /// </summary>
        private NotificationManager _notificationManager;

        #endregion Variables locales

        #region Constructeur

        /// <summary>
        /// Constructeur du module d'administration des clés de relations.
        /// </summary>
        public CleRelationAdministrerModule()
            : base()
        {
            // The load handler fills CurrentEntities. Without this subscription the list would
            // stay empty.
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
            //Utilisation de la méthode de LoggerExecutedHelper, pour ajouter les logs
            this.Manager.LoadExecutedDefault(this);
            // The save handler reads the edited rows from CurrentItems and sends only the entries
            // whose key membership changed.
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
        }

        #endregion Constructeur

        #region Evènements

        /// <summary>
        /// Rows not flagged IsModified are skipped entirely. Within a modified row, only the
        /// entries reported by GetModifiedItems are looked at, so unchanged ticked entries are not
        /// re-sent.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            IList<UICleRelation> clesRelationsAAjouterOuModifier = new List<UICleRelation>();
            IList<UICleRelation> clesRelationsASupprimer = new List<UICleRelation>();
            foreach (UIRelationView uneUIRelation in this.CurrentItems)
            {
                if (uneUIRelation.IsModified)
                {
                    IEnumerable<UICleRelation> clesRelationsModifiees = UIRelationView.ListeClesRelationProperty.GetModifiedItems(uneUIRelation.ListeClesRelation);
                    foreach (UICleRelation uneUiCleRelation in clesRelationsModifiees)
                    {
                        // An entry ticked as part of the key is added or updated. Any other value
                        // of EstPartieDeCle sends the entry to the delete list, including a
                        // previously ticked entry the user unticked.
                        if (uneUiCleRelation.EstPartieDeCle == true)
                        {
                            clesRelationsAAjouterOuModifier.Add(uneUiCleRelation);
                        }
                        else
                        {
                            clesRelationsASupprimer.Add(uneUiCleRelation);
                        }
                    }
                }
            }



            // Ordre is renumbered from 1 within each relation, in the order of the save list. For
            // example, two ticked entries on relation A and one on relation B get orders 1, 2 and
            // 1.
            List<CleRelation> listeCleRelationAAjouterOuModifier = TransformerListeUIRelationEnListeCleRelation(clesRelationsAAjouterOuModifier);
            // The delete list goes through the same conversion, so its entries also get an Ordre
            // computed from their position in that list.
            List<CleRelation> listeCleRelationASupprimer = TransformerListeUIRelationEnListeCleRelation(clesRelationsASupprimer);

            // Both lists go to the service in one call for the active perimeter. If
            // CheckBusinessResult reports a failure, no notification is queued or sent.
            if (this.CheckBusinessResult(ServiceProviderHelper<IParametrerDonneesService>.Instance
            .EnregistrerListeCleRelation(listeCleRelationAAjouterOuModifier, null, listeCleRelationASupprimer, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
            {
                // The message is queued first and then sent. Both calls use the same lazily
                // created manager, so the queued message is the one that gets sent.
                NotificationManager.AjouterMessageAEnvoyer(Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
                      .Notifications.Enumerations.TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();
            }
        }

        /// <summary>
        /// Two service calls are chained through one merged BusinessResult. The relation list is
        /// requested only if the key list succeeded, and rows are built only if both succeeded.
        /// CheckBusinessResult then runs on the merged result whatever the outcome.
        /// MoveCurrentToFirst is called even when nothing was loaded.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();

            BusinessResult<List<CleRelation>> listeCleRelationBusinessResult = null;
            listeCleRelationBusinessResult = ServiceProviderHelper<IParametrerDonneesService>.Instance
                .ObtenirListeCleRelation(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            businessResult.Merge(listeCleRelationBusinessResult);

            BusinessResult<List<RelationClasseMetier>> listeRelationClasseBusinessResult = null;
            if (businessResult.IsSuccess)
            {
                listeRelationClasseBusinessResult = ServiceProviderHelper<IParametrerDonneesService>.Instance
                    .ObtenirListeRelationClasseMetier(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                   ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                businessResult.Merge(listeRelationClasseBusinessResult);
            }

            //recupération des Relations pouvant avoir comme Entité Enfant
            if (businessResult.IsSuccess)
            {
                List<UIRelation> listeRelations = new List<UIRelation>();
                // Only relations whose child side can hold at most one element are kept (UnUn or
                // ZeroUn). For example, a relation with a one-to-many child cardinality never gets
                // a row.
                listeRelations.AddRange(TransformerListeRelationClasseMetierListeUIRelation(listeRelationClasseBusinessResult.Value
                .Where(x => x.CardinaliteEnfant == EnumCardinalite.UnUn || x.CardinaliteEnfant == EnumCardinalite.ZeroUn),
                listeCleRelationBusinessResult.Value));

                this.CurrentEntities.LoadFrom(listeRelations);
            }

            this.CheckBusinessResult(businessResult);
            this.CurrentItems.MoveCurrentToFirst();
        }

        #endregion Evènements

        #region Méthodes Privées
        /// <summary>
        /// Throws ArgumentNullException when the existing keys are null. If the nuple or
        /// data-definition service fails, it returns an empty list. Otherwise it builds one
        /// UIRelation per relation kept by CompleterFiltreDonneeDefinition. A relation is dropped
        /// when it has no candidate entry, or when either of its class lookups fails.
        /// </summary>
        private List<UIRelation> TransformerListeRelationClasseMetierListeUIRelation(IEnumerable<RelationClasseMetier> listeRelations,
           List<CleRelation> listeCleRelationExistantes)
        {
            if (listeCleRelationExistantes == null)
            {
                throw new ArgumentNullException("listeCleRelationExistantes", "Le paramètre listeCleRelationExistantes ne doit pas être null");
            }

            List<UIRelation> listeUiRelations = new List<UIRelation>();

            BusinessResult<List<DonneeDefinition>> listeDonneeBusinessResult = null;

            //Appel du service qui va chercher toutes les relations Nuples
            BusinessResult<List<RelationNuple>> listeRelationsNuplesBusinessResult = ServiceProviderHelper<IParametrerDonneesService>.Instance
                .ObtenirListeRelationNuple(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

            // A failed nuple call skips every relation, so the caller loads an empty list.
            if (this.CheckBusinessResult(listeRelationsNuplesBusinessResult))
            {
                FiltreDonneeDefinition filtre = null;
                // The relations to process and the data-definition filter both come from the same
                // class lookup. A relation whose child class is mapped therefore gets no row.
                IEnumerable<RelationClasseMetier> listeTraitement = CompleterFiltreDonneeDefinition(listeRelations, out filtre);

                //Appel du service qui va chercher toutes les donnée définition du périmètre actif
                listeDonneeBusinessResult = ServiceProviderHelper<IParametrerDonneesService>.Instance.
                ObtenirListeDonneeDefinitionParPage(filtre, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                null, GeneralesRules.NombreElementParPaquet, ApplicationParametreeUIContext
                .DefaultContext.PerimetreIdActif);

                //A partir de la liste des relations et celle des entités provenant des services, elle va traiter permet de récupérer le libellé des classe et de constituer la liste des données à afficher
                if (this.CheckBusinessResult(listeDonneeBusinessResult))
                {
                    // The existing keys are narrowed to the current relation. They are then
                    // matched one entry at a time by nuple Id or data-definition Id.
                    foreach (RelationClasseMetier uneRelation in listeTraitement)
                    {
                        //recupération de la clé relation courante à partir du service de récupération des clé relation. On recupère celle de la classe courante et de l'enfant courante pour avoir la bonne clé à afficher
                        IEnumerable<CleRelation> listeCleRelationRelationCourante = listeCleRelationExistantes.Where(x =>
                        x.RelationId.Equals(uneRelation.Id));

                        //On récupère alors la liste des entité à afficher en se basant sur la clé.
                        List<UIDonneeDefinitionOuNuple> listeDonnees = new List<UIDonneeDefinitionOuNuple>();

                        // The row reuses the Id of the first existing key of the relation, or gets
                        // a fresh Guid when the relation has no key yet. CleModifiable starts as
                        // ReadOnly for a delivered relation. It can still become ReadOnly below:
                        // an Update relation with one delivered key entry ends up ReadOnly.
                        UIRelation uiRelation = new UIRelation()
                        {
                            CleModifiable = uneRelation.EstLivree ? RightType.ReadOnly : RightType.Update,
                            Id = listeCleRelationRelationCourante.Any() ? listeCleRelationRelationCourante.First().Id : Guid.NewGuid(),
                            LibelleRelation = uneRelation.Libelle,
                            RelationId = uneRelation.Id,
                            PerimetreId = uneRelation.PerimetreId,
                            TypeRelation = EnumTypeRelation.ClasseToClasse,
                            ClasseOuNupleEnfantId = uneRelation.ClasseMetierEnfantId,
                            ListDonneesEnfant = listeDonnees,
                            ListeClesRelation = new List<UICleRelation>(),
                        };

                        // Nuples whose parent class is the relation's child class become candidate
                        // entries. Each one is ticked when an existing key of this relation
                        // references its Id.
                        foreach (RelationNuple uneRelationNuple in listeRelationsNuplesBusinessResult.Value.Where(x =>
                            x.ClasseMetierParentId.Equals(uiRelation.ClasseOuNupleEnfantId)))
                        {
                            listeDonnees.Add(ConvertisseurDonneeDefinitionUIDonneeDefinition
                                .ObtenirUIDonneeDefinitionOuNupleDepuisRelationNuple(uneRelationNuple));

                            CleRelation cleRelationNuple =
                              listeCleRelationRelationCourante.FirstOrDefault(x => GuidHelper.IsEqual(x.RelationNupleId, uneRelationNuple.Id));

                            uiRelation.ListeClesRelation.Add(CreerUICleRelationNuple(cleRelationNuple, uiRelation, uneRelationNuple));

                            // One delivered key entry locks the whole relation key against
                            // editing.
                            if (cleRelationNuple != null && cleRelationNuple.EstLivree)
                            {
                                uiRelation.CleModifiable = RightType.ReadOnly;
                            }
                        }
                        // Data definitions come from the paged call filtered on the kept child
                        // classes. They are matched here to this relation's child class and to
                        // existing keys by DonneeDefinitionId.
                        foreach (DonneeDefinition uneDonneeDefinition in listeDonneeBusinessResult.Value.Where(x =>
                           GuidHelper.IsEqual(x.ClasseMetierId, uneRelation.ClasseMetierEnfantId)))
                        {
                            listeDonnees.Add(ConvertisseurDonneeDefinitionUIDonneeDefinition
                                .ObtenirUIDonneeDefinitionOuNupleDepuisDonneeDefinition(uneDonneeDefinition));

                            CleRelation cleRelationDonnee =
                                listeCleRelationRelationCourante.FirstOrDefault(x => GuidHelper.IsEqual(x.DonneeDefinitionId, uneDonneeDefinition.Id));

                            uiRelation.ListeClesRelation.Add(CreerUICleRelationDonnee(cleRelationDonnee, uiRelation, uneDonneeDefinition));

                            if (cleRelationDonnee != null && cleRelationDonnee.EstLivree)
                            {
                                uiRelation.CleModifiable = RightType.ReadOnly;
                            }
                        }

                        // A relation with no nuple and no data definition has nothing to choose
                        // from, so it is not shown. Each shown relation costs two class lookups,
                        // one for the parent label and one for the child label.
                        if (uiRelation.ListeClesRelation.Count > 0)
                        {
                            BusinessResult<ClasseMetier> businessResultclasseMere =
                            this.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription)
                            .ObtenirClasseMetier(uneRelation.ClasseMetierParentId, null);

                            if (this.CheckBusinessResult(businessResultclasseMere))
                            {
                                BusinessResult<ClasseMetier> businessResultClasseEnfant =
                                this.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription)
                                .ObtenirClasseMetier(uneRelation.ClasseMetierEnfantId, null);
                                if (this.CheckBusinessResult(businessResultClasseEnfant))
                                {
                                    uiRelation.LibelleClasseMere = businessResultclasseMere.Value.Libelle;
                                    uiRelation.LibelleClasseFille = businessResultClasseEnfant.Value.Libelle;

                                    // The row is added only when both labels were found. If either
                                    // lookup fails, the relation is left out of the list.
                                    listeUiRelations.Add(uiRelation);
                                }
                            }
                        }
                    }
                }
            }

            return listeUiRelations;
        }

        /// <summary>
        /// Keeps the relations whose child class has no TypeClasseMappage. It fills the filter with
        /// those child class ids, restricted to data that is entered (EstDonneeSaisie) and
        /// non-unique (EstNonUnique). If the class list fails, it returns the input unchanged and
        /// the filter stays a new instance with no ids set. A child class shared by two relations
        /// is added to the id list twice.
        /// </summary>
        private IEnumerable<RelationClasseMetier> CompleterFiltreDonneeDefinition(IEnumerable<RelationClasseMetier> listeRelations,
          out FiltreDonneeDefinition filtre)
        {
            IEnumerable<RelationClasseMetier> listeFinale = listeRelations;
            filtre = new FiltreDonneeDefinition();
            BusinessResult<List<ClasseMetier>> listeClasseMetierBusinessResult =
                ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeClasseMetier(
                ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

            // The result is checked for reporting; IsSuccess is then tested separately to decide
            // whether to filter.
            this.CheckBusinessResult(listeClasseMetierBusinessResult);
            if (listeClasseMetierBusinessResult.IsSuccess)
            {
                IEnumerable<Guid> listeClasseIdNonMappees = listeClasseMetierBusinessResult.Value.Where(c => !c.TypeClasseMappage.HasValue)
                    .Select(c => c.Id);
                //On récupère toutes les relations et il faudra ensuite récupérer celle qui ont une classe enfant non mappée
                listeFinale = listeRelations.Where(r => listeClasseIdNonMappees.Contains(r.ClasseMetierEnfantId));

                filtre.ListeClasseMetierId = new List<Guid>();
                filtre.EstDonneeSaisie = true;
                filtre.EstNonUnique = true;
                foreach (RelationClasseMetier uneRelation in listeFinale)
                {
                    filtre.ListeClasseMetierId.Add(uneRelation.ClasseMetierEnfantId);
                }

            }

            return listeFinale;
        }

        /// <summary>
        /// An existing key entry keeps its Id, NumeroModification and Ordre and starts ticked. With
        /// no key entry, the item gets a new Guid, version 0 and order 0, and starts unticked. The
        /// " (L)" suffix marks a nuple in the shared label column. The item is eligible for a
        /// relative key only if none of its nuple parameterisations has a compiled formula
        /// expression.
        /// </summary>
        private static UICleRelation CreerUICleRelationNuple(CleRelation cleRelation, UIRelation uiRelation, RelationNuple relationNuple)
        {
            return new UICleRelation()
            {
                Id = cleRelation != null ? cleRelation.Id : Guid.NewGuid(),
                NumeroModification = cleRelation != null ? cleRelation.NumeroModification : 0,
                DonneeIdParticipante = null,
                NupleIdParticipante = relationNuple.Id,
                PerimetreId = uiRelation.PerimetreId,
                RelationId = uiRelation.RelationId,
                CodeDonneeOuRelationNuple = string.Concat(relationNuple.Libelle, " (L)"),
                EstDonneeDefinition = false,
                TypeDonnee = null,
                EstPartieDeCle = cleRelation != null,
                Ordre = cleRelation != null ? cleRelation.Ordre : 0,
                EstElligibleCleRelative = !relationNuple.ListeParametrageNuple.Any(rnp => rnp.ValeurNupleFormuleReprise.ExpressionCompilee != null)
            };
        }

        /// <summary>
        /// Mirrors the nuple version for a data definition: it uses the " (D)" suffix, copies
        /// TypeDonnee, and sets DonneeIdParticipante instead of NupleIdParticipante. Eligibility
        /// for a relative key depends on the entered-data parameterisations having no compiled
        /// formula expression.
        /// </summary>
        private static UICleRelation CreerUICleRelationDonnee(CleRelation cleRelation, UIRelation uiRelation, DonneeDefinition donneeDefinition)
        {
            return new UICleRelation()
            {
                Id = cleRelation != null ? cleRelation.Id : Guid.NewGuid(),
                NumeroModification = cleRelation != null ? cleRelation.NumeroModification : 0,
                DonneeIdParticipante = donneeDefinition.Id,
                NupleIdParticipante = null,
                PerimetreId = uiRelation.PerimetreId,
                RelationId = uiRelation.RelationId,
                CodeDonneeOuRelationNuple =
                string.Concat(donneeDefinition.CodeMetier, " (D)"),
                EstDonneeDefinition = true,
                TypeDonnee = donneeDefinition.TypeDonnee,
                EstPartieDeCle = cleRelation != null,
                Ordre = cleRelation != null ? cleRelation.Ordre : 0,
                EstElligibleCleRelative = !donneeDefinition.ListeDonneeSaisieParametrage.Any(dsp => dsp.DonneeFormuleReprise.ExpressionCompilee != null)
            };
        }

        /// <summary>
        /// NumeroModification is not copied, and Ordre is the entry's position among the entries
        /// of the same relation in the list, starting at 1.
        /// </summary>
        private static List<CleRelation> TransformerListeUIRelationEnListeCleRelation(IEnumerable<UICleRelation> listeUICleRelation)
        {
            List<CleRelation> listeCleRelation = new List<CleRelation>();
            foreach (UICleRelation uneUICleRelation in listeUICleRelation)
            {
                CleRelation uneCleRelation = new CleRelation();
                uneCleRelation.Id = uneUICleRelation.Id;
                uneCleRelation.RelationId = uneUICleRelation.RelationId;
                uneCleRelation.PerimetreId = uneUICleRelation.PerimetreId;
                // The creator methods set exactly one of the two participant ids, so each record
                // references either a data definition or a nuple, and the other id stays null.
                uneCleRelation.DonneeDefinitionId = uneUICleRelation.DonneeIdParticipante;
                uneCleRelation.RelationNupleId = uneUICleRelation.NupleIdParticipante;
                // The count covers earlier entries of the same relation anywhere in the list, not
                // only adjacent ones. For example, entries on relations A, B, A get orders 1, 1,
                // 2.
                uneCleRelation.Ordre = listeCleRelation.Count(c => c.RelationId == uneCleRelation.RelationId) + 1;
                listeCleRelation.Add(uneCleRelation);
            }

            return listeCleRelation;
        }

        #endregion Méthodes Privées

        #region Propriétés

        /// <summary>
        /// Created on first read and then reused. This instance holds messages queued by
        /// AjouterMessageAEnvoyer until EnvoyerMessages is called.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                }
                return this._notificationManager;
            }
        }
        #endregion Propriétés
    }
}
