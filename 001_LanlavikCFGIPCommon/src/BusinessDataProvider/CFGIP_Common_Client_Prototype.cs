using Lanlavik.Data;
using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common.BusinessDataProvider
{
    /// <summary>
    /// TSelf is the concrete provider type, so each subclass gets its own static
    /// DefaultDescription.
    /// </summary>
    public class BusinessDataProviderApplicationBase<TSelf> : BusinessDataProviderBase where TSelf : BusinessDataProviderBase, new()
    {
        /// <summary>
        /// An expression-bodied property, read again on every access; its value is
        /// ObjectScope.Application, so every description built from it is application-wide.
        /// </summary>
        protected static ObjectScope Scope => ObjectScope.Application;

        public BusinessDataProviderApplicationBase() {}
		/// <summary>
		/// A static field initialiser that reads Scope once per closed TSelf; it is a public
		/// mutable field, so it can be replaced at run time.
		/// </summary>
		public static BusinessDataProviderDescription<TSelf> DefaultDescription = new BusinessDataProviderDescription<TSelf>(Scope);
	}
}

namespace Lanlavik.CFGIP.Common.Sauvegarde
{
  public interface IPiloteSauvegarde
  {
    BusinessResult DesactiverServiceBroker(string databaseName);
  }
}
