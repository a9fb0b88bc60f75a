using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data
{
    public static class UIBusinessResultHelper
    {
        private static BusinessResultDummyEntityView _manager;

        /// <summary>
        /// Created lazily with no lock; intended to be used from the UI thread only.
        /// </summary>
        private static BusinessResultDummyEntityView Manager
        {
            get
            {
                if (_manager == null)
                {
                    _manager = new BusinessResultDummyEntityView();
                }
                return _manager;
            }
        }

        /// <summary>
        /// Affiche les messages d'erreurs contenus dans un BusinessResult.
        /// </summary>
        /// <param name="immediateDisplay">Par défaut est a <c>false</c> et donc respecte l'énumération <see cref="BusinessResultViolationDisplayMode"/> qui est présente dans <see cref="BusinessResult"/>.
        /// A <c>true</c> donc les erreurs seront affichées quoi qu'il en soit de l'énumération <see cref="BusinessResultViolationDisplayMode"/> présente dans <see cref="BusinessResult"/> </param>
        public static void ShowViolations(BusinessResult businessResult, bool immediateDisplay = false)
        {
            if (businessResult == null)
                return;
            // On affiche toujours directement avec cette manière de faire 
            bool oldImmediate = Manager.ImmediateDisplayViolations;
            Manager.ImmediateDisplayViolations = immediateDisplay;
            try
            {
                Manager.CheckBusinessResult(businessResult);
            }
            finally
            {
                Manager.ImmediateDisplayViolations = oldImmediate;
            }
        }

        #region BusinessResultDummyEntity

        private class BusinessResultDummyEntity
        {
            public BusinessResultDummyEntity()
            {
            }
        }

        private class BusinessResultDummyEntityView : ViewBase<BusinessResultDummyEntity>
        {
            /// <summary>
            /// Deferral is refused, so violations are always shown during the check rather than
            /// queued.
            /// </summary>
            public override bool AuthorizedDeferDisplayViolations()
            {
                //On affiche toujours directement avec cette manière de faire 
                return false;
            }

            /// <summary>
            /// Returning true lets violations with no bound control reach
            /// DisplayViolationNotManagedVisually below.
            /// </summary>
            internal override bool BeforeDisplayViolationNotManagedVisually()
            {
                return true;
            }

            internal override void DisplayViolationNotManagedVisually(string message, int countViolationWarning, int countViolationError)
            {
                // Errors take precedence: one error and three warnings show a single error box;
                // nothing is shown when both counts are zero.
                if (ImmediateDisplayViolations)
                {
                    if (countViolationError > 0)
                        DialogBox.Error(message);
                    else if (countViolationWarning > 0)
                        DialogBox.Warning(message);
                }
                else
                {
                    base.DisplayViolationNotManagedVisually(message, countViolationWarning, countViolationError);
                }
            }

            internal bool ImmediateDisplayViolations
            {
                get { return _immediateDisplayViolations; }
                set { _immediateDisplayViolations = value; }
            }

            private bool _immediateDisplayViolations = false;
        }

        #endregion
    }
}
