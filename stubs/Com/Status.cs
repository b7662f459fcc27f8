// Stand-in for Google Play services' Status class, named only by the plug-in's own Result: a declaration.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
}
