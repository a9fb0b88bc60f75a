using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
	/// <summary>
	/// Classe <c>AuditeurClientServiceProxy</c> 
	/// </summary>
	public class AuditeurClientServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IAuditeurClientService>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public AuditeurClientServiceProxy()
		{
		}

		#endregion
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public partial class AuthHeader
	{

		private string passwordField;

		private string loginField;

		private System.Xml.XmlAttribute[] anyAttrField;

		/// <remarks/>
		[XmlElementAttribute(Order = 0)]
		public string Password
		{
			get
			{
				return this.passwordField;
			}
			set
			{
				this.passwordField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 1)]
		public string Login
		{
			get
			{
				return this.loginField;
			}
			set
			{
				this.loginField = value;
			}
		}

		/// <remarks/>
		[XmlAnyAttributeAttribute()]
		public System.Xml.XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}
	}



	/// <remarks/>
	[System.SerializableAttribute()]
	[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public partial class cOperationResult
	{

		private bool isErrorField;

		private string sErrField;

		private int iErrField;

		/// <remarks/>
		[XmlElementAttribute(Order = 0)]
		public bool IsError
		{
			get
			{
				return this.isErrorField;
			}
			set
			{
				this.isErrorField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 1)]
		public string sErr
		{
			get
			{
				return this.sErrField;
			}
			set
			{
				this.sErrField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 2)]
		public int iErr
		{
			get
			{
				return this.iErrField;
			}
			set
			{
				this.iErrField = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public partial class Qualification
	{

		private string codeField;

		private string valeurField;

		/// <remarks/>
		[XmlElementAttribute(Order = 0)]
		public string Code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 1)]
		public string Valeur
		{
			get
			{
				return this.valeurField;
			}
			set
			{
				this.valeurField = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	[System.Runtime.Serialization.DataContractAttribute()]
	public partial class Audite
	{

		[System.Runtime.Serialization.DataMemberAttribute()]
		private System.Nullable<int> idAuditeField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private TypeProtection protectionField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private string idClientField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private string produitField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private string versionField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private string domaineField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private System.DateTime dateMAJField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		private Qualification[] qualifsField;

		/// <remarks/>
		[XmlElementAttribute(IsNullable = true, Order = 0)]
		public System.Nullable<int> IdAudite
		{
			get
			{
				return this.idAuditeField;
			}
			set
			{
				this.idAuditeField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 1)]
		public TypeProtection Protection
		{
			get
			{
				return this.protectionField;
			}
			set
			{
				this.protectionField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 2)]
		[Lanlavik.Data.Key()]
		public string IdClient
		{
			get
			{
				return this.idClientField;
			}
			set
			{
				this.idClientField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 3)]
		public string Produit
		{
			get
			{
				return this.produitField;
			}
			set
			{
				this.produitField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 4)]
		public string Version
		{
			get
			{
				return this.versionField;
			}
			set
			{
				this.versionField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 5)]
		public string Domaine
		{
			get
			{
				return this.domaineField;
			}
			set
			{
				this.domaineField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Order = 6)]
		public System.DateTime DateMAJ
		{
			get
			{
				return this.dateMAJField;
			}
			set
			{
				this.dateMAJField = value;
			}
		}

		/// <remarks/>
		[XmlArrayAttribute(Order = 7)]
		[Lanlavik.Data.Key()]
		public Qualification[] Qualifs
		{
			get
			{
				return this.qualifsField;
			}
			set
			{
				this.qualifsField = value;
			}
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName = "AuditeInsert", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public partial class AuditeInsertRequest
	{

		/// <remarks/>
		[MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
		public AuthHeader AuthHeader;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
		public Audite audite;

		/// <remarks/>
		public AuditeInsertRequest()
		{
		}

		/// <remarks/>
		public AuditeInsertRequest(AuthHeader AuthHeader, Audite audite)
		{
			this.AuthHeader = AuthHeader;
			this.audite = audite;
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName = "AuditeInsertResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public partial class AuditeInsertResponse
	{

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
		public cOperationResult AuditeInsertResult;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
		public Audite audite;

		/// <remarks/>
		public AuditeInsertResponse()
		{
		}

		/// <remarks/>
		public AuditeInsertResponse(cOperationResult AuditeInsertResult, Audite audite)
		{
			this.AuditeInsertResult = AuditeInsertResult;
			this.audite = audite;
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName = "GetAuditeurPourUnCodeUnProduitEtSesClients", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public partial class GetAuditeurPourUnCodeUnProduitEtSesClientsRequest
	{

		/// <remarks/>
		[MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
		public AuthHeader AuthHeader;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
		public string[] ListeClients;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
		public int prod;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
		public string code;

		/// <remarks/>
		public GetAuditeurPourUnCodeUnProduitEtSesClientsRequest()
		{
		}

		/// <remarks/>
		public GetAuditeurPourUnCodeUnProduitEtSesClientsRequest(AuthHeader AuthHeader, string[] ListeClients, int prod, string code)
		{
			this.AuthHeader = AuthHeader;
			this.ListeClients = ListeClients;
			this.prod = prod;
			this.code = code;
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName = "GetAuditeurPourUnCodeUnProduitEtSesClientsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public partial class GetAuditeurPourUnCodeUnProduitEtSesClientsResponse
	{

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
		public cOperationResult GetAuditeurPourUnCodeUnProduitEtSesClientsResult;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
		public System.Data.DataSet ListeInfosAuditeur;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
		public string erreur;

		/// <remarks/>
		public GetAuditeurPourUnCodeUnProduitEtSesClientsResponse()
		{
		}

		/// <remarks/>
		public GetAuditeurPourUnCodeUnProduitEtSesClientsResponse(cOperationResult GetAuditeurPourUnCodeUnProduitEtSesClientsResult, System.Data.DataSet ListeInfosAuditeur, string erreur)
		{
			this.GetAuditeurPourUnCodeUnProduitEtSesClientsResult = GetAuditeurPourUnCodeUnProduitEtSesClientsResult;
			this.ListeInfosAuditeur = ListeInfosAuditeur;
			this.erreur = erreur;
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName = "GetAuditeurRecupereDossier", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public partial class GetAuditeurRecupereDossierRequest
	{

		/// <remarks/>
		[MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
		public AuthHeader AuthHeader;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
		public string[] ListeClients;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
		public int prod;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
		public string code;

		/// <remarks/>
		public GetAuditeurRecupereDossierRequest()
		{
		}

		/// <remarks/>
		public GetAuditeurRecupereDossierRequest(AuthHeader AuthHeader, string[] ListeClients, int prod, string code)
		{
			this.AuthHeader = AuthHeader;
			this.ListeClients = ListeClients;
			this.prod = prod;
			this.code = code;
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName = "GetAuditeurRecupereDossierResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public partial class GetAuditeurRecupereDossierResponse
	{

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
		public cOperationResult GetAuditeurRecupereDossierResult;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
		public System.Data.DataSet ListeInfosAuditeur;

		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
		public string erreur;

		/// <remarks/>
		public GetAuditeurRecupereDossierResponse()
		{
		}

		/// <remarks/>
		public GetAuditeurRecupereDossierResponse(cOperationResult GetAuditeurRecupereDossierResult, System.Data.DataSet ListeInfosAuditeur, string erreur)
		{
			this.GetAuditeurRecupereDossierResult = GetAuditeurRecupereDossierResult;
			this.ListeInfosAuditeur = ListeInfosAuditeur;
			this.erreur = erreur;
		}
	}

	/// <remarks/>
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public partial class wsAuditeurSoapClient : System.ServiceModel.ClientBase<wsAuditeurSoapV12>, wsAuditeurSoapV12
	{

		/// <remarks/>
		public wsAuditeurSoapClient()
		{
		}

		/// <remarks/>
		public wsAuditeurSoapClient(string endpointConfigurationName) :
				base(endpointConfigurationName)
		{
		}

		/// <remarks/>
		public wsAuditeurSoapClient(string endpointConfigurationName, string remoteAddress) :
				base(endpointConfigurationName, remoteAddress)
		{
		}

		/// <remarks/>
		public wsAuditeurSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
				base(endpointConfigurationName, remoteAddress)
		{
		}

		/// <remarks/>
		public wsAuditeurSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
				base(binding, remoteAddress)
		{
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		AuditeInsertResponse wsAuditeurSoapV12.AuditeInsert(AuditeInsertRequest request)
		{
			return base.Channel.AuditeInsert(request);
		}

		/// <remarks/>
		public cOperationResult AuditeInsert(AuthHeader AuthHeader, ref Audite audite)
		{
			AuditeInsertRequest inValue = new AuditeInsertRequest();
			inValue.AuthHeader = AuthHeader;
			inValue.audite = audite;
			AuditeInsertResponse retVal = ((wsAuditeurSoapV12)(this)).AuditeInsert(inValue);
			audite = retVal.audite;
			return retVal.AuditeInsertResult;
		}

		/// <remarks/>
		public Task<AuditeInsertResponse> AuditeInsertAsync(AuditeInsertRequest request)
		{
			return base.Channel.AuditeInsertAsync(request);
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetAuditeurPourUnCodeUnProduitEtSesClientsResponse wsAuditeurSoapV12.GetAuditeurPourUnCodeUnProduitEtSesClients(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
		{
			return base.Channel.GetAuditeurPourUnCodeUnProduitEtSesClients(request);
		}

		/// <remarks/>
		public cOperationResult GetAuditeurPourUnCodeUnProduitEtSesClients(AuthHeader AuthHeader, string[] ListeClients, int prod, string code, out System.Data.DataSet ListeInfosAuditeur, out string erreur)
		{
			GetAuditeurPourUnCodeUnProduitEtSesClientsRequest inValue = new GetAuditeurPourUnCodeUnProduitEtSesClientsRequest();
			inValue.AuthHeader = AuthHeader;
			inValue.ListeClients = ListeClients;
			inValue.prod = prod;
			inValue.code = code;
			GetAuditeurPourUnCodeUnProduitEtSesClientsResponse retVal = ((wsAuditeurSoapV12)(this)).GetAuditeurPourUnCodeUnProduitEtSesClients(inValue);
			ListeInfosAuditeur = retVal.ListeInfosAuditeur;
			erreur = retVal.erreur;
			return retVal.GetAuditeurPourUnCodeUnProduitEtSesClientsResult;
		}

		/// <remarks/>
		public Task<GetAuditeurPourUnCodeUnProduitEtSesClientsResponse> GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(GetAuditeurPourUnCodeUnProduitEtSesClientsRequest request)
		{
			return base.Channel.GetAuditeurPourUnCodeUnProduitEtSesClientsAsync(request);
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetAuditeurRecupereDossierResponse wsAuditeurSoapV12.GetAuditeurRecupereDossier(GetAuditeurRecupereDossierRequest request)
		{
			return base.Channel.GetAuditeurRecupereDossier(request);
		}

		/// <remarks/>
		public cOperationResult GetAuditeurRecupereDossier(AuthHeader AuthHeader, string[] ListeClients, int prod, string code, out System.Data.DataSet ListeInfosAuditeur, out string erreur)
		{
			GetAuditeurRecupereDossierRequest inValue = new GetAuditeurRecupereDossierRequest();
			inValue.AuthHeader = AuthHeader;
			inValue.ListeClients = ListeClients;
			inValue.prod = prod;
			inValue.code = code;
			GetAuditeurRecupereDossierResponse retVal = ((wsAuditeurSoapV12)(this)).GetAuditeurRecupereDossier(inValue);
			ListeInfosAuditeur = retVal.ListeInfosAuditeur;
			erreur = retVal.erreur;
			return retVal.GetAuditeurRecupereDossierResult;
		}

		/// <remarks/>
		public Task<GetAuditeurRecupereDossierResponse> GetAuditeurRecupereDossierAsync(GetAuditeurRecupereDossierRequest request)
		{
			return base.Channel.GetAuditeurRecupereDossierAsync(request);
		}
	}

	/// <summary>
	/// Classe <c>wsAuditeurProxy</c> 
	/// </summary>
	public class wsAuditeurProxy : Lanlavik.ServiceModel.ServiceProviderHelper<wsAuditeurSoapV12>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public wsAuditeurProxy()
		{
		}

		#endregion
	}
}
