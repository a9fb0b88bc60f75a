namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// Encapsule l'objet distant partagé.
    /// </summary>
    public abstract class CONativeObjectBase : Lanlavik.Runtime.InteropServices.NativeObjectBase
    {

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CONativeObjectBase"/>.
        /// </summary>
        protected CONativeObjectBase() : base() { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CONativeObjectBase"/>.
        /// </summary>
        /// <param name="typeName">Nom du type qualifié (décrivant précisément un objet WinDev)</param>
        protected CONativeObjectBase(string typeName)
        {
            // When interop is not allowed, no connector is set. The object is still constructed,
            // and later calls depend on how the base behaves with no connector.
            if (ApplicationHelper.EstInteropAutorise)
            {
                Lanlavik.Runtime.InteropServices.InteropObject interopObject = new Lanlavik.Runtime.InteropServices.InteropObject();
                interopObject.TypeName = typeName;
                interopObject.DllName = Lanlavik.Runtime.InteropServices.NativeFormManagers.DllName;
                // TypeName and DllName must be set before Load, and Load must run before the
                // connector is handed to the base.
                interopObject.Load();
                SetNativeWorldConnector(interopObject);
            }
        }

        /// <inheritdoc cref="Lanlavik.Runtime.InteropServices.NativeObjectBase.ExecuteToNativeWorld(string, string)"/>
        protected override string ExecuteToNativeWorld(string command, string arguments)
        {
            // Straight pass-through to the base implementation.
            return base.ExecuteToNativeWorld(command, arguments);
        }

        /// <inheritdoc cref="Lanlavik.Runtime.InteropServices.NativeObjectBase.ExecuteToNativeWorld(string, string, out BusinessResult)" />
        protected override string ExecuteToNativeWorld(string command, string arguments, out Lanlavik.Data.BusinessResult businessResult)
        {
            // Straight pass-through. businessResult is filled by the base call.
            return base.ExecuteToNativeWorld(command, arguments, out businessResult);
        }
    }

}
