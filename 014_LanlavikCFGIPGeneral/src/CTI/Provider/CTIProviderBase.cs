/*
 * Base class for click-to-call providers. It answers IObjectProvider requests by forwarding them
 * to a private ObjectContext limited to the local scope, and leaves placing the call to subclasses
 * through SendCall.
 */
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.AnnuaireAzure;

namespace Lanlavik.CFGIP.General.CTI.Provider
{
    /// <summary>
    /// Déclinaison abstraite de IObjectProvider
    /// </summary>

    public abstract class CTIProviderBase : IObjectProvider
    {
        
        ObjectContext _context;

        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description)
            where TDescriptableObject : class
        {
            return this._context.InstanceFor(description);
        }

        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            this._context.TranslateFor(refDescription, bindedDescription);
        }

        protected CTIProviderBase()
        {
            // The context is created with this provider as its owner, so it exists before any
            // InstanceFor or TranslateFor call can reach it.
            this._context = new ObjectContext(this, new ObjectScope[] { ObjectScope.Local });
        }
        
        public abstract void SendCall(string phoneNumber);
    }
}
