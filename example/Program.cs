// The start: does Unity's and each scene's part once, through the stand-in in stubs/, and prints
// what each screen shows. The ad and Android stand-ins print their own lines.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The GameObject constructor adds each helper's object to Host.objects, so helpers must be called
// after scene() has reset. Text is not a MonoBehaviour, so Host never calls it.
Text text() => new GameObject().AddComponent<Text>();
// Scripts that receive the collider read this tag through Component.tag, which takes it from the
// collider's object.
Collider contact(string tag) => new GameObject { tag = tag }.AddComponent<Collider>();
// Host.scripts skips inactive objects, so any script added to these objects does not run until
// they are switched on.
List<GameObject> hidden(int n) {
	List<GameObject> list = new List<GameObject>();
	for (int i = 0; i < n; i++) {
		list.Add(new GameObject());
		list[i].SetActive(false);
	}
	return list;
}
// An active object gives X and an inactive one gives a dot, in list order; three objects with only
// the second active print ". X .".
string shown(List<GameObject> list) => string.Join(" ", list.ConvertAll(o => o.activeSelf ? "X" : "."));
// Host.Reset clears objects, timers, started scripts and keys, and sets time to 0. PlayerPrefs and
// Debug.lines are kept, so eggs saved in the stage carry over to the egg collection.
void scene(string name) {
	Host.Reset();
	Console.WriteLine("\n== " + name);
}

scene("menu");
GameObject menu = new GameObject();
menu.AddComponent<ads>();
CallAirpush airpush = menu.AddComponent<CallAirpush>();
airpush.m_AppId = "123456";
airpush.m_ApiKey = "api-key";
airpush.m_PlacementId = "placement";
// 200 ms at 100 ms per frame gives two frames; the first calls Start on every script, then Update
// and OnGUI.
Host.Run(0.2f);
// Every MonoBehaviour on the menu object that has an onAdLoaded method gets this string.
menu.SendMessage("onAdLoaded", "smart wall ad");

scene("stage");
triggersmartphonebehavior hunt = new GameObject { tag = "Player" }.AddComponent<triggersmartphonebehavior>();
hunt.buttonphone = hidden(1)[0];
hunt.objfound = text();
hunt.timeleft = text();
hunt.terrorsurprise = text();
hunt.needamount = 2;
Collider egg = contact("egg");
egg.gameObject.AddComponent<eggbehavior>().nomor = 5;
// Twenty frames: each script's Start runs in the first, and any timer that comes due within 2000
// ms fires.
Host.Run(2);
// Phone, egg, phone, in this order. After each one the grab is tried and a frame runs, so Update
// and OnGUI refresh the texts before they are printed.
foreach (Collider found in new[] { contact("smartphone"), egg, contact("smartphone") }) {
	hunt.gameObject.SendMessage("OnTriggerEnter", found);
	Console.WriteLine("grab button shown: " + hunt.buttonphone.activeSelf);
	hunt.grabphone();
	Host.Frame();
	Console.WriteLine(hunt.objfound.text + ", " + hunt.timeleft.text + ", \"" + hunt.terrorsurprise.text + "\"");
}
GameObject ghost = new GameObject();
buriningbody body = ghost.AddComponent<buriningbody>();
body.burned = hidden(1)[0];
body.hpdisplay = text();
body.anim = ghost.AddComponent<Animator>();
body.scriptjalan = ghost.AddComponent<jalanAI>();
body.scriptjalan.tujuan = hunt.transform;
// The ghost starts at the origin. While it walks at the default speed of 2, it moves 0.2 toward z
// 5 each 0.1 s frame.
hunt.transform.position = new Vector3(0, 0, 5);
// Eight rounds of 1.5 s, each ending with a new torch contact.
for (int hit = 0; hit < 8; hit++) {
	Host.Run(1.5f);
	Console.WriteLine("ghost " + body.hpdisplay.text + " at z " + ghost.transform.position.z + ", burned shown: " + body.burned.activeSelf);
	ghost.SendMessage("OnTriggerEnter", contact("obor"));
}
GameObject car = new GameObject();
Light light = car.AddComponent<Light>();
car.AddComponent<car_light_control>();
Host.Frame();
// The first frame runs Start. Q counts only for the frame that follows, because Frame clears held
// keys after Update and OnGUI.
Host.Press(KeyCode.Q);
Host.Frame();
Console.WriteLine("car light on after Q: " + light.enabled);
cicha scare = new GameObject().AddComponent<cicha>();
scare.coverjerit = hidden(1)[0];
scare.jerit = scare.gameObject.AddComponent<AudioSource>();
scare.stage1 = true;
// The collider sits on the hunt's object, so its tag is "Player".
scare.gameObject.SendMessage("OnTriggerEnter", hunt.gameObject.AddComponent<Collider>());
Console.WriteLine("scream cover shown: " + scare.coverjerit.activeSelf);
Host.Run(3);
hunt.gameObject.SendMessage("OnTriggerEnter", contact("exit"));

scene("egg collection");
endog collection = new GameObject().AddComponent<endog>();
collection.listendog = hidden(8);
collection.listcollection = hidden(8);
collection.listcollectionisi = hidden(8);
collection.listtampil = hidden(8);
collection.questionmark = hidden(1)[0];
displaytotalendog total = new GameObject().AddComponent<displaytotalendog>();
total.totalendog = text();
// Host runs scripts in creation order, so endog's Start runs before displaytotalendog's Start in
// this frame.
Host.Frame();
Console.WriteLine("eggs " + total.totalendog.text + ", collection " + shown(collection.listcollection));
collection.endogclicked(5);
collection.removeendog(6);
Console.WriteLine("egg 5 tapped, eggs " + shown(collection.listendog) + ", items " + shown(collection.listtampil));
collection.tampilclicked();
Console.WriteLine("collection " + shown(collection.listcollection) + ", opened " + shown(collection.listcollectionisi));

scene("dialog");
dialog talk = new GameObject().AddComponent<dialog>();
// AddRange needs badguys to exist already, so the script must create this list itself.
talk.badguys.AddRange(new[] { "Kamu tidak bisa lari.", "Aku di belakangmu.", "Jangan menoleh." });
talk.scrip = text();
Host.Frame();
for (int i = 0; i < 4; i++) {
	Console.WriteLine(talk.scrip.text);
	talk.texttampil();
}

scene("chat");
gamescript chat = new GameObject().AddComponent<gamescript>();
chat.bglist = hidden(3);
chat.manlist = hidden(3);
chat.charlist.AddRange(new[] { "Halo?", "Siapa ini?", "Aku melihatmu." });
chat.namelist.AddRange(new[] { "Budi", "Rina" });
chat.chat = text();
chat.name = text();
chat.cover = new GameObject();
// The first pass shows the state left by Start alone; each later pass calls displayimage first,
// then runs a frame.
for (int i = 0; i < 6; i++) {
	if (i > 0) {
		chat.displayimage();
	}
	Host.Frame();
	Console.WriteLine("background " + shown(chat.bglist) + ", man " + shown(chat.manlist) + ", " + chat.name.text + ": " + chat.chat.text);
}
chat.coverclose();
Console.WriteLine("cover shown: " + chat.cover.activeSelf);
