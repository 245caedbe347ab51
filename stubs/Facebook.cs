// Stand-in for the Facebook sign-in and Graph service (not rebuilt): Init and Login call back at once, API posts
// nowhere and answers with what it received. RefuseLogin (environment FB_REFUSE_LOGIN=1) makes the sign-in fail.
using System;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST }
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);

	public class FBResult
	{
		public string Error;
		public string Text;
	}

	public static class FB
	{
		public static bool RefuseLogin = Environment.GetEnvironmentVariable("FB_REFUSE_LOGIN") == "1";
		public static bool IsLoggedIn { get; internal set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
		{
			Debug.Log("[facebook] Init");
			onInitComplete();
		}

		public static void Login(string scope, FacebookDelegate callback)
		{
			IsLoggedIn = !RefuseLogin;
			Debug.Log("[facebook] Login " + scope + (IsLoggedIn ? " signed in" : " refused"));
			callback(IsLoggedIn ? new FBResult { Text = "signed in" } : new FBResult { Error = "sign-in refused" });
		}

		public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm form)
		{
			string received = method + " " + query + " " + string.Join(", ", form.fields);
			Debug.Log("[facebook] API " + received);
			callback(new FBResult { Text = "received " + received });
		}

		public static void Logout()
		{
			IsLoggedIn = false;
			Debug.Log("[facebook] Logout");
		}
	}
}
