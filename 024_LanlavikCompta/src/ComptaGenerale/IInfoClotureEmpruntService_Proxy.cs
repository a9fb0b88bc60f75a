using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#pragma warning disable
namespace Lanlavik.Compta.ComptaGenerale{
namespace Emprunt{
/// <summary>
/// Constructor arguments go unchanged to SingleChannelProxyBase, which supplies the channel call
/// and the call hooks.
/// </summary>
public class IInfoClotureEmpruntService_Proxy:SingleChannelProxyBase,IInfoClotureEmpruntService{
public IInfoClotureEmpruntService_Proxy(SingleChannelCaller caller,ServiceProvider serviceProvider,ClientContextBase clientContext):base(caller,serviceProvider,clientContext){
}
public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt EnregistrerInfoClotureEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt infoCloture,Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt.EnumCriteresEtendueInfoClotureEmprunt criteresEtendue,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("EnregistrerInfoClotureEmprunt");
try{
int _nbTry=0;while(true){try{
businessResult=null;
SingleChannelCallParameter _infoCloture_Parameter=new SingleChannelCallParameter(infoCloture,typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt),SingleChannelCallParameterModifier.None);
// The enum type lives in the nested ClotureEmprunt namespace rather than in Emprunt itself, so it
// is written out in full.
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt.EnumCriteresEtendueInfoClotureEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
object retVal=CallMethod(typeof(IInfoClotureEmpruntService),"EnregistrerInfoClotureEmprunt",new SingleChannelCallParameter[]{_infoCloture_Parameter,_criteresEtendue_Parameter,_businessResult_Parameter});
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
// A null return passes through the cast. A failed attempt is retried only while OnExceptionCall
// returns true; otherwise the exception is rethrown.
return (Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("EnregistrerInfoClotureEmprunt");
}
}
}
}
}
#pragma warning restore
