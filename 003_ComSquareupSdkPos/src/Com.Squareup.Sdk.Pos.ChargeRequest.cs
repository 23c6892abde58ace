/*
 * Exposes the Java ChargeRequest class and its nested Builder, Error, ErrorCode, Success and
 * TenderType types to .NET on Android through JNI. Each property or method resolves its JNI field
 * or method ID on first use and caches it in a static slot. It then converts managed arguments
 * into JNI local references, calls into Java, and wraps the returned references as managed peers.
 * Temporary references are freed in finally blocks. A request is built by constructing a Builder
 * with an amount and a currency, chaining setters that each return a Builder, and calling Build.
 * Success and Error carry outcome fields, and the two enum wrappers read their constants from Java
 * static fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;
using Java.Util.Concurrent;

namespace Com.Squareup.Sdk.Pos
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']"
	[Register("com/squareup/sdk/pos/ChargeRequest", DoNotGenerateAcw=true)]
	public sealed class ChargeRequest : Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI method ID for the parameterless newBuilder; zero means it has not been looked
		/// up yet, and NewBuilder() fills it on its first call.
		/// </summary>
		static IntPtr id_newBuilder;
		/// <summary>
		/// Separate cache for the newBuilder overload taking an int and a currency, because JNI
		/// resolves each overload by its own signature string, so the two IDs are distinct.
		/// </summary>
		static IntPtr id_newBuilder_ILcom_squareup_sdk_pos_CurrencyCode_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='autoReturnMillis']"
		[Register ("autoReturnMillis")]
		public long AutoReturnMillis {
			// Reads a Java long field; "J" is the JNI type code for long, and the lookup must use
			// exactly that code or no matching field is found.
			get {
				// First access on any instance finds the field ID and stores it; later accesses
				// reuse it, because a field ID belongs to the class rather than to one object.
				if (autoReturnMillis_jfieldId == IntPtr.Zero)
					autoReturnMillis_jfieldId = JNIEnv.GetFieldID (class_ref, "autoReturnMillis", "J");
				// A primitive comes back by value, so no local reference is created and nothing
				// has to be freed, unlike the object-typed properties below.
				return JNIEnv.GetLongField (Handle, autoReturnMillis_jfieldId);
			}
			// Getter and setter share one cached ID, so whichever of them runs first performs the
			// lookup for both.
			set {
				if (autoReturnMillis_jfieldId == IntPtr.Zero)
					autoReturnMillis_jfieldId = JNIEnv.GetFieldID (class_ref, "autoReturnMillis", "J");
				// The long is written straight into the Java object's field; no conversion or
				// temporary handle is involved.
				JNIEnv.SetField (Handle, autoReturnMillis_jfieldId, value);
			}
		}
		/// <summary>
		/// Static so the field lookup cost is paid once for all ChargeRequest wrappers, not once
		/// per instance.
		/// </summary>
		static IntPtr autoReturnMillis_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='currencyCode']"
		[Register ("currencyCode")]
		public CurrencyCode CurrencyCode {
			// Object-typed field: GetObjectField yields a JNI local reference that must either be
			// released or handed to a wrapper.
			get {
				if (currencyCode_jfieldId == IntPtr.Zero)
					currencyCode_jfieldId = JNIEnv.GetFieldID (class_ref, "currencyCode", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, currencyCode_jfieldId);
				// TransferLocalRef hands the local reference to the wrapping code, which takes
				// ownership and releases it, so no DeleteLocalRef follows here.
				return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The managed CurrencyCode peer must first be turned into a JNI handle before Java can
			// store it in the field.
			set {
				if (currencyCode_jfieldId == IntPtr.Zero)
					currencyCode_jfieldId = JNIEnv.GetFieldID (class_ref, "currencyCode", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Makes a temporary local reference to the peer's Java object; once stored, the
				// Java field keeps the object alive on its own, so this handle can be dropped.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// try/finally makes sure the local reference is deleted even if SetField throws;
				// the JNI local reference table is finite, and leaks in a loop would fill it.
				try {
					JNIEnv.SetField (Handle, currencyCode_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// Cached ID for the currencyCode field, shared by its getter and setter.
		/// </summary>
		static IntPtr currencyCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='customerId']"
		[Register ("customerId")]
		public string CustomerId {
			// A Java string comes back as a local reference and is turned into a managed string
			// before returning.
			get {
				if (customerId_jfieldId == IntPtr.Zero)
					customerId_jfieldId = JNIEnv.GetFieldID (class_ref, "customerId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, customerId_jfieldId);
				// GetString copies the characters into a managed string and, with
				// TransferLocalRef, also frees the local reference, so the getter leaves nothing
				// behind.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The managed string is copied into a new Java string before it can be stored in the
			// field.
			set {
				if (customerId_jfieldId == IntPtr.Zero)
					customerId_jfieldId = JNIEnv.GetFieldID (class_ref, "customerId", "Ljava/lang/String;");
				// NewString allocates the Java string as a local reference owned by this setter,
				// which is why it is deleted in finally.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					// After this call the Java object holds its own reference to the string, so
					// deleting the local handle does not affect the stored value.
					JNIEnv.SetField (Handle, customerId_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// Cached ID for customerId; every property keeps its own slot even when the type signature
		/// matches another property's.
		/// </summary>
		static IntPtr customerId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='locationId']"
		[Register ("locationId")]
		public string LocationId {
			// Same string-field pattern as CustomerId, with its own cached ID looked up by the
			// field name locationId.
			get {
				if (locationId_jfieldId == IntPtr.Zero)
					locationId_jfieldId = JNIEnv.GetFieldID (class_ref, "locationId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, locationId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Shares the cached ID with the getter above, so the lookup happens once for both.
			set {
				if (locationId_jfieldId == IntPtr.Zero)
					locationId_jfieldId = JNIEnv.GetFieldID (class_ref, "locationId", "Ljava/lang/String;");
				// Temporary Java string, freed in finally after the field has been written.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, locationId_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		static IntPtr locationId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='note']"
		[Register ("note")]
		public string Note {
			// Reads the note field the same way as the other string fields: lookup once, read,
			// convert to a managed string.
			get {
				if (note_jfieldId == IntPtr.Zero)
					note_jfieldId = JNIEnv.GetFieldID (class_ref, "note", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, note_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The setter writes a fresh Java string; the previous field value is simply replaced
			// on the Java side.
			set {
				if (note_jfieldId == IntPtr.Zero)
					note_jfieldId = JNIEnv.GetFieldID (class_ref, "note", "Ljava/lang/String;");
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, note_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		static IntPtr note_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='requestMetadata']"
		[Register ("requestMetadata")]
		public string RequestMetadata {
			// ChargeRequest, Success and Error each declare their own requestMetadata field, and
			// each caches its ID against its own class_ref, since a field ID from one class is not
			// valid for another.
			get {
				if (requestMetadata_jfieldId == IntPtr.Zero)
					requestMetadata_jfieldId = JNIEnv.GetFieldID (class_ref, "requestMetadata", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, requestMetadata_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Converts and stores the string in the same way as the other string setters.
			set {
				if (requestMetadata_jfieldId == IntPtr.Zero)
					requestMetadata_jfieldId = JNIEnv.GetFieldID (class_ref, "requestMetadata", "Ljava/lang/String;");
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, requestMetadata_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		static IntPtr requestMetadata_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='tenderTypes']"
		[Register ("tenderTypes")]
		public System.Collections.ICollection TenderTypes {
			// The Java field is a java.util.Set and is exposed here as a non-generic ICollection.
			get {
				if (tenderTypes_jfieldId == IntPtr.Zero)
					tenderTypes_jfieldId = JNIEnv.GetFieldID (class_ref, "tenderTypes", "Ljava/util/Set;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, tenderTypes_jfieldId);
				// JavaSet.FromJniHandle wraps the Java set in a managed collection backed by that
				// Java object and takes over the local reference.
				return JavaSet.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Any managed ICollection can be assigned; it is converted into a Java Set before
			// being stored.
			set {
				if (tenderTypes_jfieldId == IntPtr.Zero)
					tenderTypes_jfieldId = JNIEnv.GetFieldID (class_ref, "tenderTypes", "Ljava/util/Set;");
				// JavaSet.ToLocalJniHandle produces a Java Set as a local reference, which the
				// finally block releases once the field holds it.
				IntPtr local_value = JavaSet.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, tenderTypes_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		static IntPtr tenderTypes_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/field[@name='totalAmount']"
		[Register ("totalAmount")]
		public int TotalAmount {
			// "I" is JNI's 32-bit signed int, so the amount is limited to the range -2,147,483,648
			// to 2,147,483,647.
			get {
				if (totalAmount_jfieldId == IntPtr.Zero)
					totalAmount_jfieldId = JNIEnv.GetFieldID (class_ref, "totalAmount", "I");
				// Primitive read with no local reference to release.
				return JNIEnv.GetIntField (Handle, totalAmount_jfieldId);
			}
			set {
				if (totalAmount_jfieldId == IntPtr.Zero)
					totalAmount_jfieldId = JNIEnv.GetFieldID (class_ref, "totalAmount", "I");
				// Writes the int directly; the value is stored as given.
				JNIEnv.SetField (Handle, totalAmount_jfieldId, value);
			}
		}
		static IntPtr totalAmount_jfieldId;

		/// <summary>
		/// Holds the Java class handle once FindClass has resolved it; zero until class_ref is
		/// first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every ID lookup in ChargeRequest goes through this property, so the class is resolved
		/// before any field or method ID is requested.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument looks the class up only while java_class_handle is
				// zero and stores the result, so later reads return the cached handle.
				return JNIEnv.FindClass ("com/squareup/sdk/pos/ChargeRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base uses this to know which Java class this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; together they tie this wrapper type to its Java
		/// class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ChargeRequest); }
		}

		/// <summary>
		/// Wraps an existing Java ChargeRequest handle, as GetObject does when Builder.Build
		/// returns a request; transfer tells the wrapper whether it now owns the reference.
		/// </summary>
		internal ChargeRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/method[@name='newBuilder' and count(parameter)=0]"
		[Register ("newBuilder", "()Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
		public global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder NewBuilder ()
		{
			// An instance call, so Handle must refer to a live Java object; the method ID is
			// resolved on first use and cached.
			if (id_newBuilder == IntPtr.Zero)
				id_newBuilder = JNIEnv.GetMethodID (class_ref, "newBuilder", "()Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
			// CallObjectMethod invokes newBuilder on this Java object and returns a local
			// reference, which TransferLocalRef hands to the new Builder wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_newBuilder), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest']/method[@name='newBuilder' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.squareup.sdk.pos.CurrencyCode']]"
		[Register ("newBuilder", "(ILcom/squareup/sdk/pos/CurrencyCode;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
		public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder NewBuilder (int totalAmount, global::Com.Squareup.Sdk.Pos.CurrencyCode currencyCode)
		{
			// Resolved separately from the parameterless overload because the JNI signature
			// differs.
			if (id_newBuilder_ILcom_squareup_sdk_pos_CurrencyCode_ == IntPtr.Zero)
				id_newBuilder_ILcom_squareup_sdk_pos_CurrencyCode_ = JNIEnv.GetMethodID (class_ref, "newBuilder", "(ILcom/squareup/sdk/pos/CurrencyCode;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
			// stackalloc puts the two-slot argument array on the stack, so it needs no freeing and
			// lives only for this call; this is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [2];
			// Argument order must match the signature "(ILcom/...CurrencyCode;)": the int in slot
			// 0, then the currency object.
			__args [0] = new JValue (totalAmount);
			// The currency is passed as its peer's Java handle; no temporary reference is created,
			// so nothing needs deleting afterwards.
			__args [1] = new JValue (currencyCode);
			// The returned Builder reference is wrapped and owned by the managed peer.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_newBuilder_ILcom_squareup_sdk_pos_CurrencyCode_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']"
		[global::Android.Runtime.Register ("com/squareup/sdk/pos/ChargeRequest$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Constructor method ID, resolved on the first direct construction of a Builder.
			/// </summary>
			static IntPtr id_ctor_ILcom_squareup_sdk_pos_CurrencyCode_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/constructor[@name='ChargeRequest.Builder' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.squareup.sdk.pos.CurrencyCode']]"
			[Register (".ctor", "(ILcom/squareup/sdk/pos/CurrencyCode;)V", "")]
			public unsafe Builder (int totalAmount, global::Com.Squareup.Sdk.Pos.CurrencyCode currencyCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor ran with IntPtr.Zero; a non-zero Handle here means a Java
				// object is already bound to this peer, so no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				// Arguments are prepared before either construction path, in the order the
				// constructor signature expects: amount, then currency.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (totalAmount);
				__args [1] = new JValue (currencyCode);
				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ILcom/squareup/sdk/pos/CurrencyCode;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(ILcom/squareup/sdk/pos/CurrencyCode;)V", __args);
					return;
				}

				// "<init>" is JNI's name for constructors, and the "V" return type marks it void;
				// the ID is cached after the first lookup.
				if (id_ctor_ILcom_squareup_sdk_pos_CurrencyCode_ == IntPtr.Zero)
					id_ctor_ILcom_squareup_sdk_pos_CurrencyCode_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILcom/squareup/sdk/pos/CurrencyCode;)V");
				// StartCreateInstance creates the Java object for class_ref, and SetHandle binds
				// its reference to this wrapper, taking ownership of the local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ILcom_squareup_sdk_pos_CurrencyCode_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into start and finish so that the handle is already bound to
				// this wrapper before the finishing step runs with the same constructor ID and
				// arguments.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILcom_squareup_sdk_pos_CurrencyCode_, __args);
			}

			/// <summary>
			/// Cached method ID for autoReturn(long, TimeUnit).
			/// </summary>
			static IntPtr id_autoReturn_JLjava_util_concurrent_TimeUnit_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='autoReturn' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
			[Register ("autoReturn", "(JLjava/util/concurrent/TimeUnit;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder AutoReturn (long timeout, global::Java.Util.Concurrent.TimeUnit unit)
			{
				// Looked up on first call against the Builder class, not ChargeRequest, since
				// autoReturn is declared on Builder.
				if (id_autoReturn_JLjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
					id_autoReturn_JLjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID (class_ref, "autoReturn", "(JLjava/util/concurrent/TimeUnit;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// Two argument slots: the long timeout, then the unit object.
				JValue* __args = stackalloc JValue [2];
				// JValue(long) matches the "J" in the signature; any conversion between timeout
				// and unit is done by the Java method.
				__args [0] = new JValue (timeout);
				// The TimeUnit peer is passed by its Java handle.
				__args [1] = new JValue (unit);
				// Wraps whatever Builder the Java method returns, so calls can be chained.
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_autoReturn_JLjava_util_concurrent_TimeUnit_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Cached method ID for build.
			/// </summary>
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/squareup/sdk/pos/ChargeRequest;", "")]
			public global::Com.Squareup.Sdk.Pos.ChargeRequest Build ()
			{
				// Resolved once; build takes no arguments, so no argument array is needed.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/squareup/sdk/pos/ChargeRequest;");
				// The returned ChargeRequest local reference is wrapped through ChargeRequest's
				// internal handle constructor, which takes over ownership.
				return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached method ID for the customerId setter on the Builder.
			/// </summary>
			static IntPtr id_customerId_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='customerId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("customerId", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder CustomerId (string customerId)
			{
				// The ID is looked up only while the cache slot is still zero.
				if (id_customerId_Ljava_lang_String_ == IntPtr.Zero)
					id_customerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "customerId", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// Converts the argument into a Java string local reference; if the Java method
				// keeps the string, it holds its own reference, so deleting this one later is
				// harmless.
				IntPtr native_customerId = JNIEnv.NewString (customerId);
				try {
					// The argument array is placed inside the try so the string reference is
					// released on every exit path.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_customerId);
					// Calls customerId on the Java Builder and wraps the Builder it returns.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_customerId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Runs after the return value is captured, so the Java call has finished with
					// the string by then.
					JNIEnv.DeleteLocalRef (native_customerId);
				}
			}

			/// <summary>
			/// Cached method ID for enforceBusinessLocation.
			/// </summary>
			static IntPtr id_enforceBusinessLocation_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='enforceBusinessLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("enforceBusinessLocation", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder EnforceBusinessLocation (string locationId)
			{
				// Resolved against the Builder class on first use.
				if (id_enforceBusinessLocation_Ljava_lang_String_ == IntPtr.Zero)
					id_enforceBusinessLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "enforceBusinessLocation", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// Temporary Java string for the location argument, released in finally.
				IntPtr native_locationId = JNIEnv.NewString (locationId);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_locationId);
					// Returns the wrapped Builder from the Java call so configuration can
					// continue.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_enforceBusinessLocation_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_locationId);
				}
			}

			/// <summary>
			/// Cached method ID for the note setter.
			/// </summary>
			static IntPtr id_note_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='note' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("note", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder Note (string note)
			{
				if (id_note_Ljava_lang_String_ == IntPtr.Zero)
					id_note_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "note", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// Same conversion as the other string setters: a Java string local reference owned
				// by this method.
				IntPtr native_note = JNIEnv.NewString (note);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_note);
					// The Builder returned by Java is wrapped for chaining.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_note_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the temporary string whether the call returned or threw.
					JNIEnv.DeleteLocalRef (native_note);
				}
			}

			/// <summary>
			/// Cached method ID for the requestMetadata setter.
			/// </summary>
			static IntPtr id_requestMetadata_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='requestMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("requestMetadata", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder RequestMetadata (string requestMetadata)
			{
				if (id_requestMetadata_Ljava_lang_String_ == IntPtr.Zero)
					id_requestMetadata_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestMetadata", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// The metadata string is copied into Java before the call.
				IntPtr native_requestMetadata = JNIEnv.NewString (requestMetadata);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_requestMetadata);
					// Calls requestMetadata on the Java Builder and wraps its result.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_requestMetadata_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_requestMetadata);
				}
			}

			/// <summary>
			/// Cached ID for the array overload of restrictTendersTo; the "[" in its signature
			/// marks a Java array of TenderType.
			/// </summary>
			static IntPtr id_restrictTendersTo_arrayLcom_squareup_sdk_pos_ChargeRequest_TenderType_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='restrictTendersTo' and count(parameter)=1 and parameter[1][@type='com.squareup.sdk.pos.ChargeRequest.TenderType...']]"
			[Register ("restrictTendersTo", "([Lcom/squareup/sdk/pos/ChargeRequest$TenderType;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder RestrictTendersTo (params global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType[] tenderTypes)
			{
				// Kept apart from the Collection overload, since the two signatures resolve to
				// different method IDs.
				if (id_restrictTendersTo_arrayLcom_squareup_sdk_pos_ChargeRequest_TenderType_ == IntPtr.Zero)
					id_restrictTendersTo_arrayLcom_squareup_sdk_pos_ChargeRequest_TenderType_ = JNIEnv.GetMethodID (class_ref, "restrictTendersTo", "([Lcom/squareup/sdk/pos/ChargeRequest$TenderType;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// NewArray builds a Java array holding the Java handles of the managed TenderType
				// elements.
				IntPtr native_tenderTypes = JNIEnv.NewArray<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (tenderTypes);
				try {
					JValue* __args = stackalloc JValue [1];
					// The array goes to Java as a single object argument, matching the varargs
					// parameter on the Java side.
					__args [0] = new JValue (native_tenderTypes);
					// Invokes restrictTendersTo and wraps the Builder it returns.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_restrictTendersTo_arrayLcom_squareup_sdk_pos_ChargeRequest_TenderType_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The copy-back and delete run only for a non-null managed array.
					if (tenderTypes != null) {
						// CopyArray writes the Java array's elements back into the managed array,
						// so any change the Java method made to the array is visible to the
						// caller.
						JNIEnv.CopyArray<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (native_tenderTypes, tenderTypes);
						// Frees the Java array after the copy-back, since CopyArray still needs
						// the reference.
						JNIEnv.DeleteLocalRef (native_tenderTypes);
					}
				}
			}

			/// <summary>
			/// Cached ID for the Collection overload; JNI signatures carry no generic types, so the
			/// parameter is a plain java.util.Collection.
			/// </summary>
			static IntPtr id_restrictTendersTo_Ljava_util_Collection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Builder']/method[@name='restrictTendersTo' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.squareup.sdk.pos.ChargeRequest.TenderType&gt;']]"
			[Register ("restrictTendersTo", "(Ljava/util/Collection;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;", "")]
			public unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder RestrictTendersTo (global::System.Collections.Generic.ICollection<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> tenderTypes)
			{
				// Resolved on first call, independent of the array overload's cache.
				if (id_restrictTendersTo_Ljava_util_Collection_ == IntPtr.Zero)
					id_restrictTendersTo_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "restrictTendersTo", "(Ljava/util/Collection;)Lcom/squareup/sdk/pos/ChargeRequest$Builder;");
				// Converts the managed collection into a Java Collection local reference holding
				// the elements' Java handles.
				IntPtr native_tenderTypes = JavaCollection<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType>.ToLocalJniHandle (tenderTypes);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_tenderTypes);
					// Calls restrictTendersTo with the converted collection and wraps the result.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.Builder> (JNIEnv.CallObjectMethod  (Handle, id_restrictTendersTo_Ljava_util_Collection_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Unlike the array overload, nothing is copied back; the temporary Java
					// collection is just released.
					JNIEnv.DeleteLocalRef (native_tenderTypes);
				}
			}

			/// <summary>
			/// Cached class handle for Builder, separate from ChargeRequest's, because nested Java
			/// classes are distinct classes.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// All Builder ID lookups use this handle, never ChargeRequest.class_ref.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// "$" is the JVM separator for a nested class, so this names the Builder class
					// inside ChargeRequest.
					return JNIEnv.FindClass ("com/squareup/sdk/pos/ChargeRequest$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Tells the base type which Java class this wrapper represents.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Used when wrapping Builder references returned from Java, such as those from
			/// newBuilder and the chained setters.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Error']"
		[global::Android.Runtime.Register ("com/squareup/sdk/pos/ChargeRequest$Error", DoNotGenerateAcw=true)]
		public class Error : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Error']/field[@name='code']"
			[Register ("code")]
			public global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode Code {
				// Reads the code field, an ErrorCode enum object, from the Java Error instance.
				get {
					// Resolved against Error.class_ref, not the outer class, since the field is
					// declared on Error.
					if (code_jfieldId == IntPtr.Zero)
						code_jfieldId = JNIEnv.GetFieldID (class_ref, "code", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, code_jfieldId);
					// Wraps the enum constant's reference; TransferLocalRef makes the wrapper
					// responsible for freeing it.
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores an ErrorCode by passing its peer's Java handle into the field.
				set {
					if (code_jfieldId == IntPtr.Zero)
						code_jfieldId = JNIEnv.GetFieldID (class_ref, "code", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					// Temporary local reference to the enum object, deleted in finally once the
					// field holds it.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, code_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}
			/// <summary>
			/// Cached ID for Error.code.
			/// </summary>
			static IntPtr code_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Error']/field[@name='debugDescription']"
			[Register ("debugDescription")]
			public string DebugDescription {
				// String field read and converted the same way as the other string properties.
				get {
					if (debugDescription_jfieldId == IntPtr.Zero)
						debugDescription_jfieldId = JNIEnv.GetFieldID (class_ref, "debugDescription", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, debugDescription_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Copies the managed string into a new Java string and stores it.
				set {
					if (debugDescription_jfieldId == IntPtr.Zero)
						debugDescription_jfieldId = JNIEnv.GetFieldID (class_ref, "debugDescription", "Ljava/lang/String;");
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						// The field keeps its own reference, so the finally block can delete the
						// temporary one.
						JNIEnv.SetField (Handle, debugDescription_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}
			/// <summary>
			/// Cached ID for debugDescription on Error.
			/// </summary>
			static IntPtr debugDescription_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Error']/field[@name='requestMetadata']"
			[Register ("requestMetadata")]
			public string RequestMetadata {
				// Error's own requestMetadata field, with its own cached ID.
				get {
					if (requestMetadata_jfieldId == IntPtr.Zero)
						requestMetadata_jfieldId = JNIEnv.GetFieldID (class_ref, "requestMetadata", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, requestMetadata_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores the metadata string into the Error object.
				set {
					if (requestMetadata_jfieldId == IntPtr.Zero)
						requestMetadata_jfieldId = JNIEnv.GetFieldID (class_ref, "requestMetadata", "Ljava/lang/String;");
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, requestMetadata_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}
			/// <summary>
			/// Cached ID, valid only for the Error class.
			/// </summary>
			static IntPtr requestMetadata_jfieldId;

			/// <summary>
			/// Class handle for Error, resolved on first use by class_ref.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Names the nested Error class using the JVM "$" separator.
					return JNIEnv.FindClass ("com/squareup/sdk/pos/ChargeRequest$Error", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the Java class backing this wrapper to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Error); }
			}

			/// <summary>
			/// Protected rather than internal because Error is not sealed, so managed subclasses
			/// can chain to it when wrapping existing handles.
			/// </summary>
			protected Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID for the three-argument Error constructor.
			/// </summary>
			static IntPtr id_ctor_Lcom_squareup_sdk_pos_ChargeRequest_ErrorCode_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Error']/constructor[@name='ChargeRequest.Error' and count(parameter)=3 and parameter[1][@type='com.squareup.sdk.pos.ChargeRequest.ErrorCode'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[Register (".ctor", "(Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe Error (global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode code, string debugDescription, string requestMetadata) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already bound to this wrapper, so
				// construction stops before creating another.
				if (Handle != IntPtr.Zero)
					return;

				// Both strings become Java local references before the try and are released
				// together in finally, whichever construction path runs.
				IntPtr native_debugDescription = JNIEnv.NewString (debugDescription);
				IntPtr native_requestMetadata = JNIEnv.NewString (requestMetadata);
				try {
					// Three argument slots, in signature order: code, debugDescription,
					// requestMetadata.
					JValue* __args = stackalloc JValue [3];
					// The ErrorCode is passed by its peer's handle; no temporary reference is made
					// for it.
					__args [0] = new JValue (code);
					__args [1] = new JValue (native_debugDescription);
					__args [2] = new JValue (native_requestMetadata);
					// Example: for a managed class derived from Error, GetType() differs from
					// typeof(Error), so creation uses the type-based overload, which works from
					// the managed type rather than class_ref.
					if (GetType () != typeof (Error)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;Ljava/lang/String;Ljava/lang/String;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Finishes construction on the handle already bound by SetHandle, using
						// the same signature and arguments.
						JNIEnv.FinishCreateInstance (Handle, "(Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;Ljava/lang/String;Ljava/lang/String;)V", __args);
						// Returning here still runs the finally block, so both string references
						// are freed.
						return;
					}

					// Direct construction of Error itself: the constructor ID is resolved once and
					// cached.
					if (id_ctor_Lcom_squareup_sdk_pos_ChargeRequest_ErrorCode_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Lcom_squareup_sdk_pos_ChargeRequest_ErrorCode_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;Ljava/lang/String;Ljava/lang/String;)V");
					// Creates the Java object and binds its reference to this wrapper.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_squareup_sdk_pos_ChargeRequest_ErrorCode_Ljava_lang_String_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction with the cached constructor ID and the prepared
					// arguments.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_squareup_sdk_pos_ChargeRequest_ErrorCode_Ljava_lang_String_Ljava_lang_String_, __args);
				} finally {
					// Frees the temporary strings; the Java object keeps its own references to any
					// strings it stores.
					JNIEnv.DeleteLocalRef (native_debugDescription);
					JNIEnv.DeleteLocalRef (native_requestMetadata);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']"
		[global::Android.Runtime.Register ("com/squareup/sdk/pos/ChargeRequest$ErrorCode", DoNotGenerateAcw=true)]
		public sealed class ErrorCode : global::Java.Lang.Enum
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='CUSTOMER_MANAGEMENT_NOT_SUPPORTED']"
			[Register ("CUSTOMER_MANAGEMENT_NOT_SUPPORTED")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode CustomerManagementNotSupported {
				// Each access reads the static Java field and wraps the enum constant; nothing is
				// cached but the field ID.
				get {
					// Static fields need GetStaticFieldID, and the descriptor gives the enum's own
					// class.
					if (CUSTOMER_MANAGEMENT_NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						CUSTOMER_MANAGEMENT_NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOMER_MANAGEMENT_NOT_SUPPORTED", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					// GetStaticObjectField takes the class, not an instance handle, because the
					// field belongs to the class.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUSTOMER_MANAGEMENT_NOT_SUPPORTED_jfieldId);
					// The returned local reference is handed to the wrapper, which frees it.
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr CUSTOMER_MANAGEMENT_NOT_SUPPORTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='DISABLED']"
			[Register ("DISABLED")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode Disabled {
				// Same static-field read as the other constants, with its own cached field ID.
				get {
					if (DISABLED_jfieldId == IntPtr.Zero)
						DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISABLED", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISABLED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DISABLED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='ERROR_INVALID_CUSTOMER_ID']"
			[Register ("ERROR_INVALID_CUSTOMER_ID")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode ErrorInvalidCustomerId {
				// Reads this constant by its exact Java field name; a name that does not match a
				// Java field makes the lookup fail.
				get {
					if (ERROR_INVALID_CUSTOMER_ID_jfieldId == IntPtr.Zero)
						ERROR_INVALID_CUSTOMER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_INVALID_CUSTOMER_ID", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_INVALID_CUSTOMER_ID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr ERROR_INVALID_CUSTOMER_ID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='GIFT_CARDS_NOT_SUPPORTED']"
			[Register ("GIFT_CARDS_NOT_SUPPORTED")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode GiftCardsNotSupported {
				get {
					if (GIFT_CARDS_NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						GIFT_CARDS_NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GIFT_CARDS_NOT_SUPPORTED", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GIFT_CARDS_NOT_SUPPORTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr GIFT_CARDS_NOT_SUPPORTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='ILLEGAL_LOCATION_ID']"
			[Register ("ILLEGAL_LOCATION_ID")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode IllegalLocationId {
				get {
					if (ILLEGAL_LOCATION_ID_jfieldId == IntPtr.Zero)
						ILLEGAL_LOCATION_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ILLEGAL_LOCATION_ID", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ILLEGAL_LOCATION_ID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr ILLEGAL_LOCATION_ID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='INSUFFICIENT_CARD_BALANCE']"
			[Register ("INSUFFICIENT_CARD_BALANCE")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode InsufficientCardBalance {
				get {
					if (INSUFFICIENT_CARD_BALANCE_jfieldId == IntPtr.Zero)
						INSUFFICIENT_CARD_BALANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSUFFICIENT_CARD_BALANCE", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSUFFICIENT_CARD_BALANCE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr INSUFFICIENT_CARD_BALANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='INVALID_REQUEST']"
			[Register ("INVALID_REQUEST")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode InvalidRequest {
				// Field ID cached after the first read, like every other constant.
				get {
					if (INVALID_REQUEST_jfieldId == IntPtr.Zero)
						INVALID_REQUEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_REQUEST", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_REQUEST_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr INVALID_REQUEST_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='NO_EMPLOYEE_LOGGED_IN']"
			[Register ("NO_EMPLOYEE_LOGGED_IN")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode NoEmployeeLoggedIn {
				get {
					if (NO_EMPLOYEE_LOGGED_IN_jfieldId == IntPtr.Zero)
						NO_EMPLOYEE_LOGGED_IN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_EMPLOYEE_LOGGED_IN", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_EMPLOYEE_LOGGED_IN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr NO_EMPLOYEE_LOGGED_IN_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='NO_NETWORK']"
			[Register ("NO_NETWORK")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode NoNetwork {
				get {
					if (NO_NETWORK_jfieldId == IntPtr.Zero)
						NO_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_NETWORK", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_NETWORK_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr NO_NETWORK_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='NO_RESULT']"
			[Register ("NO_RESULT")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode NoResult {
				// Reads the NO_RESULT constant from the Java enum class.
				get {
					if (NO_RESULT_jfieldId == IntPtr.Zero)
						NO_RESULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_RESULT", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_RESULT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr NO_RESULT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='TRANSACTION_ALREADY_IN_PROGRESS']"
			[Register ("TRANSACTION_ALREADY_IN_PROGRESS")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode TransactionAlreadyInProgress {
				get {
					if (TRANSACTION_ALREADY_IN_PROGRESS_jfieldId == IntPtr.Zero)
						TRANSACTION_ALREADY_IN_PROGRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_ALREADY_IN_PROGRESS", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRANSACTION_ALREADY_IN_PROGRESS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr TRANSACTION_ALREADY_IN_PROGRESS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='TRANSACTION_CANCELED']"
			[Register ("TRANSACTION_CANCELED")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode TransactionCanceled {
				get {
					if (TRANSACTION_CANCELED_jfieldId == IntPtr.Zero)
						TRANSACTION_CANCELED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_CANCELED", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRANSACTION_CANCELED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr TRANSACTION_CANCELED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='UNAUTHORIZED_CLIENT_ID']"
			[Register ("UNAUTHORIZED_CLIENT_ID")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode UnauthorizedClientId {
				get {
					if (UNAUTHORIZED_CLIENT_ID_jfieldId == IntPtr.Zero)
						UNAUTHORIZED_CLIENT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNAUTHORIZED_CLIENT_ID", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNAUTHORIZED_CLIENT_ID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr UNAUTHORIZED_CLIENT_ID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='UNEXPECTED']"
			[Register ("UNEXPECTED")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode Unexpected {
				get {
					if (UNEXPECTED_jfieldId == IntPtr.Zero)
						UNEXPECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNEXPECTED", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNEXPECTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr UNEXPECTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='UNSUPPORTED_API_VERSION']"
			[Register ("UNSUPPORTED_API_VERSION")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode UnsupportedApiVersion {
				// Static-field read for UNSUPPORTED_API_VERSION, resolved against
				// ErrorCode.class_ref.
				get {
					if (UNSUPPORTED_API_VERSION_jfieldId == IntPtr.Zero)
						UNSUPPORTED_API_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNSUPPORTED_API_VERSION", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNSUPPORTED_API_VERSION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr UNSUPPORTED_API_VERSION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='USER_NOT_ACTIVATED']"
			[Register ("USER_NOT_ACTIVATED")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode UserNotActivated {
				get {
					if (USER_NOT_ACTIVATED_jfieldId == IntPtr.Zero)
						USER_NOT_ACTIVATED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_NOT_ACTIVATED", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_NOT_ACTIVATED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr USER_NOT_ACTIVATED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/field[@name='USER_NOT_LOGGED_IN']"
			[Register ("USER_NOT_LOGGED_IN")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode UserNotLoggedIn {
				// Last constant in this wrapper; same lookup-then-read pattern.
				get {
					if (USER_NOT_LOGGED_IN_jfieldId == IntPtr.Zero)
						USER_NOT_LOGGED_IN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_NOT_LOGGED_IN", "Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_NOT_LOGGED_IN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr USER_NOT_LOGGED_IN_jfieldId;

			/// <summary>
			/// Cached ID for the static valueOf method.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;", "")]
			public static unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode ValueOf (string name)
			{
				// valueOf is static, so the ID comes from GetStaticMethodID and the call uses the
				// class handle.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
				// The name is copied into a Java string for the call.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Java's enum valueOf matches the exact constant name: ValueOf("NO_NETWORK")
					// returns the same constant as NoNetwork, while ValueOf("NoNetwork") throws,
					// and the Java exception surfaces from this call.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the name string whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached ID for the static values method.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.ErrorCode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;", "")]
			public static unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode[] Values ()
			{
				// Resolved once against the ErrorCode class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/squareup/sdk/pos/ChargeRequest$ErrorCode;");
				// GetArray turns the returned Java array into a managed ErrorCode[], element by
				// element; Java's values() returns a new array on each call, so changing the
				// result affects nothing else.
				return (global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Squareup.Sdk.Pos.ChargeRequest.ErrorCode));
			}

			/// <summary>
			/// Class handle for ErrorCode, shared by all of its static lookups.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Names the nested ErrorCode enum class.
					return JNIEnv.FindClass ("com/squareup/sdk/pos/ChargeRequest$ErrorCode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the Java enum class to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ErrorCode); }
			}

			/// <summary>
			/// Used when wrapping enum constants returned from Java, such as those read by the
			/// static getters.
			/// </summary>
			internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Success']"
		[global::Android.Runtime.Register ("com/squareup/sdk/pos/ChargeRequest$Success", DoNotGenerateAcw=true)]
		public class Success : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Success']/field[@name='clientTransactionId']"
			[Register ("clientTransactionId")]
			public string ClientTransactionId {
				// Reads clientTransactionId from the Java Success object as a managed string.
				get {
					if (clientTransactionId_jfieldId == IntPtr.Zero)
						clientTransactionId_jfieldId = JNIEnv.GetFieldID (class_ref, "clientTransactionId", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, clientTransactionId_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Copies the value into a Java string and stores it in the field.
				set {
					if (clientTransactionId_jfieldId == IntPtr.Zero)
						clientTransactionId_jfieldId = JNIEnv.GetFieldID (class_ref, "clientTransactionId", "Ljava/lang/String;");
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						// The field now holds its own reference, so the temporary one can be
						// released.
						JNIEnv.SetField (Handle, clientTransactionId_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}
			/// <summary>
			/// Cached ID for clientTransactionId, valid only for the Success class.
			/// </summary>
			static IntPtr clientTransactionId_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Success']/field[@name='requestMetadata']"
			[Register ("requestMetadata")]
			public string RequestMetadata {
				// Success's own requestMetadata field, looked up against Success.class_ref.
				get {
					if (requestMetadata_jfieldId == IntPtr.Zero)
						requestMetadata_jfieldId = JNIEnv.GetFieldID (class_ref, "requestMetadata", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, requestMetadata_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores the metadata string into the Success object.
				set {
					if (requestMetadata_jfieldId == IntPtr.Zero)
						requestMetadata_jfieldId = JNIEnv.GetFieldID (class_ref, "requestMetadata", "Ljava/lang/String;");
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, requestMetadata_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}
			static IntPtr requestMetadata_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Success']/field[@name='serverTransactionId']"
			[Register ("serverTransactionId")]
			public string ServerTransactionId {
				// Reads serverTransactionId the same way as the other string fields.
				get {
					if (serverTransactionId_jfieldId == IntPtr.Zero)
						serverTransactionId_jfieldId = JNIEnv.GetFieldID (class_ref, "serverTransactionId", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, serverTransactionId_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writes serverTransactionId through a temporary Java string.
				set {
					if (serverTransactionId_jfieldId == IntPtr.Zero)
						serverTransactionId_jfieldId = JNIEnv.GetFieldID (class_ref, "serverTransactionId", "Ljava/lang/String;");
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, serverTransactionId_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}
			static IntPtr serverTransactionId_jfieldId;

			/// <summary>
			/// Class handle for Success, resolved on first use.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Names the nested Success class with the JVM "$" separator.
					return JNIEnv.FindClass ("com/squareup/sdk/pos/ChargeRequest$Success", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the Java class backing Success to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Success); }
			}

			/// <summary>
			/// Protected because Success is not sealed, so managed subclasses can reach it.
			/// </summary>
			protected Success (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID for the three-string Success constructor.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.Success']/constructor[@name='ChargeRequest.Success' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe Success (string clientTransactionId, string serverTransactionId, string requestMetadata) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already bound to this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				// All three strings are converted before the try and freed together in finally.
				IntPtr native_clientTransactionId = JNIEnv.NewString (clientTransactionId);
				IntPtr native_serverTransactionId = JNIEnv.NewString (serverTransactionId);
				IntPtr native_requestMetadata = JNIEnv.NewString (requestMetadata);
				try {
					// Argument order follows the constructor parameters: client ID, server ID,
					// metadata.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_clientTransactionId);
					__args [1] = new JValue (native_serverTransactionId);
					__args [2] = new JValue (native_requestMetadata);
					// Example: a managed class derived from Success makes GetType() differ from
					// typeof(Success), so the type-based creation overload is used instead of
					// class_ref.
					if (GetType () != typeof (Success)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
						// The finally block still runs after this return and frees the three
						// strings.
						return;
					}

					// Plain Success construction: the constructor ID is resolved on first use and
					// cached.
					if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
					// Creates the Java object and binds it to this wrapper before finishing
					// construction.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction with the cached ID and prepared arguments.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				} finally {
					// Releases the temporary strings on every exit path, including when
					// construction throws.
					JNIEnv.DeleteLocalRef (native_clientTransactionId);
					JNIEnv.DeleteLocalRef (native_serverTransactionId);
					JNIEnv.DeleteLocalRef (native_requestMetadata);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']"
		[global::Android.Runtime.Register ("com/squareup/sdk/pos/ChargeRequest$TenderType", DoNotGenerateAcw=true)]
		public sealed class TenderType : global::Java.Lang.Enum
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']/field[@name='CARD']"
			[Register ("CARD")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType Card {
				// Reads the CARD constant from the Java TenderType enum.
				get {
					// The field ID is looked up once; later reads only fetch the static value.
					if (CARD_jfieldId == IntPtr.Zero)
						CARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CARD", "Lcom/squareup/sdk/pos/ChargeRequest$TenderType;");
					// Static read against the class handle; no instance is involved.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CARD_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr CARD_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']/field[@name='CARD_ON_FILE']"
			[Register ("CARD_ON_FILE")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType CardOnFile {
				// Same static-field pattern for CARD_ON_FILE.
				get {
					if (CARD_ON_FILE_jfieldId == IntPtr.Zero)
						CARD_ON_FILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CARD_ON_FILE", "Lcom/squareup/sdk/pos/ChargeRequest$TenderType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CARD_ON_FILE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr CARD_ON_FILE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']/field[@name='CASH']"
			[Register ("CASH")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType Cash {
				// Reads the CASH constant, with its own cached field ID.
				get {
					if (CASH_jfieldId == IntPtr.Zero)
						CASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CASH", "Lcom/squareup/sdk/pos/ChargeRequest$TenderType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CASH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr CASH_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']/field[@name='OTHER']"
			[Register ("OTHER")]
			public static global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType Other {
				// Reads the OTHER constant; the four getters here expose the constants named in
				// this wrapper.
				get {
					if (OTHER_jfieldId == IntPtr.Zero)
						OTHER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER", "Lcom/squareup/sdk/pos/ChargeRequest$TenderType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OTHER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr OTHER_jfieldId;

			/// <summary>
			/// Cached ID for TenderType.valueOf, separate from ErrorCode's because it belongs to a
			/// different class.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$TenderType;", "")]
			public static unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType ValueOf (string name)
			{
				// Resolved with GetStaticMethodID since valueOf is static.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/ChargeRequest$TenderType;");
				// The name becomes a Java string for the call and is freed in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Exact-name match: ValueOf("CASH") returns the same constant as Cash, and a
					// name matching no constant makes the Java call throw.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='ChargeRequest.TenderType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/squareup/sdk/pos/ChargeRequest$TenderType;", "")]
			public static unsafe global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType[] Values ()
			{
				// Cached ID for TenderType.values.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/squareup/sdk/pos/ChargeRequest$TenderType;");
				// Converts the Java array into a managed TenderType[]; the result can be passed
				// straight to the params overload of Builder.RestrictTendersTo.
				return (global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Squareup.Sdk.Pos.ChargeRequest.TenderType));
			}

			/// <summary>
			/// Class handle for TenderType, shared by its static lookups.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Names the nested TenderType enum class.
					return JNIEnv.FindClass ("com/squareup/sdk/pos/ChargeRequest$TenderType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the Java enum class to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (TenderType); }
			}

			/// <summary>
			/// Used when wrapping TenderType constants returned from Java, such as by the static
			/// getters and Values.
			/// </summary>
			internal TenderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
