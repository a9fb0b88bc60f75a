/*
 * Builds the "last modification" list shown by a child control named in XAML each time a new
 * DonneeDefinitionView is assigned to the DonneeDefinition dependency property. The static change
 * callback collects candidate entries from the definition itself, its computed and entered
 * parametrisation lists and its override. It then keeps, for each perimeter id, the entry with the
 * latest date and hands that list to the child. A null definition passes an empty list instead.
 * Assigning an equal value again does not raise the callback, so the list is not rebuilt then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DetailsModificationDonneeDefinition.xaml
    /// </summary>
    public partial class DetailsModificationDonneeDefinition
    {
        /// <summary>
        /// Donnee Definition
        /// </summary>
        public static readonly DependencyProperty DonneeDefinitionProperty = DependencyProperty.Register(
            "DonneeDefinition",
            typeof(DonneeDefinitionView),
            typeof(DetailsModificationDonneeDefinition),
            new UIPropertyMetadata(null, DonneeDefinitionChanged));

        /// <summary>
        /// Constructeur
        /// </summary>
        public DetailsModificationDonneeDefinition()
        {
            // InitializeComponent creates x_localHistoriqueDerniereModification_1, the named child
            // that the change callback writes to.
            this.InitializeComponent();
        }

        /// <summary>
        /// Donnee Definition
        /// </summary>
        public DonneeDefinitionView DonneeDefinition
        {
            get
            {
                return (DonneeDefinitionView)GetValue(DonneeDefinitionProperty);
            }

            set
            {
                SetValue(DonneeDefinitionProperty, value);
            }
        }

        /// <summary>
        /// Donnee Definition chaged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private static void DonneeDefinitionChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static, so the control instance is recovered from sender, and any
            // other DependencyObject type is ignored.
            DetailsModificationDonneeDefinition detailsModificationDonneeDefinition = sender as DetailsModificationDonneeDefinition;
            if (detailsModificationDonneeDefinition != null)
            {
                // The list starts empty so that clearing the definition to null also clears the
                // history shown by the child.
                List<DerniereModification> listeDerniereModification = new List<DerniereModification>();

                if (detailsModificationDonneeDefinition.DonneeDefinition != null)
                {
                    // The definition's own stamp is the first candidate, which matters for
                    // ordering and tie-breaking below.
                    List<DerniereModification> lister = new List<DerniereModification>()
                    {
                        new DerniereModification()
                        {
                            // The login is stored in UtilisateurId.
                            Id = detailsModificationDonneeDefinition.DonneeDefinition.Id,
                            PerimetreId = detailsModificationDonneeDefinition.DonneeDefinition.PerimetreId,
                            UtilisateurId = detailsModificationDonneeDefinition.DonneeDefinition.LoginUtilisateur,
                            DateModification = (DateTime)detailsModificationDonneeDefinition.DonneeDefinition.DateModification
                        }
                    };

                    // Both parametrisation lists are enumerated directly, so they must be set; an
                    // empty list adds no candidates.
                    lister.AddRange(detailsModificationDonneeDefinition.DonneeDefinition.ListeDonneeCalculeeParametrage.Select(
                        donneesCalculees => new DerniereModification()
                        {
                            Id = donneesCalculees.Id,
                            PerimetreId = donneesCalculees.PerimetreId,
                            UtilisateurId = donneesCalculees.LoginUtilisateur,
                            DateModification = (DateTime)donneesCalculees.DateModification
                        }));

                    lister.AddRange(detailsModificationDonneeDefinition.DonneeDefinition.ListeDonneeSaisieParametrage.Select(
                        donneesSaisies => new DerniereModification()
                        {
                            Id = donneesSaisies.Id,
                            PerimetreId = donneesSaisies.PerimetreId,
                            UtilisateurId = donneesSaisies.LoginUtilisateur,
                            DateModification = (DateTime)donneesSaisies.DateModification
                        }));

                    // The override's stamp is added unconditionally, so SurchargeDonneeDefinition
                    // must be non-null whenever a definition is assigned.
                    lister.Add(new DerniereModification()
                    {
                        Id = detailsModificationDonneeDefinition.DonneeDefinition.SurchargeDonneeDefinition.Id,
                        PerimetreId = detailsModificationDonneeDefinition.DonneeDefinition.SurchargeDonneeDefinition.PerimetreId,
                        UtilisateurId = detailsModificationDonneeDefinition.DonneeDefinition.SurchargeDonneeDefinition.LoginUtilisateur,
                        DateModification = (DateTime)detailsModificationDonneeDefinition.DonneeDefinition.SurchargeDonneeDefinition.DateModification
                    });

                    // Groups come out in order of first appearance, so the definition's own
                    // perimeter leads. For example, candidates (P1, 10:00), (P2, 12:00), (P1,
                    // 14:00) yield P1 at 14:00, then P2 at 12:00.
                    foreach (var grp in lister.GroupBy(d => d.PerimetreId))
                    {
                        // OrderByDescending is stable, so if two entries of one perimeter share
                        // the latest date, the one added first wins: definition, then computed,
                        // entered, override.
                        listeDerniereModification.Add(grp.OrderByDescending(d => d.DateModification).First());
                    }
                }

                // A new list object is assigned on every change, replacing whatever the child held
                // before.
                detailsModificationDonneeDefinition.x_localHistoriqueDerniereModification_1.ListeDerniereModification = listeDerniereModification;
            }
        }
    }
}
