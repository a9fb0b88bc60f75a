using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Interop.Tiers;

namespace Lanlavik.CFGIP.General.Interop.Droits
{
	/// <summary>
	/// classe permettant de passer une collection de recopies via l interop container
	/// Attention si le nom des propriétés est modifié / modifier le côté natif
	/// </summary>
	[DataContract(Namespace = "")]
	public class RecopieDroitsCollectionContainer
	{	
		/// <summary>
		/// This name is read by the native side, so renaming it breaks deserialization there.
		/// </summary>
		[DataMember]
		public List<RecopieDroitsInterop> Items
		{
			get;
			set;
		}
	}

	/// <summary>
	/// classe permettant de passer une recopie de droit via l interop
	/// </summary>
	[DataContract(Namespace = "")]
	public class RecopieDroitsInterop
	{
		/// <summary>
		/// The Order values fix element order in the serialized data and must stay in step with the
		/// native side.
		/// </summary>
		[DataMember(Order = 1)]
		public string CodeDroitDest
		{
			get;
			set;
		}

		[DataMember(Order = 2)]
		public string CodeDroitSrc
		{
			get;
			set;
		}

		/// <summary>
		/// Holds the numeric value of Application, cast back on receipt.
		/// </summary>
		[DataMember(Order = 3)]
		public int ModuleApplicatifApplicationId
		{
			get;
			set;
		}

		[DataMember(Order = 4)]
		public string ModuleApplicatifCodeDest
		{
			get;
			set;
		}

		[DataMember(Order = 5)]
		public string ModuleApplicatifCodeSrc
		{
			get;
			set;
		}
	}

	/// <summary>Synchro des utilisateurs (Droits appliquatifs -> Portail).</summary>
	[DataContract(Namespace = "")]
	public class SynchroUtilisateurInterop
	{		
		/// <summary>
		/// liste des applications concernées par la synchro 
		/// Cette propriété permet de synchroniser les utilisateurs plusieurs applications à la fois pour éviter les problèmes de synchro
		/// </summary>
		[DataMember(Order = 4)]
		public List<ApplicationInterop> ApplicationsConcernees { get; set; }

		/// <summary>Les utilisateurs a ajouter.</summary>
		[DataMember(Order = 1)]
		public List<UtilisateurInterop> Ajoutes { get; set; }

		/// <summary>Les utilisateurs a modifier.</summary>
		[DataMember(Order = 2)]
		public List<UtilisateurInterop> Modifies { get; set; }

		/// <summary>Les utilisateurs a supprimer.</summary>
		[DataMember(Order = 3)]
		public List<UtilisateurInterop> Supprimes { get; set; }
	}

	/// <summary>Synchro des utilisateurs.</summary>
	[DataContract(Namespace = "")]
	public class UtilisateurInterop
	{
		/// <summary>Email de l'utilisateur.</summary>
		[DataMember(Order = 1)]
		public string Email { get; set; }

		/// <summary>Identifiant de l'utilisateur.</summary>
		[DataMember(Order = 2)]
		[Key]
		public Guid Id { get; set; }

		/// <summary>Login de l'utilisateur.</summary>
		[DataMember(Order = 3)]
		public string Login { get; set; }

		/// <summary>Nom de l'utilisateur.</summary>
		[DataMember(Order = 4)]
		public string Nom { get; set; }

		/// <summary>Mot de passe de l'utilisateur.</summary>
		[DataMember(Order = 5)]
		public string Password { get; set; }

		/// <summary>Prénom de l'utilisateur.</summary>
		[DataMember(Order = 6)]
		public string Prenom { get; set; }

		/// <summary>Booléen indiquant si le mot de passe doit être mis à jour ou non.</summary>
		[DataMember(Order = 7)]
		public bool UpdatePassword { get; set; }

		/// <summary>Les applications utilisateur.</summary>
		[DataMember(Order = 8)]
		public List<ApplicationInterop> Applications { get; set; }
	}
}
