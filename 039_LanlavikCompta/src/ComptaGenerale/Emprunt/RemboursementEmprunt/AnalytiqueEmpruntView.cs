/*
 * Exposes an AnalytiqueEmprunt entity to the view layer with one editable Guid value and one list
 * of analytic allocation lines. Each public property hands a static descriptor to the inherited
 * GetValue or SetValue, so the mapping lives in those shared descriptors rather than in instance
 * fields. The last field is an instance descriptor that pairs the entity type with this view type.
 */
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    public class AnalytiqueEmpruntView : EntityViewBase<AnalytiqueEmprunt>
    {

        /// <summary>
        /// "EmpruntId" property mapping
        /// </summary>
        public static readonly EntityValueProperty<AnalytiqueEmprunt, AnalytiqueEmpruntView, Guid> EmpruntIdProperty = new EntityValueProperty<AnalytiqueEmprunt, AnalytiqueEmpruntView, Guid>("EmpruntId");
        /// <summary>
        /// Get or sets "EmpruntId" value of a "AnalytiqueEmpruntView" instance.
        /// </summary>
        public Guid EmpruntId
        {
            // Every instance reads through the same static descriptor. The compiler does not check
            // the name string "EmpruntId" passed to it against any entity member.
            get { return GetValue(EmpruntIdProperty); }
            // Writes also go through the descriptor rather than a backing field, so the value is
            // held wherever the base view stores descriptor values.
            set { SetValue(EmpruntIdProperty, value); }
        }
        /// <summary>
        /// "Affectations" property mapping
        /// </summary>
        public static readonly EntityListProperty<AnalytiqueEmprunt, AnalytiqueEmpruntView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView> AffectationsProperty = new EntityListProperty<AnalytiqueEmprunt, AnalytiqueEmpruntView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView>("Affectations");
        /// <summary>
        /// Get "Affectations" value of a "AnalytiqueEmpruntView" instance.
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> Affectations
        {
            // There is no setter, so allocation lines are added or removed by editing the returned
            // ListView in place. Items come back already wrapped as
            // LigneAffectationAnalytiqueView.
            get { return GetValue(AffectationsProperty); }
        }

        /// <summary>
        /// Instance IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<AnalytiqueEmprunt, AnalytiqueEmpruntView> AnalytiqueEmpruntViewInstance = new EntityInstanceProperty<AnalytiqueEmprunt, AnalytiqueEmpruntView>();
    }
}
