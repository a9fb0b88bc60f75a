using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les propriétés de la branche.
	/// </summary>
	[DataContract()]
	public class BrancheCaracteristiquesProprietes
	{
		/// <summary>
		/// Obtient ou définit le mode actulisation automatique.
		/// </summary>
		[DataMember()]
		public bool ActuAuto { get; set; }

		/// <summary>
		/// Obtient ou définit le commentaire lors des actualisation automatique.
		/// </summary>
		[DataMember()]
		public string CommentaireAuto { get; set; }

		/// <summary>
		/// Obtient ou définit la couleur de la branche dans la liste de travail.
		/// </summary>
		[DataMember()]
		public string Couleur { get; set; }

		/// <summary>
		/// Obtient ou définit si la branche est active.
		/// </summary>
		[DataMember()]
		public bool EstActif { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation des conditions de visas automatiques.
		/// </summary>
		[DataMember()]
		public bool EstActifCondiVisaAuto { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation des conditions de visas manuels.
		/// </summary>
		[DataMember()]
		public bool EstActifCondiVisaManuel { get; set; }

		/// <summary>
		/// Each flag below is a separate data member, so renaming one changes the serialized name
		/// both sides expect.
		/// </summary>
		[DataMember()]
		public bool EstActifCtrlBloquant { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de contrôle de cohérence.
		/// </summary>
		[DataMember()]
		public bool EstActifCtrlCoherence { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation des commentaires.
		/// </summary>
		[DataMember()]
		public bool EstActifInhiberSaisieCommentaires { get; set; }

		[DataMember()]
		public bool EstActifPrendreCptOrhpelin { get; set; }

		[DataMember()]
		public bool EstActifVisaManuelInterdit { get; set; }

		[DataMember()]
		public bool EstActifVoirTousCpt { get; set; }

		/// <summary>
		/// Kept apart from the worksheet's own EstNonImprimable in BrancheFeuilTrvProp; nothing
		/// here keeps the two in step.
		/// </summary>
		[DataMember()]
		public bool EstNonImprimable { get; set; }

		[DataMember()]
		public bool EstSupervision { get; set; }

		/// <summary>
		/// The before and after balance imports are independent flags, so both can be true at once.
		/// </summary>
		[DataMember()]
		public bool ImportBalanceApresActu { get; set; }

		[DataMember()]
		public bool ImportBalanceAvantActu { get; set; }

		[DataMember()]
		public bool ImportGLAuto { get; set; }

		[DataMember()]
		public bool ReprisePeriodePrecedente { get; set; }

		/// <summary>
		/// Nullable, so null leaves the minimum collaborator level unset rather than forcing a
		/// default value.
		/// </summary>
		[DataMember()]
		public EnumNiveauCollaborateurMinimum? NiveauCollaborateurMinimum { get; set; }
	}
}
