using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TELRELIN.Coroutine;
using TELRELIN.Debug.Loggers;
using TELRELIN.GameData;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using UnityEngine;
using Xunit;

namespace TELRELIN.Tests
{
	public class NativeTests
	{
		static AndroidJavaObject Activity()
		{
			return Native.GetCurrentActivity(Native.GetUnityPlayerActivity());
		}

		static object[] Call(int index, string method)
		{
			Assert.Equal(method, AndroidJavaObject.Calls[index].Key);
			return AndroidJavaObject.Calls[index].Value;
		}

		[Fact]
		public void CallsReachTheActivityWithTheirArgumentsAndThePurchaseStaysUnpaid()
		{
			GameDataLoader.LoadAll();
			AndroidJavaObject.Calls.Clear();

			Native.AskToBuy("gem_pack_1", "Shop", "OnPurchase");
			// Only the purchase flow was asked for: nothing answered paid, nothing was consumed.
			Assert.Single(AndroidJavaObject.Calls);
			Assert.Equal(new object[] { "gem_pack_1", "Shop", "OnPurchase" }, Call(0, "tryToStartPurchaseFlow"));

			string[] tokens = { "t1", "t2" };
			Native.AskToConfirm(tokens);
			Native.RequestProduct("Shop", "OnProducts");
			Native.MyCardInAppBilling("user", "game", "extra");
			Native.OpenUrl("http://127.0.0.1/", "Web", "OnOpen", "OnReceive");
			Native.OpenFB("Social", "OnFB");
			Native.FBShare("Social", "OnShare", "title", "caption", "text", "http://127.0.0.1/l", "http://127.0.0.1/p");

			Assert.Same(tokens, Assert.Single(Call(1, "tryToConsumePurchase")));
			Assert.Equal(new object[] { "gem_pack_1,gem_pack_2", "Shop", "OnProducts" }, Call(2, "RequestProduct"));
			Assert.Equal(new object[] { "user", "game", "extra" }, Call(3, "MyCardInAppBilling"));
			Assert.Equal(new object[] { "http://127.0.0.1/", "Web", "OnOpen", "OnReceive" }, Call(4, "OpenUrl"));
			Assert.Equal(new object[] { "Social", "OnFB" }, Call(5, "OpenFB"));
			Assert.Equal(new object[] { "Social", "OnShare", "title", "caption", "text", "http://127.0.0.1/l", "http://127.0.0.1/p" }, Call(6, "FBSharing"));

			Assert.Equal("Ver.1.0.0", Native.GetVersionName());
			Assert.Equal("http://127.0.0.1/download", Native.GetExecutableURL());
		}

		class TokenReceiver : MonoBehaviour
		{
			public string Got;

			void OnToken(string value)
			{
				Got = value;
			}
		}

		[Fact]
		public void NotifyTokenCoroutineWaitsForATokenThenSendsIt()
		{
			// No token registered yet on the device, and no string row 256 to register with.
			typeof(AndroidJavaObject).GetField("s_NotifyToken", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
			_STRINGDATA_.Load(new List<Dictionary<string, string>>());
			AndroidJavaObject.Calls.Clear();
			CoroutineManager manager = new CoroutineManager();
			TokenReceiver receiver = new TokenReceiver();

			manager.StartCoroutine(Native.GetNotifyTokenCo(receiver, "OnToken"));
			manager.Execute();
			manager.Execute();
			Assert.Null(receiver.Got);
			Assert.Equal(1, manager.GetCoroutineCount());

			GameDataLoader.LoadAll();
			while (manager.GetCoroutineCount() > 0)
				manager.Execute();

			Assert.Contains(AndroidJavaObject.Calls, c => c.Key == "RegisterNotifyToken" && (string)c.Value[0] == "push-sender-0001");
			string token = Activity().Call<string>("GetNotifyToken");
			Assert.NotEqual("", token);
			Assert.Equal("1, " + token + ",", receiver.Got);
		}
	}

	public class AssetBundleInfoTests
	{
		[Fact]
		public void CatalogueLineParsesAndWritesBack()
		{
			string line = "1.0.2.0.3\tui.unity3d\t2048\t0badf00d";
			AssetBundleInfo info = AssetBundleInfo.Parse(line.Split('\t'));

			Assert.Equal(10203, info.VersionNum);
			Assert.Equal("ui.unity3d", info.Filename);
			Assert.Equal(2048, info.Size);
			Assert.Equal(0x0badf00du, info.CRC);
			Assert.Equal(line, info.ToString());

			info.VersionNum = 20345;
			Assert.Equal("2.0.3.4.5", info.Version);

			Assert.Null(AssetBundleInfo.Parse("//1.0.0.0.0\told.unity3d\t1\t0".Split('\t')));
			Assert.Null(AssetBundleInfo.Parse("1.0.0.0.0\tshort.unity3d\t1".Split('\t')));
		}
	}
}
