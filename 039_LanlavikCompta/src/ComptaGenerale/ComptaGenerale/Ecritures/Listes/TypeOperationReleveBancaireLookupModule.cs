/*
 * Offers bank statement operation types for selection: the entries are the caller-supplied
 * ListeTypeOperation, copied and headed by two synthetic entries whose codes and labels come from
 * application resources. The code is both the key and the displayed text, and KeyToEntity turns a
 * code back into an entity by searching the supplied list. Tous and Vide are static and shared by
 * all instances, while the labels and the two synthetic entries are cached per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using System.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup des types d'Opération de relevé
    /// </summary>
    public class TypeOperationReleveBancaireLookupModule : UICustomLookupModule<TypeOperationReleveBancaireLookupModule, TypeOperation, string, TypeOperationReleveBancaireLookupParam>
    {
        #region Champs

        /// <summary>
        /// Static caches shared by every instance, filled on the first read of Tous and Vide.
        /// </summary>
        private static string _tous;
        private static string _vide;
        private string _libelleTous;
        private string _libelleVide;
        /// <summary>
        /// Per-instance cache of the synthetic entries, so each LoadEntities call inserts the same
        /// two objects.
        /// </summary>
        private TypeOperation _typeTous;
        private TypeOperation _typeVide;
        #endregion

        /// <summary>
        /// <see cref="UICustomLookupModule{TUILookup,TViewEntity,TKey, TParam}.ViewToText"/>
        /// </summary>
        protected override string ViewToText(EntityViewBase<TypeOperation> view)
        {
            return view.Entity.Code;
        }

          /// <summary>
        /// <see cref="UICustomLookupModule{TUILookup,TViewEntity,TKey, TParam}.EntityToKey"/>
        /// </summary>
        protected override string EntityToKey(TypeOperation entity)
        {
            return entity.Code;
        }

        /// <summary>
        /// <see cref="UICustomLookupModule{TUILookup,TViewEntity,TKey, TParam}.KeyToEntity"/>
        /// </summary>
        protected override TypeOperation KeyToEntity(string key)
        {
            TypeOperation typeOpe = null;

            if (Params.Entity.ListeTypeOperation != null)
            {
                // Ordinal comparison is case-sensitive, so "ab" does not match "AB"; with
                // duplicate codes the first entry in the list wins.
                typeOpe = Params.Entity.ListeTypeOperation.FirstOrDefault(t => string.Compare(t.Code, key, StringComparison.Ordinal) == 0);
            }
            // Reached when the list is null or no code matches. A placeholder carrying the key and
            // an empty label is built, so a typed code always yields an entity and the method
            // never returns null. The codes of the synthetic entries are not in the parameter
            // list, so they also end up here.
            if (typeOpe == null)
            {
                typeOpe = new TypeOperation()
                {
                    Code = key,
                    Libelle = string.Empty
                };
            }

            return typeOpe;
        }

        /// <summary>
        /// <see cref="UICustomLookupModule{TUILookup,TViewEntity,TKey, TParam}.LoadEntities"/>
        /// </summary>
        protected override IEnumerable<TypeOperation> LoadEntities()
        {
            List<TypeOperation> liste;

            if (Params.Entity.ListeTypeOperation == null)
            {
                liste = new List<TypeOperation>();
            }
            else
            {
                // The inserts below act on the list returned by DeepCopy rather than on the
                // parameter's list.
                liste = Params.Entity.ListeTypeOperation.DeepCopy();
            }
             
            // The synthetic entries always take positions 0 and 1: supplied [A, B] loads as
            // [TypeTous, TypeVide, A, B], and a null list loads as just those two.
            liste.Insert(0, TypeTous);
            liste.Insert(1, TypeVide);
            return liste;
        }


        #region Singleton pour les libelles
        /// <summary>
        /// Libellé du type tous
        /// </summary>
        public static string Tous
        {
            get
            {
                // The IsNullOrEmpty check means an empty resource string is fetched again on every
                // read.
                if (_tous.IsNullOrEmpty())
                {
                    _tous = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.Tous");
                }
                return _tous;
            }
        }

        /// <summary>
        /// Libellé du type vide
        /// </summary>
        public static string Vide
        {
            get
            {
                if (_vide.IsNullOrEmpty())
                {
                    _vide = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.Vide");
                }
                return _vide;
            }
        }

        private string LibelleTous
        {
            get
            {
                if (_libelleTous.IsNullOrEmpty())
                {
                    _libelleTous = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.LibelleTous");
                }
                return _libelleTous;
            }
        }

        private string LibelleVide
        {
            get
            {
                if (_libelleVide.IsNullOrEmpty())
                {
                    _libelleVide = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.LibelleVide");
                }
                return _libelleVide;
            }
        }

        /// <summary>
        /// Its code is the static Tous text and its label comes from the per-instance LibelleTous
        /// resource.
        /// </summary>
        private TypeOperation TypeTous
        {
            get
            {
                if (_typeTous == null)
                {
                    _typeTous = new TypeOperation();
                    _typeTous.Code = Tous;
                    _typeTous.Libelle = LibelleTous;
                }
                return _typeTous;
            }
        }

        private TypeOperation TypeVide
        {
            get
            {
                if (_typeVide == null)
                {
                    _typeVide = new TypeOperation();
                    _typeVide.Code = Vide;
                    _typeVide.Libelle = LibelleVide;
                }
                return _typeVide;
            }
        }
        #endregion
    }

    /// <summary>
    /// Paramétres du lookup TypeOperationReleveBancaireLookupModule
    /// </summary>
    public class TypeOperationReleveBancaireLookupParam
    {
        /// <summary>
        /// Liste Type operation
        /// </summary>
        public List<TypeOperation> ListeTypeOperation { get; set; }
    }
}
