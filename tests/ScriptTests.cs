using System;
using System.Collections.Generic;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static: one test at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {
	const string helper = "Java: com.airpush.unity.UnityHelper.";

	/// <summary>
	/// xUnit makes a new instance for every fact, so every test starts here with an empty scene,
	/// log and PlayerPrefs, no ad service ready and no splash shown. loadedLevel starts at 1 so
	/// that a load of level 2 can be told apart from no load.
	/// </summary>
	public ScriptTests() {
		Host.Reset();
		Debug.lines.Clear();
		PlayerPrefs.DeleteAll();
		Advertisement.isInitialized = false;
		StartAppWrapper.splashshown = false;
		Application.loadedLevel = 1;
	}

	/// <summary>
	/// Counts only exact matches, so a line with extra text around it does not count.
	/// </summary>
	static int count(string line) {
		return Debug.lines.FindAll(l => l == line).Count;
	}

	/// <summary>
	/// One shown ad, from either service, adds one, so the sum is the number of ads whatever
	/// service gave them.
	/// </summary>
	static int adsshown() {
		return count("StartApp: ad shown") + count("Unity Ads: ad shown");
	}

	static Text text() {
		return new GameObject().AddComponent<Text>();
	}

	static Collider contact(string tag) {
		return new GameObject { tag = tag }.AddComponent<Collider>();
	}

	static List<GameObject> hidden(int n) {
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < n; i++) {
			list.Add(new GameObject());
			list[i].SetActive(false);
		}
		return list;
	}

	/// <summary>
	/// Gives the indices of the active objects in list order; for example, hidden(4) with only
	/// index 1 switched on gives [1].
	/// </summary>
	static List<int> active(List<GameObject> list) {
		List<int> shown = new List<int>();
		for (int i = 0; i < list.Count; i++) {
			if (list[i].activeSelf) {
				shown.Add(i);
			}
		}
		return shown;
	}

	[Fact]
	public void airpush_is_set_up_just_after_start() {
		CallAirpush airpush = new GameObject().AddComponent<CallAirpush>();
		airpush.m_AppId = "app";
		airpush.m_ApiKey = "key";
		airpush.m_PlacementId = "pid";
		airpush.m_Caching = false;
		Host.Frame();
		Assert.Equal(new[] { "Java: new com.airpush.unity.UnityHelper(com.unity3d.player.UnityPlayer.currentActivity)",
			helper + "setAppId(app)", helper + "setApiKey(key)", helper + "setPlacementId(pid)",
			helper + "setSDKStatus(EnableSDK)", helper + "setCaching(No)", helper + "airSmartWallAd()", helper + "InlineAd()" }, Debug.lines);
	}

	[Fact]
	public void airpush_requests_reach_one_java_helper() {
		AirPushAdHelper air = new AirPushAdHelper();
		air.SetConfig("app", "key", "pid", false, true);
		air.Start360Ad();
		air.Remove360Ad();
		air.Inline360Ad();
		air.SmartWallAd();
		air.ShowCachedAd();
		Assert.Single(Debug.lines.FindAll(l => l.StartsWith("Java: new")));
		Assert.Equal(new[] { helper + "setSDKStatus(DisableSDK)", helper + "setCaching(Yes)", helper + "start360Ad()",
			helper + "stop360Ad()", helper + "InlineAd()", helper + "airSmartWallAd()", helper + "airShowCachedAd()" }, Debug.lines.GetRange(4, 7));
	}

	[Fact]
	public void airpush_events_are_logged() {
		GameObject menu = new GameObject();
		menu.AddComponent<CallAirpush>();
		string[] events = { "onError", "onAdLoading", "onAdLoaded", "onAdExpanded", "onAdClicked", "onAdClosed", "onAdCached" };
		foreach (string e in events) {
			menu.SendMessage(e, e + "!");
		}
		Assert.Equal(Array.ConvertAll(events, e => "Publisher Call back called:" + e + "!"), Debug.lines);
	}

	[Fact]
	public void ads_start_once_and_show_one_ad_on_demand() {
		new GameObject().AddComponent<ads>();
		new GameObject().AddComponent<ads>();
		Host.Run(1);
		Assert.Equal(1, count("Unity Ads: initialised YOUR_UNITY_ADS_GAME_ID"));
		Assert.Equal(2, count("StartApp: init"));
		Assert.Equal(2, count("StartApp: ad loaded"));
		Assert.Equal(1, count("StartApp: splash shown"));
		Debug.lines.Clear();
		for (int i = 0; i < 400; i++) {
			ads.ads1();
		}
		Assert.Equal(400, adsshown());
		Assert.Equal(count("StartApp: ad shown"), count("StartApp: ad loaded"));
		Assert.InRange(count("StartApp: ad shown"), 60, 140);
	}

	[Fact]
	public void ads_fall_back_to_startapp_with_no_unity_ad_ready() {
		for (int i = 0; i < 20; i++) {
			ads.ads1();
		}
		Assert.Equal(20, count("StartApp: ad shown"));
		Assert.Equal(20, count("StartApp: ad loaded"));
	}

	/// <summary>
	/// The target sits at x 10 and the speed is 1, so while the ghost walks, each 0.1 s frame moves
	/// it 0.1 along x.
	/// </summary>
	static buriningbody ghost(out jalanAI walker) {
		GameObject go = new GameObject();
		buriningbody body = go.AddComponent<buriningbody>();
		body.burned = hidden(1)[0];
		body.hpdisplay = text();
		body.anim = go.AddComponent<Animator>();
		walker = body.scriptjalan = go.AddComponent<jalanAI>();
		walker.tujuan = new GameObject().transform;
		walker.tujuan.position = new Vector3(10, 0, 0);
		walker.kecepatan = 1;
		return body;
	}

	[Fact]
	public void torches_burn_the_ghost_to_death() {
		Advertisement.isInitialized = true;
		buriningbody body = ghost(out jalanAI walker);
		Host.Frame();
		Assert.Equal("8/8", body.hpdisplay.text);
		body.gameObject.SendMessage("OnTriggerEnter", contact("Player"));
		Host.Frame();
		Assert.Equal("8/8", body.hpdisplay.text);
		Assert.False(body.burned.activeSelf);
		Collider torch = contact("obor");
		body.gameObject.SendMessage("OnTriggerEnter", torch);
		float x = walker.transform.position.x;
		Host.Frame();
		Assert.Equal("7/8", body.hpdisplay.text);
		Assert.True(body.burned.activeSelf);
		Assert.Null(torch.gameObject.GetComponent<Collider>());
		Assert.Equal(x, walker.transform.position.x);
		for (int i = 0; i < 8; i++) {
			body.gameObject.SendMessage("OnTriggerEnter", contact("obor"));
		}
		Assert.Equal(1, count("Animator: trigger death"));
		Host.Run(1.9f);
		Assert.Equal("0/8", body.hpdisplay.text);
		Assert.Equal(0, adsshown());
		Host.Run(0.1f);
		Assert.Equal(1, adsshown());
		Host.Run(7.9f);
		Assert.Equal(1, adsshown());
		Host.Run(0.1f);
		Assert.Equal(2, adsshown());
		Assert.Equal(x, walker.transform.position.x);
	}

	[Fact]
	public void ghost_walks_stops_when_hurt_and_for_good_when_dead() {
		ghost(out jalanAI walker);
		Host.Run(1);
		Assert.Equal(1, walker.transform.position.x, 3);
		walker.terluka();
		Host.Run(1);
		Assert.Equal(1, walker.transform.position.x, 3);
		Host.Run(1);
		Assert.Equal(2, walker.transform.position.x, 3);
		walker.terluka();
		walker.mati();
		Host.Run(3);
		Assert.Equal(2, walker.transform.position.x, 3);
	}

	[Fact]
	public void car_light_toggles_with_q_or_with_t_on_an_interior_light() {
		GameObject car = new GameObject();
		Light light = car.AddComponent<Light>();
		car_light_control control = car.AddComponent<car_light_control>();
		Host.Frame();
		Assert.False(light.enabled);
		Host.Press(KeyCode.Q);
		Host.Frame();
		Assert.True(light.enabled);
		Host.Frame();
		Host.Press(KeyCode.T);
		Host.Frame();
		Assert.True(light.enabled);
		control.interior_light_bool = true;
		Host.Press(KeyCode.Q);
		Host.Frame();
		Assert.True(light.enabled);
		Host.Press(KeyCode.T);
		Host.Frame();
		Assert.False(light.enabled);
	}

	static cicha scare(bool stage1) {
		cicha trigger = new GameObject().AddComponent<cicha>();
		trigger.coverjerit = hidden(1)[0];
		trigger.jerit = trigger.gameObject.AddComponent<AudioSource>();
		trigger.stage1 = stage1;
		return trigger;
	}

	[Fact]
	public void player_is_scared_then_goes_to_the_next_level() {
		cicha trigger = scare(true);
		Host.Frame();
		trigger.gameObject.SendMessage("OnTriggerEnter", contact("Player"));
		Assert.True(trigger.coverjerit.activeSelf);
		Assert.Equal(1, count("AudioSource: play"));
		Host.Run(2.9f);
		Assert.Equal(1, Application.loadedLevel);
		Host.Run(0.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void scare_ignores_others_and_a_shown_cover_and_reloads_outside_stage1() {
		cicha trigger = scare(false);
		trigger.gameObject.SendMessage("OnTriggerEnter", contact("egg"));
		Assert.False(trigger.coverjerit.activeSelf);
		trigger.gameObject.SendMessage("OnTriggerEnter", contact("Player"));
		trigger.gameObject.SendMessage("OnTriggerEnter", contact("Player"));
		Assert.Equal(1, count("AudioSource: play"));
		Host.Run(5);
		Assert.Equal(new[] { "Application: level 1 loaded" }, Debug.lines.FindAll(l => l.StartsWith("Application")));
	}

	[Fact]
	public void dialog_shows_random_lines_and_an_ad_every_fourth() {
		dialog talk = new GameObject().AddComponent<dialog>();
		talk.badguys.AddRange(new[] { "a", "b", "c" });
		talk.scrip = text();
		Host.Frame();
		Assert.Contains(talk.scrip.text, talk.badguys);
		Assert.Equal(1, count("ads"));
		talk.texttampil();
		talk.texttampil();
		Assert.Equal(1, count("ads"));
		talk.texttampil();
		Assert.Equal(2, count("ads"));
		HashSet<string> seen = new HashSet<string>();
		for (int i = 0; i < 40; i++) {
			talk.texttampil();
			seen.Add(talk.scrip.text);
		}
		Assert.Equal(3, seen.Count);
	}

	[Fact]
	public void egg_count_is_shown_at_start() {
		PlayerPrefs.SetInt("isistatus4", 1);
		PlayerPrefs.SetInt("isistatus29", 2);
		PlayerPrefs.SetInt("isistatus30", 1);
		displaytotalendog total = new GameObject().AddComponent<displaytotalendog>();
		total.totalendog = text();
		Host.Frame();
		Assert.Equal("2/30", total.totalendog.text);
	}

	[Fact]
	public void found_eggs_leave_the_stage() {
		PlayerPrefs.SetInt("isistatus7", 1);
		eggbehavior found = new GameObject().AddComponent<eggbehavior>();
		found.nomor = 7;
		eggbehavior hiding = new GameObject().AddComponent<eggbehavior>();
		Host.Frame();
		Assert.DoesNotContain(found.gameObject, Host.objects);
		Assert.Contains(hiding.gameObject, Host.objects);
	}

	[Fact]
	public void egg_collection_screen() {
		endog screen = new GameObject().AddComponent<endog>();
		screen.listendog = hidden(8);
		screen.listcollection = hidden(6);
		screen.listcollectionisi = hidden(6);
		screen.listtampil = hidden(6);
		screen.questionmark = hidden(1)[0];
		Host.Frame();
		Assert.Equal(3, endog.jumlahendog());
		Assert.Equal(0, PlayerPrefs.GetInt("isistatus29"));
		Assert.True(PlayerPrefs.HasKey("isistatus29"));
		Assert.Equal(1, count("ads"));
		Assert.Equal(new[] { 0, 1, 2 }, active(screen.listcollection));
		Assert.True(screen.questionmark.activeSelf);
		screen.endogclicked(4);
		Assert.Equal(2, PlayerPrefs.GetInt("isistatus4"));
		Assert.Equal(8, active(screen.listendog).Count);
		Assert.Empty(active(screen.listcollection));
		Assert.False(screen.questionmark.activeSelf);
		screen.removeendog(6);
		Assert.Equal(7, active(screen.listendog).Count);
		Assert.Equal(new[] { 4 }, active(screen.listtampil));
		screen.tampilclicked();
		Assert.Empty(active(screen.listtampil));
		Assert.Equal(new[] { 0, 1, 2 }, active(screen.listcollection));
		Assert.Equal(new[] { 4 }, active(screen.listcollectionisi));
		screen.collectionisiclicked(4);
		Assert.Empty(active(screen.listcollectionisi));
		Assert.Equal(new[] { 4 }, active(screen.listtampil));
		Assert.False(screen.questionmark.activeSelf);
	}

	[Fact]
	public void egg_save_is_written_only_on_the_first_run() {
		PlayerPrefs.SetInt("isistatus0", 0);
		PlayerPrefs.SetInt("isistatus9", 2);
		endog.init();
		Assert.Equal(1, endog.jumlahendog());
		Assert.False(PlayerPrefs.HasKey("isistatus1"));
	}

	[Fact]
	public void chat_screen_shows_one_background_and_one_man() {
		gamescript chat = new GameObject().AddComponent<gamescript>();
		chat.bglist = hidden(4);
		chat.manlist = hidden(4);
		chat.charlist.AddRange(new[] { "halo", "hai" });
		chat.namelist.AddRange(new[] { "budi", "andi" });
		chat.chat = text();
		chat.name = text();
		chat.cover = new GameObject();
		Host.Frame();
		Assert.Equal(1, count("Unity Ads: initialised YOUR_UNITY_ADS_GAME_ID"));
		Assert.Equal(1, count("StartApp: splash shown"));
		HashSet<int> backgrounds = new HashSet<int>(), men = new HashSet<int>();
		for (int call = 1; call <= 60; call++) {
			if (call > 1) {
				chat.displayimage();
			}
			Assert.Single(active(chat.bglist));
			Assert.Single(active(chat.manlist));
			if (call <= 5) {
				Assert.Equal(new[] { 0 }, active(chat.bglist));
			}
			if (call <= 3) {
				Assert.Equal(new[] { 1 }, active(chat.manlist));
			}
			backgrounds.Add(active(chat.bglist)[0]);
			men.Add(active(chat.manlist)[0]);
			Assert.Contains(chat.chat.text, chat.charlist);
			Assert.Contains(chat.name.text, chat.namelist);
			Assert.Equal(call / 3, count("ads"));
		}
		Assert.True(backgrounds.Count > 1 && men.Count > 1);
		chat.coverclose();
		Assert.False(chat.cover.activeSelf);
	}

	/// <summary>
	/// The Frame here runs Start before the test begins, so that first ad is already logged.
	/// </summary>
	static triggersmartphonebehavior player(int needamount) {
		triggersmartphonebehavior hunt = new GameObject { tag = "Player" }.AddComponent<triggersmartphonebehavior>();
		hunt.buttonphone = hidden(1)[0];
		hunt.objfound = text();
		hunt.timeleft = text();
		hunt.terrorsurprise = text();
		hunt.needamount = needamount;
		Host.Frame();
		return hunt;
	}

	[Fact]
	public void phone_hunt_stage() {
		triggersmartphonebehavior hunt = player(3);
		GameObject me = hunt.gameObject;
		Assert.Equal(1, count("ads"));
		Host.Run(3.1f);
		Assert.Equal("0/3", hunt.objfound.text);
		Assert.Equal("397 seconds", hunt.timeleft.text);
		for (int i = 0; i < 3; i++) {
			Collider phone = contact("smartphone");
			me.SendMessage("OnTriggerEnter", phone);
			Assert.True(hunt.buttonphone.activeSelf);
			hunt.grabphone();
			Assert.False(phone.gameObject.activeSelf);
			Assert.False(hunt.buttonphone.activeSelf);
		}
		Assert.Equal(2, count("ads"));
		for (int i = 0; i < 3; i++) {
			PlayerPrefs.SetInt("isistatus" + i, 1);
		}
		Collider egg = contact("egg");
		egg.gameObject.AddComponent<eggbehavior>().nomor = 12;
		me.SendMessage("OnTriggerEnter", egg);
		hunt.grabphone();
		Assert.Equal(1, PlayerPrefs.GetInt("isistatus12"));
		Assert.Equal("Surprise Egg :4/30", hunt.terrorsurprise.text);
		Assert.False(egg.gameObject.activeSelf);
		Assert.Equal(3, count("ads"));
		Host.Run(4);
		Assert.Equal("", hunt.terrorsurprise.text);
		Assert.Equal("3/3", hunt.objfound.text);
		me.SendMessage("OnTriggerEnter", contact("exit"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void phone_hunt_ignores_taps_with_nothing_in_reach_and_a_locked_exit() {
		triggersmartphonebehavior hunt = player(1);
		GameObject me = hunt.gameObject;
		hunt.grabphone();
		Collider phone = contact("smartphone");
		me.SendMessage("OnTriggerEnter", phone);
		me.SendMessage("OnTriggerExit", phone);
		Assert.False(hunt.buttonphone.activeSelf);
		hunt.grabphone();
		Assert.True(phone.gameObject.activeSelf);
		me.SendMessage("OnTriggerEnter", contact("exit"));
		me.SendMessage("OnTriggerEnter", phone);
		hunt.grabphone();
		hunt.time = 0;
		me.SendMessage("OnTriggerEnter", contact("exit"));
		Host.Frame();
		Assert.Equal("1/1", hunt.objfound.text);
		Assert.Equal(1, Application.loadedLevel);
	}
}
