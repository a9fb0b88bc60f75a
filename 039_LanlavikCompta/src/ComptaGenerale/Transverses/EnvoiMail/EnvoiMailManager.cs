using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Compta.EnvoiMail;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
	/// <summary>Interface simplifiée de gestion des envois mail à afficher à l'utilisateur</summary>
	public class EnvoiMailManager : EnvoiMailModule, IEnvoiDossierMailManager
	{
		#region Propriétés

		/// <summary>Envoi de mail mis à disposition de l'utilisateur</summary>
		protected EnvoiMailUI Mail
		{
			get; set;
		}

		/// <summary>Paramètres liés à l'envoi de mail</summary>
		private MessagingParameter ParametreMail { get; set; }

		#endregion Propriétés

		#region Constructeurs

		/// <summary>Constructeur</summary>
		public EnvoiMailManager()
		{
			this.Mail = new EnvoiMailUI();
		}

		#endregion Constructeurs

		#region Méthodes

		/// <summary>Ouvre la fenêtre de saisie du message, les destinataires, les pièces jointes sont gérés dans cette fenêtre</summary>
		/// <returns>Propage les erreurs lors de la récupération de la fiche utilisateur</returns>
		public BusinessResult<Message> OuvrirFenetreEnvoiMail()
		{
			this.Mail.Message = new Message(new Sender());
			return this.OuvertureFenetre( false );
		}

		/// <summary>Ouvre la fenêtre de saisie du message, les destinataires, les pièces jointes sont gérés dans cette fenêtre</summary>
		/// <param name="email">Message déjà renseigné</param>
		/// <returns>Propage les erreurs lors de la récupération de la fiche utilisateur</returns>
		public BusinessResult<Message> OuvrirFenetreEnvoiMail(Message email)
		{
			// A message without a sender cannot take the prefilled sender address, so a blank
			// message is opened instead and the supplied content is dropped.
			if( email == null || email.Sender == null )
				return this.OuvrirFenetreEnvoiMail();

			this.Mail.Message = email;
			// Default addresses are requested only when the supplied message has no recipient, so
			// an explicit recipient list is left untouched.
			return this.OuvertureFenetre( email.To.IsNullOrEmpty() );
		}

		/// <summary>Ouvre la fenêtre de saisie du message, avec un seul destinataire forcé</summary>
		/// <param name="destinataire">Destinataire unique du message</param>
		/// <returns>Propage les erreurs lors de la récupération de la fiche utilisateur</returns>
		public BusinessResult<Message> OuvrirFenetreEnvoiMail(Receiver destinataire)
		{
			if( destinataire == null )
				return this.OuvrirFenetreEnvoiMail();

			this.Mail.Message = new Message(new Sender());
			this.Mail.Message.To.Add(destinataire);
			return this.OuvertureFenetre( false );
		}

		/// <summary>Ouvre la fenêtre de saisie du message, avec une liste de pièces jointes pré renseignée</summary>
		/// <param name="piecesJointes">Liste des chemins complets des pièces jointes</param>
		/// <param name="estDestinataireParDefautVide">Indique si la liste des destinataires par défaut est vide ou non</param>
		/// <returns>Propage les erreurs lors de la récupération de la fiche utilisateur</returns>
		public BusinessResult<Message> OuvrirFenetreEnvoiMail(IEnumerable<string> piecesJointes, bool estDestinataireParDefautVide)
		{
			// An empty or null list falls back to a blank message, ignoring
			// estDestinataireParDefautVide.
			if( piecesJointes == null || !piecesJointes.HasElement() )
				return this.OuvrirFenetreEnvoiMail();

			this.Mail.Message = new Message(new Sender());
			foreach( string pieceJointe in piecesJointes )
				this.Mail.Message.Attachment.Add(new MessageAttachment { Label = Path.GetFileName(pieceJointe), Path = pieceJointe });

			// The flag is inverted: default recipients are filled in only when the caller says the
			// default list is not empty.
			return this.OuvertureFenetre( !estDestinataireParDefautVide );
		}

		/// <summary>Ouvre la fenêtre de saisie du message, avec la liste des destinataires pré renseigné et modifiable</summary>
		/// <param name="listeDestinataire">Liste des destinataires pré renseigné</param>
		/// <returns>Propage les erreurs lors de la récupération de la fiche utilisateur</returns>
		public BusinessResult<Message> OuvrirFenetreEnvoiMail(IEnumerable<Guid> listeDestinataire)
		{
			if( listeDestinataire == null || !listeDestinataire.HasElement() )
				return this.OuvrirFenetreEnvoiMail();

			this.Mail.Message = new Message(new Sender());
			// The recipients are passed as third-party identifiers for the window to resolve, and
			// default addresses are always requested.
			this.Mail.IdTiers = listeDestinataire;
			return this.OuvertureFenetre( true );
		}

		/// <summary>Ouvre la fenêtre de saisie du message pour l'envoi du dossier et pré renseigne le destinataire avec la liste des pièces jointes</summary>
		/// <param name="support">Indique si le destinataire par défaut est le support</param>
		/// <returns>Erreurs lors de la création du mail</returns>
		public BusinessResult<Message> OuvrirFenetreEnvoiDossierMail(bool support)
		{
			BusinessResult<Message> result = new BusinessResult<Message>();

			string codeDossierCourant = EntreeComptaUIContext.DefaultContext.CodeDossier;
			// Without a current file there is nothing to back up; an empty successful result is
			// returned and no window is opened.
			if( string.IsNullOrWhiteSpace(codeDossierCourant) )
				return result;

			Mail.Message = new Message(new Sender());
			Message messagecourant = Mail.Message;

			// The support address is prefilled only in the Hebdomadaire mode; in other modes the
			// file is sent with no recipient unless OuvertureFenetre adds one.
			if( support && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Hebdomadaire )
			{
				Receiver receiver = new Receiver();
				receiver.EMail = ApplicationResources.Instance.GetString( "ComptaGenerale.Transverses.EnvoiMail.EnvoiMailManager.AdresseMailSLIndiv" );
				messagecourant.To.Add(receiver);
			}

			BusinessResult<FileInfo> fichierSvg = CreerSvgDossier(codeDossierCourant);
			result.Merge(fichierSvg);
			// Without a backup file nothing is shown to the user and the result carries only the
			// backup errors, with no Value.
			if( fichierSvg.IsSuccess && fichierSvg.Value != null)
			{
				FileInfo fi = fichierSvg.Value;
				messagecourant.Attachment.Add( new MessageAttachment { Label = fi.Name, Path = fi.FullName } );
				messagecourant.Title = ApplicationResources.Instance.GetString( "ComptaGenerale.Transverses.EnvoiMail.EnvoiMailManager.ObjetMail", codeDossierCourant );
				// The body is stamped with the current local time; the client and version details
				// are appended afterwards, so this order must be kept.
				messagecourant.ContentText = ApplicationResources.Instance.GetString( "ComptaGenerale.Transverses.EnvoiMail.EnvoiMailManager.CorpsMail", DateTime.Now );
				RenseignerInfoComplementaires( messagecourant );

				BusinessResult<Message> envoi = this.OuvertureFenetre( false );
				result.Merge(envoi);
				result.Value = envoi.Value;
				// The backup file is deleted once the mail window returns, so the attachment path
				// only has to stay valid while the window is open; if the window throws, the file
				// is left on disk.
				fi.Delete();
			}
			return result;
		}

		/// <summary>Ouvre la fenêtre de saisie du message, avec une liste des destinataires pré renseigné et modifiable</summary>
		/// <param name="adresseParDefaut">Indique si les adresses par défaut doivent être renseignées</param>
		private BusinessResult<Message> OuvertureFenetre(bool adresseParDefaut)
		{
			BusinessResult<Message> result = new BusinessResult<Message>();

			// Every window opened here is interactive and shows all third parties in the address
			// book, regardless of earlier settings on Mail.
			this.Mail.EnvoiSilencieux = false;
			this.Mail.VoirTousTiers = true;

			// Settings are read once per manager and kept; a read failure stops the window from
			// opening, whereas a successful read that returns no value leaves ParametreMail null
			// and continues.
			if( this.ParametreMail == null )
			{
				result.Merge(this.RecuperationParametreEnvoiMail());
				if( !result.IsSuccess )
					return result;
			}
			if( string.IsNullOrWhiteSpace(Mail.Message.Sender.EMail))
			{
				BusinessResult<string> adresseMailExpediteur = this.RecupereAdresseMailExpediteur();
				result.Merge( adresseMailExpediteur );
				if( adresseMailExpediteur.IsSuccess && adresseMailExpediteur.Value != null )
					Mail.Message.Sender.EMail = adresseMailExpediteur.Value;
			}
			// The default recipient from the company record is added only in the Mensuel mode and
			// only when the caller asks for it.
			if( ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Mensuel && adresseParDefaut )
			{
				Receiver destinataire = this.RecupereAdresseMailDestinataire();
				if( destinataire != null )
				{
					ReceiverCollection listeDestinataireExistant = Mail.Message.To;
					bool ajouter = true;
					foreach( Receiver receiver in  listeDestinataireExistant)
					{
						if( string.Equals( receiver.EMail, destinataire.EMail ) )
							ajouter = false;
					}
					if( ajouter )
					{
						// The default recipient replaces every existing recipient rather than
						// being appended, and only when its address is not already in To; the
						// comparison is ordinal and case-sensitive, so "A@x" and "a@x" count as
						// different and the list is still cleared.
						Mail.Message.To.Clear();
						Mail.Message.To.Add(destinataire);
					}
				}
			}

			// Recipients without an identifier get a fresh Guid so each entry in To, CarbonCopy
			// and BlindCarbonCopy is distinct before the window is shown; entries that already
			// have one keep it.
			foreach( Receiver destinataire in Mail.Message.To.Concat( Mail.Message.CarbonCopy ).Concat( Mail.Message.BlindCarbonCopy ).Where( dest => dest.Id.Equals( Guid.Empty ) ) )
			{
				destinataire.Id = Guid.NewGuid();
			}

			BusinessResult<Message> result2 = base.EnvoyerMail(Mail, SendMode.Custom);
			result.Merge(result2);
			
			if( result2.IsSuccess )
				result.Value = result2.Value;
			return result;
		}
			
		/// <summary>Récupère l’adresse mail de l’utilisateur qui effectue l’envoi pour préremplir l’adresse en expéditeur</summary>
		/// <returns>Erreurs lors de l'appel du service</returns>
		private BusinessResult<string> RecupereAdresseMailExpediteur()
		{
			BusinessResult<string> result = new BusinessResult<string>();
			BusinessResult<Utilisateur> utilisateur = ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateur(ClientContext.Current.AuthenticatedUser.Id, ContenuUtilisateur.Identification);
			result.Merge( utilisateur );
			// The user's own address is used as sender only when the mail settings use TLS;
			// otherwise, or if the user has no address, the account address of the file's mail
			// settings is used instead.
			if( result.IsSuccess && !String.IsNullOrEmpty(utilisateur?.Value?.Identification?.Email) && ParametreMail?.SecurityType == SecurityType.TLS)
			{
				result.Value = utilisateur.Value.Identification.Email;
			}
			else
			{
				// ParametreMail can still be null here when an earlier read succeeded without
				// returning settings, so it is read again before falling back to the account
				// address.
				if( ParametreMail == null )
					result.Merge( RecuperationParametreEnvoiMail() );
				if( ParametreMail != null && !String.IsNullOrWhiteSpace(ParametreMail.AccountAddress) )
					result.Value = ParametreMail.AccountAddress;
			}
			return result;
		}

		/// <summary>Récupère l’adresse mail destinataire à mettre par défaut à partir de {Email} de la fiche entité du dossier courant</summary>
		/// <returns>Null si aucune adresse récupérée</returns>
		private Receiver RecupereAdresseMailDestinataire()
		{
			Receiver receiver = null;
			Entreprise entreprise = this.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description).Entreprise;
			if( !String.IsNullOrWhiteSpace(entreprise?.Coordonnees?.Email))
			{
				receiver = new Receiver();
				receiver.EMail = entreprise.Coordonnees.Email;
			}
			return receiver;
		}

		/// <summary>Parametre la lecture du carnetd d'adresses pour afficher les tiers de l'entreprise courante et les collaborateurs de l'entrée comptable</summary>
		/// <returns>Critères de lecture du carnet d'adresses</returns>
		public override CriteresListeCarnetAdresses ConstruitCritereCarnetAdresse()
		{
			return new CriteresListeCarnetAdresses()
			{
				CollaborateurEntree = EntreeComptaUIContext.DefaultContext.UtilisateurId,
				ListeTiers = new List<Guid>() { EntreeComptaUIContext.DefaultContext.DossierId}
			};
		}

		/// <summary>Récupère les paramètres liés à l'envoi de mail du dossier courant</summary>
		/// <returns>Erreur si impossible de récupérer les paramètres enregistrés</returns>
		private BusinessResult<MessagingParameter> RecuperationParametreEnvoiMail()
		{
			Guid entite =  this.InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description).DossierCourant.Id;
			BusinessResult<MessagingParameter> lireParametreEnvoiMail = this.InstanceFor<ParametreEnvoiMailDataProvider>(ParametreEnvoiMailDataProvider.DefaultDescription).LireParametreEnvoiMail(entite);
			if( lireParametreEnvoiMail.IsSuccess && lireParametreEnvoiMail.Value != null )
				ParametreMail = lireParametreEnvoiMail.Value;
			return lireParametreEnvoiMail;
		}

		/// <summary>Retourne l'identifiant des parametrages mail utilisateur</summary>
		/// <param name="parametre">Identifiant du parametrage mail</param>
		/// <returns>Identifiant des parametrages mail</returns>
		public override BusinessResult<Collection<Guid>> ObtenirParametragesMailUtilisateurIds(out Guid parametre)
		{
			BusinessResult<Collection<Guid>> result = new BusinessResult<Collection<Guid>>();
			if( ParametreMail == null )
			{
				BusinessResult<MessagingParameter> lireParametreEnvoiMail = RecuperationParametreEnvoiMail();
				result.Merge(lireParametreEnvoiMail);
			}
			if( result.IsSuccess && ParametreMail != null )
			{
				// ParametreMail is checked here since a successful read may return no value.
				parametre = this.ParametreMail.Id;
				result.Value = new Collection<Guid>() { ParametreMail.Id};
			}
			else
			{
				parametre = Guid.Empty;
			}
			return result;
		}

		/// <summary>Crée la sauvegarde du dossier pour le pièce jointe</summary>
		/// <param name="codeDossier">Code du dossier courant</param>
		/// <returns>Errreur lors de la créatioin fichier</returns>
		static private BusinessResult<FileInfo> CreerSvgDossier(string codeDossier)
		{
			BusinessResult<FileInfo> result = new BusinessResult<FileInfo>();
			BusinessResult<string> repertoire = ServiceProviderHelper<ISauvegardeService>.Instance.DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde.Compta, ApplicationHelper.ObtenirRepertoireDossiers());
			result.Merge(repertoire);
			if( repertoire.IsSuccess && !String.IsNullOrWhiteSpace(repertoire.Value))
			{
				// The backup is written to the automatic backup folder of the accounting module.
				BusinessResult<FileInfo> sauvegarde = SauvegardeHelper.CreerSauvegardeDossier(codeDossier, repertoire.Value, true, false);
				result.Merge(sauvegarde);
				result.Value = sauvegarde.Value;
			}
			return result;
		}

		/// <summary>Complète le corps du mail</summary>
		/// <param name="messagecourant">Mail préremplie</param>
		static private void RenseignerInfoComplementaires(Message messagecourant)
		{
			ClientContext context = ClientContext.Current;
			Assembly assembly = Assembly.GetExecutingAssembly();

			// The order of these values must match the placeholders of the InfoComplementaires
			// resource string; the version is that of the assembly containing this class.
			object[] args = new object[] { context.ClientId, context.DomainId, context.InstalledLicence.ApplicationName, assembly.GetName().Version.ToString(), context.RadicalApplication };
			messagecourant.ContentText += ApplicationResources.Instance.GetString( "ComptaGenerale.Transverses.EnvoiMail.EnvoiMailManager.InfoComplementaires", args );
		}
		#endregion Méthodes

		#region Données

		/// <summary>Description par défaut du manager de la fenêtre d'envoi de mail</summary>
		public static readonly ObjectDescription<EnvoiMailManager> DefaultDescription = new ObjectDescription<EnvoiMailManager>(ObjectScope.Context);
		#endregion Données
	}
}
