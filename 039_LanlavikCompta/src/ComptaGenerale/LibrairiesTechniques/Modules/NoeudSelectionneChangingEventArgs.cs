/*
 * Carries the current and proposed selected node views to NoeudSelectionneChanging subscribers. It
 * inherits Cancel from CancelEventArgs, which lets a subscriber stop the selection change before
 * it is applied.
 */
namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    using System.ComponentModel;
    using Lanlavik.Windows.Data;

    public class NoeudSelectionneChangingEventArgs<TNoeudView> : CancelEventArgs
        where TNoeudView : IEntityViewBase
    {
        public NoeudSelectionneChangingEventArgs(TNoeudView oldValue,
                                                TNoeudView newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public TNoeudView NewValue { get; private set; }
        public TNoeudView OldValue { get; private set; }
    }
}
