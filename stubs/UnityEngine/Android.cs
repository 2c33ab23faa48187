// Stand-in for the phone's Android side: AndroidJNI knows the one field that src reads, SDK_INT of
// android.os.Build$VERSION, which is the SDK_INT setting (21 when unset); Handheld prints the
// activity indicator.
using System;

namespace UnityEngine
{
	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => Engine.Say("activity indicator " + style);
	}

	public static class AndroidJNI
	{
		public static IntPtr FindClass(string name) => name == "android.os.Build$VERSION" ? 1 : 0;

		public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig) => clazz == 1 && name == "SDK_INT" && sig == "I" ? 1 : 0;

		public static int GetStaticIntField(IntPtr clazz, IntPtr fieldID) =>
			fieldID == 1 ? int.Parse(Environment.GetEnvironmentVariable("SDK_INT") ?? "21") : 0;
	}
}
