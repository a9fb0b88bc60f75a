using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.CFGIP.General.Interop.Tiers;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.CFGIP.General.Interop.Droits
{
	/// <summary>Classe qui permet de communiquer avec le côté natif de IGES pour les services de la DLL Droits IGES.</summary>
	public class DroitsServiceInteropSender : NativeObjectBase
	{
		/// <summary>Constructeur de la classe.</summary>
		public DroitsServiceInteropSender()
		{
			// Binds this sender to the native receiver type loaded from the shared native DLL.
			InteropObject o = new InteropObject();
			
			o.TypeName = "TCfgiDroitsServiceInteropReceiver";
			o.DllName = NativeFormManagers.DllName;

			o.Load();

			this.SetNativeWorldConnector(o);
		}

		/// <summary>Synchroniser une liste d'utilisateurs avec la table colla.</summary>
		/// <param name="ajoutes">La liste des utilisateurs a ajouter.</param>
		/// <param name="modifies">La liste des utilisateurs a modifier.</param>
		/// <param name="supprimes">La liste des utilisateurs a supprimer.</param>
		public void SynchroniserTableColla(List<Utilisateur> ajoutes, List<Utilisateur> modifies, List<Utilisateur> supprimes, Dictionary<Guid, string> dicUtiPassword, out BusinessResult br)
		{
            // All three lists are filled before passwords are applied, since the lookups below
            // search them.
            SynchroUtilisateurInterop synchroUtilisateurInterop = new SynchroUtilisateurInterop();
            synchroUtilisateurInterop.Ajoutes = new List<UtilisateurInterop>();
			// The lists must not be null; an empty list simply sends an empty section.
			foreach (Utilisateur item in ajoutes)
				synchroUtilisateurInterop.Ajoutes.Add(UtilisateurToUtilisateurInterop(item));

            synchroUtilisateurInterop.Modifies = new List<UtilisateurInterop>();
			foreach (Utilisateur item in modifies)
				synchroUtilisateurInterop.Modifies.Add(UtilisateurToUtilisateurInterop(item));

            synchroUtilisateurInterop.Supprimes = new List<UtilisateurInterop>();
			foreach (Utilisateur item in supprimes)
				synchroUtilisateurInterop.Supprimes.Add(UtilisateurToUtilisateurInterop(item));

			//Si on a un dictionnaire d'infos sur les passwords à inserer on le parcourt et on met à jour la liste d'utilisateurs
			if (dicUtiPassword != null && dicUtiPassword.Count > 0)
			{
				// Each password is matched by Id, first in the added users, then in the modified
				// ones; deleted users never get one.
				foreach (KeyValuePair<Guid, string> item in dicUtiPassword)
				{
					//On recherche d'abord dans les ajoutes
					UtilisateurInterop uti = synchroUtilisateurInterop.Ajoutes.FirstOrDefault(delegate(UtilisateurInterop u) { return GuidHelper.IsEqual(u.Id, item.Key); });
					//Puis dans les modifiés
					if (uti == null)
					{
						uti = synchroUtilisateurInterop.Modifies.FirstOrDefault(delegate(UtilisateurInterop u) { return GuidHelper.IsEqual(u.Id, item.Key); });
					}
					// Ids not found in either list are ignored without error.
					if (uti != null)
					{
						uti.Password = item.Value;
						// UpdatePassword tells the native side to take this password; all other
						// users keep false and an empty password.
						uti.UpdatePassword = true;
					}
				}
			}

            string data = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(synchroUtilisateurInterop);

			// The native receiver must handle the "SYNCHRO_UTILISATEURS" command and the SOAP
			// layout of SynchroUtilisateurInterop.
			this.ExecuteToNativeWorld("SYNCHRO_UTILISATEURS", data, out br);
		}

		/// <summary>
		/// Identification must not be null here; each Application is cast by number to
		/// ApplicationInterop.
		/// </summary>
		private UtilisateurInterop UtilisateurToUtilisateurInterop(Utilisateur utilisateur)
		{
			UtilisateurInterop utilisateurInterop = new UtilisateurInterop()
				{
					Id = utilisateur.Id,
					Email = utilisateur.Identification.Email,
					Login = utilisateur.Identification.Login,
					Nom = utilisateur.Identification.Nom,
					Password = String.Empty,
					UpdatePassword = false,
					Prenom = utilisateur.Identification.Prenom
				};

			utilisateurInterop.Applications = new List<ApplicationInterop>();
			foreach (Common.Application item in utilisateur.Applications)
				utilisateurInterop.Applications.Add((ApplicationInterop)item);

			return utilisateurInterop;
		}
	}
}
