/*
 * Wraps a Packager entity in an editable view that gives each new package its identity, creation
 * time and owner, checks required fields before saving, and ties the destination domain to the
 * transfer flag. Static property descriptors declare the view's values, and the static constructor
 * attaches every event handler to them once for the whole type. Each instance property reads and
 * writes through its descriptor. While EstATransferer is false, DomaineDestinataireId is kept at
 * null; while it is true, validation requires a non-zero domain.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class PackagerView : EntityViewBase<Packager>
    {

        #region Attributs

        /// <summary>
        /// Unlike the other properties, EstATransferer is declared as a view value property rather
        /// than an entity value property, and its Changed event drives the clearing of the
        /// destination domain.
        /// </summary>
        public static readonly ViewBase<Packager>.ViewValueProperty<PackagerView, bool> EstATransfererProperty
                                        = new ViewBase<Packager>.ViewValueProperty<PackagerView, bool>(nameof(EstATransferer), ViewPropertyOptions.None);

        /// <summary>
        /// Instance-level descriptor whose SetDefaultValues and Validating events carry the
        /// creation defaults and the save-time checks for the whole entity.
        /// </summary>
        public static readonly EntityInstanceProperty<Packager, PackagerView> PackagerViewInstance
                                        = new EntityInstanceProperty<Packager, PackagerView>();

        public static readonly EntityValueProperty<Packager, PackagerView, Guid> IdProperty
                                        = new EntityValueProperty<Packager, PackagerView, Guid>(nameof(Id));

        public static readonly EntityValueProperty<Packager, PackagerView, string> CheminProperty
                                        = new EntityValueProperty<Packager, PackagerView, string>(nameof(Chemin));

        public static readonly EntityValueProperty<Packager, PackagerView, DateTime?> DateCreationProperty
                                        = new EntityValueProperty<Packager, PackagerView, DateTime?>(nameof(DateCreation));

        public static readonly EntityValueProperty<Packager, PackagerView, int?> DomaineDestinataireIdProperty
                                        = new EntityValueProperty<Packager, PackagerView, int?>(nameof(DomaineDestinataireId));

        public static readonly EntityValueProperty<Packager, PackagerView, string> NomFichierProperty
                                        = new EntityValueProperty<Packager, PackagerView, string>(nameof(NomFichier));

        public static readonly EntityValueProperty<Packager, PackagerView, string> ProprietaireProperty
                                        = new EntityValueProperty<Packager, PackagerView, string>(nameof(Proprietaire));

        #endregion

        /// <summary>
        /// Handlers are static and attached once here, so they apply to every PackagerView; each
        /// reaches its instance through the event arguments rather than through this.
        /// </summary>
        static PackagerView()
        {
            PackagerViewInstance.SetDefaultValues += PackagerViewInstance_SetDefaultValues;
            PackagerViewInstance.Validating += PackagerViewInstance_Validating;
            EstATransfererProperty.Changed += EstATransfererProperty_Changed;
            // The EstATransferer handler writes null into this property, so it is marked nullable
            // to accept that value.
            DomaineDestinataireIdProperty.IsNullable = true;
        }

        #region Accesseurs

        public bool EstATransferer
        {
            get { return GetValue<bool>(EstATransfererProperty); }
            set { SetValue<bool>(EstATransfererProperty, value); }
        }

        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public string Chemin
        {
            get { return GetValue<string>(CheminProperty); }
            set { SetValue<string>(CheminProperty, value); }
        }

        public DateTime? DateCreation
        {
            get { return GetValue<DateTime?>(DateCreationProperty); }
            set { SetValue<DateTime?>(DateCreationProperty, value); }
        }

        public int? DomaineDestinataireId
        {
            get { return GetValue<int?>(DomaineDestinataireIdProperty); }
            set { SetValue<int?>(DomaineDestinataireIdProperty, value); }
        }

        public string NomFichier
        {
            get { return GetValue<string>(NomFichierProperty); }
            set { SetValue<string>(NomFichierProperty, value); }
        }

        public string Proprietaire
        {
            get { return GetValue<string>(ProprietaireProperty); }
            set { SetValue<string>(ProprietaireProperty, value); }
        }

        #endregion

        #region Gestion des générations manuelles

        /// <summary>
        /// Keeps the destination domain consistent with the transfer flag whenever the flag
        /// changes.
        /// </summary>
        private static void EstATransfererProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Packager, PackagerView, bool> e)
        {
            // Only switching the flag off acts. Switching it on leaves the domain untouched, so
            // the user must still choose one, and validation enforces that choice.
            if (!e.CurrentValue)
            {
                e.EntityView.DomaineDestinataireId = null;
            }
        }

        /// <summary>
        /// Runs for a newly created entity and fills the values the user never enters.
        /// </summary>
        private static void PackagerViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Packager, PackagerView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            // DateTime.Now is local time, not UTC.
            e.NewEntity.DateCreation = DateTime.Now;
            // Only a null Name falls back to Suffixe; an empty or blank Name is kept as the owner.
            e.NewEntity.Proprietaire = ApplicationParametreeUIContext.DefaultContext.PerimetreActif.Name ??
                                       ApplicationParametreeUIContext.DefaultContext.PerimetreActif.Suffixe;
        }

        /// <summary>
        /// Errors are added to BusinessResult instead of thrown, and every check runs, so a package
        /// missing both file name and path reports two errors at once.
        /// </summary>
        private static void PackagerViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Packager, PackagerView> e)
        {
            var packager = e.EntityView.Entity;
            // A whitespace-only value such as "   " counts as missing, just like null or an empty
            // string.
            if (string.IsNullOrWhiteSpace(e.EntityView.NomFichier))
            {
                e.BusinessResult.AddError(() => packager.NomFichier, BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                                          BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (string.IsNullOrWhiteSpace(e.EntityView.Chemin))
            {
                e.BusinessResult.AddError(() => e.EntityView.Chemin, BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                                          BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            // The domain is required only for packages marked for transfer; otherwise any value,
            // including null, passes.
            if (e.EntityView.EstATransferer)
            {
                // GetValueOrDefault turns null into 0, so both a null domain and a domain id of 0
                // fail this check.
                if (e.EntityView.DomaineDestinataireId.GetValueOrDefault() == 0)
                {
                    // Le domaine de destinataire est obligatoire quand le package est à transférer
                    e.BusinessResult.AddError(() => packager.DomaineDestinataireId, BusinessErrorKindsApplicationParametree.DomaineDestinataireObligatoire,
                                              BusinessErrorResApplicationParametree.VersionParametrage.DomaineDestinataireObligatoire);
                }
            }
        }
        #endregion
    }
}
