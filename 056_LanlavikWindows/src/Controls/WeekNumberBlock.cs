using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Windows.Controls;
using System.Windows.Controls.Primitives;

using Calendar = Microsoft.Windows.Controls.Calendar;
using CalendarMode = Microsoft.Windows.Controls.CalendarMode;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Affiche le numéro de la semaine en cours
    /// </summary>
    public class WeekNumberBlock : TextBlock
    {
        #region Propriétés

        private CultureInfo WeekNumberCalculationCulture { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// The culture is captured once at construction, so later culture changes do not affect
        /// this block.
        /// </summary>
        public WeekNumberBlock()
        {
            //précalcule en fonction du format et culture courante la culture utilisée pour calculder le numéro de semaine
            WeekNumberCalculationCulture = GetWeekNumberCalculationCulture();
        }

        #endregion

        #region Dependency Properties
        public static readonly DependencyProperty CalendarProperty = DependencyProperty.Register(
   "Calendar", typeof(Calendar), typeof(WeekNumberBlock),
       new FrameworkPropertyMetadata(OnCalendarChanged));

        public Calendar Calendar
        {
            get { return (Calendar)GetValue(CalendarProperty); }
            set { SetValue(CalendarProperty, value); }
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Recomputes the number whenever the displayed month or the display mode changes.
        /// </summary>
        private void OnCalendarDisplayPropertiesChanged(object sender, RoutedEventArgs args)
        {
            DefineWeekNumber();
        }

        private static void OnCalendarChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            WeekNumberBlock datePickerWeekBlock = (WeekNumberBlock)obj;

            // Detaching from the old calendar keeps it from keeping this block alive and calling
            // back into it.
            if(args.OldValue is Calendar oldCalendar)
            {
                oldCalendar.DisplayModeChanged -= datePickerWeekBlock.OnCalendarDisplayPropertiesChanged;
                oldCalendar.DisplayDateChanged -= datePickerWeekBlock.OnCalendarDisplayPropertiesChanged;
            }

            if(args.NewValue is Calendar newCalendar)
            {
                newCalendar.DisplayModeChanged += datePickerWeekBlock.OnCalendarDisplayPropertiesChanged;
                newCalendar.DisplayDateChanged += datePickerWeekBlock.OnCalendarDisplayPropertiesChanged;
            }

            datePickerWeekBlock.DefineWeekNumber();
        }

        /// <summary>
        /// Définit le numéro de la semaine
        /// </summary>
        private void DefineWeekNumber()
        {
            //si on n'est pas en mode de sélection de jour, on ne peut pas définir le numéro de semaine
            if(Calendar == null || Calendar.DisplayMode != CalendarMode.Month)
            {
                // Week numbers only make sense in month view, so the text is cleared otherwise.
                ClearValue(TextProperty);
            }
            else
            {
                //1) on identifie un jour de référence dans la semaine (FirstDayOfWeek, plus jour le plus proche suivant la règle RuleFirstFullWeek ou la date du 1er janvier)
                //Ex: Si FirstDayOfWeek = lundi si RuleFirstFullWeek il prend le jeudi précédent le 1er janvier sinon prends le 1er janvier

                DayOfWeek referenceDay = GetReferenceDay(WeekNumberCalculationCulture, Calendar.DisplayDate.Year);

                //on récupère la classe du calendrier interne => qui permet de gérer les jours d'affichage en fonction de la year et month du calendrier en cours
                CalendarItem calendarItem = TemplatedParent as CalendarItem;


                //on récupère le premier jour du calendrier 
                CalendarDayButton firstDayButton = calendarItem.GetCalendarDayButtons().First();

                // S’agit il un jour en dehors du mois (la propriété "Disabled" est à False)
                // Exemple : Si je choisis le mois d’août, le 1er jour affiché sera le dimanche 26 juillet (ce jour sera False) 
                if(firstDayButton.DataContext != null)
                {
                    // Buttons without a DataContext leave the text unchanged.
                    DateTime firstVisibleDay = (DateTime)firstDayButton.DataContext;

                    //2) Détermine la date de référence de la 1ère semaine affichée à partir du jour de référence en parcourant les jours si nécessaire
                    var targetDate = GetReferenceDateInTargetWeek(WeekNumberCalculationCulture, firstVisibleDay, referenceDay);

                    //3) on calcule le jour de référence pour chaque ligne du calendrier
                    int rowOfCurrentWeek = (int)GetValue(Grid.RowProperty);
                    // The Grid row is assumed to be 1-based for the first week row. For example,
                    // row 3 gives targetDate + 14 days.
                    DateTime referenceInCurrentWeek = targetDate.AddDays((rowOfCurrentWeek - 1) * 7); //la date de référence se trouve sur la première ligne de calendrier, la ligne courante par rapport à celle de la première ligne

                    //4) détermine le numéro de la semaine à l'aide de la date trouvée sur la ligne suivant les règles de définition du format (comment on compte le 1er jour de la semaine plus semaine incomplète ou pas prise en compte ou 4er jours ok

                    Text = DateHelper.GetWeekOfYear(referenceInCurrentWeek, WeekNumberCalculationCulture).ToString(WeekNumberCalculationCulture);
                }
            }
        }
        #endregion

        #region Internal static methods

        /// <summary>
        /// Récupère le culture a utilisé pour calculer le numéro de semaine
        /// </summary>
        /// <returns></returns>
        internal static CultureInfo GetWeekNumberCalculationCulture()
        {
            // A new instance is created so that its DateTimeFormat can be changed; the
            // CurrentCulture instance may be read-only.
            CultureInfo currentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);

            //on prend le même format de semaine que celui utilisé par la culture courante (lundi par exemple pour la France et dimanche pour les Etats-unis)  
            currentCulture.DateTimeFormat.FirstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

            // French cultures are forced to FirstFourDayWeek. All other cultures keep the current
            // rule.
            if(CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule != System.Globalization.CalendarWeekRule.FirstFourDayWeek && currentCulture.TwoLetterISOLanguageName == "fr")
            {
                //on impose la règle de calcul du numéro de semaine à "Prendre la 1ère semaine avec 4 jours ouvrés" pour les cultures francophones car elles ne prennent pas en compte la semaine incomplète
                currentCulture.DateTimeFormat.CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstFourDayWeek;
            }
            else
            {
                //on prends le même règle que la culture courante pour les autres cultures
                currentCulture.DateTimeFormat.CalendarWeekRule = CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
            }

            return currentCulture;
        }

        /// <summary>
        /// Récupère le jour de réference en fonction de la culture passée et du display year
        /// </summary>
        /// <param name="weekNumberCalculationCulture"></param>
        /// <param name="displayDateYear"></param>
        /// <returns></returns>
        internal static DayOfWeek GetReferenceDay(CultureInfo weekNumberCalculationCulture, int? displayDateYear = null)
        {
            // The reference day is the fourth day of the week. For example, Monday (1) + 3 = 4
            // gives Thursday, and Sunday (0) gives Wednesday.
            if(System.Globalization.CalendarWeekRule.FirstFourDayWeek == weekNumberCalculationCulture.DateTimeFormat.CalendarWeekRule)
            {
                //3 jours après le premier jour de la semaine (lundi, alors jeudi...)
                return (DayOfWeek)Enum.ToObject(typeof(DayOfWeek), ((int)weekNumberCalculationCulture.DateTimeFormat.FirstDayOfWeek + 3) % 7);
            }

            // FirstDay uses the weekday of January 1 only when a year is given. Without a year it
            // falls through and reaches the throw.
            if(System.Globalization.CalendarWeekRule.FirstDay == weekNumberCalculationCulture.DateTimeFormat.CalendarWeekRule && null != displayDateYear)
            {
                return new DateTime(displayDateYear.Value, 1, 1).DayOfWeek;
            }

            if(System.Globalization.CalendarWeekRule.FirstFullWeek == weekNumberCalculationCulture.DateTimeFormat.CalendarWeekRule)
            {
                return weekNumberCalculationCulture.DateTimeFormat.FirstDayOfWeek;
            }

            // Reached for FirstDay without a year.
            throw new NotSupportedException("Ne devrait pas arriver (cas impossible)");
        }

        /// <summary>
        /// Récupère la date permettant de calculer le numéro de semaine du jour passé en paramètre suivant le jour de référence
        /// à comparer 
        /// </summary>
        /// <param name="weekNumberCalculationCulture"></param>
        /// <param name="dayDateInTargetWeek"></param>
        /// <param name="referenceDay"></param>
        /// <returns></returns>
        internal static DateTime GetReferenceDateInTargetWeek(CultureInfo weekNumberCalculationCulture, DateTime dayDateInTargetWeek, DayOfWeek referenceDay)
        {
            // Moves the date within its own week, measured from FirstDayOfWeek, to the reference
            // day.
            if(dayDateInTargetWeek.DayOfWeek == referenceDay)
            {
                return dayDateInTargetWeek;

            }
            else
            {
                DayOfWeek firstDayOfWeek = weekNumberCalculationCulture.DateTimeFormat.FirstDayOfWeek;

                //identifie le nombre de jours qui sépare le premier jour de la semaine
                int intervalDaysOfReferenceDayFromFirstDayOfWeek = referenceDay > firstDayOfWeek ? referenceDay - firstDayOfWeek : (referenceDay - firstDayOfWeek + 7) % 7;
                // The offset is in the range 0..6. For example, with Monday first, Sunday gives
                // (0-1+7)%7 = 6.
                int intervalDaysOfTargetDayFromFirstDayOfWeek = dayDateInTargetWeek.DayOfWeek > firstDayOfWeek ? dayDateInTargetWeek.DayOfWeek - firstDayOfWeek : (dayDateInTargetWeek.DayOfWeek - firstDayOfWeek + 7) % 7;


                // An earlier day moves forward and a later day moves back, so the result stays in
                // the same week.
                if(intervalDaysOfTargetDayFromFirstDayOfWeek < intervalDaysOfReferenceDayFromFirstDayOfWeek)
                {
                    for(; !dayDateInTargetWeek.DayOfWeek.Equals(referenceDay); dayDateInTargetWeek = dayDateInTargetWeek.AddDays(1))
                    {
                        //on avance jusqu'au jour de référence de la semaine
                    }
                }
                else if(intervalDaysOfTargetDayFromFirstDayOfWeek > intervalDaysOfReferenceDayFromFirstDayOfWeek)
                {
                    for(; !dayDateInTargetWeek.DayOfWeek.Equals(referenceDay); dayDateInTargetWeek = dayDateInTargetWeek.AddDays(-1))
                    {
                        //on recule jusqu'au jour de référence de la semaine
                    }
                }
                return dayDateInTargetWeek;
            }
        }





        #endregion

    }
}
