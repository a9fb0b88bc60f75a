using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
	/// <summary>
	/// Liste des scenarios de declarations EDI traités dans IS Compta
	/// Ce sont les scenarios de la documentation d'Edificas : "Documentation_Standards_et_Description_des_Scenarios_v1.1.pdf".
	/// </summary>
	[EnumDescription("ReferenceResources.CO_COMMUN.ScenarioEdi")]
    public enum ScenarioEdi 
	{
		/// <summary>
		///  Scenario inconnu : scenario non traité.
		/// </summary>
		[EnumValueDescription("Inconnu")]
		Inconnu = 0,

		/// <summary>
		/// Scenario TDT vers PED
		/// </summary>
		[EnumValueDescription("TDTVersPED")]
		TDTVersPED = 1,

		/// <summary>
		/// Scenario ENT vers PED
		/// </summary>
		[EnumValueDescription("ENTVersPED")]
		ENTVersPED = 2,

		/// <summary>
		/// Scenario TPE vers PED
		/// </summary>
		[EnumValueDescription("TPEVersPED")]
		TPEVersPED = 3,

		/// <summary>
		/// Envoi au sein du cloud
		/// </summary>
		[EnumValueDescription("EnvoiSureCloud")]
		EnvoiSureCloud = 4,

		/// <summary>
		/// Envoi sécurisé depuis un poste local vers le cloud
		/// </summary>
		[EnumValueDescription("EnvoiSecuriseDepuisOnPremiseVersCloud")]
		EnvoiSecuriseDepuisOnPremiseVersCloud = 5,

		/// <summary>
		/// Envoi sécurisé du cloud vers le cloud
		/// </summary>
		[EnumValueDescription("EnvoiSecuriseDepuisCloudVersCloud")]
		EnvoiSecuriseDepuisCloudVersCloud = 6,

		/// <summary>
		/// Envoi sécurisé d'un poste local vers un poste local
		/// </summary>
		[EnumValueDescription("EnvoiSecuriseDepuisOnPremiseVersOnPremise")]
		EnvoiSecuriseDepuisOnPremiseVersOnPremise = 7
	}
}
