using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe permettant d'afficher le périmètre d'un Guid
    /// </summary>
    public class ExtendedTextBlockPerimetre : Lanlavik.Windows.Controls.ExtendedTextBlock
    {
        /// <summary>
        /// A single object context shared by every instance of this control, created in the static
        /// constructor.
        /// </summary>
        private static IObjectProvider _objectProvider;

        #region Dependency Property : PerimetreId

        /// <summary>
        /// PerimetreId à afficher
        /// </summary>
        public Guid? PerimetreId
        {
            get { return (Guid?)GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété 
        /// </summary>
        public static readonly DependencyProperty PerimetreIdProperty = DependencyProperty.Register("PerimetreId", typeof(Guid?), typeof(ExtendedTextBlockPerimetre), new UIPropertyMetadata(null, PerimetreIdChanged));
        #endregion

        #region Dependency Property : AfficherPerimetreActifSiPerimetreIdNonRenseigne
        /// <summary>
        /// Affiche le périmètre actif si le périmètre Id est vide
        /// </summary>
        public bool AfficherPerimetreActifSiPerimetreIdNonRenseigne
        {
            get { return (bool)GetValue(AfficherPerimetreActifSiPerimetreIdNonRenseigneProperty); }
            set { SetValue(AfficherPerimetreActifSiPerimetreIdNonRenseigneProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété 
        /// </summary>
        public static readonly DependencyProperty AfficherPerimetreActifSiPerimetreIdNonRenseigneProperty = DependencyProperty.Register("AfficherPerimetreActifSiPerimetreIdNonRenseigne", typeof(bool), typeof(ExtendedTextBlockPerimetre), new UIPropertyMetadata(false, PerimetreIdChanged));
        #endregion

        #region Dependency Property : AlignementHorizontal

        /// <summary>
        /// Dependency Property : AlignementHorizontal est l'alignement horizontal de la tuile .
        /// </summary>
        public HorizontalAlignment? AlignementHorizontal
        {
            get { return (HorizontalAlignment?)GetValue(AlignementHorizontalProperty); }
            set { SetValue(AlignementHorizontalProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété AlignementHorizontal
        /// </summary>
        public static readonly DependencyProperty AlignementHorizontalProperty = DependencyProperty.Register("AlignementHorizontal", typeof(HorizontalAlignment?), typeof(ExtendedTextBlockPerimetre), new UIPropertyMetadata(null, AlignementHorizontalChanged));

        /// <summary>
        /// A null value leaves the current alignment as it is. It does not reset it to Left.
        /// </summary>
        private static void AlignementHorizontalChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalAlignment? newValue = e.NewValue as HorizontalAlignment?;
            if (newValue != null)
            {
                var tuile = sender as ExtendedTextBlockPerimetre;
                if (tuile != null) tuile.HorizontalAlignment = newValue.Value;
            }
        }
        #endregion

        #region Dependency Property : AbreviationUniquement

        /// <summary>
        /// Dependency Property : AbreviationUniquement si l'on souhaite afficher le perimetre désigné par Id
        /// </summary>
        public bool AbreviationUniquement
        {
            get { return (bool)GetValue(AbreviationUniquementProperty); }
            set { SetValue(AbreviationUniquementProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété AbreviationUniquementProperty
        /// </summary>
        public static readonly DependencyProperty AbreviationUniquementProperty = DependencyProperty.Register("AbreviationUniquement", typeof(bool), typeof(ExtendedTextBlockPerimetre), new UIPropertyMetadata(false));
        #endregion


        /// <summary>
        /// Constructeur
        /// </summary>
        public ExtendedTextBlockPerimetre()
        {
            this.HorizontalAlignment = HorizontalAlignment.Left;
            RenseignerTextePerimetre();
        }



        static ExtendedTextBlockPerimetre()
        {
            _objectProvider = new ObjectContext();
        }
        private static void PerimetreIdChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedTextBlockPerimetre)sender).RenseignerTextePerimetre();
        }
        #region Methode publique

        /// <summary>
        /// Renseigner le texte perimetre
        /// </summary>
        public void RenseignerTextePerimetre()
        {
            // The text is emptied in design mode and whenever the scope id is null or empty, unless the active scope is to be shown.
            string perimetre = string.Empty;

            if (_objectProvider != null && !DesignModeHelper.IsInDesignMode && (!GuidHelper.IsNullOrEmpty(PerimetreId) || AfficherPerimetreActifSiPerimetreIdNonRenseigne))
            {
                var perimetreAConsulter = GuidHelper.IsNullOrEmpty(PerimetreId) ? null : UIVuePerimetreRules.ObtenirPerimetre(PerimetreId.Value, _objectProvider);
                // Formats the text against the current active scope of the shared context. The
                // flag and the abbreviation setting are passed on, and a lookup with no result
                // passes null.
                perimetre = Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetresRules.ObtenirPerimetreEnChaine(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif, perimetreAConsulter?.Value, AfficherPerimetreActifSiPerimetreIdNonRenseigne, AbreviationUniquement);
            }

            Text = perimetre;
        }
        #endregion Methode publique
    }
}
