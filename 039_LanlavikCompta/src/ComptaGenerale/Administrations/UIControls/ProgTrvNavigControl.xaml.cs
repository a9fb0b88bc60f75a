/*
 * Lets the user step through the work programmes of the current user's domain with first,
 * previous, next and last buttons, by moving the two-way SelectedKey to a programme id. Each
 * button handler reloads the list through the data provider that the lazily resolved module
 * supplies. VerifierBusinessResult is raised with the load result before that result is used. The
 * module is taken from DataContext, either directly or from its Module property read by
 * reflection, and is kept once found. SelectedKey is expected to hold a Guid matching a
 * programme's ProgTravailId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.UIControls
{
	/// <summary>
	/// Interaction logic for ProgTrvNavigControl.xaml
	/// </summary>
	public partial class ProgTrvNavigControl : UIControl
	{
		public ProgTrvNavigControl()
		{
			InitializeComponent();

			// Points the two child elements at this control so that bindings inside them resolve
			// against its own properties rather than the inherited DataContext.
			xNavigateurGenerique.DataContext = this;
			xLibelleProgTrv.DataContext = this;

            xNavigateurGenerique.Premier += new RoutedEventHandler(xNavigateurGenerique_Premier);
            xNavigateurGenerique.Dernier += new RoutedEventHandler(xNavigateurGenerique_Dernier);
            xNavigateurGenerique.Suivant += new RoutedEventHandler(xNavigateurGenerique_Suivant);
            xNavigateurGenerique.Precedent += new RoutedEventHandler(xNavigateurGenerique_Precedent);
		}

        #region DependencyProperties

        /// <summary>
        /// Binds two way by default, so a key set by the navigation buttons flows back to the bound
        /// source.
        /// </summary>
        public static readonly DependencyProperty SelectedKeyProperty = DependencyProperty.Register("SelectedKey", typeof(object), typeof(ProgTrvNavigControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object SelectedKey
        {
            get { return GetValue(SelectedKeyProperty); }
            set { SetValue(SelectedKeyProperty, value); }
        }

        public static readonly DependencyProperty TexteProperty = DependencyProperty.Register("Texte", typeof(string), typeof(ProgTrvNavigControl), new FrameworkPropertyMetadata(string.Empty));
        public string Texte
        {
            get { return (string)GetValue(TexteProperty); }
            set { SetValue(TexteProperty, value); }
        }

        /// <summary>
        /// Domain id passed to the programme list load; it is 0 until bound or set.
        /// </summary>
        public static readonly DependencyProperty UtilisateurCourantDomaineIdProperty = DependencyProperty.Register("UtilisateurCourantDomaineId", typeof(int), typeof(ProgTrvNavigControl), new FrameworkPropertyMetadata(0));
        public int UtilisateurCourantDomaineId
        {
            get { return (int)GetValue(UtilisateurCourantDomaineIdProperty); }
            set { SetValue(UtilisateurCourantDomaineIdProperty, value); }
        }

        public static readonly DependencyProperty InfoBullePremierProperty = DependencyProperty.Register("InfoBullePremier", typeof(string), typeof(ProgTrvNavigControl), new PropertyMetadata(""));
        public string InfoBullePremier
        {
            get { return (string)GetValue(InfoBullePremierProperty); }
            set { SetValue(InfoBullePremierProperty, value); }
        }

        public static readonly DependencyProperty InfoBulleDernierProperty = DependencyProperty.Register("InfoBulleDernier", typeof(string), typeof(ProgTrvNavigControl), new PropertyMetadata(""));
        public string InfoBulleDernier
        {
            get { return (string)GetValue(InfoBulleDernierProperty); }
            set { SetValue(InfoBulleDernierProperty, value); }
        }

        public static readonly DependencyProperty InfoBulleSuivantProperty = DependencyProperty.Register("InfoBulleSuivant", typeof(string), typeof(ProgTrvNavigControl), new PropertyMetadata(""));
        public string InfoBulleSuivant
        {
            get { return (string)GetValue(InfoBulleSuivantProperty); }
            set { SetValue(InfoBulleSuivantProperty, value); }
        }

        public static readonly DependencyProperty InfoBullePrecedentProperty = DependencyProperty.Register("InfoBullePrecedent", typeof(string), typeof(ProgTrvNavigControl), new PropertyMetadata(""));
        public string InfoBullePrecedent
        {
            get { return (string)GetValue(InfoBullePrecedentProperty); }
            set { SetValue(InfoBullePrecedentProperty, value); }
        }

        #endregion

        private void xNavigateurGenerique_Precedent(object sender, RoutedEventArgs e)
        {
            var listeProgramme = ObtenirListeProgramme();
            if (listeProgramme != null && listeProgramme.HasElement())
            {
                // FindIndex returns -1 when no programme carries the current key, so nothing
                // moves; at index 0 there is no previous item either.
                int indexCourant = listeProgramme.FindIndex(item => item.ProgTravailId == (Guid)SelectedKey);
                if (indexCourant > 0)
                {
                    var programmeCourant = listeProgramme.ElementAt(indexCourant - 1);
                    SePositionner(programmeCourant);
                }
            }
        }

        private void xNavigateurGenerique_Suivant(object sender, RoutedEventArgs e)
        {
            var listeProgramme = ObtenirListeProgramme();
            if (listeProgramme != null && listeProgramme.HasElement())
            {
                int indexMax = listeProgramme.Count - 1;
                // Example: with three programmes indexMax is 2. From index 1 the key moves to
                // index 2, at index 2 nothing happens, and a key that is not found (-1) moves to
                // the first programme.
                int indexCourant = listeProgramme.FindIndex(item => item.ProgTravailId == (Guid)SelectedKey);
                if (indexCourant != indexMax)
                {
                    var programmeCourant = listeProgramme.ElementAt(indexCourant + 1);
                    SePositionner(programmeCourant);
                }
            }
        }

        private void xNavigateurGenerique_Dernier(object sender, RoutedEventArgs e)
        {
            // The list is reloaded on each click, so first and last come from the current load
            // result.
            var listeProgramme = ObtenirListeProgramme();
            if (listeProgramme != null && listeProgramme.HasElement())
            {
                var programmeCourant = listeProgramme.Last();
                SePositionner(programmeCourant);
            }
        }

        private void xNavigateurGenerique_Premier(object sender, RoutedEventArgs e)
        {
            var listeProgramme = ObtenirListeProgramme();
            if (listeProgramme != null && listeProgramme.HasElement())
            {
                var programmeCourant = listeProgramme.ElementAt(0);
                SePositionner(programmeCourant);
            }
        }

        /// <summary>
        /// Raised after each list load, whether it succeeded or failed, so the host can inspect the
        /// business result.
        /// </summary>
        public event EventHandler<VerifierBusinessResultEventArgs> VerifierBusinessResult;

        private Lanlavik.Windows.Data.Internal.IUIModule _module;
        private IUIModule Module
        {
            get
            {
                // The lookup runs only while nothing is cached; once found, the module is kept
                // even if DataContext later changes.
                if (_module == null && DataContext != null)
                {
                    if (DataContext is IUIModule)
                    {
                        _module = DataContext as IUIModule;
                    }
                    else
                    {
                        // The null instance is never dereferenced: the expression is only
                        // inspected for the name of the Module property, which is then read by
                        // reflection from DataContext.
                        EntityViewBase<object> entityViewBase = null;
                        string prop = ObtenirNomPropriete<IUIModule>(() => entityViewBase.Module);
                        var p = DataContext.GetType().GetProperty(prop);
                        _module = p.GetValue(DataContext) as IUIModule;
                    }
                }
                return _module;
            }
        }

        private List<ProgTravailDomaine> ObtenirListeProgramme()
        {
            // Loads the programme list for UtilisateurCourantDomaineId on every call; a failed
            // result yields null, which each button handler treats as nothing to navigate.
            var aResultat = Module.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description)
                .ChargerListeProgTravail(UtilisateurCourantDomaineId);

            if (VerifierBusinessResult != null)
            {
                VerifierBusinessResult(this, new VerifierBusinessResultEventArgs(aResultat));
            }

            if (aResultat.IsSuccess)
            {
                return aResultat.Value;
            }

            return null;
        }

        private void SePositionner(ProgTravailDomaine programme)
        {
            // A null programme leaves SelectedKey unchanged.
            if (programme != null)
            {
                SelectedKey = programme.ProgTravailId;
            }
        }

        private static string ObtenirNomPropriete<T>(Expression<Func<T>> expr)
        {
            // Returns the member name from a member-access expression body; for example, () =>
            // x.Module gives "Module".
            return (expr.Body as MemberExpression).Member.Name;
        }
    }
}
