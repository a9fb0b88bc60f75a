using System;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.CFGIP.Common.Rules;

namespace Lanlavik.GI.GestionInterne.Production
{
    /// <summary>
    /// Classe facilitant la manipulation des rapport de traitements et leur PersistanceManager associé.
    /// </summary>
    /// <remarks>Permet de partager le code entre les applications n'ayant pas le même modèle de données.</remarks>
    public class RapportTraitementHelper
    {
        #region Membres

        private readonly StringBuilder rapport = new StringBuilder();

        private string _titre;

        private DateTime _startDate;

        private DateTime _endDate;

        private TreatmentState _treatmentState;

        private Lanlavik.CFGIP.Common.TypeTraitement _typeTraitement;

        private int _domainId;

        private string _userCode;

        #endregion Membres

        #region Public

        /// <summary>
        /// Méthode qui initialise les champs du rapport 
        /// 
        /// </summary>
        /// <param name="titreRapport">Titre du rapport de traitement</param>
        /// <param name="typeTraitement">Type du traitement</param>
        /// <param name="domainId">Identifiant du domaine de l'entreprise</param>
        /// <param name="userCode">Code de l'utilisateur à l'origine du traitement</param>
        public void Initialise(string titreRapport, Lanlavik.CFGIP.Common.TypeTraitement typeTraitement, int domainId, String userCode)
        {
            _startDate = DateTime.Now;
            _titre = titreRapport;
            _typeTraitement = typeTraitement;
            _domainId = domainId;
            _userCode = userCode;
        }

        /// <summary>
        /// Méthode qui ajoute au rapport la résolution des violations levées par le BR
        /// et qui finalise le rapport en indiquant la date de fin d'exécution du traitement 
        /// ainsi que l'état du traitement à partir des niveaux de violations levées par le résultat
        /// </summary>
        public void Finalise(BusinessResult br)
        {
            Requires.NotNull(br, "br");

            if (!br.IsSuccess)
            {
                rapport.AppendLine();
                rapport.AppendLine(ApplicationResources.Instance.GetString("CFGIP.Common.RapportTraitementHelper.ContenuBrRapport"));
                rapport.AppendLine(br.GetAllViolationMessages() ?? ""); 
            }

            _endDate = DateTime.Now;
            _treatmentState = ConvertirEtatTraitement(br);
        }

        /// <summary>
        /// Converti le rapport de traitement en TreatmentReport
        /// </summary>
        /// <returns>TreatmentReport</returns>
        public TreatmentReport ConvertirTreatmentReport()
        {
            return new TreatmentReport()
            {
                Id = Guid.NewGuid(),
                DomainId = _domainId,
                StartDate = _startDate,
                EndDate = _endDate,
                Title = _titre,
                Comment = rapport.ToString().ToCharArray(),
                UserCode = _userCode,
                ComputerName = Environment.MachineName,
                TreatmentState = _treatmentState,
                VersionApplication = CommonRules.NumeroVersion(),
                TreatmentType = new TreatmentType
                {
                    Id = (short)_typeTraitement.GetNumericValue(),
                    TreatmentTypeValue = _typeTraitement.GetResourceString()
                }
            };
        }

        /// <summary>
        /// Ajoute la valeur en fin du rapport
        /// </summary>
        /// <param name="value">Valeur à ajouter</param>
        public void AppendLine(string value)
        {
            rapport.AppendLine(value);
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Converti le résultat métier en TreatmentState
        /// </summary>
        /// <param name="br">Résultat métier à convertir</param>
        /// <returns>TreatmentState</returns>
        private static TreatmentState ConvertirEtatTraitement(BusinessResult br)
        {
            Requires.NotNull(br, "br");

            TreatmentState state = TreatmentState.Success;

            if (br.HasViolations(BusinessViolationLevel.Error))
            {
                state = TreatmentState.Error;
            }
            if (br.HasViolations(BusinessViolationLevel.Warning))
            {
                state = TreatmentState.Warning;
            }

            return state;
        }

        #endregion
    }
}
