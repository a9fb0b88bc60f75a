/*
 * Holds one lazily created context whose two support-machine flags are computed once, when Current
 * is first read.
 */
namespace Lanlavik.Compta.Common
{
    public class ApplicationContext : IApplicationContext
    {
        #region Singleton

        static private ApplicationContext _instance = null;

        static public ApplicationContext Current
        { get => (_instance == null) ? _instance = new ApplicationContext() : _instance; }

        #endregion Singleton

        private ApplicationContext()
        {
            EstPosteSupport = CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.POSTESL, false);

            // Because of the && short-circuit, the machine check runs only when the support flag
            // is set.
            EstPosteSupportLanlavik = EstPosteSupport && ApplicationHelper.TryIsEmployeeMachine();
        }

        public bool EstPosteSupportLanlavik { get; private set; }

        public bool EstPosteSupport { get; private set; }
    }
}
