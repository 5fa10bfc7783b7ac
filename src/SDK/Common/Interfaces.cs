/*
 * Callback and client contracts for an SDK: listeners get finish, error, load and dismiss
 * notifications, while interstitial and banner clients load, show and hide ads.
 */
namespace SDK.Common
{
	internal interface ISDKListener
	{
		void onFinish(int intfinish, string str);
		void onError(string str);
		
	}

	internal interface IAdListener
	{
		void onLoaded(string param);
		void onError(string param, string error);
		void onDismissed(string param);
	}
	
	internal interface IntertitialAdClient
	{
		void setAdListener();
		void loadAds(string param);
		void loadAds();
		void loadAndShowAds(string param);
		void showAds(string param);
		void showAds();
		void showTest(string str);
		void addDeviceTest(string str);
	}
	
	internal interface BannerAdClient
	{
		void showBanner(int position);
		void hideBanner();
	}
}
