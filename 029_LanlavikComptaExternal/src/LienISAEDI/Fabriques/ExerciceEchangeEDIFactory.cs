/*
 * Builds EDI follow-up exercises for a dossier and keeps one ExerciceEchangeEDI per dossier. The
 * context, value service and dictionary reader passed to the constructor are reused for every
 * instance it creates. The cached instance is replaced only when the dossier id differs from the
 * one used in the previous call.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques;
using Lanlavik.Compta.External.LienISAEDI.Rules;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI;

namespace Lanlavik.Compta.External.LienISAEDI.Fabriques
{
    public class ExerciceEchangeEDIFactory : IExerciceEchangeEDIFactory
    {
        private readonly ExternalContextV1 _contexte;

        private UtiliserValeursService _utiliserValeursService;
        private IExerciceEchangeEDI _exerciceEchangeEDI;
        /// <summary>
        /// Dossier for which _exerciceEchangeEDI was built; it starts as Guid.Empty.
        /// </summary>
        private Guid _dossierID;
        private LireValDico _lireValdico;

        public ExerciceEchangeEDIFactory(ExternalContextV1 contexte, UtiliserValeursService utiliserValeursService, LireValDico lireValdico)
        {
            _contexte = contexte;
            _utiliserValeursService = utiliserValeursService;
            _lireValdico = lireValdico;
        }

        public BusinessResult<BellatroExerciceV2> ObtenirExerciceSuiviEDI(Guid dossierID, Exercice exercice, List<AcompteCVAEEDI> acomptesCVAEEDI, string societe)
        {
            // Equals compares the Guid values, so consecutive exercises of one dossier share the
            // same instance.
            if (!Equals(_dossierID, dossierID))
            {
                _dossierID = dossierID;
                _exerciceEchangeEDI = new ExerciceEchangeEDI(dossierID,_contexte , _utiliserValeursService, _lireValdico);
            }

            // Exercise conversion itself is delegated to the cached instance for the current
            // dossier.
            return _exerciceEchangeEDI.CreerExerciceSuiviEDI(exercice, acomptesCVAEEDI, societe);
        }
    }
}
