// Stand-in for the Google Play Services Java binding's Status type (Com.Google.Android.Gms.Common.Api),
// which only the game's own binding interface Result names.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
}
