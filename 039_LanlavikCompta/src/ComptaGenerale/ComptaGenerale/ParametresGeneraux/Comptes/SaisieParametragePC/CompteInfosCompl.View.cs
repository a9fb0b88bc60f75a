/*
 * Wraps a CompteInfosCompl entity in a view that exposes nullable ids, strings and flags through
 * static property descriptors, read and written with GetValue and SetValue. The bank account named
 * by CompteBancaireId is found by querying the bank accounts of the current dossier's tiers, and
 * the result is cached on the instance. A static Changed handler reloads that cache whenever the
 * id changes. The read-only label properties read fields of the cached account and fall back to an
 * empty string when no account is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class CompteInfosComplView : EntityViewBase<CompteInfosCompl>
    {
        /// <summary>
        /// Instance descriptor for the view itself; each value descriptor below is keyed by a name
        /// string that matches its wrapper property further down.
        /// </summary>
        public static readonly EntityInstanceProperty<CompteInfosCompl, CompteInfosComplView> CompteInfosComplViewInstance;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?> CategorieIdProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?> CompteBancaireIdProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?> CompteCentralisateurIdProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?> CompteLieIdProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, String> CptRefTraitementProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, String> DeviseIdProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, bool?> EstCentralisationGLProperty;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, bool?> EstPrisEnDas2Property;
        public static readonly EntityValueProperty<CompteInfosCompl, CompteInfosComplView, bool?> EstStructureProperty;

        /// <summary>
        /// Runs once per type, so the single Changed subscription on CompteBancaireIdProperty
        /// serves every view instance, and the handler finds its instance through the event
        /// arguments. The subscription has to come after the descriptor is created, or it would be
        /// made on a null field.
        /// </summary>
        static CompteInfosComplView()
        {
            CompteInfosComplViewInstance = new EntityInstanceProperty<CompteInfosCompl, CompteInfosComplView>();
            CategorieIdProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?>("CategorieId");
            CompteBancaireIdProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?>("CompteBancaireId");
            CompteCentralisateurIdProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?>("CompteCentralisateurId");
            CompteLieIdProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, Guid?>("CompteLieId");
            CptRefTraitementProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, String>("CptRefTraitement");
            DeviseIdProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, String>("DeviseId");
            EstCentralisationGLProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, bool?>("EstCentralisationGL");
            EstPrisEnDas2Property = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, bool?>("EstPrisEnDas2");
            EstStructureProperty = new EntityValueProperty<CompteInfosCompl, CompteInfosComplView, bool?>("EstStructure");
            CompteBancaireIdProperty.Changed += CompteBancaireIdProperty_Changed;
        }

        public CompteInfosComplView()
        {
        }

        /// <summary>
        /// Cache of the bank account matching CompteBancaireId, filled lazily by the getter and
        /// replaced by the Changed handler.
        /// </summary>
        private CompteBancaire _compteBancaire;
        public CompteBancaire CompteBancaire
        {
            get {
                // A null result is not cached, so while no account matches, every read runs the
                // query again; a null id is passed on as the default Guid.
                if (_compteBancaire == null)
                    _compteBancaire = DonnerCompteBancaire(CompteBancaireId.GetValueOrDefault());
                return _compteBancaire;
            }
        }
        
        private static void CompteBancaireIdProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<CompteInfosCompl, CompteInfosComplView, Guid?> e)
        {
            // Reloads the account right away instead of clearing the cache, so labels read after
            // the id changes show the new account.
            e.EntityView._compteBancaire = e.EntityView.DonnerCompteBancaire(e.CurrentValue.GetValueOrDefault());
        }

        /// <summary>
        /// Every label property follows the same pattern: it is declared as depending on
        /// CompteBancaireId and returns an empty string when no account was resolved, so an id
        /// missing from the dossier's bank accounts gives "" for each label.
        /// </summary>
        [DependOn("CompteBancaireId")]
        public String LibelleDomiciliation
        {
            get
            {
                if (CompteBancaire == null )
                    return "";
                else
                    return CompteBancaire.Domiciliation;
            }
        }
        [DependOn("CompteBancaireId")]
        public String LibelleEtablissement
        {
            get
            {
                if (CompteBancaire == null)
                    return "";
                else
                    return CompteBancaire.CodeBanque;
            }
        }
        [DependOn("CompteBancaireId")]
        public String LibelleGuichet
        {
            get
            {
                if (CompteBancaire == null)
                    return "";
                else
                    return CompteBancaire.CodeGuichet;
            }

        }
        [DependOn("CompteBancaireId")]
        public String LibelleCompte
        {
            get
            {
                if (CompteBancaire == null)
                    return "";
                else
                    return CompteBancaire.NumeroCompte;
            }
        }

        [DependOn("CompteBancaireId")]
        public String LibelleRib
        {
            get
            {
                if (CompteBancaire == null)
                    return "";
                else
                    return CompteBancaire.CleRib;
            }
        }

        [DependOn("CompteBancaireId")]
        public String LibelleCodeBic
        {
            get
            {
                if (CompteBancaire == null)
                    return "";
                else
                    return CompteBancaire.CodeBic;
            }
        }

        [DependOn("CompteBancaireId")]
        public String LibelleIban
        {
            get 
            {
                // Formats the IBAN through MiseEnFormeIban with a single space as the first
                // argument, and returns string.Empty when no account is resolved.
                if (CompteBancaire != null)
                {
                    MiseEnFormeIban miseEnFormeIban = new MiseEnFormeIban();
                    return miseEnFormeIban.Format(" ", CompteBancaire.Iban, miseEnFormeIban);
                }
                else
                    return string.Empty;
            }
        }


        [DependOn("EstPrisEnDas2")]
        public RightType NatureSommesVerseesRightType
        {
            get
            {
                RightType droit = RightType.Update;

                if (EstPrisEnDas2.HasValue)
                {
                    if (EstPrisEnDas2.Value)
                    {
                        droit = RightType.Update;
                    }
                }

                return droit;
            }
        }

        /// <summary>
        /// Returns null when the business result fails the check, when it carries no list, or when
        /// no account in the list has the given id; if ids repeat, the first match wins.
        /// </summary>
        private CompteBancaire DonnerCompteBancaire(Guid compteBancaireId)
        {
            // Limits the query to accounts whose TiersId is the dossier id of the default
            // EntreeComptaUIContext, so an account of another tiers is not returned even if its id
            // matches.
            var compteBancaireFiltreQuery = new CompteBancaireFiltreQuery()
            {
                TiersId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
            };
            // Resolves the data provider through the view's module and loads the whole filtered
            // list on each call; the id is then matched in memory.
            var refBancaires = this.Module.InstanceFor<CompteBancaireQueryDataProvider>().GetEntities(compteBancaireFiltreQuery);
            CompteBancaire compteBancaire = null;
            if (CheckBusinessResult(refBancaires) && refBancaires.Value != null)
            {
                compteBancaire = refBancaires.Value.FirstOrDefault(cb => cb.Id.IsEqual(compteBancaireId));
            }
            return compteBancaire;
        }

        public Guid? CategorieId
        {
            get { return GetValue<Guid?>(CategorieIdProperty); }
            set { SetValue<Guid?>(CategorieIdProperty, value); }
        }

        public Guid? CompteBancaireId
        {
            get { return GetValue<Guid?>(CompteBancaireIdProperty); }
            set { SetValue<Guid?>(CompteBancaireIdProperty, value); }
        }

        public Guid? CompteCentralisateurId
        {
            get { return GetValue<Guid?>(CompteCentralisateurIdProperty); }
            set { SetValue<Guid?>(CompteCentralisateurIdProperty, value); }
        }

        public Guid? CompteLieId
        {
            get { return GetValue<Guid?>(CompteLieIdProperty); }
            set { SetValue<Guid?>(CompteLieIdProperty, value); }
        }

        public String CptRefTraitement
        {
            get { return GetValue<String>(CptRefTraitementProperty); }
            set { SetValue<String>(CptRefTraitementProperty, value); }
        }

        public String DeviseId
        {
            get { return GetValue<String>(DeviseIdProperty); }
            set { SetValue<String>(DeviseIdProperty, value); }
        }

        public bool? EstCentralisationGL
        {
            get { return GetValue<bool?>(EstCentralisationGLProperty); }
            set { SetValue<bool?>(EstCentralisationGLProperty, value); }
        }

        public bool? EstPrisEnDas2
        {
            get { return GetValue<bool?>(EstPrisEnDas2Property); }
            set { SetValue<bool?>(EstPrisEnDas2Property, value); }
        }

        public bool? EstStructure
        {
            get { return GetValue<bool?>(EstStructureProperty); }
            set { SetValue<bool?>(EstStructureProperty, value); }
        }
    }
}
