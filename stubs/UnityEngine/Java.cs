// Stand-in for Unity's Java bridge and for the Android activity, ads, analytics and Play Games services
// behind it, not their code: each call prints its line; sign-in, scores and the interstitial's return
// keep what the game's flow needs, and every other call answers its type's default.
using System;

namespace UnityEngine {

	public class AndroidJavaObject {
		internal static bool signedIn;
		internal static long maxScore, accScore;
		static string returnObject, returnMethod;
		readonly string path;

		public AndroidJavaObject(string className) {
			path = className;
		}

		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(path + "." + fieldName);

		public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

		public T Call<T>(string methodName, params object[] args) {
			Engine.Print("java " + path + "." + methodName + "(" + string.Join(", ", args) + ")");
			object result = default(T);
			switch (methodName) {
				case "logIn": signedIn = true; break;
				case "logOut": signedIn = false; break;
				case "isSignedIn": result = signedIn; break;
				case "submitScore":
					maxScore = Math.Max(maxScore, (long)args[0]);
					accScore += (long)args[0];
					break;
				case "getMaxScore": result = maxScore; break;
				case "getAccScore": result = accScore; break;
				case "setReturnAction":
					returnObject = (string)args[0];
					returnMethod = (string)args[1];
					break;
				case "show":
					// A closed interstitial calls back the object and method it was given.
					if (path.EndsWith(".interstitialWrapper")) GameObject.Find(returnObject).SendMessage(returnMethod);
					break;
			}
			return (T)result;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
