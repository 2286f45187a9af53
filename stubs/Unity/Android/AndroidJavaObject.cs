// Stands in for UnityEngine.AndroidJavaObject / AndroidJavaClass and the Java side behind them (the
// lc.lcsdk ads SDK, billing, consent, the platform). Every CallStatic / CallStatic<T> / GetStatic<T>
// is recorded in calls as "class.method(arg1,arg2)". lc.lcsdk.AdsManager answers hasRewardAds and
// hasInterstitialAds true; showInterstitialAd(Only) and showRewardedVideoAd are reported the frame
// after as a device does: "AdmobFullOpened" / "AdmobReward" go to ReceiveFromAndroid(string) on the
// first active object that has it (UnitySendMessage), and the ad's screen takes the app to the
// background and back around that message (OnApplicationPause true, then false). Billing answers
// unpaid (nothing is sent back); AdMobEUConsent.isLocationInEea is false; AdsId.privacyPolicyUrl
// is the game's policy address.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static List<string> calls = new List<string>();
		static readonly List<string> pending = new List<string>();
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		string Record(string name, object[] args)
		{
			calls.Add(className + "." + name + "(" + string.Join(",", args ?? new object[0]) + ")");
			return className + "." + name;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			switch (Record(methodName, args)) {
			case "lc.lcsdk.AdsManager.showInterstitialAd":
			case "lc.lcsdk.AdsManager.showInterstitialAdOnly":
				pending.Add("AdmobFullOpened");
				break;
			case "lc.lcsdk.AdsManager.showRewardedVideoAd":
				pending.Add("AdmobReward");
				break;
			}
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			switch (Record(methodName, args)) {
			case "lc.lcsdk.AdsManager.hasRewardAds":
			case "lc.lcsdk.AdsManager.hasInterstitialAds":
				return (ReturnType)(object)true;
			}
			return default(ReturnType);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (Record(fieldName, null) == "lc.lcsdk.ads.AdsId.privacyPolicyUrl")
				return (FieldType)(object)"https://sites.google.com/site/ray3dgame/";
			return default(FieldType);
		}

		// Called by Host at the start of each frame.
		internal static void Deliver()
		{
			if (pending.Count == 0)
				return;
			string[] msgs = pending.ToArray();
			pending.Clear();
			foreach (string msg in msgs) {
				Host.Pause(true);
				Component target = null;
				foreach (Component c in Host.comps.ToArray())
					if (c is MonoBehaviour && !c.destroyed && c.m_GameObject.Live && Host.Method(c.GetType(), "ReceiveFromAndroid", 1) != null) {
						target = c;
						break;
					}
				if (target == null)
					Debug.LogWarning("UnitySendMessage: no object to receive ReceiveFromAndroid(" + msg + ")");
				else
					Host.Send(target.m_GameObject, "ReceiveFromAndroid", msg, SendMessageOptions.DontRequireReceiver, false);
				Host.Pause(false);
			}
		}

		internal static void Clear()
		{
			calls.Clear();
			pending.Clear();
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
