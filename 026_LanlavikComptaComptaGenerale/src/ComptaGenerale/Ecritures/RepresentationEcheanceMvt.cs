/*
 * Stores one EcheanceMouvement through InitialiserRepresentation and returns it from
 * DonnerEcheance; the field stays null until InitialiserRepresentation is called.
 */
#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class RepresentationEcheanceMvt : IRepresentationEcheanceMvt
    {
        private EcheanceMouvement? _echeanceMouvementCourante;

        public void InitialiserRepresentation(EcheanceMouvement echeance)
        {
            _echeanceMouvementCourante = echeance;
        }

        public IEcheanceMouvement DonnerEcheance()
        {
            return _echeanceMouvementCourante;
        }
    }
}
