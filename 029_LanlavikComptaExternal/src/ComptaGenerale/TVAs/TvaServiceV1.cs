using Lanlavik.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.TVAs
{
	/// <summary>
	/// Version 1 of the VAT service keeps its signatures and hands every call to TvaServiceV2, so
	/// behaviour changes belong there.
	/// </summary>
	public class TvaServiceV1 : ServiceBase, ITvaServiceV1
	{
		public SimpleBusinessResultV2<List<TypeAssujetissementTvaV1>> ChargerListeTypeAssujetissementTva(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
		{
			// VAT liability types are loaded entirely by version 2, with the context passed
			// through unchanged.
			return new TvaServiceV2().ChargerListeTypeAssujetissementTva(context);
		}

		/// <summary>
		/// Méthode permettant de charger une liste de tva dossier
		/// </summary>
		/// <param name="context">Contexte d'appel</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <returns>Résultat de type SimpleBusinessResultV2 véhiculant une liste de Tva</returns>
		public SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Guid entrepriseId, Guid exerciceId)
		{
			// Only the company and the financial year are set; every other loading parameter keeps
			// its default.
			TVAParamV1 param = new TVAParamV1
			{
				EntrepriseId = entrepriseId,
				ExerciceId = exerciceId
			};
			return new TvaServiceV2().ChargerListeTVA(context, param);
		}

		/// <summary>
		/// Méthode permettant de charger une liste de tva dossier etalon
		/// </summary>
		/// <param name="context">Contexte d'appel</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <returns>Résultat de type SimpleBusinessResultV2 véhiculant une liste de Tva</returns>
		public SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVAsEtalon(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Guid entrepriseId)
		{
			// The reference list is loaded by company alone, with no financial year set.
			TVAParamV1 param = new TVAParamV1
			{
				EntrepriseId = entrepriseId
			};
			return new TvaServiceV2().ChargerListeTVAEtalon(context, param);
		}

		/// <summary>
		/// Méthode permettant de contrôler une tva spécifique
		/// </summary>
		/// <param name="contexte">Contexte</param>
		/// <param name="parametres">Paramètres d'entrée</param>
		/// <returns>Objet de retour</returns>
		public SimpleBusinessResultV2<RetourCtrlTvaV1> ControlerTva(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, CtrlTVAInteropParamV1 parametres)
		{
			return new TvaServiceV2().ControlerTva(contexte, parametres);
		}

		public SimpleBusinessResultV2<short> ControlerTvaBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, string code, string socie, short ctrlAutoModif)
		{
			// The code, company and automatic-modification flag are passed through as given; the
			// meaning of the returned short is set by version 2.
			return new TvaServiceV2().ControlerTvaBase(contexte, code, socie, ctrlAutoModif);
		}

		/// <summary>
		/// Méthode qui permet de charger une tva du dossier par rapport à son identifiant
		/// </summary>
		/// <param name="contexte">Contexte</param>
		/// <param name="tvaId">Identifiant de la tva</param>
		/// <param name="param">Paramètre pour le chargement TVAParamV1</param>
		/// <returns>Objet de retour</returns>
		public SimpleBusinessResultV2<TVAV1> ChargerTVADossierParId(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Guid tvaId, TVAParamV1 param)
		{
			// Version 2 takes the parameters before the VAT id, the reverse of this signature's
			// order.
			return new TvaServiceV2().ChargerTVAParId(contexte, param, tvaId);
		}

		/// <summary>
		/// Méthode qui permet de charger la fiche tva (en masse) de l'entreprise définie
		/// </summary>
		/// <param name="contexte">Contexte</param>
		/// <param name="param">Paramètre pour le chargement TVAParamV1</param>
		/// <returns>Objet de retour</returns>
		public SimpleBusinessResultV2<List<TVAV1>> ChargerListeTVADossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, TVAParamV1 param)
		{
			// Unlike ChargerListeTVAs, the caller supplies the whole parameter object, so any
			// field it sets reaches version 2.
			return new TvaServiceV2().ChargerListeTVA(contexte, param);
		}
	}
}
