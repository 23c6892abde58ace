/*
 * Wraps a Java object that implements PosClient so managed code can call it through IPosClient.
 * Construction checks that the handle is a PosClient instance and keeps a global reference to its
 * runtime class. Each public member looks up its JNI method ID against that class on first use,
 * caches it in a per-instance field, and calls through JNIEnv. The static n_ methods handle the
 * reverse direction: Java calls arrive with raw handles, which are wrapped as managed objects and
 * forwarded to the IPosClient member, and object results go back as local JNI handles. The
 * Get...Handler methods build those callback delegates once and reuse them, and their names must
 * match the Register strings in IPosClient.
 */
using System;
using Android.Runtime;

namespace Com.Squareup.Sdk.Pos {

	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper class is produced for this type; it
	/// only wraps Java instances that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/squareup/sdk/pos/PosClient", DoNotGenerateAcw=true)]
	internal class IPosClientInvoker : global::Java.Lang.Object, global::Com.Squareup.Sdk.Pos.IPosClient {
		/// <summary>
		/// Resolved once per type, and used only by Validate for the instance check; unlike
		/// class_ref it is static and never released here.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/squareup/sdk/pos/PosClient");
		/// <summary>
		/// Global reference to the wrapped object's actual class, which may be a concrete
		/// implementation of PosClient; every method ID is looked up on it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reports the per-instance concrete class rather than java_class_ref, so the base object
		/// binds to the class the method IDs came from.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPosClientInvoker); }
		}

		/// <summary>
		/// Turns a raw handle into an IPosClient, with ownership of the handle following transfer;
		/// for example, TransferLocalRef hands the local reference over to the wrapper.
		/// </summary>
		public static IPosClient GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPosClient> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored, so a handle to some
		/// other Java class fails with an InvalidCastException naming that class, and no wrapper is
		/// built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.squareup.sdk.pos.PosClient"));
			return handle;
		}

		/// <summary>
		/// Releases class_ref before the base disposes the object handle; setting it back to zero
		/// makes a second Dispose skip DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// base(Validate(handle)) runs first, so Handle is already valid when the body asks for its
		/// class.
		/// </summary>
		public IPosClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only for the current JNI frame,
			// so it is promoted to a global reference and the local one is deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isPointOfSaleInstalled;
#pragma warning disable 0169
		static Delegate GetIsPointOfSaleInstalledHandler ()
		{
			if (cb_isPointOfSaleInstalled == null)
				cb_isPointOfSaleInstalled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPointOfSaleInstalled);
			return cb_isPointOfSaleInstalled;
		}

		/// <summary>
		/// Java calls land here with the JNI environment and a handle to the Java object;
		/// DoNotTransfer leaves that handle owned by the caller.
		/// </summary>
		static bool n_IsPointOfSaleInstalled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Sdk.Pos.IPosClient __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPointOfSaleInstalled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read. The method ID found on class_ref is then stored here, so
		/// later calls skip the lookup.
		/// </summary>
		IntPtr id_isPointOfSaleInstalled;
		public bool IsPointOfSaleInstalled {
			get {
				if (id_isPointOfSaleInstalled == IntPtr.Zero)
					id_isPointOfSaleInstalled = JNIEnv.GetMethodID (class_ref, "isPointOfSaleInstalled", "()Z");
				// The ()Z signature is why this uses CallBooleanMethod; the receiver is this
				// wrapper's own Java handle.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isPointOfSaleInstalled);
			}
		}

		static Delegate cb_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_;
#pragma warning disable 0169
		static Delegate GetCreateChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_Handler ()
		{
			if (cb_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_ == null)
				cb_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_);
			return cb_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_;
		}

		/// <summary>
		/// The receiver and the ChargeRequest argument are both borrowed handles (DoNotTransfer).
		/// The Intent result goes through ToLocalJniHandle so that Java receives a new local
		/// reference.
		/// </summary>
		static IntPtr n_CreateChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Squareup.Sdk.Pos.IPosClient __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Squareup.Sdk.Pos.ChargeRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateChargeIntent (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_;
		public unsafe global::Android.Content.Intent CreateChargeIntent (global::Com.Squareup.Sdk.Pos.ChargeRequest p0)
		{
			if (id_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_ == IntPtr.Zero)
				id_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_ = JNIEnv.GetMethodID (class_ref, "createChargeIntent", "(Lcom/squareup/sdk/pos/ChargeRequest;)Landroid/content/Intent;");
			// One stack-allocated JValue carries the single argument, and this stackalloc is why
			// the method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallObjectMethod returns a local reference, and TransferLocalRef lets the Intent
			// wrapper take ownership of it, so no separate DeleteLocalRef is needed here.
			global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_createChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_launchPointOfSale;
#pragma warning disable 0169
		static Delegate GetLaunchPointOfSaleHandler ()
		{
			if (cb_launchPointOfSale == null)
				cb_launchPointOfSale = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LaunchPointOfSale);
			return cb_launchPointOfSale;
		}

		static void n_LaunchPointOfSale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Sdk.Pos.IPosClient __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LaunchPointOfSale ();
		}
