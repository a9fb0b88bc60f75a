/*
 * Exposes a Categorie entity to data binding as typed properties. Each public property is backed
 * by one static descriptor declared at the top of the class. Its accessors pass that descriptor to
 * the GetValue and SetValue methods inherited from EntityViewBase<Categorie>, so the view holds no
 * per-instance fields. Value descriptors are told apart only by the string given to their
 * constructor. The Favori descriptor pairs the category with a FavoriView and is exposed
 * read-only.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Définit un élément de catégorie pour la saisie de dossier de paramétrage.
    /// </summary>
	[LanlavikManualDatabindingCode]
	public class CategorieView : EntityViewBase<Categorie>
    {
        /// <summary>
        /// Unlike every other descriptor here, this one is built without a name string. Being
        /// static and readonly, it and all the descriptors below are created once when the type is
        /// initialised and are shared by every CategorieView instance.
        /// </summary>
        public static readonly EntityInstanceProperty<Categorie, CategorieView> CategorieViewInstance = new EntityInstanceProperty<Categorie, CategorieView>();
        /// <summary>
        /// The string passed to each constructor is the only link between the descriptor and a
        /// member name, so renaming the C# property leaves it unchanged. The type argument, here
        /// int?, fixes what the matching property reads and writes.
        /// </summary>
        public static readonly EntityValueProperty<Categorie, CategorieView, int?> DomaineIdProperty = new EntityValueProperty<Categorie, CategorieView, int?>("DomaineId");
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> DossierIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("DossierId");
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("Id");
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdFonctionnelProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("IdFonctionnel");
        public static readonly EntityValueProperty<Categorie, CategorieView, string> LibelleProperty = new EntityValueProperty<Categorie, CategorieView, string>("Libelle");
        public static readonly EntityValueProperty<Categorie, CategorieView, string> NomIconeProperty = new EntityValueProperty<Categorie, CategorieView, string>("NomIcone");
        public static readonly EntityValueProperty<Categorie, CategorieView, decimal?> TauxLibreProperty = new EntityValueProperty<Categorie, CategorieView, decimal?>("TauxLibre");
        /// <summary>
        /// This bool? flag and the two category flags below have three states. Code testing them
        /// must treat null apart from true and false, for example with == true.
        /// </summary>
        public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstSupprimeProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstSupprime");
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> RubriqueIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("RubriqueId");
        public static readonly EntityValueProperty<Categorie, CategorieView, string> CodeTypeTauxTVAProperty = new EntityValueProperty<Categorie, CategorieView, string>("CodeTypeTauxTVA");
        public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstCategorieConsultationProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstCategorieConsultation");
        public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstCategorieReleveBancaireProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstCategorieReleveBancaire");
        /// <summary>
        /// This is a reference descriptor rather than a value one. Its type arguments pair the
        /// Favori entity with FavoriView, so the matching property yields a view object instead of
        /// a raw Favori.
        /// </summary>
        public static readonly EntityReferenceProperty<Categorie, CategorieView, Favori, FavoriView> FavoriProperty = new EntityReferenceProperty<Categorie, CategorieView, Favori, FavoriView>("Favori");

        public int? DomaineId
        {
            // The explicit cast types the argument as IInputPropertyDescriptor<int?>, so GetValue
            // returns int? and SetValue takes it. If a descriptor did not implement that
            // interface, the cast would throw InvalidCastException at the first get or set rather
            // than failing at compile time. Every accessor pair below follows the same pattern.
            get { return GetValue((IInputPropertyDescriptor<int?>)DomaineIdProperty); }
            set { SetValue((IInputPropertyDescriptor<int?>)DomaineIdProperty, value); }
        }

        /// <summary>
        /// DossierId, Id, IdFonctionnel and RubriqueId are non-nullable Guids, so unlike the int?,
        /// decimal? and bool? members they cannot report an absent value as null.
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue((IInputPropertyDescriptor<Guid>)DossierIdProperty); }
            set { SetValue((IInputPropertyDescriptor<Guid>)DossierIdProperty, value); }
        }

        public Guid Id
        {
            get { return GetValue((IInputPropertyDescriptor<Guid>)IdProperty); }
            set { SetValue((IInputPropertyDescriptor<Guid>)IdProperty, value); }
        }

        public Guid IdFonctionnel
        {
            get { return GetValue((IInputPropertyDescriptor<Guid>)IdFonctionnelProperty); }
            set { SetValue((IInputPropertyDescriptor<Guid>)IdFonctionnelProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue((IInputPropertyDescriptor<string>)LibelleProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)LibelleProperty, value); }
        }

        public string NomIcone
        {
            get { return GetValue((IInputPropertyDescriptor<string>)NomIconeProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)NomIconeProperty, value); }
        }

        public decimal? TauxLibre
        {
            get { return GetValue((IInputPropertyDescriptor<decimal?>)TauxLibreProperty); }
            set { SetValue((IInputPropertyDescriptor<decimal?>)TauxLibreProperty, value); }
        }

        public bool? EstSupprime
        {
            get { return GetValue((IInputPropertyDescriptor<bool?>)EstSupprimeProperty); }
            set { SetValue((IInputPropertyDescriptor<bool?>)EstSupprimeProperty, value); }
        }

        public Guid RubriqueId
        {
            get { return GetValue((IInputPropertyDescriptor<Guid>)RubriqueIdProperty); }
            set { SetValue((IInputPropertyDescriptor<Guid>)RubriqueIdProperty, value); }
        }

        public string CodeTypeTauxTVA
        {
            get { return GetValue((IInputPropertyDescriptor<string>)CodeTypeTauxTVAProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)CodeTypeTauxTVAProperty, value); }
        }

        public bool? EstCategorieConsultation
        {
            get { return GetValue((IInputPropertyDescriptor<bool?>)EstCategorieConsultationProperty); }
            set { SetValue((IInputPropertyDescriptor<bool?>)EstCategorieConsultationProperty, value); }
        }

        public bool? EstCategorieReleveBancaire
        {
            get { return GetValue((IInputPropertyDescriptor<bool?>)EstCategorieReleveBancaireProperty); }
            set { SetValue((IInputPropertyDescriptor<bool?>)EstCategorieReleveBancaireProperty, value); }
        }

        public FavoriView Favori
        {
            // Only a getter is defined, so Favori cannot be assigned through this view. It is read
            // through the reference descriptor and comes back typed as FavoriView.
            get { return GetValue((IInputPropertyDescriptor<FavoriView>)FavoriProperty); }
        }
    }
}
