/*
 * Wraps a Declaration entity in a bindable view that adds two read-only display texts: the label
 * of the linked situation period and a message naming the application version that generated it.
 * Stored values go through static descriptors, and the instalments appear as
 * DeclarationAcompteView items through ListeAcompte. The dossier's periods are loaded lazily on
 * the first read of LibelleSituation and then kept in _listePeriode.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    public class DeclarationView : DeclarationBaseView<Declaration>
    {
        #region Attributs

        /// <summary>
        /// Null until LibelleSituation first runs, then holds every period loaded for the dossier
        /// and is reused on later reads.
        /// </summary>
        private List<Periode> _listePeriode;

        public static readonly EntityInstanceProperty<Declaration, DeclarationView> DeclarationViewInstance = new EntityInstanceProperty<Declaration, DeclarationView>();
        public static readonly EntityValueProperty<Declaration, DeclarationView, DateTime?> DateDeclarationProperty = new EntityValueProperty<Declaration, DeclarationView, DateTime?>("DateDeclaration");
        public static readonly EntityValueProperty<Declaration, DeclarationView, bool?> EstActiveProperty = new EntityValueProperty<Declaration, DeclarationView, bool?>("EstActive");
        public static readonly EntityValueProperty<Declaration, DeclarationView, Guid> PeriodeIdProperty = new EntityValueProperty<Declaration, DeclarationView, Guid>("PeriodeId");
        public static readonly EntityListProperty<Declaration, DeclarationView, DeclarationAcompte, DeclarationAcompteView> ListeAcompteProperty = new EntityListProperty<Declaration, DeclarationView, DeclarationAcompte, DeclarationAcompteView>("ListeAcompte");

        #endregion Attributs

        #region D2E-TEMPLATE

        #region Propriétés

        /// <summary>
        /// Retourne le libelle de la période liée à la déclaration s'il existe
        /// </summary>
        public string LibelleSituation
        {
            get
            {
                var libelleSituation = string.Empty;
                // Reloading is keyed on null-or-empty, so a dossier with no periods, or a failed
                // load, sends every later read back to the provider.
                if (_listePeriode.IsNullOrEmpty())
                {
                    _listePeriode = new List<Periode>();
                    BusinessResult<List<Periode>> result = this.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriode(this.DossierId);
                    // On failure the cache stays an empty list, and the label falls through to an
                    // empty string.
                    if (CheckBusinessResult(result) && result.Value.IsNotNullOrEmpty())
                    {
                        _listePeriode.AddRange(result.Value);
                    }
                }

                // Only situation periods match, so a declaration linked to an ordinary period
                // shows an empty string, as does one whose PeriodeId is not among the loaded
                // periods.
                Periode periode = _listePeriode.Find(p => p.EstSituation && p.Id.IsEqual(PeriodeId));
                if (periode != null)
                {
                    libelleSituation = periode.Libelle;
                }
                return libelleSituation;
            }
        }

        /// <summary>
        /// Renvoie le message de description de la version de l'application ayant servi à la génération de la déclaration.
        /// </summary>
        /// En cas de valeur null le message est laissé vide.
        public string InformationGenerationVersion
        {
            get
            {
                // With no recorded generation version, null is returned rather than a formatted
                // message.
                if (VersionApplicationGeneration == null)
                {
                    return null;
                }
                else
                {
                    // The resource message is formatted with the version's Numero as its argument.
                    return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.ConsultationDeclarationForm.InfoBulleDateDeclaration", VersionApplicationGeneration.Numero);
                }
            }
        }

        public DateTime? DateDeclaration
        {
            get { return GetValue<DateTime?>(DateDeclarationProperty); }
            set { SetValue<DateTime?>(DateDeclarationProperty, value); }
        }

        public bool? EstActive
        {
            get { return GetValue<bool?>(EstActiveProperty); }
            set { SetValue<bool?>(EstActiveProperty, value); }
        }

        public Guid PeriodeId
        {
            get { return GetValue<Guid>(PeriodeIdProperty); }
            set { SetValue<Guid>(PeriodeIdProperty, value); }
        }

        /// <summary>
        /// There is no setter: the list comes from the ListeAcompteProperty descriptor and cannot
        /// be swapped through this property.
        /// </summary>
        public ListView<DeclarationAcompteView> ListeAcompte
        {
            get { return GetValue<ListView<DeclarationAcompteView>>(ListeAcompteProperty); }
        }

        #endregion Propriétés

        #endregion D2E-TEMPLATE
    }
}
