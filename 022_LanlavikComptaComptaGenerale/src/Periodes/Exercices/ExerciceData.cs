/*
 * Supplies fiscal-year data for a dossier through two classes. FournisseurListeExerciceActif loads
 * the open exercices of the dossier it was built with, using the exercice service resolved through
 * ServiceProviderHelper. ExerciceCourantDProvider holds one current exercice id, which callers
 * write with ChargerExerciceIdCourant and read with DonnerExerciceIdCourant.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    public class FournisseurListeExerciceActif : IFournisseurListeExercice
    {
        /// <summary>
        /// Set once in the constructor, so every call to FournirListeExercice queries the same
        /// dossier.
        /// </summary>
        private readonly Guid _idDossier;
        //========================================================================
        public BusinessResult<System.Collections.Generic.List<Exercice>> FournirListeExercice()
        {
            // Only open exercices are requested, and the service instance is looked up again on
            // each call rather than kept.
            return ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExerciceOuvert(_idDossier);
        }

        public FournisseurListeExerciceActif(Guid idDossier)
        {
            _idDossier = idDossier;
        }
    }

    public class ExerciceCourantDProvider : BusinessDataProviderBase
    {
        //========================================================================
        private Guid _exerciceId;
        //========================================================================
        private static BusinessDataProviderDescription<ExerciceCourantDProvider> _exerciceCourantDProviderDescription =
            new BusinessDataProviderDescription<ExerciceCourantDProvider>(ObjectScope.Context);
        //========================================================================
        public static BusinessDataProviderDescription<ExerciceCourantDProvider> ExerciceCourantDProviderDescription
        {
            get { return _exerciceCourantDProviderDescription; }
        }
        //========================================================================
        private Guid ExerciceId
        {
            get { return _exerciceId; }
        }
        //========================================================================
        public Guid DonnerExerciceIdCourant()
        {
            return ExerciceId;
        }
        //========================================================================
        public Guid ChargerExerciceIdCourant(Guid exerciceId)
        {
            // Stores the id before reading it back through the property, so the caller gets
            // exactly the value it passed.
            _exerciceId = exerciceId;
            return ExerciceId;
        }
        //========================================================================
    }
}
