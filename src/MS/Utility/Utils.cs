using UnityEngine;

namespace MS.Utility
{
	public static class Utils
	{
		public static bool IsAmazonPlatform
		{
			get
			{
#if AMAZON_ADS
				return true;
#else
                return false;
#endif
            }
		}
		
		public static bool IsNetWorkAvailable()
		{
		    return (Application.internetReachability != NetworkReachability.NotReachable);
		}

	}
}
