/*
 * Wraps one shared TraceHelper for startup tracing. Each WriteLine overload packs the sender and
 * text into a TraceParameter, and the second overload also tags the entry as a call of the named
 * method. IsActive is a static flag that other code switches on and off.
 */
using Lanlavik.Diagnostics;

namespace Lanlavik.Progiciel.Startup.Diagnostics
{
    public static class StartupTraceHelper
    {
		#region Variables membres
		private static TraceHelper _traceHelper;
		private static bool _isActive;
		#endregion


		#region Constructeurs
		/// <summary>
		/// The static constructor runs before the first use, so the helper exists before any
		/// WriteLine call.
		/// </summary>
		static StartupTraceHelper()
		{
			_isActive = false;
			_traceHelper = new TraceHelper("IP.Client.Startup");
		}
		#endregion
        
		#region Proprietes
		/// <summary>
		/// TracingDomainsProviderDecorator sets this flag in its tracing constructor and clears it
		/// in Dispose.
		/// </summary>
		public static bool IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}
		#endregion
 
        #region Methodes
        public static void WriteLine(object sender, string line)
		{
			TraceParameter parameters = new TraceParameter();
			parameters.Sender		= sender;
			parameters.Comments		= line;
			_traceHelper.AppendLine(parameters);
		}
        
		public static void WriteLine(object sender, string callingMethodName, string line)
		{
			TraceParameter parameters = new TraceParameter();
			parameters.Sender = sender;
			parameters.CallName = callingMethodName;
			parameters.CallType = CallType.Method;
			parameters.Comments = line;
			_traceHelper.AppendLine(parameters);
		}

        #endregion
    }
}
