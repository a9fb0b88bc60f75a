namespace Lanlavik.Windows
{
    /// <summary>
    /// Represents the process parameters allowing to start a <see cref="WaitControllerAsync{TParams}"/>.
    /// </summary>
    /// <typeparam name="TSelf">Type of <see cref="WaitControllerParams{TSelf}"/></typeparam>
    public class WaitControllerParams<TSelf> where TSelf : WaitControllerParams<TSelf>
    {
        /// <summary>
        /// Initialize a new instance of <see cref="WaitControllerParams{TSelf}"/> initializing the associated <see cref="WaitControllerAsync{TParam}"/>.
        /// </summary>
        /// <param name="controller">Controller associated to these asynchronous parameters</param>
        public WaitControllerParams(WaitControllerAsync<TSelf> controller)
        {
            // The controller is set once here, tying each parameter object to the controller that
            // runs it.
            Controller = controller;
        }

        /// <summary>
        /// Gets the controller associated to these asynchronous parameters
        /// </summary>
        public WaitControllerAsync<TSelf> Controller { get; private set; }
    }
}
