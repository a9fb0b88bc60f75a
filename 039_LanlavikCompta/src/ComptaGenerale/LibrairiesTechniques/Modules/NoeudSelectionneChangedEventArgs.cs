/*
 * Carries the previous and the new selected node view to NoeudSelectionneChanged subscribers once
 * a selection change has happened. Both values are set only through the constructor.
 */
namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    using System;
    using Lanlavik.Windows.Data;

    public class NoeudSelectionneChangedEventArgs<TNoeudView> : EventArgs
        where TNoeudView : IEntityViewBase
    {
        public NoeudSelectionneChangedEventArgs(TNoeudView oldValue,
                                               TNoeudView newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public TNoeudView NewValue { get; private set; }
        public TNoeudView OldValue { get; private set; }
    }
}
