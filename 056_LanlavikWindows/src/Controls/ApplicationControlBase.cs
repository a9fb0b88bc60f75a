/*
 * User control base that exposes two dependency properties owned by other classes, dev mode and
 * form-loading timing, as plain CLR properties, and chooses which UI Automation peer the control
 * exposes.
 */
using System.Windows;

using Lanlavik.Windows.Host;
using Lanlavik.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;

namespace Lanlavik.Windows.Controls
{
    public class ApplicationControlBase : UserControl
    {
        private bool _isUseAutomationPeer = false;

        public ApplicationControlBase()
        {
        }

        public bool IsDevMode
        {
            get { return (bool)GetValue(DevModeHelper.IsDevModeProperty); }
            set { SetValue(DevModeHelper.IsDevModeProperty, value); }
        }

        public bool IsComputeFormLoadingTime
        {
            get { return (bool)GetValue(UIManager.IsComputeFormLoadingTimeProperty); }
            set { SetValue(UIManager.IsComputeFormLoadingTimeProperty, value); }
        }

        public bool IsUseAutomationPeer
        {
            get { return _isUseAutomationPeer; }
            protected set { _isUseAutomationPeer = value; }
        }

        /// <summary>
        /// The flag starts false and only derived classes can set it, so by default the standard
        /// UserControl peer is replaced by FakeUserControlAutomationPeer.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            if(IsUseAutomationPeer)
                return base.OnCreateAutomationPeer();

            return new FakeUserControlAutomationPeer(this);
        }
    }
}
