// Stand-in for the Facebook SDK. Sign-in is not available here: Init answers, nobody is ever logged
// in, and Login and API answer with an error, on the next frame as the SDK does.
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }

	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult
{
	public string Error { get; private set; }
	public string Text { get; private set; }

	internal FBResult(string error)
	{
		Error = error;
		Text = "";
	}
}

public sealed class FB
{
	const string Refusal = "Facebook sign-in is not available";

	public static bool IsLoggedIn
	{
		get { return false; }
	}

	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity, string authResponse)
	{
		Host.Later(() => onInitComplete());
	}

	public static void Login(string scope, Facebook.FacebookDelegate callback)
	{
		Host.Later(() => callback(new FBResult(Refusal)));
	}

	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, WWWForm formData)
	{
		Host.Later(() => callback(new FBResult(Refusal)));
	}

	public static void Logout() { }
}
