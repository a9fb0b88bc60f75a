/*
 * Declares an empty class that closes the generic service provider helper over
 * IBaseDeDonneesService.
 */
using System;

using Lanlavik.GC.GestCom;



namespace Lanlavik.GC.GestCom
{
    public class BaseDeDonneesServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IBaseDeDonneesService>
    {

    }
}