#pragma warning restore 0169

		IntPtr id_launchPointOfSale;
		public void LaunchPointOfSale ()
		{
			if (id_launchPointOfSale == IntPtr.Zero)
				id_launchPointOfSale = JNIEnv.GetMethodID (class_ref, "launchPointOfSale", "()V");
			// The ()V signature selects CallVoidMethod, and there is no result to wrap.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_launchPointOfSale);
		}

		static Delegate cb_openPointOfSalePlayStoreListing;
#pragma warning disable 0169
		static Delegate GetOpenPointOfSalePlayStoreListingHandler ()
		{
			if (cb_openPointOfSalePlayStoreListing == null)
				cb_openPointOfSalePlayStoreListing = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenPointOfSalePlayStoreListing);
			return cb_openPointOfSalePlayStoreListing;
		}

		static void n_OpenPointOfSalePlayStoreListing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Sdk.Pos.IPosClient __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenPointOfSalePlayStoreListing ();
		}
#pragma warning restore 0169

		IntPtr id_openPointOfSalePlayStoreListing;
		public void OpenPointOfSalePlayStoreListing ()
		{
			if (id_openPointOfSalePlayStoreListing == IntPtr.Zero)
				id_openPointOfSalePlayStoreListing = JNIEnv.GetMethodID (class_ref, "openPointOfSalePlayStoreListing", "()V");
			// Same lazy-ID pattern as LaunchPointOfSale, with a separate cached ID per method
			// name.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_openPointOfSalePlayStoreListing);
		}

		static Delegate cb_parseChargeError_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetParseChargeError_Landroid_content_Intent_Handler ()
		{
			if (cb_parseChargeError_Landroid_content_Intent_ == null)
				cb_parseChargeError_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseChargeError_Landroid_content_Intent_);
			return cb_parseChargeError_Landroid_content_Intent_;
		}

		/// <summary>
		/// Same ownership rules as the charge-intent callback: the receiver and the Intent are
		/// borrowed, and the Error result is returned as a new local handle.
		/// </summary>
		static IntPtr n_ParseChargeError_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Squareup.Sdk.Pos.IPosClient __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseChargeError (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_parseChargeError_Landroid_content_Intent_;
		public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Error ParseChargeError (global::Android.Content.Intent p0)
		{
			if (id_parseChargeError_Landroid_content_Intent_ == IntPtr.Zero)
				id_parseChargeError_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "parseChargeError", "(Landroid/content/Intent;)Lcom/squareup/sdk/pos/ChargeRequest$Error;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Error result is wrapped with TransferLocalRef, the same ownership hand-off as in
			// CreateChargeIntent.
			global::Com.Squareup.Sdk.Pos.ChargeRequest.Error __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Error> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_parseChargeError_Landroid_content_Intent_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_parseChargeSuccess_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetParseChargeSuccess_Landroid_content_Intent_Handler ()
		{
			if (cb_parseChargeSuccess_Landroid_content_Intent_ == null)
				cb_parseChargeSuccess_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseChargeSuccess_Landroid_content_Intent_);
			return cb_parseChargeSuccess_Landroid_content_Intent_;
		}

		static IntPtr n_ParseChargeSuccess_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Squareup.Sdk.Pos.IPosClient __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.IPosClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseChargeSuccess (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_parseChargeSuccess_Landroid_content_Intent_;
		public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Success ParseChargeSuccess (global::Android.Content.Intent p0)
		{
			if (id_parseChargeSuccess_Landroid_content_Intent_ == IntPtr.Zero)
				id_parseChargeSuccess_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "parseChargeSuccess", "(Landroid/content/Intent;)Lcom/squareup/sdk/pos/ChargeRequest$Success;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Success result is wrapped exactly as in ParseChargeError; only the method ID and
			// the result type differ.
			global::Com.Squareup.Sdk.Pos.ChargeRequest.Success __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Success> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_parseChargeSuccess_Landroid_content_Intent_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
