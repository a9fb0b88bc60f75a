/*
 * Automation peers whose GetChildrenCore returns null, so they expose no child peers; the window
 * peer is built over one shared window that is created and closed on first use.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Lanlavik.Windows
{
	public class FakeWindowAutomationPeer : WindowAutomationPeer
	{
		private static Window _fakeWindowInstance;

		internal static Window FakeWindowInstance
		{
			get
			{
				// Created and closed once, then reused by every FakeWindowAutomationPeer.
				if (_fakeWindowInstance == null)
				{
					_fakeWindowInstance = new Window();
					_fakeWindowInstance.Close();
				}
				return _fakeWindowInstance;
			}
		}

		public FakeWindowAutomationPeer()
			: base(FakeWindowInstance)
		{
		}

		protected override List<AutomationPeer> GetChildrenCore() => null;
	}

	public class FakeUserControlAutomationPeer : UserControlAutomationPeer
	{
		public FakeUserControlAutomationPeer(UserControl userControl)
			: base(userControl)
		{
		}

		protected override List<AutomationPeer> GetChildrenCore() => null;
	}

	public class FakeFrameworkElementAutomationPeer : FrameworkElementAutomationPeer
	{
		public FakeFrameworkElementAutomationPeer(FrameworkElement frameworkElement)
			: base(frameworkElement)
		{
		}

		protected override List<AutomationPeer> GetChildrenCore() => null;
	}
}
