using System;


namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Plain carrier for the item and the entity navigated to; both are set by whoever raises the
    /// event.
    /// </summary>
    public class NavigationEventArgs<TItemEntity, TNavigationEntity> : EventArgs
    {
        public TItemEntity ItemEntity
        {
            get;
            set;
        }

        public TNavigationEntity NavigationEntity
        {
            get;
            set;
        }

    }
    
    public class MatchNavigationEventArgs<TItemEntity, TNavigationEntity> : NavigationEventArgs<TItemEntity, TNavigationEntity>
    {
        /// <summary>
        /// Indique si NavigationEntity est la propriété NavigationEntity de ItemEntity si true ou de son Parent ou le Child si false
        /// </summary>
        public bool IsMatch
        {
            get;
            set;
        }
    }
}
