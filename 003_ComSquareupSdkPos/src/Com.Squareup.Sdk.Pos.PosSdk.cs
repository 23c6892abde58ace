/*
 * Exposes the static Java factory PosSdk.createClient, which builds an IPosClient from an Android
 * Context and a client ID string; the class itself holds no state beyond the cached class handle
 * and method ID.
 */
using System;
using Android.Runtime;

namespace Com.Squareup.Sdk.Pos {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosSdk']"
	[Register ("com/squareup/sdk/pos/PosSdk", DoNotGenerateAcw=true)]
	public sealed class PosSdk : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/sdk/pos/PosSdk", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PosSdk); }
		}

		internal PosSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_createClient_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosSdk']/method[@name='createClient' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("createClient", "(Landroid/content/Context;Ljava/lang/String;)Lcom/squareup/sdk/pos/PosClient;", "")]
		public static unsafe global::Com.Squareup.Sdk.Pos.IPosClient CreateClient (global::Android.Content.Context context, string clientId)
		{
			// The static method ID is looked up on the first call and shared by all later calls.
			if (id_createClient_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_createClient_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createClient", "(Landroid/content/Context;Ljava/lang/String;)Lcom/squareup/sdk/pos/PosClient;");
			// The managed string becomes a Java string local reference, and the finally block
			// deletes it whether or not the call throws.
			IntPtr native_clientId = JNIEnv.NewString (clientId);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_clientId);
				// The returned PosClient local reference passes to the wrapper through
				// TransferLocalRef, so the wrapper owns and releases it.
				global::Com.Squareup.Sdk.Pos.IPosClient __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createClient_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_clientId);
			}
		}

	}
}
