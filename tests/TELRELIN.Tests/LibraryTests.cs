/*
 * Exercises the library's helpers through xUnit facts: native Android calls, asset bundle
 * catalogue lines, logger filtering, coroutine scheduling, the random generator, utility helpers,
 * and the flag and score helpers on game data records. Native calls are checked through the static
 * AndroidJavaObject.Calls list, which records each method name with its argument array in order.
 * Many facts call GameDataLoader.LoadAll first, because the helpers under test read the loaded
 * tables. Logger.Instance, the loaded tables, the recorded calls and s_NotifyToken are static, so
 * each fact resets the parts it relies on before using them.
 */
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
		/// <summary>
		/// Reaches the activity through Native's own lookup, so the token read back at the end
		/// comes from the object the coroutine talked to.
		/// </summary>
		static AndroidJavaObject Activity()
		{
			return Native.GetCurrentActivity(Native.GetUnityPlayerActivity());
		}

		/// <summary>
		/// The recorded method name is checked before the arguments are returned, so a call out of
		/// order fails on its name and not on an argument mismatch.
		/// </summary>
		static object[] Call(int index, string method)
		{
			Assert.Equal(method, AndroidJavaObject.Calls[index].Key);
			return AndroidJavaObject.Calls[index].Value;
		}

		[Fact]
		public void CallsReachTheActivityWithTheirArgumentsAndThePurchaseStaysUnpaid()
		{
			// RequestProduct is sent a comma-joined product list the test never passes in, which
			// is expected once the game data is loaded.
			GameDataLoader.LoadAll();
			// Cleared so that index 0 is the first call made in this fact.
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

			// Same, not Equal: the token array goes through as one argument, the very instance
			// passed in, and is not spread into separate arguments.
			Assert.Same(tokens, Assert.Single(Call(1, "tryToConsumePurchase")));
			Assert.Equal(new object[] { "gem_pack_1,gem_pack_2", "Shop", "OnProducts" }, Call(2, "RequestProduct"));
			Assert.Equal(new object[] { "user", "game", "extra" }, Call(3, "MyCardInAppBilling"));
			Assert.Equal(new object[] { "http://127.0.0.1/", "Web", "OnOpen", "OnReceive" }, Call(4, "OpenUrl"));
			Assert.Equal(new object[] { "Social", "OnFB" }, Call(5, "OpenFB"));
			Assert.Equal(new object[] { "Social", "OnShare", "title", "caption", "text", "http://127.0.0.1/l", "http://127.0.0.1/p" }, Call(6, "FBSharing"));

			Assert.Equal("Ver.1.0.0", Native.GetVersionName());
			Assert.Equal("http://127.0.0.1/download", Native.GetExecutableURL());
		}

		/// <summary>
		/// Named by string as the callback target; Got stays null until OnToken is invoked.
		/// </summary>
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
			// No token registered yet on the device (the activity answers null), and no string row
			// 256 to register with.
			typeof(AndroidJavaObject).GetField("s_NotifyToken", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			// With an empty string table the coroutine has nothing to register with, so it must
			// keep waiting.
			_STRINGDATA_.Load(new List<Dictionary<string, string>>());
			AndroidJavaObject.Calls.Clear();
			CoroutineManager manager = new CoroutineManager();
			TokenReceiver receiver = new TokenReceiver();

			manager.StartCoroutine(Native.GetNotifyTokenCo(receiver, "OnToken"));
			// Two passes show the coroutine is still alive and waiting rather than finished.
			manager.Execute();
			manager.Execute();
			Assert.Null(receiver.Got);
			Assert.Equal(1, manager.GetCoroutineCount());

			// Loading the tables supplies the missing string row; the loop then drives the
			// coroutine until it ends.
			GameDataLoader.LoadAll();
			while (manager.GetCoroutineCount() > 0)
				manager.Execute();

			Assert.Contains(AndroidJavaObject.Calls, c => c.Key == "RegisterNotifyToken" && (string)c.Value[0] == "push-sender-0001");
			string token = Activity().Call<string>("GetNotifyToken");
			Assert.NotEqual("", token);
			// The callback receives the token wrapped as "1, " before it and "," after it.
			Assert.Equal("1, " + token + ",", receiver.Got);
		}
	}

	public class AssetBundleInfoTests
	{
		[Fact]
		public void CatalogueLineParsesAndWritesBack()
		{
			// Tab-separated fields: dotted version, file name, size, and CRC in hex.
			string line = "1.0.2.0.3\tui.unity3d\t2048\t0badf00d";
			AssetBundleInfo info = AssetBundleInfo.Parse(line.Split('\t'));

			// Each dotted part is one decimal digit, so "1.0.2.0.3" reads as 10203.
			Assert.Equal(10203, info.VersionNum);
			Assert.Equal("ui.unity3d", info.Filename);
			Assert.Equal(2048, info.Size);
			Assert.Equal(0x0badf00du, info.CRC);
			Assert.Equal(line, info.ToString());

			// The conversion runs both ways: 20345 formats back as "2.0.3.4.5".
			info.VersionNum = 20345;
			Assert.Equal("2.0.3.4.5", info.Version);

			// A line starting with "//" is skipped, and so is a line with only three fields; both
			// give null.
			Assert.Null(AssetBundleInfo.Parse("//1.0.0.0.0\told.unity3d\t1\t0".Split('\t')));
			Assert.Null(AssetBundleInfo.Parse("1.0.0.0.0\tshort.unity3d\t1".Split('\t')));
		}
	}

	public class LibraryPartTests
	{
		class ListTarget : ILogTarget
		{
			public readonly List<string> Lines = new List<string>();
			public void Notice(string msg) { Lines.Add("N " + msg); }
			public void Warning(string msg) { Lines.Add("W " + msg); }
			public void Error(string msg) { Lines.Add("E " + msg); }
		}

		[Fact]
		public void LoggerWritesOnlyUnfilteredLevels()
		{
			ListTarget target = new ListTarget();
			Logger.Instance.Initialize(target);
			// Only the Warning line is dropped while Notice and Error both pass, so the filter
			// removes the named level and is not a threshold.
			Logger.Instance.SetFilter(Logger.Priority.Warning);

			Logger.Instance.Notice("n {0}", 1);
			Logger.Instance.Warning("w");
			Logger.Instance.Error("e {0}", "x");

			Assert.Equal(2, target.Lines.Count);
			Assert.StartsWith("N ", target.Lines[0]);
			// The level tag and the message are split apart by something else in the line, so only
			// the two ends are checked.
			Assert.EndsWith(" n 1", target.Lines[0]);
			Assert.StartsWith("E ", target.Lines[1]);
			Assert.EndsWith(" e x", target.Lines[1]);
		}

		static IEnumerator Child(List<string> log)
		{
			log.Add("child 1");
			yield return null;
			log.Add("child 2");
		}

		static IEnumerator Parent(List<string> log)
		{
			log.Add("parent 1");
			yield return Child(log);
			log.Add("parent 2");
		}

		static IEnumerator Forever(List<string> log)
		{
			while (true)
			{
				log.Add("step");
				yield return null;
			}
		}

		[Fact]
		public void CoroutineChildRunsBeforeParentResumesAndStopEndsARoutine()
		{
			CoroutineManager manager = new CoroutineManager();
			List<string> log = new List<string>();
			manager.StartCoroutine(Parent(log));
			while (manager.GetCoroutineCount() > 0)
				manager.Execute();
			// The child routine runs to its end before the parent resumes after its yield.
			Assert.Equal(new[] { "parent 1", "child 1", "child 2", "parent 2" }, log);

			log.Clear();
			uint handle = manager.StartCoroutine(Forever(log));
			// One pass gives one step; stopping before the second pass leaves exactly that one
			// entry.
			manager.Execute();
			manager.StopCoroutine(handle);
			manager.Execute();
			Assert.Single(log);
			Assert.False(manager.HaveCoroutine(handle));

			// A routine stopped by one that ran before it in the same pass does not get its step.
			log.Clear();
			uint later = 0;
			// The local iterator captures later by reference, so it stops the handle assigned
			// after it was started. Started first, it runs first in the pass.
			IEnumerator Stopper() { manager.StopCoroutine(later); yield break; }
			manager.StartCoroutine(Stopper());
			later = manager.StartCoroutine(Forever(log));
			manager.Execute();
			Assert.Empty(log);
		}

		[Fact]
		public void RandomSeed5489GivesMT19937ReferenceOutputs()
		{
			// Truncating NextDouble times 2^32 gives back the raw 32-bit outputs, so NextDouble is
			// the generator's output divided by 2^32.
			Random r = new Random(5489);
			uint[] expected = { 3499211612, 581869302, 3890346734, 3586334585, 545404204 };
			foreach (uint e in expected)
				Assert.Equal(e, (uint)(r.NextDouble() * 4294967296.0));
		}

		[Fact]
		public void UtilityHelpers()
		{
			Utility.Initialize();
			// With weights {0, 7, 0} only index 1 can be drawn; when every weight is zero the
			// result is -1.
			Assert.Equal(1, Utility.CumulativeDistribution(new[] { 0, 7, 0 }));
			Assert.Equal(-1, Utility.CumulativeDistribution(new[] { 0, 0 }));
			// A divider above the total weight adds one slot past the last index.
			Random r = new Random(1);
			int[] hits = new int[2];
			for (int i = 0; i < 200; i++)
				hits[r.CumulativeDistribution(new[] { 1 }, 2)]++;
			Assert.True(hits[0] > 0 && hits[1] > 0);

			// The result is value times rate over 1000: 500 * 250 / 1000 = 125.
			Assert.Equal(125, Utility.Rate(500, 250));
			// 2000000 * 1500 is 3e9, which is past int's range, yet the result is exact, and the
			// negative case keeps its sign.
			Assert.Equal(3000000, Utility.Rate(2000000, 1500));
			Assert.Equal(-3000000, Utility.Rate(-2000000, 1500));

			SortedList<uint, string> list = new SortedList<uint, string> { { 10, "a" }, { 20, "b" }, { 30, "c" }, { 40, "d" } };
			// Both bounds are inclusive: 20 to 40 gives b, c, d, while 15 to 35 takes only the
			// keys inside it.
			Assert.Equal(new[] { "b", "c", "d" }, list.RangeValue(20u, 40u));
			Assert.Equal(new[] { "b", "c" }, list.RangeValue(15u, 35u));
			Assert.Empty(list.RangeValue(41u, 50u));
			Assert.Empty(list.RangeValue(0u, 5u));

			DateTime date = new DateTime(2020, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc);
			// Compared in UTC and allowed one millisecond either way for the round trip.
			Assert.InRange((Utility.BigToDate(Utility.BigTime(date)).ToUniversalTime() - date).TotalMilliseconds, -1, 1);

			// The top byte is alpha, then red, green and blue, so 0xFF00FF00 is opaque green.
			Color green = Utility.NewColor(0xFF00FF00);
			Assert.Equal(new Color(0, 1, 0, 1), green);
			// Hue 120 at full saturation and value gives green; saturation 0 gives grey at the
			// given value.
			Assert.Equal(new Color(0, 1, 0, 0.5f), Utility.NewColor(120f, 1f, 1f, 0.5f));
			Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.25f), Utility.NewColor(0f, 0f, 0.5f, 0.25f));

			// Of the four keys only a and b remain: a repeated key keeps its first value, and "c="
			// and "d=x=y" are dropped.
			Hashtable query = Utility.ParseQuery("a=1&b=2&a=3&c=&d=x=y");
			Assert.Equal(2, query.Count);
			Assert.Equal("1", query["a"]);
			Assert.Equal("2", query["b"]);

			// The digest comes back as lowercase hex.
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utility.MD5("abc"));
		}
	}

	public class RecordHelperTests
	{
		[Fact]
		public void PvpAddScore()
		{
			DB_PVP_DATA pvp = new DB_PVP_DATA { Level = 10, Score = 100 };
			// Same level (1) and a rival 15% ahead (2): a win adds both.
			Assert.Equal(3, pvp.AddScore(false, false, 115, 10));
			Assert.Equal(103u, pvp.Score);
			// A rival 25 levels up (1) and behind on score (3): a loss takes the larger.
			Assert.Equal(-3, pvp.AddScore(true, false, 50, 35));
			Assert.Equal(100u, pvp.Score);
			Assert.Equal(3, pvp.AddScore(false, true, 0, 0));

			DB_PVP_DATA low = new DB_PVP_DATA { Score = 2 };
			// At score 2 a loss that would take 3 takes only 2 and returns -2, so the score stops
			// at zero.
			Assert.Equal(0, low.AddScore(true, true, 0, 0));
			Assert.Equal(-2, low.AddScore(true, false, 50, 0));
			Assert.Equal(0u, low.Score);
		}

		[Fact]
		public void ActivityIsActiveInsideDatesAndWeeklyWindow()
		{
			// Wednesday 10:00 up to Wednesday 12:00, in January 2024.
			DB_ACTIVITY_DATA activity = new DB_ACTIVITY_DATA
			{
				date_start = new DateTime(2024, 1, 1).Ticks,
				date_end = new DateTime(2024, 2, 1).Ticks,
				time_start = 310,
				time_end = 312,
			};
			// 3 January 2024 is a Wednesday; 310 and 312 give the day and hour of the window.
			Assert.True(activity.IsActive(new DateTime(2024, 1, 3, 10, 0, 0)));
			Assert.True(activity.IsActive(new DateTime(2024, 1, 10, 11, 59, 0)));
			// The end hour is exclusive, Thursday falls outside the window, and a Wednesday after
			// date_end is inactive.
			Assert.False(activity.IsActive(new DateTime(2024, 1, 3, 12, 0, 0)));
			Assert.False(activity.IsActive(new DateTime(2024, 1, 4, 10, 0, 0)));
			Assert.False(activity.IsActive(new DateTime(2024, 2, 7, 10, 0, 0)));
		}

		[Fact]
		public void FriendAndMailFlagsSetAndClearTheirOwnBits()
		{
			M2C_DB_FRIEND_DATA friend = new M2C_DB_FRIEND_DATA { flag = 5 };
			friend.SetLock(true);
			Assert.True(friend.IsLock());
			friend.SetLock(false);
			Assert.False(friend.IsLock());
			// Setting and clearing the lock leaves the original 5, so the lock bit is neither of
			// the bits already set.
			Assert.Equal(5u, friend.flag);

			M2C_DB_MAIL_DATA mail = new M2C_DB_MAIL_DATA();
			mail.SetLock(true);
			mail.SetRead(true);
			mail.SetGetItem(true);
			Assert.True(mail.IsLock() && mail.IsRead() && mail.IsGetItem());
			mail.SetRead(false);
			Assert.True(mail.IsLock() && !mail.IsRead() && mail.IsGetItem());
			mail.SetLock(false);
			mail.SetGetItem(false);
			Assert.Equal(0u, mail.flag);
		}

		[Fact]
		public void HeroTeamPositionsAndFlagBitsStayApart()
		{
			DB_HERO_DATA hero = new DB_HERO_DATA();
			Assert.False(hero.IsOrganize());
			hero.SetTeamPos(5, 7);
			hero.SetTeamPos(2, 5);
			// A second SetTeamPos for the same team overwrites the first value.
			hero.SetTeamPos(2, 3);
			hero.SetLock(true);
			hero.SetPVP(true);
			hero.SetFriendLeader();
			hero.SetTutorialDraw();

			Assert.Equal(3, hero.GetTeamPos(2));
			Assert.Equal(7, hero.GetTeamPos(5));
			// A team position never set reads as 0.
			Assert.Equal(0, hero.GetTeamPos(0));
			Assert.True(hero.IsOrganize());
			Assert.True(hero.IsLock() && hero.IsPVP() && hero.IsFriendLeader() && hero.IsTutorialDraw());

			hero.SetPVP(false);
			hero.SetLock(false);
			hero.SetTeamPos(2, 0);
			hero.SetTeamPos(5, 0);
			Assert.False(hero.IsOrganize());
			// SetFriendLeader and SetTutorialDraw have no clearing call, so their bits, 29 and 30,
			// are all that remain.
			Assert.Equal(0x60000000u, hero.flag);
		}

		[Fact]
		public void CreateHeroTakesTypeElementAndSkillsFromTheHeroRow()
		{
			Utility.Initialize();
			GameDataLoader.LoadAll();
			// A hero id with no hero row gives null.
			Assert.Null(DB_HERO_DATA.CreateHero(999, 1, 0));

			// Hero 1001 has peculiarity 1 and skill 101 for all three types, only element1 set,
			// and no puzzle skills.
			HashSet<byte> types = new HashSet<byte>();
			// Sixty draws make it very likely that all three types appear, so the type is chosen
			// at random among them.
			for (int i = 0; i < 60; i++)
			{
				DB_HERO_DATA hero = DB_HERO_DATA.CreateHero(1001, 1, 0);
				types.Add(hero.type);
				Assert.Equal(1, hero.element);
				Assert.Equal(1u, hero.peculiarity);
				Assert.Equal(101u, hero.skill);
				Assert.Equal(0u, hero.puzzle_skill);
			}
			Assert.Equal(new HashSet<byte> { 1, 2, 3 }, types);
		}

		[Fact]
		public void GuildShopCostsReadPriceRowsForTimesOneToFive()
		{
			GameDataLoader.LoadAll();
			// Index is the donation time: 0 and 6 are outside 1-5 (time 0 of money reads row 1006,
			// time 6 of points reads row 1007, both give 0).
			int[] point = { 0, 10, 20, 50, 100, 200, 0 };
			int[] money = { 0, 1000, 2000, 5000, 10000, 20000, 0 };
			int[] moneyParam = { 0, 1, 2, 5, 10, 20, 0 };
			for (int t = 0; t <= 6; t++)
			{
				Assert.Equal(point[t], DB_GUILD_SHOP_DATA.GetSpendPoint(t));
				Assert.Equal(point[t], DB_GUILD_SHOP_DATA.GetReturnGuildPointByPoint(t));
				Assert.Equal(point[t], DB_GUILD_SHOP_DATA.GetReturnContributionByPoint(t));
				Assert.Equal(money[t], DB_GUILD_SHOP_DATA.GetSpendMoney(t));
				// The money returns are the spent money divided by 1000: 20000 gives 20.
				Assert.Equal(moneyParam[t], DB_GUILD_SHOP_DATA.GetReturnGuildPointByMoney(t));
				Assert.Equal(moneyParam[t], DB_GUILD_SHOP_DATA.GetReturnContributionByMoney(t));
			}
		}

		/// <summary>
		/// Builds a record with only Rank and Percent set and returns its award row.
		/// </summary>
		static uint Award(uint rank, int percent)
		{
			return new DB_WORLDBOSS_DATA { Rank = rank, Percent = percent }.GetAward();
		}

		[Fact]
		public void WorldBossAwardMatchesRankThenPercentRowsInclusively()
		{
			GameDataLoader.LoadAll();
			// Rank rows 1 (1-1) and 2 (2-10); percent rows 3 (0-50000) and 4 (50000-100000).
			Assert.Equal(1u, Award(1, 80));
			// Rank bounds are inclusive, so both 2 and 10 match row 2.
			Assert.Equal(2u, Award(2, 0));
			Assert.Equal(2u, Award(10, 0));
			// Ranks 0 and 11 match no rank row and fall through to the percent rows.
			Assert.Equal(3u, Award(0, 0));
			Assert.Equal(3u, Award(11, 50));
			Assert.Equal(4u, Award(0, 100));
			// Only rows 22 and 10002 cover 101-200%, and both are skipped.
			Assert.Equal(0u, Award(0, 101));
		}
	}
}
