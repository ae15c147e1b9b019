// Plays the game's first scene (the intro) in the stand-in host: makes the scene's objects under
// the names the scripts look up, presses the tap button, and prints what the scripts do until
// scene 1 is asked for. With the argument "skip", it also presses the intro's skip.
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// A fresh first scene: the intro's objects with the tap button ready and the intro waiting.
	/// </summary>
	public static void Intro()
	{
		Host.Reset();
		Make("intro", typeof(introscript), typeof(AudioSource)).GetComponent<introscript>().enabled = false;
		Make("WelviVan", typeof(Image));
		Make("WelvivanFadeIn", typeof(Image), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		Get<Image>("WelvivanFadeIn").enabled = false;
		Make("WelvivanFadeOut", typeof(Image), typeof(FadeOut)).GetComponent<FadeOut>().enabled = false;
		Make("black", typeof(Image));
		Make("loading", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("hitmarker", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("tap", typeof(Image), typeof(AudioSource), typeof(noscopethebutton));
		Make("Ads", typeof(GoogleMobileAdsDemoScript), typeof(introad));
		Make("Fade", typeof(r));
	}

	static int Main(string[] args)
	{
		bool skip = args.Length > 0 && args[0] == "skip";
		Intro();

		Dictionary<string, Func<string>> watched = new Dictionary<string, Func<string>>();
		foreach (string name in new[] { "WelviVan", "black", "loading", "hitmarker", "tap" })
			watched[name] = () => GameObject.Find(name) == null ? "gone" : GameObject.Find(name).GetComponent<Image>().enabled ? "shown" : "hidden";
		watched["fade in"] = () => Get<FadeGui>("WelvivanFadeIn").enabled ? $"on, alpha {Get<Image>("WelvivanFadeIn").color.a:0.00}" : "off";
		watched["fade out"] = () => Get<FadeOut>("WelvivanFadeOut").enabled ? "on" : "off";
		watched["intro script"] = () => Get<introscript>("intro").enabled ? "on" : "off";
		watched["Fade"] = () => GameObject.Find("Fade") == null ? "gone" : "there";
		watched["interstitials asked"] = () => Get<GoogleMobileAdsDemoScript>("Ads").interstitialsRequested.ToString();
		watched["scenes asked"] = () => string.Join(", ", Host.LevelsAsked);
		Dictionary<string, string> seen = new Dictionary<string, string>();

		for (int frame = 1; frame * Host.Step <= 10; frame++) {
			float now = frame * Host.Step;
			Host.Frame();
			if (frame == 25) {
				Console.WriteLine($"{now,6:0.00} s  tap");
				Get<noscopethebutton>("tap").noscope();
			}
			if (skip && frame == 50) {
				Console.WriteLine($"{now,6:0.00} s  skip");
				Get<introscript>("intro").manualskip();
			}
			foreach (KeyValuePair<string, Func<string>> watch in watched) {
				string state = watch.Value();
				if (seen.TryGetValue(watch.Key, out string was) && was == state)
					continue;
				// The fade's alpha is printed when it switches on and when it is clear.
				if (was != null && was.StartsWith("on, alpha") && state.StartsWith("on, alpha") && !state.EndsWith(" 0.00"))
					continue;
				Console.WriteLine($"{now,6:0.00} s  {watch.Key}: {state}");
				seen[watch.Key] = state;
			}
			if (Host.LevelsAsked.Contains(1)) {
				Console.WriteLine($"{now,6:0.00} s  scene 1 asked for");
				return 0;
			}
		}
		Console.Error.WriteLine("scene 1 was not asked for within 10 s");
		return 1;
	}

	/// <summary>
	/// A scene object of that name with these components; the tests make their scenes with it too.
	/// </summary>
	public static GameObject Make(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type type in components)
			go.AddComponent(type);
		return go;
	}

	public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
