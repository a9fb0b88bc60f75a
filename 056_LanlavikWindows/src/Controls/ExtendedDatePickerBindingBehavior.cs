/*
 * Watches user input on an ExtendedDatePicker so that edits go through only while
 * EditOnBindingExpression allows them, and pushes typed text into SelectedDate before the value
 * reaches the binding source. OnAttach hooks keyboard, spin button, drop, command, focus and
 * calendar mouse events. Each handler marks its event handled, which blocks the change, whenever
 * EditOnBindingExpression returns false. Updates pass through TryToSynchronizeDatePicker, which
 * parses the text box, sets SelectedDate and reports format errors. BeforeUpdateSource then checks
 * nullability, the SQL date range and the spin button range. A single _isSynchronizing flag shared
 * by all handlers keeps synchronization from re-entering itself.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Windows.Controls;
using System.Windows.Controls.Primitives;
using Button = System.Windows.Controls.Button;
using Popup = System.Windows.Controls.Primitives.Popup;

namespace Lanlavik.Windows.Controls
{
    class ExtendedDatePickerBindingBehavior : ControlBindingBehavior
    {
        #region FIELDS

        /// <summary>
        /// Lazily filled caches for the non-public Owner properties of calendar buttons, read in
        /// SearchCalendarComponent.
        /// </summary>
        private PropertyInfo _calendarButtonOwnerProperty = null;
        private PropertyInfo _calendarDayButtonOwnerProperty = null;

        // This is a helper variable to know if the call to TryToSynchronizeDatePicker method is a recursive call, in order to avoid storm calls.
        private bool _isSynchronizing = false;
        
        #endregion

        protected override Type InternalGetType()
        {
            return typeof (ExtendedDatePicker);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                return new DependencyProperty[]
                           {
                               DatePicker.SelectedDateProperty,
                           };
            }
        }

        

        #region PROPERTIES
        private PropertyInfo CalendarButtonOwnerProperty
        {
            get
            {
                // GetProperty returns null when no such property exists; the cache then stays null
                // and the lookup is repeated on the next read.
                if (this._calendarButtonOwnerProperty == null)
                {
                    this._calendarButtonOwnerProperty = typeof(CalendarButton).GetProperty("Owner", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return this._calendarButtonOwnerProperty;
            }
        }

        private PropertyInfo CalendarDayButtonOwnerProperty
        {
            get
            {
                if (this._calendarDayButtonOwnerProperty == null)
                {
                    this._calendarDayButtonOwnerProperty = typeof(CalendarDayButton).GetProperty("Owner", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return this._calendarDayButtonOwnerProperty;
            }
        } 
        #endregion

        #region ATTACH DETACH

        /// <summary>
        /// Calendar handlers are hooked only if the Calendar already exists at attach time. The
        /// mouse-up and command handlers are registered with handledEventsToo set to true, so they
        /// still run after calendar buttons or the text box have marked those events handled.
        /// </summary>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            ExtendedDatePicker datePicker = (ExtendedDatePicker)frameworkElement;

            datePicker.PreviewKeyDown += ExtendedDatePicker_PreviewKeyDown;
            datePicker.PreviewLostKeyboardFocus += ExtendedDatePicker_PreviewLostKeyboardFocus;
            datePicker.PreviewDecrementButtonClickEvent += ExtendedDatePicker_PreviewSpinButtonClickEvent;
            datePicker.PreviewIncrementButtonClickEvent += ExtendedDatePicker_PreviewSpinButtonClickEvent;
            datePicker.PreviewDrop += ExtendedDatePicker_PreviewDrop;
            if (datePicker.Calendar != null)
            {
                datePicker.Calendar.PreviewMouseDown += Calendar_PreviewMouseDown;
                datePicker.Calendar.AddHandler(Calendar.MouseLeftButtonUpEvent, new RoutedEventHandler(Calendar_MouseLeftButtonUp), true);
            }
            datePicker.AddHandler(CommandManager.PreviewExecutedEvent, new RoutedEventHandler(ExtendedDatePicker_PreviewCommandExecuted), true);
        }

        /// <summary>
        /// RemoveHandler with a fresh delegate still matches, because delegates with the same
        /// target and method compare equal.
        /// </summary>
        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);

            ExtendedDatePicker datePicker = (ExtendedDatePicker)frameworkElement;

            datePicker.PreviewKeyDown -= ExtendedDatePicker_PreviewKeyDown;
            datePicker.PreviewLostKeyboardFocus -= ExtendedDatePicker_PreviewLostKeyboardFocus;
            datePicker.PreviewDecrementButtonClickEvent -= ExtendedDatePicker_PreviewSpinButtonClickEvent;
            datePicker.PreviewIncrementButtonClickEvent -= ExtendedDatePicker_PreviewSpinButtonClickEvent;
            datePicker.PreviewDrop -= ExtendedDatePicker_PreviewDrop;
            if (datePicker.Calendar != null)
            {
                datePicker.Calendar.PreviewMouseDown -= Calendar_PreviewMouseDown;
                datePicker.Calendar.RemoveHandler(Calendar.MouseLeftButtonUpEvent, new RoutedEventHandler(Calendar_MouseLeftButtonUp));
            }
            datePicker.RemoveHandler(CommandManager.PreviewExecutedEvent, new RoutedEventHandler(ExtendedDatePicker_PreviewCommandExecuted));
        } 
        #endregion

        #region DATEPICKER EVENTS

        /// <summary>
        /// Typing in the text box counts as an edit only for a digit, a Backspace with something to
        /// its left or selected, or a Delete with something to its right or selected. For example,
        /// a Backspace with the caret at 0 and no selection falls through and is neither blocked
        /// nor synchronized.
        /// </summary>
        private void ExtendedDatePicker_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ExtendedDatePicker datePicker = (ExtendedDatePicker)sender;
            Microsoft.Windows.Controls.Primitives.DatePickerTextBox dpTextBox = e.OriginalSource as Microsoft.Windows.Controls.Primitives.DatePickerTextBox;
            if (dpTextBox != null)
            {
                if (KeyboardHelper.IsNumericKeyPress(e) || 
                    (e.Key == Key.Back && (dpTextBox.CaretIndex > 0 || dpTextBox.SelectionLength > 0)) ||
                    (e.Key == Key.Delete && (dpTextBox.CaretIndex < dpTextBox.Text.Length || dpTextBox.SelectionLength > 0)))
                {
                    //  is not in editon binding expression
                    if (!EditOnBindingExpression(datePicker))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        // GetBinding returns null when SelectedDate has no plain Binding, such as
                        // a MultiBinding; then nothing is synchronized per key press.
                        var binding = BindingOperations.GetBinding(datePicker, DatePicker.SelectedDateProperty);
                        if (binding != null && binding.UpdateSourceTrigger == UpdateSourceTrigger.PropertyChanged)
                        {
                            // Queued at Background priority so the text box has applied the key
                            // before the mask is read.
                            Dispatcher.CurrentDispatcher.BeginInvoke(
                            new Action(delegate()
                            {
                                if (datePicker.TextBox != null && datePicker.TextBox.MaskProvider != null)
                                {
                                    // An underscore in the display string is taken as an unfilled
                                    // mask position, so synchronization waits until every position
                                    // is typed.
                                    if (!datePicker.TextBox.MaskProvider.ToDisplayString().Contains("_"))
                                    {
                                        TryToSynchronizeDatePicker(datePicker);
                                    }
                                }
                            }
                            ),
                            DispatcherPriority.Background);
                        }
                    }
                }
                else if (e.Key == Key.Enter && e.KeyboardDevice.Modifiers == ModifierKeys.None)
                {
                    // Get the internal BindingExpressions of the date picker
                    BindingExpression[] bindingExpressions = GetInternalBindingExpressions(datePicker);

                    // A false result from BeforeUpdateSource marks Enter handled, so the key goes
                    // no further when the date is invalid or cannot be stored.
                    if (bindingExpressions != null && bindingExpressions.Length > 0)
                    {
                        e.Handled = !BeforeUpdateSource(bindingExpressions, datePicker);
                    }
                }
            }
            //Partie qui gère les exceptions de flux
            else if (e.Key == Key.Enter && e.OriginalSource is CalendarDayButton)
            {
                var o = e.OriginalSource as CalendarDayButton;
                if (datePicker.SelectedDate != (o.DataContext as DateTime?) &&
                    !this.EditOnBindingExpression(datePicker))
                {
                    e.Handled = true;
                }
            }
        }

        private void ExtendedDatePicker_PreviewSpinButtonClickEvent(object sender,
                                                                    PreviewSpinButtonClickEventArgs e)
        {
            ExtendedDatePicker datePicker = (ExtendedDatePicker)sender;
            // is not in editon binding expression
            if (!EditOnBindingExpression(datePicker))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking PreviewLostKeyboardFocus handled cancels the focus change, so arrow moves
        /// between day buttons, which would change the selection, are stopped.
        /// </summary>
        private void ExtendedDatePicker_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ExtendedDatePicker datePicker = (ExtendedDatePicker)sender;
            if (e.OldFocus is CalendarDayButton && e.NewFocus is CalendarDayButton)
            {
                // is not in editon binding expression
                if (!EditOnBindingExpression(datePicker))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only Cut, Paste, Undo and Redo are checked, since they alter the text; Copy and other
        /// commands pass. The edit check runs on the text box's TemplatedParent rather than the
        /// sender.
        /// </summary>
        private void ExtendedDatePicker_PreviewCommandExecuted(object sender, RoutedEventArgs e)
        {
            // Is not in editon binding expression
            Microsoft.Windows.Controls.Primitives.DatePickerTextBox originalDpTextBox = e.OriginalSource as Microsoft.Windows.Controls.Primitives.DatePickerTextBox;
            ExecutedRoutedEventArgs args = e as ExecutedRoutedEventArgs;
            if (originalDpTextBox != null && args != null)
            {
                if (args.Command == ApplicationCommands.Cut
                    || args.Command == ApplicationCommands.Paste
                    || args.Command == ApplicationCommands.Undo
                    || args.Command == ApplicationCommands.Redo)
                {
                    if (!EditOnBindingExpression(originalDpTextBox.TemplatedParent))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void ExtendedDatePicker_PreviewDrop(object sender, DragEventArgs e)
        {
            ExtendedDatePicker datePicker = (ExtendedDatePicker)sender;
            // is not in editon binding expression
            if (!EditOnBindingExpression(datePicker))
            {
                e.Handled = true;
            }
        } 
        #endregion

        #region CALENDAR EVENTS
        /// <summary>
        /// Blocks a press on a selectable day or on the today button when editing is not allowed.
        /// The owning DatePicker is reached through the Popup that holds the calendar and that
        /// Popup's TemplatedParent.
        /// </summary>
        private void Calendar_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Button dummy = null;
            if (IsCalendarMouseEventSourceCanChangeSelectedDate(e.OriginalSource as FrameworkElement, out dummy))
            {
                System.Windows.Controls.Calendar calendarPreview = (System.Windows.Controls.Calendar)sender;
                Popup access = calendarPreview.Parent as Popup;
                DatePicker dp = access.TemplatedParent as DatePicker;

                if (!this.EditOnBindingExpression(dp))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs after the click has changed the selection and, while editing is allowed, sends the
        /// picker's internal binding expressions to the source at once instead of waiting for focus
        /// to leave.
        /// </summary>
        private void Calendar_MouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            Button validButton = null;
            if (IsCalendarMouseEventSourceCanChangeSelectedDate(e.OriginalSource as FrameworkElement, out validButton))
            {
                //PopUp access to get the parent
                System.Windows.Controls.Calendar calendarPreview = (System.Windows.Controls.Calendar)sender;
                Popup access = calendarPreview.Parent as Popup;
                DatePicker dp = access.TemplatedParent as DatePicker;
                if (this.EditOnBindingExpression(dp))
                {
                    BindingExpression[] res = this.GetInternalBindingExpressions(dp);
                    this.UpdateSourceOfBindingExpression(res, dp);
                }
            }
        }

        #endregion

        #region OVERRIDE
        /// <summary>
        /// Calendar buttons are replaced by their Owner before the descendant test, so that test
        /// checks the owner instead of the button. An update is accepted only when focus leaves the
        /// picker, with the old focus inside and the new one outside or null. A failed
        /// synchronization also marks the focus change handled, which keeps focus in the picker.
        /// </summary>
        protected override bool AcceptUpdateByLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!base.AcceptUpdateByLostKeyboardFocus(sender, e))
            {
                return false;
            }
            ExtendedDatePicker datePicker = (ExtendedDatePicker)sender;
            DependencyObject newFocus = e.NewFocus as DependencyObject;
            DependencyObject oldFocus = e.OldFocus as DependencyObject;
            SearchCalendarComponent(e.NewFocus, ref newFocus);
            SearchCalendarComponent(e.OldFocus, ref oldFocus);
            // Il faut que le nouveau component ne soit pas un descendant du DatePicker et que l'ancien composant soit 
            // un descendant du DatePicker.
            if ((newFocus == null || !ExtendedDatePicker.IsChildOfDatePicker(newFocus, datePicker)) && ExtendedDatePicker.IsChildOfDatePicker(oldFocus, datePicker))
            {
                bool isSynchronized = TryToSynchronizeDatePicker(datePicker);
                if (!isSynchronized)
                {
                    e.Handled = true;
                }
                return isSynchronized;
                
            }
            return false;
        }

        /// <summary>
        /// Order matters: text is synchronized first so the checks below see the typed date; a
        /// parse failure stops here with the error already set. An empty selection is rejected only
        /// when the source is known not to be nullable. When an update is needed, the date must
        /// pass the SQL date check and lie within the spin button range, and the base check is
        /// skipped.
        /// </summary>
        protected override bool BeforeUpdateSource(System.Windows.Data.BindingExpression[] bindingExpressions, object sender)
        {
            ExtendedDatePicker datePicker = (ExtendedDatePicker)sender;
            if (!TryToSynchronizeDatePicker(datePicker))
            {
                return false;
            }
            if (bindingExpressions != null && bindingExpressions.Length > 0)
            {
                // Gestion des erreurs
                // impossibilité de vider un champ qui n'est pas nullable
                if (!datePicker.SelectedDate.HasValue)
                {
                    //On récupère l'information sur la nullabilité de la propriété source
                    bool isNullable = SourcePropertyIsNullable(bindingExpressions) ?? true;
                    if (!isNullable)
                    {
                        string resourceValue = FrameworkResources.Instance.GetString("Errors.DataRequiredException");
                        this.PutBindingExpressionInError(resourceValue, bindingExpressions[0]);
                        return false;
                    }
                }
                if (Lanlavik.Windows.Data.BindingHelper.NeedUpdateSource(bindingExpressions, false))
                {
                    if (datePicker.SelectedDate != null && !Lanlavik.DateHelper.SqlDateTimeValidate(datePicker.SelectedDate.Value))
                    {
                        string resourceValue = FrameworkResources.Instance.GetString("Errors.DateNotValidException");
                        this.PutBindingExpressionInError(resourceValue, bindingExpressions[0]);
                        return false;
                    }
                    return datePicker.IsDateWithinSpinButtonsRange;
                }
            }
            return base.BeforeUpdateSource(bindingExpressions, datePicker);
        }

        /// <summary>
        /// Permet de déterminer si le champ de donnée source du binding est nullable
        /// </summary>
        /// <param name="bindingExpressions"></param>
        /// <returns></returns>
        private Boolean? SourcePropertyIsNullable(BindingExpression[] bindingExpressions)
        {
            BindingExpression bindingExpression = bindingExpressions[0];
            object sourceItem = Lanlavik.Windows.Data.BindingHelper.GetSourceItem(bindingExpression);
            if (sourceItem is Lanlavik.Windows.Data.Internal.IDynamicCellBase)
            {
                return true;
            }
            else if (!Lanlavik.Windows.Data.BindingHelper.SourceItemIsNull(sourceItem))
            {
                Type sourceType = Lanlavik.Windows.Data.BindingHelper.GetSourceType(bindingExpression);
                Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptor descriptor;
                Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(bindingExpression, out descriptor);
                Lanlavik.Windows.Data.PropertyDescription.IValuePropertyDescriptor valueDescriptor = descriptor as Lanlavik.Windows.Data.PropertyDescription.IValuePropertyDescriptor;
                if (valueDescriptor != null)
                {
                    return valueDescriptor.IsNullable;
                }
                return sourceType != null && sourceType.Equals(typeof(Nullable<DateTime>));
            }
            return null;
        }

        protected override void BeforeCancelOnBindingExpression(object sender)
        {
            base.BeforeCancelOnBindingExpression(sender);
            // Synchronizes after the base step, so typed text is turned into SelectedDate as part
            // of the cancel.
            TryToSynchronizeDatePicker((ExtendedDatePicker)sender);
        }

        /// <summary>
        /// Rewrites Text from the restored SelectedDate so the box no longer shows the cancelled
        /// input. Short and Long use the culture's matching pattern; any other format keeps the
        /// current text. An empty selection clears the text.
        /// </summary>
        protected override void AfterCancelOnBindingExpression(IInputElement target)
        {
            base.AfterCancelOnBindingExpression(target);
            ExtendedDatePicker datePicker = (ExtendedDatePicker)target;
            // force Text update
            if (datePicker.SelectedDate.HasValue)
            {
                string stringValue = datePicker.Text;
                System.Globalization.DateTimeFormatInfo info = DateTimeHelper.GetCurrentDateFormat();
                switch (datePicker.SelectedDateFormat)
                {
                    case DatePickerFormat.Short:
                        stringValue = string.Format(System.Globalization.CultureInfo.CurrentCulture, datePicker.SelectedDate.Value.ToString(info.ShortDatePattern, info));
                        break;
                    case DatePickerFormat.Long:
                        stringValue = string.Format(System.Globalization.CultureInfo.CurrentCulture, datePicker.SelectedDate.Value.ToString(info.LongDatePattern, info));
                        break;
                }
                datePicker.Text = stringValue;
            }
            else
            {
                datePicker.Text = string.Empty;
            }
        }

        #endregion

        #region PRIVATE

        /// <summary>
        /// Mets le datePicker en erreur
        /// </summary>
        /// <param name="exceptionMessage"></param>
        /// <param name="datePicker"></param>
        private void PutBindingExpressionInError(String exceptionMessage, DatePicker datePicker)
        {
            BindingExpression bindingExpression = FindBindingExpression(datePicker);
            if (bindingExpression != null)
                this.PutBindingExpressionInError(exceptionMessage, bindingExpression);
        }

        /// <summary>
        /// Permet de synchroniser la saisie manuelle dans le DatePicker avec la propriété SelectedDate, et 
        /// d'ajouter des contrôles d'erreurs
        /// </summary>
        /// <param name="datePicker"></param>
        /// <returns></returns>
        private bool TryToSynchronizeDatePicker(ExtendedDatePicker datePicker)
        {
            bool synchronizedWithSuccess = true;
            if (_isSynchronizing)
            {
                synchronizedWithSuccess = false;
            }
            else
            {
                _isSynchronizing = true;
                try
                {
                    // In order to permit override
                    synchronizedWithSuccess = Synchronize(datePicker, synchronizedWithSuccess);
                }
                finally
                {
                    _isSynchronizing = false;
                }
            }
            return synchronizedWithSuccess;
        }

        /// <summary>
        /// Non-empty text that is more than the bare mask is parsed with the current culture, the
        /// culture it is shown in. Text that cannot be parsed puts the binding in error and reports
        /// failure. Empty or bare-mask text clears SelectedDate, setting it only if it is not
        /// already null.
        /// </summary>
        private bool Synchronize(ExtendedDatePicker datePicker, bool synchronizedWithSuccess)
        {
            if (IsTextDifferentFromEmptyProvider(datePicker))
            {
                DateTime dateTimeFromDatePickerText;
                try
                {
                    // On force l'usage de la culture Courante, car le format .Text
                    // sera le format présenté à l'utilisateur.
                    dateTimeFromDatePickerText = Convert.ToDateTime(datePicker.Text, System.Globalization.CultureInfo.CurrentCulture);
                    // Le Text du datepicker peut avoir changé sans que le datepicker.SelectedDate soit nécessairement différent.
                    // Il faut alors tout de même resynchroniser le text.
                    if (ShouldSynchronize(datePicker, dateTimeFromDatePickerText))
                    {
                        datePicker.SelectedDate = dateTimeFromDatePickerText;
                    }
                }
                catch (FormatException)
                {
                    PutBindingExpressionInError(FrameworkResources.Instance.GetString("Errors.DateNotValidException"), datePicker);
                    synchronizedWithSuccess = false;
                }

            }
            else
            {
                if (datePicker.SelectedDate != null)
                    datePicker.SelectedDate = null;
            }
            return synchronizedWithSuccess;
        }

        /// <summary>
        /// A clone is emptied so the picker's own mask keeps its content; its string is what the
        /// box holds when nothing is typed.
        /// </summary>
        private static bool IsTextDifferentFromEmptyProvider(ExtendedDatePicker datePicker)
        {
            var emptyMask = datePicker.DateMaskProvider.Clone() as System.ComponentModel.MaskedTextProvider;
            emptyMask.Set(string.Empty);
            return !String.IsNullOrEmpty(datePicker.Text) && datePicker.Text != emptyMask.ToString();
        }

        /// <summary>
        /// With no selection, or when AreShortDatesSame reports the parsed and selected dates as
        /// different, SelectedDate is always set.
        /// </summary>
        private static bool ShouldSynchronize(ExtendedDatePicker datePicker, DateTime dateTimeFromDatePickerText)
        {
            var result = true;
            
            if (datePicker.SelectedDate != null)
            {
                DateTime selectedDateValue = datePicker.SelectedDate.Value;
                if (DateTimeHelper.AreShortDatesSame(dateTimeFromDatePickerText, selectedDateValue))
                {
                    result = ShouldSynchronizeInCaseOfSameShortDates(datePicker, selectedDateValue);
                }
            }
            return result;
        }

		/// <summary>
		/// Used when the typed text and SelectedDate name the same day. If the text already equals
		/// the culture's "d" form of the selection, nothing is set. If the binding needs no update,
		/// nothing is set either, and for a SelectedDate binding the text is reset to the "d" form;
		/// text typed in another layout for the same day is rewritten that way.
		/// </summary>
		private static bool ShouldSynchronizeInCaseOfSameShortDates(ExtendedDatePicker datePicker, DateTime selectedDateValue)
		{
			var result = true;

			var bindingExpression = FindBindingExpression(datePicker);

			var shortDateFormatedSelectedDate = selectedDateValue.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
			if (shortDateFormatedSelectedDate == datePicker.Text)
			{
				result = false;
			}
			else if (bindingExpression != null && !Lanlavik.Windows.Data.BindingHelper.NeedUpdate(bindingExpression))
			{
				result = false;
				if (bindingExpression.TargetProperty.Name == DatePicker.SelectedDateProperty.Name)
				{
					datePicker.Text = shortDateFormatedSelectedDate;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first expression, or null when there is none.
		/// </summary>
		private static BindingExpression FindBindingExpression(DatePicker datePicker)
        {
            BindingExpression result = null;
            BindingExpression[] bindingExpressions = Lanlavik.Windows.BindingBehavior.GetBindingExpressions(datePicker);
            if (bindingExpressions.Any())
                result = bindingExpressions[0];
            return result;
        }

        /// <summary>
        /// resultObject is left unchanged when the component is neither kind of calendar button.
        /// </summary>
        private void SearchCalendarComponent(IInputElement component, ref DependencyObject resultObject)
        {
            if (component is CalendarDayButton)
            {
                resultObject = CalendarDayButtonOwnerProperty.GetValue(component, null) as DependencyObject;
            }
            else if (component is CalendarButton)
            {
                resultObject = CalendarButtonOwnerProperty.GetValue(component, null) as DependencyObject;
            }
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest button that can change
        /// the date: a day button that is not blacked out, or an ExtendedButton named
        /// PART_TodayButton. Other buttons, such as month navigation, are passed over and the walk
        /// goes on. The walk ends with false when a parent is not a FrameworkElement or the root is
        /// reached.
        /// </summary>
        private static bool IsCalendarMouseEventSourceCanChangeSelectedDate(FrameworkElement calendarChildFrameworkElement, out Button calendarChildButton)
        {
            FrameworkElement fElement = calendarChildFrameworkElement;
            calendarChildButton = null;
            do
            {
                Button btn = fElement as Button;
                //it's a button
                if (btn == null)
                {
                    fElement = VisualTreeHelper.GetParent(fElement) as FrameworkElement;
                }
                else
                {
                    //It's a calender day
                    CalendarDayButton calDayBtn = btn as CalendarDayButton;
                    if (calDayBtn != null && !calDayBtn.IsBlackedOut)
                    {
                        calendarChildButton = calDayBtn;
                        return true;
                    }
                    else
                    {
                        //or it's the today button
                        ExtendedButton extButton = btn as ExtendedButton;
                        if (extButton != null && extButton.Name == "PART_TodayButton")
                        {
                            calendarChildButton = extButton;
                            return true;
                        }
                    }
                    fElement = VisualTreeHelper.GetParent(fElement) as FrameworkElement;
                }
            } while (calendarChildButton == null && fElement != null);
            return false;
        }

        #endregion
    }
}
