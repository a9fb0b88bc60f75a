using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
	/// <summary>
	/// Enumération décrivant les types de procédures EDI.
	/// </summary>
	[EnumDescription("ReferenceResources.CO_COMMUN.ProcedureEdi")]
    public enum ProcedureEdi 
	{
		/// <summary>
		///  Type de procédure inconnue : scénario non traité.
		/// </summary>
		[EnumValueDescription("Inconnu")]
		Inconnu = 0,

		/// <summary>
		/// Type de procedure d'échanges des Demandes de Validation d’un Accord d’Echange TDFC
		/// </summary>
		[EnumValueDescription("TDFC")]
        TDFC = 1,
	}
}
