using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.ComponentModel
{
    /// <exclude />
    /// <remarks>
    /// This class is only used by the MEF infrastructure, and it's usage in client code is not supported<br/>
    /// This class will be deleted in a future version of the framework
    /// </remarks>
    public class UIModuleDescription<TModule> : ObjectDescriptionBase<TModule> where TModule : class
    {
        private readonly UIModuleOption[] _moduleOptions = null;

        /// <summary>
        /// The options array is kept by reference and given to every instance created.
        /// </summary>
        public UIModuleDescription(ObjectScope scope, params UIModuleOption[] options) : base(scope)
        {
            this._moduleOptions = options;
        }

        protected override TModule CreateInstance()
        {
            // The whole options array is passed as one argument, and the result is null if the
            // created object is not a TModule.
            return TypeDescriptorManager.GetInstance(typeof(TModule)).CreateInstance((object)this._moduleOptions) as TModule;
        }
    }
}
