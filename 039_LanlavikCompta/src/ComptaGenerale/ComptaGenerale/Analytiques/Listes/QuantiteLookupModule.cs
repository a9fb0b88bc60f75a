using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantite;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;

using CO.Res.Unlocalized.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// Classe de base pour tous les LookupModules sur les quantités
    /// </summary>
    /// <typeparam name="TSelf">Type LookupModule</typeparam>
    /// <typeparam name="TKey">Type Clé de la lookup</typeparam>
    public abstract class QuantiteLookupModuleBase<TSelf, TKey> : EtalonLookupModuleBase<TSelf, Quantite, QuantiteView, Quantite, TKey, QuantiteLookupParams>
        where TSelf : EtalonLookupModuleBase<TSelf, Quantite, QuantiteView, Quantite, TKey, QuantiteLookupParams>, new()
    {
        /// <summary>
        /// Obtient le DataProvider associé à l'entité 'Quantité'
        /// </summary>
        protected QuantiteDataProvider QuantiteDataProvider { get { return InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description); } }

        /// <summary>
        /// Obtient l'idendifiant du dossier courant
        /// </summary>
        protected override Guid DossierCourantId { get { return Params.Entity.DossierId; } }

        /// <summary>
        /// Va chercher la valeur texte d'une entité
        /// </summary>
        /// <param name="view">entité</param>
        /// <returns>valeur connue de l'entité</returns>
        protected override string ViewToText(QuantiteView view)
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Charge la liste des entités de l'entreprise
        /// </summary>
        /// <returns>les entités de l'entreprise</returns>
        protected override IEnumerable<Quantite> LoadEntities()
        {
            BusinessResult<IEnumerable<Quantite>> resultat = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description)
                                                                                                .ChargerListeQuantite(Params.Entity.DomaineId,
                                                                                                                      Params.Entity.DossierId,
                                                                                                                      Params.Entity.ExerciceId);
            CheckBusinessResult(resultat);

            if (resultat.IsSuccess)
            {
                // Filtering runs before sorting so the cumulable filter applies to the same list
                // that is shown.
                resultat.Value = FiltrerListeQuantite(resultat.Value);

                //FAPRO-20151215-0009 - Tri liste de la lookup sur code alpha et non sur code num
                resultat.Value = resultat.Value.OrderBy(x => x.Code);

                return resultat.Value;
            }
            // A failed load returns null, not an empty list.
            return null;
        }

        /// <summary>
        /// Charge la liste des entités de l'étalon
        /// </summary>
        /// <returns>les entités de l'étalon</returns>
        protected override IEnumerable<Quantite> LoadEtalonEntities()
        {
            // Starts as an empty list so a failed reference load shows nothing instead of
            // returning null.
            IEnumerable<Quantite> listeQuantite = new List<Quantite>();
            BusinessResult<List<Quantite>> resultat = QuantiteDataProvider.ChargerListeQuantiteEtalon(Params.Entity.DossierId);

            if (CheckBusinessResult(resultat))
            {
                // A null filter and a false filter both keep every quantity; only true restricts
                // the list to cumulable ones.
                if (Params.Entity.FiltreQuantiteCumulable != null)
                {
                    if (Params.Entity.FiltreQuantiteCumulable.Value)
                    {
                        resultat.Value = resultat.Value.Where(ligne => ligne.EstCumulable).ToList();
                    }
                }

                //FAPRO-20151215-0009 - Tri liste de la lookup sur code alpha et non sur code num
                listeQuantite = resultat.Value.OrderBy(x => x.Code);
            }
            return listeQuantite;
        }

        /// <summary>
        /// Filtre la liste des entités en paramètre
        /// </summary>
        /// <returns>les entités de l'étalon filtrée</returns>
        protected override IEnumerable<Quantite> FiltrerEtalonEntities(IEnumerable<Quantite> etalonEntities)
        {
            return FiltrerListeQuantite(etalonEntities);
        }

        /// <summary>
        /// Controle si l'entité est possible à créer automatiquement depuis l'étalon
        /// </summary>
        /// <returns></returns>
        protected override bool EstPossibleCreerAutoDepuisEtalon()
        {
            // Automatic creation from the reference file is allowed only when the current dossier
            // has the referential-management role.
            return DossierEtalonRules.PossedeRole(DossierCourant, RoleEtalon.GestionReferentiels);
        }

        /// <summary>
        /// Recherche l'entité de l'étalon dans l'étalon
        /// </summary>
        /// <returns>les entités de l'étalon</returns>
        protected override BusinessResult<Quantite> RechercherElementDansEtalon(string cle, bool estContexteCreation)
        {
            return QuantiteDataProvider.ChargerQuantiteEtalon(Params.Entity.DossierId, cle);
        }

        /// <summary>
        /// Recherche l'entité de l'étalon dans l'entreprise
        /// </summary>
        /// <returns>les entités de l'étalon</returns>
        protected override QuantiteView RechercherElementDansEntreprise(Quantite entiteEtalon)
        {
            // Matching is by Code with an ordinal, case-sensitive comparison, so codes differing
            // only in case are treated as different quantities.
            return Items.FirstOrDefault(v => string.Equals(v.Code, entiteEtalon.Code));
        }

        /// <summary>
        /// Crée l'enregistrement en auto depuis l'étalon.
        /// </summary>
        /// <param name="entiteEtalon">entité de l'étalon à recopier.</param>
        /// <param name="listeIdExosOuverts">identifiants des exercices ouverts.</param>
        /// <returns>la valeur à sélectionner si la valeur depuis l'étalon a pu être récupérée.</returns>
        protected override BusinessResult<Guid?> CreerElementDepuisEtalon(Quantite entiteEtalon, List<Guid> listeIdExosOuverts)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();
            BusinessResult<ResultatCreation> brResultatCreation = ServiceProviderHelper<IQuantiteService>
                                                                    .Instance
                                                                    .CreerQuantiteDepuisEtalon(Params.Entity.DossierId,
                                                                                               Params.Entity.ExerciceId,
                                                                                               entiteEtalon.Id,
                                                                                               entiteEtalon.DossierId,
                                                                                               entiteEtalon.DomaineId);

            // Merging first carries the service errors into the result even when creation failed.
            resultat.Merge(brResultatCreation);
            // The new id is read and the cache synchronised only after a successful creation; on
            // failure Value stays null.
            if (resultat.IsSuccess && brResultatCreation != null)
            {
                resultat.Value = brResultatCreation.Value.IdResultat;
                // The local cache is synchronised so the newly created quantity can be found by
                // the lookup without a reload.
                resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, Params.Entity.DossierId, Params.Entity.ExerciceId, brResultatCreation.Value, ProvenanceCreation.Quantite));
            }

            return resultat;
        }

        /// <summary>
        /// Charge l'entité créée en auto.
        /// </summary>
        /// <param name="id">l'id d'une quantité créé à partir du contexte ou récupéré depuis l'étalon.</param>
        /// <returns>l'entité à sélectionner dans la liste des valeurs potentielles</returns>
        protected override Quantite ChargerEntityCreeEnAuto(Guid id)
        {
            BusinessResult<Quantite> resultat = QuantiteDataProvider.ChargerQuantite(Params.Entity.DossierId, Params.Entity.ExerciceId, id);
            CheckBusinessResult(resultat);
            return resultat.IsSuccess ? resultat.Value : null;
        }

        /// <summary>
        /// Crée une entité inexistante depuis l'entité étalon.
        /// </summary>
        /// <param name="etalonEntity">l'entité étalon</param>
        /// <returns>l'entité créée</returns>
        protected override Quantite InitialiserElementFictifDepuisEtalon(Quantite etalonEntity)
        {
            // Only the code is copied from the reference entity; the placeholder takes the code as
            // its label too and gets the current dossier and exercice.
            return InitialiserQuantite(Params.Entity.DossierId, Params.Entity.ExerciceId, etalonEntity.Code);
        }

        /// <summary>
        /// Obtient la valeur texte de l'entité étalon
        /// </summary>
        /// <param name="etalonEntity">entité étalon</param>
        /// <returns>valeur texte de l'entité étalon</returns>
        protected override string EtalonEntityToText(Quantite etalonEntity)
        {
            return etalonEntity != null ? etalonEntity.Code : null;
        }

        /// <summary>
        /// Retroune l'entité associée à une valeur non reconnue
        /// </summary>
        /// <param name="text">texte du client</param>
        /// <returns>entité non reconnue</returns>
        protected override Quantite UnknownValueToNewEntity(string text)
        {
            BusinessResult<Quantite> resultat = new BusinessResult<Quantite>();
            // Null or empty text clears the selection without raising an error.
            if (String.IsNullOrEmpty(text))
            {
                return null;
            }

            if (Params.Entity.AutoriseSaisieInexistant)
            {
                // With both options on, creation from the reference file is tried first; typed
                // text is the fallback.
                if (Params.Entity.AutoriseCreationAutomatique && EstGestionEtalon)
                {
                    BusinessResult<Quantite> brResultat = GererCreationAutoDepuisEtalon(text);
                    resultat.Merge(brResultat);
                    if (brResultat.IsSuccess)
                    {
                        resultat.Value = brResultat.Value;
                    }
                }

                // Typed text is kept only if the reference attempt did not fail and produced
                // nothing, for example because the code is not in the reference file.
                if (resultat.IsSuccess && resultat.Value == null)
                {
                    resultat.Value = InitialiserQuantite(Params.Entity.DossierId, Params.Entity.ExerciceId, text);
                }
            }
            else if (Params.Entity.AutoriseCreationAutomatique)
            {
                if (EstGestionEtalon)
                {
                    BusinessResult<Quantite> brResultat = GererCreationAutoDepuisEtalon(text);
                    resultat.Merge(brResultat);
                    if (brResultat.IsSuccess)
                    {
                        resultat.Value = brResultat.Value;
                    }
                }
            }
            else
            {
                // Neither free entry nor automatic creation is allowed, so unknown text is an
                // error.
                resultat.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Quantites.QuantiteInexistante, AnalytiqueErrorsCodes.QuantiteInexistante, text);
            }

            // Reports any accumulated error before returning the value, which may be null.
            CheckBusinessResult(resultat);
            return resultat.Value;
        }

        /// <summary>
        /// Initialise une quantité à partir du texte passé en paramètre
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="text">texte permettant d'initialiser la quantité</param>
        /// <returns>quantité initialisée</returns>
        protected Quantite InitialiserQuantite(Guid dossierId, Guid exerciceId, string text)
        {
            // The domain comes from the current client context, not from the lookup parameters,
            // and the text is used as both code and label.
            return new Quantite()
            {
                DomaineId = Progiciel.ServiceModel.ClientContext.Current.DomainId,
                DossierId = dossierId,
                ExerciceId = exerciceId,
                Code = text,
                Libelle = text
            };
        }

        /// <summary>
        /// Filtre en fonction du filtre de la quantité cumulée.
        /// </summary>
        /// <param name="listeQuantite">listes des quantités.</param>
        /// <returns>liste des quantités filtrées.</returns>
        private IEnumerable<Quantite> FiltrerListeQuantite(IEnumerable<Quantite> listeQuantite)
        {
            IEnumerable<Quantite> resultat = listeQuantite;
            if (Params.Entity.FiltreQuantiteCumulable != null)
            {
                if (Params.Entity.FiltreQuantiteCumulable.Value)
                {
                    resultat = resultat.Where(ligne => ligne.EstCumulable);
                }
            }

            return resultat;
        }
    }

    /// <summary>
    /// Permet de charger la liste des quantités.
    /// </summary>
    public class QuantiteLookupModule : QuantiteLookupModuleBase<QuantiteLookupModule, Guid>
    {
        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="key">La clé</param>
        /// <returns>l'entité</returns>
        protected override Quantite KeyToEntity(Guid key)
        {
            if (Params == null)
            {
                CreateParams();
            }

            // Loads when either id is set; with both empty, the key is not resolved and null is
            // returned.
            if (!Params.Entity.DossierId.IsNullOrEmpty() || !Params.Entity.ExerciceId.IsNullOrEmpty())
            {
                BusinessResult<Quantite> res = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerQuantite(Params.Entity.DossierId, Params.Entity.ExerciceId, key);
                CheckBusinessResult(res);
                return res.IsSuccess ? res.Value : null;
            }
            return null;
        }

        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="entity">L'entité</param>
        /// <returns>la clé</returns>
        protected override Guid EntityToKey(Quantite entity)
        {
            return entity.Id;
        }
    }

    /// <summary>
    /// Permet de charger la liste des quantités.
    /// </summary>
    public class QuantiteLookupModuleParCode : QuantiteLookupModuleBase<QuantiteLookupModuleParCode, string>
    {
        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="key">La clé</param>
        /// <returns>l'entité</returns>
        protected override Quantite KeyToEntity(string key)
        {
            // The typed code is never looked up: a new unsaved Quantite is always built from it.
            return InitialiserQuantite(Params.Entity.DossierId, Params.Entity.ExerciceId, key);
        }

        /// <summary>
        /// Résoud la clé associée à une entité
        /// </summary>
        /// <param name="entity">L'entité</param>
        /// <returns>la clé</returns>
        protected override string EntityToKey(Quantite entity)
        {
            return entity.Code;
        }
    }
}
