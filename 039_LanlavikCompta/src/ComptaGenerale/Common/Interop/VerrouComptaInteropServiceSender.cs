using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    /// <summary>
    /// Service d'interop pour la gestion des verrous comptables.
    /// </summary>
    internal class VerrouComptaInteropServiceSender : CONativeObjectBase
    {
        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public VerrouComptaInteropServiceSender() : base("TcgVerrouComptaServiceInteropReceiver")
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Pose un verrou comptable en lecture sur les écritures.
        /// </summary>
        /// <param name="socie">La société.</param>
        /// <param name="br">The br.</param>
        public void PoserVerrouComptaLectureSurEcritures(string socie, out BusinessResult br)
        {
            // Both lock calls pass the company code as the only argument. The outcome comes back
            // in br instead of through an exception.
            ExecuteToNativeWorld("PoserVerrouComptaLectureSurEcritures", socie, out br);
        }

        /// <summary>
        /// Lève le verrou comptable en lecture sur les écritures.
        /// </summary>
        /// <param name="socie">La société.</param>
        /// <param name="br">The br.</param>
        public void LeverVerrouComptaLectureSurEcritures(string socie, out BusinessResult br)
        {
            // This is the counterpart of PoserVerrouComptaLectureSurEcritures and should be called
            // with the same company code to release the lock it took.
            ExecuteToNativeWorld("LeverVerrouComptaLectureSurEcritures", socie, out br);
        }

        #endregion
    }
}
