
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de VirementJournalService.
    /// </summary>
    public class VirementJournalServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IVirementJournalService>
    {
        #region Constructeur

        /// <summary>
        /// Parameterless by design of the pattern: the IVirementJournalService type argument is the
        /// helper's only input from here.
        /// </summary>
        public VirementJournalServiceProxy()
            : base()
        { }

        #endregion
    }
}
