/*
 * Keeps a per-thread stack of nested sessions that gather business results for a context.
 * BeginBusinessResultSession(context) pushes a session and tells the context it has begun.
 * CheckBusinessResult records each result on the innermost session. Disposing a session, directly
 * or through EndBusinessResultSession(context), pops it, hands every recorded result to the
 * context and ends the session there, so sessions must close in the reverse order they were
 * opened. Separately, static flags let a view put off showing violations until a background
 * dispatcher callback runs.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using System.Linq;
using System.Windows.Threading;

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// BusinessResultSession sessions are used to collect and manage <see cref="BusinessResult"/> information.
	/// </summary>
	internal class BusinessResultSession : DisposableBase
	{
		private static bool _displayViolationNotManagedVisuallyStateActive;
		internal static bool DisplayViolationNotManagedVisuallyStateActive
		{
			get { return _displayViolationNotManagedVisuallyStateActive; }
			set { _displayViolationNotManagedVisuallyStateActive = value; }
		}

		private static bool _needDeferDisplayViolations;

		internal static bool NeedDeferDisplayViolations
		{
			get { return _needDeferDisplayViolations; }
		}

		/// <summary>
		/// Sets the defer flag and queues a Background-priority callback on the current thread's
		/// dispatcher. The callback clears the flag, then shows violations on the view if it is a
		/// UI module, or else on its ParentHighest when that one is.
		/// </summary>
		internal static void LockDeferDisplayViolations(IViewBase view)
		{
			_needDeferDisplayViolations = true;
			Dispatcher.CurrentDispatcher.BeginInvoke(
				new Action(() =>
					{
						_needDeferDisplayViolations = false;
						var common = view as IUIModuleInternal;
						if (common != null)
							((IViewBaseInternal)common).DisplayViolationNotManagedVisually();
						else
						{
							var local = ((OwnedEditableObjectBase)((object)view)).ParentHighest as IUIModuleInternal;
							if (local != null)
								((IViewBaseInternal) local).DisplayViolationNotManagedVisually();
						}
					}),
				DispatcherPriority.Background,
				new object[0]);
		}

		private BusinessResultSession()
		{
		}

		private BusinessResultSession(IBusinessResultContext context)
		{
			_context = context;
		}

		internal IBusinessResultContext Context
		{
			get { return _context; }
		}

		//On limite la durée de vie des BusinessResult car sinon la collection _businessResultsPending pourrir à travers le temps 
		private List<BusinessResult> _businessResultsPending;
		internal List<BusinessResult> BusinessResultsPending
		{
			get
			{
				if (_businessResultsPending == null)
					_businessResultsPending = new List<BusinessResult>();
				return _businessResultsPending;
			}
		}

		protected override void DisposeManagedResources()
		{
			EndBusinessResultSession();
			base.DisposeManagedResources();
		}

		private void BeginBusinessResultSession()
		{
			Context.BeginBusinessResultSession();
		}

		private void EndBusinessResultSession()
		{
			// Pops before comparing, so the disposed session must be the innermost one. Any other
			// order throws NotSupportedException.
			var businessResultSession = BusinessResultSessions.Pop();
			if (!businessResultSession.Equals(this))
				throw new NotSupportedException();
			// Each recorded result is handed to the context before the context ends the session.
			foreach (var businessResult in BusinessResultsPending)
				Context.CheckBusinessResultsPending(businessResult);
			Context.EndBusinessResultSession();
		}

		/// <summary>
		/// Each thread gets its own stack, so a session can only be ended on the thread that began
		/// it. The getter creates the stack lazily because a ThreadStatic field starts out null on
		/// every thread.
		/// </summary>
		[ThreadStatic]
		private static Stack<BusinessResultSession> _businessResultSessions;
		private readonly IBusinessResultContext _context;

		private static Stack<BusinessResultSession> BusinessResultSessions
		{
			get
			{
				if (_businessResultSessions == null)
					_businessResultSessions = new Stack<BusinessResultSession>();
				return _businessResultSessions;
			}
		}

		internal static BusinessResultSession BeginBusinessResultSession(IBusinessResultContext context)
		{
			if (context == null) throw new ArgumentNullException("context");
			var businessResultSession = new BusinessResultSession(context);
			BusinessResultSessions.Push(businessResultSession);
			businessResultSession.BeginBusinessResultSession();
			return businessResultSession;
		}

		//Permet de vérifier qu'on a pas oublier de fermeture des BusinessResultSession par l'appelant
		internal static void EndBusinessResultSession(IBusinessResultContext context)
		{
			// Peek throws InvalidOperationException when no session is open on this thread. A
			// context other than the innermost session's is rejected.
			var businessResultSession = BusinessResultSessions.Peek();
			if (!businessResultSession.Context.Equals(context))
				throw new NotSupportedException("It is only possible to EndBusinessResultSession only on context of the last session");
			businessResultSession.Dispose();
		}

		internal static bool CheckBusinessResult(BusinessResult businessResult)
		{
			var businessResultSession = BusinessResultSessions.Peek();
			// Contains stops the same result from being recorded twice. Returning IsSuccess lets
			// callers use the check directly in a condition.
			if (!businessResultSession.BusinessResultsPending.Contains(businessResult))
				businessResultSession.BusinessResultsPending.Add(businessResult);
			return businessResult.IsSuccess;
		}
	}
}
