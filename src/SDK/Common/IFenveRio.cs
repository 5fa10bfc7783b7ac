/*
 * Declares three interface contracts: a general SDK client for startup, tracking, app exit, exit
 * ads and default ad settings; a client for rewarded video ads; and a listener that receives
 * rewarded-ad outcomes.
 */
using System;
using UnityEngine;

namespace SDK.Common
{
    interface SDKClient
    {
        void startSDK();
		void tracking(string s1 , string s2);
		void exitApp();
		void showTest (string str);
		void showExitAds();
		void loadExitAds();
		bool isExitAdLoaded ();
        string getMoreApp();
        void setDefaultAds(String param, String type, String idads, int first , int next, int freAds , int freBottomAds , int back , int color);
		/// <summary>
		/// Same parameters as setDefaultAds except for the leading param string.
		/// </summary>
		void setDefaultAdsAllParam(String type, String idads, int first , int next, int freAds , int freBottomAds , int back , int color);
	}

    interface RewardedAdClient
	{
		void setRewardedVideoListener ();
		string getRewardedAdsInfo();
		void loadAndShowRewarded(string admob_video_ads_id);
		/// <summary>
		/// Takes no ad id, unlike the load methods.
		/// </summary>
		void showRewarded();
		void loadRewarded(string admob_video_ads_id);
	}
	
	/// <summary>
	/// Separates a rewarded outcome from closing the video without a reward.
	/// </summary>
	interface RAdListener
	{
		void onRewarded();
		void onRewardedVideoAdFailedToLoad(string paramString);
		void onRewardedVideoAdLoaded();
		void onVideoCloseWithOutRewarded();
	}
}
