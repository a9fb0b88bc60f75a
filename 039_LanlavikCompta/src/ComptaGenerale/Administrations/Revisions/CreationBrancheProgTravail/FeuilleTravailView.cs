/*
 * Describes a work sheet through static descriptors for its ids, code, label, domain, scope,
 * modification date and type, plus two child lists of activation states and versions. The static
 * constructor creates each descriptor once with the name of its property. Scalar properties read
 * and write through GetValue and SetValue. The two lists expose only getters that return ListView
 * wrappers of child views. No default-value or validation handlers are attached, so values arrive
 * only through the setters or the descriptors.
 */
using System;
using System.Windows.Forms;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
    /// <summary>
    /// Vue UI sur l’entité 'FeuilleTravail'.
    /// </summary>
    /// <remarks>
    /// Une vue définit les propriétés d’une entité ou d’un contrôleur qui seront
    /// affichées ou filtrées par les classes de présentation.
    /// </remarks>
    public class FeuilleTravailView : EntityViewBase<FeuilleTravail>
    {
        /// <summary>
        /// No events are hooked on this descriptor, unlike the branch-creation view.
        /// </summary>
        public static readonly EntityInstanceProperty<FeuilleTravail, FeuilleTravailView> FeuilleTravailViewInstance;

        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> IdProperty;

        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> IdFonctionnelProperty;

        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, string> CodeProperty;

        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, string> LibelleProperty;

        /// <summary>
        /// Declared as int?, so a sheet may have no domain and the getter can return null.
        /// </summary>
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, int?> DomaineIdProperty;

        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> PerimetreIdProperty;

        /// <summary>
        /// Nullable: a sheet may have no modification date.
        /// </summary>
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, DateTime?> DateModificationProperty;

        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, TypeFeuilTrv> TypeFeuilleProperty;

        /// <summary>
        /// Each list descriptor pairs the child entity type with the view type used to show each
        /// element.
        /// </summary>
        public static readonly EntityListProperty<FeuilleTravail, FeuilleTravailView, ActivationFeuilTrv, ActivationFeuilTrvView> ListeEtatActivationProperty;

        public static readonly EntityListProperty<FeuilleTravail, FeuilleTravailView, VersionFeuilTrv, VersionFeuilTrvView> ListeVersionProperty;

        /// <summary>
        /// The static constructor runs before the first use of the type, so every descriptor exists
        /// before any instance reads or writes a value.
        /// </summary>
        static FeuilleTravailView()
        {
            FeuilleTravailViewInstance = new EntityInstanceProperty<FeuilleTravail, FeuilleTravailView>();
            // Each string must equal the C# property name it backs; a mismatch between the two
            // would break the link.
            IdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("Id");
            IdFonctionnelProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("IdFonctionnel");
            CodeProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, string>("Code");
            LibelleProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, string>("Libelle");
            DomaineIdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, int?>("DomaineId");
            PerimetreIdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("PerimetreId");
            DateModificationProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, DateTime?>("DateModification");
            TypeFeuilleProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, TypeFeuilTrv>("TypeFeuille");
            ListeEtatActivationProperty = new EntityListProperty<FeuilleTravail, FeuilleTravailView, ActivationFeuilTrv, ActivationFeuilTrvView>("ListeEtatActivation");
            ListeVersionProperty = new EntityListProperty<FeuilleTravail, FeuilleTravailView, VersionFeuilTrv, VersionFeuilTrvView>("ListeVersion");
        }

        /// <summary>
        /// Empty: all per-instance state is reached through the static descriptors.
        /// </summary>
        public FeuilleTravailView()
        {
        }

        /// <summary>
        /// Id and IdFonctionnel are separate Guid values, each with its own descriptor, and neither
        /// is set automatically here.
        /// </summary>
        public Guid Id
        {
            get
            {
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue<Guid>(IdProperty, value);
            }
        }

        public Guid IdFonctionnel
        {
            get
            {
                return GetValue<Guid>(IdFonctionnelProperty);
            }
            set
            {
                SetValue<Guid>(IdFonctionnelProperty, value);
            }
        }

        public string Code
        {
            get
            {
                return GetValue<string>(CodeProperty);
            }
            set
            {
                SetValue<string>(CodeProperty, value);
            }
        }

        public string Libelle
        {
            get
            {
                return GetValue<string>(LibelleProperty);
            }
            set
            {
                SetValue<string>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Stored as int? through DomaineIdProperty, so null passes through both accessors
        /// unchanged.
        /// </summary>
        public int? DomaineId
        {
            get
            {
                return GetValue<int?>(DomaineIdProperty);
            }
            set
            {
                SetValue<int?>(DomaineIdProperty, value);
            }
        }

        public Guid PerimetreId
        {
            get
            {
                return GetValue<Guid>(PerimetreIdProperty);
            }
            set
            {
                SetValue<Guid>(PerimetreIdProperty, value);
            }
        }

        public DateTime? DateModification
        {
            get
            {
                return GetValue<DateTime?>(DateModificationProperty);
            }
            set
            {
                SetValue<DateTime?>(DateModificationProperty, value);
            }
        }

        /// <summary>
        /// TypeFeuille stores the sheet's TypeFeuilTrv value through its own descriptor.
        /// </summary>
        public TypeFeuilTrv TypeFeuille
        {
            get
            {
                return GetValue<TypeFeuilTrv>(TypeFeuilleProperty);
            }
            set
            {
                SetValue<TypeFeuilTrv>(TypeFeuilleProperty, value);
            }
        }

        /// <summary>
        /// Getter only: the list itself cannot be replaced, so callers change its content through
        /// the returned ListView of ActivationFeuilTrvView items.
        /// </summary>
        public Lanlavik.Windows.Data.ListView<ActivationFeuilTrvView> ListeEtatActivation
        {
            get
            {
                return GetValue<Lanlavik.Windows.Data.ListView<ActivationFeuilTrvView>>(ListeEtatActivationProperty);
            }
        }

        /// <summary>
        /// Also getter only, following the same rule as ListeEtatActivation, for the
        /// VersionFeuilTrvView items.
        /// </summary>
        public Lanlavik.Windows.Data.ListView<VersionFeuilTrvView> ListeVersion
        {
            get
            {
                return GetValue<Lanlavik.Windows.Data.ListView<VersionFeuilTrvView>>(ListeVersionProperty);
            }
        }
    }
}
