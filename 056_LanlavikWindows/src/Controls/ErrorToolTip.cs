using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows;
namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Tooltip d'affichage des erreurs
    /// </summary>
	public class ErrorToolTip : ToolTip
	{
		#region Fields

        /// <summary>
        /// Nesting depth of DisableToolTip calls; tooltips open only while it is zero, and each
        /// disable must be matched by one EnableToolTip.
        /// </summary>
        private static int _countDisableToolTip = 0;
        /// <summary>
        /// Only one error tooltip is shown at a time for the whole application, so all state here
        /// is static.
        /// </summary>
        private static ToolTip _currentTooltip = null;
        /// <summary>
        /// Element whose tooltip was hidden or deferred while disabled, so EnableToolTip can reopen
        /// it.
        /// </summary>
        private static UIElement _backupUIElement;
        /// <summary>
        /// Pending deferred open; kept so a newer request can abort it and only the latest element
        /// gets the tooltip.
        /// </summary>
        private static DispatcherOperation _openToolTipDispatcherOperation;

		#endregion Fields

		#region Constructor

		static ErrorToolTip()
        {
            Type type = typeof(ErrorToolTip);
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        public ErrorToolTip()
            : base()
        {
        }

        internal ErrorToolTip(UIElement component)
            : this()
        {
            this.PlacementTarget = component;
        }

		#endregion Constructor

		#region Lifecycle

        /// <summary>
        /// Désactive l'affichage du ToolTip
        /// </summary>
        internal static void DisableToolTip()
        {
            if (_currentTooltip != null)
            {
                // Remember the target before closing so the same tooltip returns after
                // EnableToolTip.
                _backupUIElement = _currentTooltip.PlacementTarget;
                // The counter is still zero here, so this close really hides the tooltip before
                // the count goes up.
                CloseToolTip();
            }
            // Incremented after closing; in the other order CloseToolTip would take the disabled
            // branch and clear the backup.
            _countDisableToolTip++;
        }

        /// <summary>
        /// Active l'affichage des ToolTips, si On s'est trouvé dans un état désactivé.
        /// </summary>
        /// <remarks>
        /// Methode à appeler obligatoirement suite à un appel au <see cref="DisableToolTip"/>
        /// </remarks>
        internal static void EnableToolTip()
        {
            // Decrement without a floor; an unmatched call drives the count negative, which
            // CheckNeedToReset later resets to zero.
            _countDisableToolTip--;

            if (_backupUIElement != null)
            {
                // Reopening is deferred and rechecked against the counter, so with nested disables
                // still active this only re-stores the backup.
                OpenToolTip(_backupUIElement);
                _backupUIElement = null;
            }
        }

        /// <summary>
        /// Ferme le tooltip courant, s'il est ouvert.
        /// </summary>
        internal static void CloseToolTip()
        {
            if (_currentTooltip != null)
            {
                // While disabled the tooltip stays open, but the pending restore is dropped so
                // EnableToolTip does not reopen it.
                if (_countDisableToolTip == 0)
                {
                    _currentTooltip.IsOpen = false;
                    _currentTooltip = null;
                }
                else
                {
                    _backupUIElement = null;
                }
            }
        }

        /// <summary>
        /// Ouvre le tooltip pour un élément.
        /// <para>Les parametres du tooltips sont définis en dynamique.</para>
        /// </summary>
        /// <param name="element">element sur lequel on pointe.</param>
        internal static void OpenToolTip(UIElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            object error;
            UIElement ownerElementForToolTip;
            // First check avoids queuing work when there is no error or the owner has neither
            // focus nor mouse.
            if (CanOpenErrorToolTip(element, out error, out ownerElementForToolTip))
            {
                if (_openToolTipDispatcherOperation != null)
                {
                    // Abort the earlier queued open so rapid focus or mouse changes cannot show a
                    // stale tooltip.
                    _openToolTipDispatcherOperation.Abort();
                }

                // Run at Loaded priority so layout and validation finish before the conditions are
                // checked again.
                _openToolTipDispatcherOperation = ApplicationBase.Current.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)delegate()
                {
                    _openToolTipDispatcherOperation = null;
                    // Clears a stale disabled state before reading the counter, otherwise a lost
                    // EnableToolTip would block tooltips forever.
                    CheckNeedToReset();

                    if (_countDisableToolTip == 0)
                    {
                        // On vérifie une nouvelle fois qu'on a toujours le droit d'ouvrir le tooltip. 
                        // Car entre temps:
                        // - Soit on a récupéré de nouvelles erreurs
                        // - Soit les erreurs ont disparues
                        // - Soit Le composant n'est plus visible
                        if (CanOpenErrorToolTip(element, out error, out ownerElementForToolTip))
                        {
                            // Close the previous tooltip first to keep the single-tooltip rule.
                            CloseToolTip();
                            ErrorToolTip toolTip = new ErrorToolTip(ownerElementForToolTip);
                            toolTip.Content = error;
                            toolTip.IsOpen = true;
                            _currentTooltip = toolTip;
                        }
                    }
                    else
                    {
                        // Disabled meanwhile: store the owner so EnableToolTip shows it later.
                        _backupUIElement = GetOwnerElementForToolTip(element);
                    }
                });
            }
        }

        #endregion Lifecycle

        #region Gestion interne

        /// <summary>
        /// Verifie si le composant autour il y a besoin de supprimmé _backupUIElement pour reintialiser l'etat de _countDisableToolTip.
        /// </summary>
        private static void CheckNeedToReset()
        {
            // Repairs the counter when the saved element can no longer be restored, so display is
            // not blocked indefinitely.
            if (_countDisableToolTip != 0)
            {
                if (_countDisableToolTip < 0)
                {
                    _backupUIElement = null;
                }
                //Cas : si le control n'est plus en erreur
                //      si le control a disparue
                //      si le form a disparue
                //      si le form est devenu invisible.
                else if (_backupUIElement != null)
                {
                    // Any exception leaves the backup and counter unchanged.
                    try
                    {
                        var error = _backupUIElement.GetValue(UIElementUtils.ErrorToolTipProperty);
                        if (error == null)
                        {
                            _backupUIElement = null;
                        }
                        else
                        {
                            FrameworkElement parent = _backupUIElement as FrameworkElement;
                            //Verifie si le form a disparue
                            if (parent != null && !parent.IsLoaded)
                            {
                                _backupUIElement = null;
                            }
                            else
                            {
                                //Verifie si le form est visible.
                                UIFormBase form = Lanlavik.Windows.Media.ExtendedVisualTreeHelper.GetParentByType<UIFormBase>(_backupUIElement);
                                if (form != null && !form.IsLoaded)
                                {
                                    _backupUIElement = null;
                                }
                                else if (!_backupUIElement.IsVisible)
                                {
                                    _backupUIElement = null;
                                }
                            }
                        }
                    }
                    catch (Exception) // Impossible de recupperer une erreur
                    {
                    }
                }

                // No element left to restore means nothing waits on the disabled state, so it is
                // forced back to zero even if disables are still nested.
                if (_backupUIElement == null)
                {
                    //Reinitialise l'état de _countDisableToolTip.
                    _countDisableToolTip = 0;
                }
            }
        }

        /// <summary>
        /// Verifie si on a le droit de montrer le tooltip.
        /// </summary>
        /// <param name="element">Composant de base.</param>
        /// <param name="error">Renvoie s'il existe l'erreur référencée.</param>
        /// <param name="ownerElementForToolTip">Renvoie le composant utilisé comme propriétaire du tooltip. Ne peut pas être nul.</param>
        /// <returns>Vrai si tout les conditions sont validées.</returns>
        /// <remarks>Conditions de validation:
        /// 1) Le tableau d'erreur "element" existe
        /// 2) l'owner du tooltip à le focus ou est survolé</remarks>
        private static bool CanOpenErrorToolTip(UIElement element, out object error, out UIElement ownerElementForToolTip)
        {
            error = element.GetValue(UIElementUtils.ErrorToolTipProperty);
            ownerElementForToolTip = null;

            if (error != null)
            {
                ownerElementForToolTip = GetOwnerElementForToolTip(element);
                // Shown only while the owner, which may be the validation adorner site, has
                // keyboard focus inside or the mouse over it.
                return (ownerElementForToolTip.IsKeyboardFocusWithin || ownerElementForToolTip.IsMouseOver);
            }
            return false;
        }

        /// <summary>
        /// Récupére le composant utilisé comme propriétaire du tooltip.
        /// </summary>
        /// <param name="element">Composant de base.</param>
        /// <returns>Retourne le composant utilisé comme propriétaire du tooltip. Jamais Nul.</returns>
        private static UIElement GetOwnerElementForToolTip(UIElement element)
        {
            // Prefers the validation adorner site, so the tooltip attaches where the error adorner
            // is drawn.
            return Validation.GetValidationAdornerSite(element) as UIElement ?? element;
        }
        #endregion
    }
}
