/*
 * Dispatches named commands coming from the native side and answers through e.Result and
 * e.BusinessResult. Command names are matched case-insensitively. Unknown names leave e untouched.
 * Two of the rights commands set ClientContext.Current.DomainId to -1 for the duration of the
 * service call and restore it in a finally block. Interop user and application data is converted
 * into domain types before the services are called. For the rights and user commands,
 * e.BusinessResult is only assigned when the service reports a failure; on success it is left as
 * it was.
 */
using System;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Security;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Interop.Tiers;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.CFGIP.General.Interop.Droits
{
	/// <summary>Classe qui permet de capter les appels interop natifs pour les services de la DLL Droits IGES.</summary>
	public class DroitsServiceInterop : NativeObjectBase
	{
		/// <summary>Méthode de captation des appels interop.</summary>
		/// <param name="sender">L'objet source de l'appel.</param>
		/// <param name="e">Les paramètres d'appel.</param>
		protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
		{
            // OrdinalIgnoreCase means "hashpassword" or "HASHPASSWORD" reach this branch too.
            if (String.Equals(e.Command, "HashPassword", StringComparison.OrdinalIgnoreCase))
            {
                // Null arguments are treated as an empty string. The text is passed through
                // CryptPassword and then EncodePassword, and the result is returned as e.Result.
                e.Result = PasswordHelper.EncodePassword(
                    PasswordHelper.CryptPassword(e.Arguments ?? String.Empty));
                e.BusinessResult = new BusinessResult();
            }
            else if (String.Equals(e.Command, "MiseEnCoherenceDroits", StringComparison.OrdinalIgnoreCase))
			{
                BusinessResult businessResult;
                
                // The current domain id is saved so the finally block can put it back even when
                // the service throws or the failure branch returns early.
                int defaultClientId = ClientContext.Current.DomainId;
                ClientContext.Current.DomainId = -1;
                try
                {
					ServiceProviderHelper<IParametresDroitsService>.Instance.MiseEnCoherenceDroits(
						EnumHelper.GetValueOfEnum<Application>(e.Arguments), out businessResult);

                    if (!businessResult.IsSuccess)
                    {
						//On sort en erreur
						e.BusinessResult = businessResult;
						// Returning here still runs the finally block, so the domain id is
						// restored before the method exits.
						return;
					}
                }
                finally
                {
                    ClientContext.Current.DomainId = defaultClientId;
                }
            }
			else if (String.Equals(e.Command, "RecopieDroitsFonctionnalite", StringComparison.OrdinalIgnoreCase))
			{
                BusinessResult businessResult = null;
                RecopieDroitsCollectionContainer coll;
                // e.Arguments holds a SOAP-serialized RecopieDroitsCollectionContainer; its Items
                // list is read right after, so it must be present.
                SoapFormater.DeserializeString<RecopieDroitsCollectionContainer>(e.Arguments, out coll);

                System.Collections.Generic.List<RecopieDroits> collRecopies =
                    new System.Collections.Generic.List<RecopieDroits>();

                foreach (RecopieDroitsInterop item in coll.Items)
				{
					RecopieDroits uneRecopie = new RecopieDroits();

					uneRecopie.CodeDroitDest = item.CodeDroitDest;
					uneRecopie.CodeDroitSrc = item.CodeDroitSrc;
					uneRecopie.ModuleApplicatifApplicationId =
                        (Application)item.ModuleApplicatifApplicationId;
					uneRecopie.ModuleApplicatifCodeDest = item.ModuleApplicatifCodeDest;
					uneRecopie.ModuleApplicatifCodeSrc = item.ModuleApplicatifCodeSrc;

					collRecopies.Add(uneRecopie);
				}

                // Same save, set to -1 and restore pattern as in MiseEnCoherenceDroits, so the
                // copy runs with DomainId at -1.
                int defaultClientId = ClientContext.Current.DomainId;
                ClientContext.Current.DomainId = -1;
                try
                {
                    ServiceProviderHelper<IParametresDroitsService>.Instance.CopierDroits(collRecopies, out businessResult);

                    if (!businessResult.IsSuccess)
                    {
						//On sort en erreur
						e.BusinessResult = businessResult;
						return;
					}
				}
                finally
                {
                    ClientContext.Current.DomainId = defaultClientId;
                }
			}
			else if (String.Equals(e.Command, "EnregistrerListeUtilisateurs", StringComparison.OrdinalIgnoreCase))
			{
                BusinessResult businessResult = null;
                SynchroUtilisateurInterop synhcroUtilisateurInterop;
                // The first entry of ApplicationsConcernees seeds the combined application value,
                // so that list needs at least one item; an empty list throws
                // ArgumentOutOfRangeException on the index.
                SoapFormater.DeserializeString<SynchroUtilisateurInterop>(e.Arguments, out synhcroUtilisateurInterop);
                //Récupération des ApplicationID
                Application defaultApp = TransformerApplicationInteropEnApplication(synhcroUtilisateurInterop.ApplicationsConcernees[0]);
                // The remaining applications are OR-ed in, e.g. TortaLia and BellatroPaye give one
                // value carrying both flags.
                for (int i = 1; i < synhcroUtilisateurInterop.ApplicationsConcernees.Count; ++i)													
                    defaultApp |= TransformerApplicationInteropEnApplication(synhcroUtilisateurInterop.ApplicationsConcernees[i]);

                // Each added user is rebuilt with its identification fields and its applications
                // mapped one by one; the interop Password and UpdatePassword values are not
                // carried over.
                var ajoute = new System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>();
                foreach (UtilisateurInterop item in synhcroUtilisateurInterop.Ajoutes)
                {
                    Utilisateur utilisateur = new Utilisateur();
                    utilisateur.Id = item.Id;
                    utilisateur.Identification = new IdentificationUtilisateur()
                        {
                            Email = item.Email,
                            Login = item.Login,
                            Nom = item.Nom,
                            Prenom = item.Prenom                            
                        };

                    utilisateur.Applications = new System.Collections.Generic.List<Application>();
                    foreach (ApplicationInterop application in item.Applications)
                    {
                        utilisateur.Applications.Add(TransformerApplicationInteropEnApplication(application));
                    }
                    ajoute.Add(utilisateur);
                }

                // Modified users are converted exactly as the added ones are.
                var modifie = new System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>();
                foreach (UtilisateurInterop item in synhcroUtilisateurInterop.Modifies)
                {
                    Utilisateur utilisateur = new Utilisateur();
                    utilisateur.Id = item.Id;
                    utilisateur.Identification = new IdentificationUtilisateur()
                        {
                            Email = item.Email,
                            Login = item.Login,
                            Nom = item.Nom,
                            Prenom = item.Prenom
                        };

                    utilisateur.Applications = new System.Collections.Generic.List<Application>();
                    foreach (ApplicationInterop application in item.Applications)
                    {
                        utilisateur.Applications.Add(TransformerApplicationInteropEnApplication(application));
                    }
                    modifie.Add(utilisateur);
                }

                // Only the Id of each deleted user is sent to the service.
                var supprime = new System.Collections.Generic.List<System.Guid>();
                foreach (UtilisateurInterop item in synhcroUtilisateurInterop.Supprimes)
                {
                    supprime.Add(item.Id);
                }
				// All three lists and the OR-ed application value go to the service in a single
				// call, with ContenuUtilisateur.Tout.
				ServiceProviderHelper<IUtilisateursService>.Instance.EnregistrerListeUtilisateurs(
					ajoute, modifie, supprime, defaultApp, ContenuUtilisateur.Tout, out businessResult);

				if (!businessResult.IsSuccess)
				{
					//On sort en erreur
					e.BusinessResult = businessResult;
					return;
				}
			}
            else if (String.Equals(e.Command, "MotPasseIdentiques", StringComparison.OrdinalIgnoreCase))
            {
                // A new BusinessResult is always assigned here, so the comparison outcome is
                // carried only by e.Result, which is "true" on a match and "erreur" otherwise.
                e.BusinessResult = new BusinessResult();
                MotPasseIdentiquesInterop motPassInterop =
                    SerializeHelper.Deserialize<MotPasseIdentiquesInterop>(e.Arguments);
                // Password1 arrives in plain form and is passed through CryptPassword first, then
                // checked against HashPassword2, which is already in hashed form.
                if (PasswordHelper.CheckPassword(PasswordHelper.CryptPassword(motPassInterop.Password1),
                    motPassInterop.HashPassword2))
                {
                    e.Result = "true";
                }
                else
                    e.Result = "erreur";
            }
            else if (String.Equals(e.Command, "GenerateExpirationDateHash", StringComparison.OrdinalIgnoreCase))
            {
                // Arguments must be "login;date". Example: "abc;x" fails the date parse and
                // "a;b;c" has three parts, so both give "erreur". A login that contains ';' is
                // also rejected.
                string[] args = e.Arguments.Split(';');
                DateTime expirationDate;
                // DateTime.TryParse uses the current culture, so the date text must follow that
                // culture's format.
                if (args.Length != 2 || !DateTime.TryParse(args[1], out expirationDate))
                {
                    e.Result = "erreur";
                }
                else
                {
                    string login = args[0];
                    UserPasswordExpirationInfo passwordExpirationInfo =
                        UserDirectoryBase.GenerateNewPasswordExpirationInfo(
                            Guid.Empty, login, expirationDate);

                    e.Result = passwordExpirationInfo.ExpirationDateControl;
                }
                // This is set in both branches, so a bad argument is signalled only through the
                // "erreur" result.
                e.BusinessResult = new BusinessResult();
            }
		}

        /// <summary>
        /// Maps the interop enum to Application; any value not listed falls back to IXLEFEN.
        /// </summary>
        private Application TransformerApplicationInteropEnApplication(ApplicationInterop applicationInterop)
        {
            switch (applicationInterop)
            {
                case ApplicationInterop.Tortalia:
                    return Application.Tortalia;
                // CalreLix maps to BellatroGP; the two names differ between the interop enum and
                // Application.
                case ApplicationInterop.CalreLix:
                    return Application.CalreLix;
                case ApplicationInterop.Isafact:
                    return Application.Isafact;
                case ApplicationInterop.Isapaye:
                    return Application.Isapaye;
                // IXLEFEN gives Application.CFGIP, the same value as the default branch, so
                // unknown interop values also become CFGIP.
                case ApplicationInterop.IXLEFEN:
                    return Application.CFGIP;
                default:
                    return Application.CFGIP;
            }
        }
	}
}
