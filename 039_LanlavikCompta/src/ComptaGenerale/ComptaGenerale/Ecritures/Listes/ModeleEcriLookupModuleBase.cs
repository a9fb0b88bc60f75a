/*
 * Provides the lookup for entry models (écriture modèles) of a dossier by filling the base
 * lookup's hooks with calls to EcritureModeleDescDataProvider. CreateParams seeds the filters with
 * the context dossier, the dossier's default exercice and no journal. LoadEntities and
 * LoadEtalonEntities fetch full lists for the UI context's dossier, then narrow them with those
 * filters. When a code exists only among etalons, RechercherElementDansEtalon finds it and
 * EstPossibleCreerAutoDepuisEtalon gates creation. CreerElementDepuisEtalon then prepares the
 * model and returns the etalon id, which ChargerEntityCreeEnAuto uses to reload it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Module de sélection des modèles d'écriture
    /// </summary>
    /// <typeparam name="TSelf">Type de module propriétaire</typeparam>
    /// <typeparam name="TKey">Type de clé des entités</typeparam>
    public abstract partial class ModeleEcriLookupModuleBase<TSelf, TKey>
       : EtalonLookupModuleBase<TSelf, EcritureModeleDescription, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleDescriptionView, EcritureModeleEtalon, TKey, ModeleEcriLookupParams>
        where TSelf : EtalonLookupModuleBase<TSelf, EcritureModeleDescription, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleDescriptionView, EcritureModeleEtalon, TKey, ModeleEcriLookupParams>, new()
    {
        /// <summary>
        /// Obtient le fournisseur de données EcritureModeleDescDataProvider
        /// </summary>
        protected EcritureModeleDescDataProvider ModeleEcriDataProvider
        {
            get
            {
                // Resolved through InstanceFor on every read of the property rather than held in a
                // field of this class.
                return this.InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description);
            }
        }

        /// <inheritdoc/>
        protected override Guid DossierCourantId
        {
            get
            {
                // Comes from the lookup filters, not from the UI context; CreateParams sets both
                // to the same dossier, but they can diverge if the filters change afterwards.
                return this.Params.Entity.Filtres.DossierId;
            }
        }

        /// <inheritdoc/>
        public override object CreateParams()
        {
            // JournalId is left null, so the initial filter sets no journal; ExerciceId is the
            // current dossier context's default exercice.
            return new ModeleEcriLookupParams()
            {
                Filtres = new FiltreEcritureModele()
                {
                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
                    JournalId = null,
                },
            };
        }

        /// <inheritdoc/>
        protected override string ViewToText(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleDescriptionView view)
        {
            // The model's code is the text shown for a selected view; a null view or entity would
            // throw here.
            return view.Entity.Code;
        }

        /// <inheritdoc/>
        protected override IEnumerable<EcritureModeleDescription> LoadEntities()
        {
            // Starts as an empty list so a failed or null load yields an empty sequence instead of
            // null.
            IEnumerable<EcritureModeleDescription> listeRetour = new List<EcritureModeleDescription>();
            // Loads by the UI context's dossier, while the filtering below uses the filters from
            // Params.
            BusinessResult<IEnumerable<EcritureModeleDescription>> resultat = this.ModeleEcriDataProvider.DonneListeModeleEcri(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // The return value is ignored here; the IsSuccess test below decides whether the list
            // is used.
            this.CheckBusinessResult(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                listeRetour = resultat.Value;
                // If filtering fails or returns null, the unfiltered list already in listeRetour
                // is returned.
                BusinessResult<List<EcritureModeleDescription>> resultatFiltree = this.ModeleEcriDataProvider.FiltrerListeModele(resultat.Value, this.Params.Entity.Filtres);
                if (this.CheckBusinessResult(resultatFiltree) && resultatFiltree.Value != null)
                {
                    listeRetour = resultatFiltree.Value;
                }
            }

            return listeRetour;
        }

        /// <inheritdoc/>
        protected override IEnumerable<EcritureModeleEtalon> LoadEtalonEntities()
        {
            // Same load-then-filter sequence as LoadEntities, applied to the etalon models.
            IEnumerable<EcritureModeleEtalon> listeRetour = new List<EcritureModeleEtalon>();
            BusinessResult<IEnumerable<EcritureModeleEtalon>> resultat = this.ModeleEcriDataProvider.DonneListeModeleEcriEtalon(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            this.CheckBusinessResult(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                listeRetour = resultat.Value;
                // A failed or null filter result leaves the unfiltered etalon list as the result.
                BusinessResult<List<EcritureModeleEtalon>> resultatFiltree = this.ModeleEcriDataProvider.FiltrerListeModeleEtalon(resultat.Value, this.Params.Entity.Filtres);
                if (this.CheckBusinessResult(resultatFiltree) && resultatFiltree.Value != null)
                {
                    listeRetour = resultatFiltree.Value;
                }
            }

            return listeRetour;
        }

        /// <inheritdoc/>
        protected override bool EstPossibleCreerAutoDepuisEtalon()
        {
            // Auto-creation requires the current dossier to hold the Comptable etalon role and the
            // filtered exercice to load with state Ouvert; every other case falls through to
            // false.
            if (DossierEtalonRules.PossedeRole(this.DossierCourant, RoleEtalon.Comptable))
            {
               BusinessResult<Exercice>result=  ExerciceDataProvider.ChargerExercice(this.Params.Entity.Filtres.DossierId, this.Params.Entity.Filtres.ExerciceId);
                if (this.CheckBusinessResult(result)&& result.Value!=null
                    && result.Value.EtatExerciceId== EtatExercice.Ouvert)
                {
                    return true;
                }
            }
            return false;
        }

        /// <inheritdoc/>
        protected override BusinessResult<EcritureModeleEtalon> RechercherElementDansEtalon(string cle, bool estContexteCreation)
        {
            // Reloads and refilters the whole etalon list on each search; string.Equals here is
            // ordinal and case-sensitive, the first match wins, and no match gives a null Value.
            return new BusinessResult<EcritureModeleEtalon>
            {
                Value = this.LoadEtalonEntities().FirstOrDefault(j => j.Code.Equals(cle))
            };
        }

        /// <inheritdoc/>
        protected override global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureModeleDescriptionView RechercherElementDansEntreprise(EcritureModeleEtalon entiteEtalon)
        {
            return null;
        }

        /// <inheritdoc/>
        protected override BusinessResult<Guid?> CreerElementDepuisEtalon(EcritureModeleEtalon entiteEtalon, List<Guid> listeIdExosOuverts)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();
            // Prepares the etalon model for the filter dossier and exercice, passing the
            // account-number size from the current dossier context.
            BusinessResult<ResultatCreation> resultatEcri = this.InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description)
                .PreparerUtilisationModeleEtalon(entiteEtalon, this.Params.Entity.Filtres.DossierId, this.Params.Entity.Filtres.ExerciceId, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            // The etalon's own id becomes Value only when the merged result succeeds;
            // ChargerEntityCreeEnAuto later looks up that same id.
            resultat.Merge(resultatEcri);
            if (resultat.IsSuccess)
            {
                resultat.Value = entiteEtalon.ModeleEcritureDescEtalonId;
            }

            return resultat;
        }

        /// <inheritdoc/>
        protected override EcritureModeleDescription ChargerEntityCreeEnAuto(Guid id)
        {
            EcritureModeleDescription retour = null;
            BusinessResult<IEnumerable<EcritureModeleEtalon>> resultat = this.InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).DonneListeModeleEcriEtalon(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if (this.CheckBusinessResult(resultat) && resultat.Value != null)
            {
                // The id received is the etalon id returned by CreerElementDepuisEtalon, so it is
                // matched against ModeleEcritureDescEtalonId in the etalon list.
                EcritureModeleEtalon modeleEtalon = resultat.Value.FirstOrDefault(modele => modele.ModeleEcritureDescEtalonId.IsEqual(id));
                if (modeleEtalon != null)
                {
                    // Loads the full description using the etalon's domain, dossier and id taken
                    // from the matched entry.
                    BusinessResult<EcritureModeleDescription> resultDal = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerModeleEcritureDescriptionSuivantDomaine(modeleEtalon.DomaineEtalonId, modeleEtalon.DossierEtalonId, modeleEtalon.ModeleEcritureDescEtalonId, false);
                    if (this.CheckBusinessResult(resultDal) && resultDal.Value != null)
                    {
                        // The loaded code is replaced by the first six characters of a new Guid
                        // string; for example, a Guid beginning "3f2a9c1e-" gives "3f2a9c".
                        resultDal.Value.Code = Guid.NewGuid().ToString().Substring(0, 6);
                        retour = resultDal.Value;
                    }
                }
            }
            // Stays null when the etalon list, the matching etalon or the description load is
            // missing or fails.
            return retour;
        }

        /// <inheritdoc/>
        protected override EcritureModeleDescription InitialiserElementFictifDepuisEtalon(EcritureModeleEtalon etalonEntity)
        {
            // Builds a placeholder carrying only the filter dossier and the etalon's code; every
            // other field keeps its default.
            return new EcritureModeleDescription()
            {
                IdDossier = this.Params.Entity.Filtres.DossierId,
                Code = etalonEntity.Code,
            };
        }

        /// <inheritdoc/>
        protected override string EtalonEntityToText(EcritureModeleEtalon etalonEntity)
        {
            // A null etalon maps to null text instead of throwing.
            if (etalonEntity != null)
            {
                return etalonEntity.Code;
            }
            else
            {
                return null;
            }
        }
    }
}
