/*
 * Holds the one EcheanceMouvementUI given to InitialiserRepresentation and returns it as
 * IEcheanceMouvement from DonnerEcheance, which gives null before any initialisation.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class RepresentationEcheanceMvtUI : IRepresentationEcheanceMvt
    {
        private EcheanceMouvementUI _echeanceMouvementCourante;

        public void InitialiserRepresentation(EcheanceMouvementUI echeance)
        {
            _echeanceMouvementCourante = echeance;
        }

        public IEcheanceMouvement DonnerEcheance()
        {
            return _echeanceMouvementCourante;
        }
    }
}
