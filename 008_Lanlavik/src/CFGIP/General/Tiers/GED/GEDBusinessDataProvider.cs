namespace Lanlavik.CFGIP.General.Tiers.GED
{
    using Lanlavik.CFGIP;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;


    /// <summary>
    ///DataProvider client pour les classes de services de la GED. Le comportement du client est quasi
    /// null. 
    /// </summary>
    public class GEDBusinessDataProvider :
        GEDBusinessDataProvider<GEDBusinessDataProvider>
    {
    }
}
