using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb
{
    /// <summary>
    /// Section ComptaWebService du fichier Parameter.Setup.config : adresses, versions et en-têtes des services en ligne imposés sur le service.
    /// </summary>
    [SettingsGroupName("ComptaWebService")]
    [SettingsProvider(typeof(SetupParametersProvider))]
    public class ComptaWebServiceSection : ParameterSectionBase
    {
        public ComptaWebServiceSection()
        {
        }

        public ComptaWebServiceSection(ParameterSectionBase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Adresse imposée de l'API des immobilisations (URL absolue).
        /// </summary>
        [SettingValue]
        public string AdresseImmobilisationSurchargee
        {
            get { return (string)this["AdresseImmobilisationSurchargee"]; }
            set { this["AdresseImmobilisationSurchargee"] = value; }
        }

        /// <summary>
        /// Version imposée de l'API des immobilisations.
        /// </summary>
        [SettingValue]
        public string VersionApiImmobilisationSurchargee
        {
            get { return (string)this["VersionApiImmobilisationSurchargee"]; }
            set { this["VersionApiImmobilisationSurchargee"] = value; }
        }

        /// <summary>
        /// En-têtes ajoutés aux appels de l'API des immobilisations (objet JSON de chaînes).
        /// </summary>
        [SettingValue]
        public string HeadersImmobilisationSurchargee
        {
            get { return (string)this["HeadersImmobilisationSurchargee"]; }
            set { this["HeadersImmobilisationSurchargee"] = value; }
        }

        /// <summary>
        /// Adresse imposée de l'API du référentiel (URL absolue).
        /// </summary>
        [SettingValue]
        public string AdresseReferentielSurchargee
        {
            get { return (string)this["AdresseReferentielSurchargee"]; }
            set { this["AdresseReferentielSurchargee"] = value; }
        }

        /// <summary>
        /// Répertoire où les données envoyées sont conservées en JSON.
        /// </summary>
        [SettingValue]
        public string JsonPath
        {
            get { return (string)this["JsonPath"]; }
            set { this["JsonPath"] = value; }
        }

        /// <summary>
        /// Nombre d'immobilisations envoyées par lot.
        /// </summary>
        [SettingValue]
        [DefaultSettingValue("0")]
        public int? NombreImmobilisationsMigreesParLot
        {
            get { return (int?)this["NombreImmobilisationsMigreesParLot"]; }
            set { this["NombreImmobilisationsMigreesParLot"] = value; }
        }
    }
}
