/*
 * Exposes the Java enum com.squareup.sdk.pos.CurrencyCode to C# through JNI. Each static property
 * reads one Java enum constant and wraps it as a managed CurrencyCode peer, and ValueOf and Values
 * call the enum's own static Java methods. Every member reaches the Java class through class_ref,
 * which resolves the class once and keeps it in java_class_handle. Each member also caches its own
 * JNI field or method ID in a static IntPtr that starts at zero and is filled on the member's
 * first call, and that lookup always runs before the read or call that needs it. Only IDs are
 * cached; each property read asks Java for the constant again.
 */
using System;
using Android.Runtime;

namespace Com.Squareup.Sdk.Pos {

	/// <summary>
	/// <para>ISO 4217 Currency Codes&lt;br/&gt;</para>
	/// </summary>
	/// <java-name>
	/// com/squareup/sdk/pos/CurrencyCode
	/// </java-name>
	[global::Android.Runtime.Register ("com/squareup/sdk/pos/CurrencyCode", DoNotGenerateAcw=true)]
	public sealed class CurrencyCode : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for the Java constant AED. IntPtr.Zero means it has not been looked
		/// up yet, and the getter below fills it on its first run.
		/// </summary>
		static IntPtr AED_jfieldId;

		/// <summary>
		/// The Register name ties this property to the Java field AED. The C# property name can
		/// change freely, but this string has to match the Java constant exactly.
		/// </summary>
		[global::Android.Runtime.Register ("AED")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Aed {
			get {
				// Looks the field ID up only on the first read. A field ID stays valid while its
				// class is loaded, so reusing the cached value saves a JNI lookup on every later
				// read. The descriptor names the enum class itself because each constant is a
				// static field of its own enum type.
				if (AED_jfieldId == IntPtr.Zero)
					AED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AED", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the static field through the class handle, so no instance is needed. The
				// call returns a JNI local reference to the Java enum object and depends on the
				// field ID set above, which is why the lookup comes first.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AED_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which takes over
				// ownership of it, so this getter never deletes it. The result is a managed
				// CurrencyCode peer over the Java constant just read.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the field ID for AFN between reads. It stays zero until the Afn getter first runs,
		/// and nothing shown here resets it afterwards.
		/// </summary>
		static IntPtr AFN_jfieldId;

		[global::Android.Runtime.Register ("AFN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Afn {
			get {
				if (AFN_jfieldId == IntPtr.Zero)
					AFN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AFN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AFN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ALL_jfieldId;

		/// <summary>
		/// The property is named All only because the Java constant ALL is cased this way. It is a
		/// single enum constant, not a collection of every code; Values returns the full set.
		/// </summary>
		[global::Android.Runtime.Register ("ALL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode All {
			get {
				if (ALL_jfieldId == IntPtr.Zero)
					ALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr AMD_jfieldId;

		[global::Android.Runtime.Register ("AMD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Amd {
			get {
				// The first read of Amd resolves the ID for the Java field AMD with the enum's own
				// descriptor. Nothing checks these strings at build time, so a wrong name or
				// descriptor only fails here, on first access, at run time.
				if (AMD_jfieldId == IntPtr.Zero)
					AMD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AMD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ANG_jfieldId;

		[global::Android.Runtime.Register ("ANG")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ang {
			get {
				if (ANG_jfieldId == IntPtr.Zero)
					ANG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANG", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches the current value of the Java static field ANG. Only the ID is cached on
				// the C# side, so every read of Ang makes this JNI call.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANG_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr AOA_jfieldId;

		[global::Android.Runtime.Register ("AOA")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Aoa {
			get {
				if (AOA_jfieldId == IntPtr.Zero)
					AOA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AOA", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AOA_jfieldId);
				// Wraps the returned local reference for AOA as a CurrencyCode. With
				// TransferLocalRef the wrapper call owns the reference, so no DeleteLocalRef
				// follows.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ARS_jfieldId;

		[global::Android.Runtime.Register ("ARS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ars {
			get {
				// class_ref is evaluated inside this lookup. If Ars is the first member of the
				// class to be touched, this line also performs the class lookup that fills
				// java_class_handle.
				if (ARS_jfieldId == IntPtr.Zero)
					ARS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This cache holds the ID for AUD only. Each constant has its own cache field because each
		/// getter resolves a different Java field name.
		/// </summary>
		static IntPtr AUD_jfieldId;

		[global::Android.Runtime.Register ("AUD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Aud {
			get {
				if (AUD_jfieldId == IntPtr.Zero)
					AUD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr AWG_jfieldId;

		[global::Android.Runtime.Register ("AWG")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Awg {
			get {
				// The zero check guards the lookup for AWG. After the first read, AWG_jfieldId
				// holds a nonzero ID and the branch is skipped.
				if (AWG_jfieldId == IntPtr.Zero)
					AWG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AWG", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AWG_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr AZN_jfieldId;

		[global::Android.Runtime.Register ("AZN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Azn {
			get {
				if (AZN_jfieldId == IntPtr.Zero)
					AZN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AZN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// This read needs both class_ref and a resolved AZN_jfieldId. The lookup two lines
				// up runs first because a zero field ID is not a valid argument to a JNI field
				// read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AZN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BAM_jfieldId;

		[global::Android.Runtime.Register ("BAM")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bam {
			get {
				if (BAM_jfieldId == IntPtr.Zero)
					BAM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BAM", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BAM_jfieldId);
				// Returns the managed peer for the Java constant BAM. The generic argument fixes
				// the managed result type to CurrencyCode.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Starts as IntPtr.Zero, the default for a static IntPtr, which the Bbd getter treats as
		/// not yet resolved.
		/// </summary>
		static IntPtr BBD_jfieldId;

		[global::Android.Runtime.Register ("BBD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bbd {
			get {
				if (BBD_jfieldId == IntPtr.Zero)
					BBD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BBD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BBD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BDT_jfieldId;

		[global::Android.Runtime.Register ("BDT")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bdt {
			get {
				// Resolves BDT by its exact, case-sensitive name. The C# property is Bdt, but JNI
				// only knows the upper-case Java field.
				if (BDT_jfieldId == IntPtr.Zero)
					BDT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BDT", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BDT_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BGN_jfieldId;

		[global::Android.Runtime.Register ("BGN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bgn {
			get {
				if (BGN_jfieldId == IntPtr.Zero)
					BGN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BGN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Each Bgn read asks the Java class for its BGN field again and gets back a fresh
				// local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BGN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BHD_jfieldId;

		/// <summary>
		/// Register records the Java field name BHD for this property. It differs from the C# name
		/// Bhd only in case.
		/// </summary>
		[global::Android.Runtime.Register ("BHD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bhd {
			get {
				if (BHD_jfieldId == IntPtr.Zero)
					BHD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BHD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BHD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BIF_jfieldId;

		[global::Android.Runtime.Register ("BIF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bif {
			get {
				if (BIF_jfieldId == IntPtr.Zero)
					BIF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BIF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BIF_jfieldId);
				// Hands ownership of the BIF local reference to GetObject. Deleting it here as
				// well would release a reference the wrapper now owns.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Once set, the ID for BMD is kept, because nothing in this class clears it.
		/// </summary>
		static IntPtr BMD_jfieldId;

		[global::Android.Runtime.Register ("BMD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bmd {
			get {
				if (BMD_jfieldId == IntPtr.Zero)
					BMD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BMD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BMD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BND_jfieldId;

		[global::Android.Runtime.Register ("BND")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bnd {
			get {
				// Only the first Bnd access pays for GetStaticFieldID. The descriptor must
				// describe a field of type CurrencyCode, or the lookup fails.
				if (BND_jfieldId == IntPtr.Zero)
					BND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BND", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BND_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BOB_jfieldId;

		[global::Android.Runtime.Register ("BOB")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bob {
			get {
				if (BOB_jfieldId == IntPtr.Zero)
					BOB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOB", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the BOB constant as an object field, since Java enum constants are
				// references, not primitives.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOB_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BOV_jfieldId;

		[global::Android.Runtime.Register ("BOV")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bov {
			get {
				if (BOV_jfieldId == IntPtr.Zero)
					BOV_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOV", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOV_jfieldId);
				// Turns the BOV local reference into a CurrencyCode. Under TransferLocalRef the
				// wrapper takes charge of that reference, not this getter.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Lazily set field ID for BRL. Brl is the only member that reads or writes it.
		/// </summary>
		static IntPtr BRL_jfieldId;

		[global::Android.Runtime.Register ("BRL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Brl {
			get {
				if (BRL_jfieldId == IntPtr.Zero)
					BRL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BRL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BRL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BSD_jfieldId;

		[global::Android.Runtime.Register ("BSD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bsd {
			get {
				// The BSD lookup passes class_ref, not an instance, because GetStaticFieldID
				// resolves a static field on the class itself.
				if (BSD_jfieldId == IntPtr.Zero)
					BSD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BSD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BSD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BTN_jfieldId;

		[global::Android.Runtime.Register ("BTN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Btn {
			get {
				if (BTN_jfieldId == IntPtr.Zero)
					BTN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BTN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Uses the cached BTN ID against the same class handle it was resolved from, which
				// the shared class_ref guarantees.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BTN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BWP_jfieldId;

		[global::Android.Runtime.Register ("BWP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bwp {
			get {
				if (BWP_jfieldId == IntPtr.Zero)
					BWP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BWP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BWP_jfieldId);
				// The Bwp getter returns whatever Java object the BWP field holds, wrapped as
				// CurrencyCode. The wrapper itself is not cached between calls.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID cache for BYR. It is resolved with the same descriptor as every other constant
		/// here, because all of them share the enum type.
		/// </summary>
		static IntPtr BYR_jfieldId;

		[global::Android.Runtime.Register ("BYR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Byr {
			get {
				if (BYR_jfieldId == IntPtr.Zero)
					BYR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BYR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BYR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BZD_jfieldId;

		[global::Android.Runtime.Register ("BZD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Bzd {
			get {
				if (BZD_jfieldId == IntPtr.Zero)
					BZD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BZD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads BZD by ID rather than by name; the name lookup happened once, in the
				// branch above.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BZD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Zero until Cad is first read; every later read reuses this ID.
		/// </summary>
		static IntPtr CAD_jfieldId;

		[global::Android.Runtime.Register ("CAD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cad {
			get {
				if (CAD_jfieldId == IntPtr.Zero)
					CAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CDF_jfieldId;

		[global::Android.Runtime.Register ("CDF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cdf {
			get {
				// CDF is resolved on demand, so a constant that is never read never costs a JNI
				// lookup.
				if (CDF_jfieldId == IntPtr.Zero)
					CDF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CDF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CDF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CHE_jfieldId;

		[global::Android.Runtime.Register ("CHE")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Che {
			get {
				if (CHE_jfieldId == IntPtr.Zero)
					CHE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHE", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches the CHE enum object. The field is static, so the read goes through the
				// class handle with no receiver.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHE_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CHF_jfieldId;

		[global::Android.Runtime.Register ("CHF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Chf {
			get {
				if (CHF_jfieldId == IntPtr.Zero)
					CHF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHF_jfieldId);
				// GetObject with TransferLocalRef wraps the CHF reference and takes on its
				// cleanup, leaving nothing for this getter to free.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Stores the resolved ID for the Java field CHW. It is kept apart from every other cache,
		/// so each constant resolves independently.
		/// </summary>
		static IntPtr CHW_jfieldId;

		[global::Android.Runtime.Register ("CHW")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Chw {
			get {
				if (CHW_jfieldId == IntPtr.Zero)
					CHW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHW", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHW_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CLF_jfieldId;

		[global::Android.Runtime.Register ("CLF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Clf {
			get {
				// If another member has already run the class lookup inside class_ref, this CLF
				// lookup reuses that class handle instead of finding the class again.
				if (CLF_jfieldId == IntPtr.Zero)
					CLF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CLP_jfieldId;

		[global::Android.Runtime.Register ("CLP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Clp {
			get {
				if (CLP_jfieldId == IntPtr.Zero)
					CLP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Produces a new JNI local reference to the CLP constant on each call, which the
				// next line hands off.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CNY_jfieldId;

		[global::Android.Runtime.Register ("CNY")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cny {
			get {
				if (CNY_jfieldId == IntPtr.Zero)
					CNY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CNY", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CNY_jfieldId);
				// Converts the CNY handle into a typed CurrencyCode result for C# callers.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached ID for COP. A nonzero value means the getter has already resolved the field at
		/// least once.
		/// </summary>
		static IntPtr COP_jfieldId;

		[global::Android.Runtime.Register ("COP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cop {
			get {
				if (COP_jfieldId == IntPtr.Zero)
					COP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr COU_jfieldId;

		[global::Android.Runtime.Register ("COU")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cou {
			get {
				// The name and descriptor for COU are plain strings that only the JVM checks, at
				// first access, so a typo surfaces at run time rather than at build time.
				if (COU_jfieldId == IntPtr.Zero)
					COU_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COU", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COU_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CRC_jfieldId;

		[global::Android.Runtime.Register ("CRC")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Crc {
			get {
				if (CRC_jfieldId == IntPtr.Zero)
					CRC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CRC", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// The CRC read relies on CRC_jfieldId being set, and the zero check above ensures
				// that on every path to this line.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CRC_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CUC_jfieldId;

		[global::Android.Runtime.Register ("CUC")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cuc {
			get {
				if (CUC_jfieldId == IntPtr.Zero)
					CUC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUC", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUC_jfieldId);
				// Wraps the CUC value; as TransferLocalRef states, ownership of the local
				// reference moves to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the JNI ID for CUP once the Cup getter has run.
		/// </summary>
		static IntPtr CUP_jfieldId;

		[global::Android.Runtime.Register ("CUP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cup {
			get {
				if (CUP_jfieldId == IntPtr.Zero)
					CUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CVE_jfieldId;

		[global::Android.Runtime.Register ("CVE")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Cve {
			get {
				// The lookup for CVE happens on the first read only; later reads go straight to
				// the field access.
				if (CVE_jfieldId == IntPtr.Zero)
					CVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CVE", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CVE_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CZK_jfieldId;

		[global::Android.Runtime.Register ("CZK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Czk {
			get {
				if (CZK_jfieldId == IntPtr.Zero)
					CZK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CZK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Gets the CZK object from the Java class. The result is a local reference, usable
				// only until it is handed off or released.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CZK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DJF_jfieldId;

		[global::Android.Runtime.Register ("DJF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Djf {
			get {
				if (DJF_jfieldId == IntPtr.Zero)
					DJF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DJF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DJF_jfieldId);
				// Returns the CurrencyCode peer for DJF, built from the reference read just above.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID cache for DKK, written by the Dkk getter only after a zero check.
		/// </summary>
		static IntPtr DKK_jfieldId;

		[global::Android.Runtime.Register ("DKK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Dkk {
			get {
				if (DKK_jfieldId == IntPtr.Zero)
					DKK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DKK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DKK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DOP_jfieldId;

		[global::Android.Runtime.Register ("DOP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Dop {
			get {
				// Resolves the DOP field with the enum's JNI type descriptor. The leading L and
				// trailing semicolon mark a class type, written with slashes instead of dots.
				if (DOP_jfieldId == IntPtr.Zero)
					DOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DZD_jfieldId;

		[global::Android.Runtime.Register ("DZD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Dzd {
			get {
				if (DZD_jfieldId == IntPtr.Zero)
					DZD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DZD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// DZD is read as an object, using the cached ID and the shared class handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DZD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr EGP_jfieldId;

		[global::Android.Runtime.Register ("EGP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Egp {
			get {
				if (EGP_jfieldId == IntPtr.Zero)
					EGP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EGP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EGP_jfieldId);
				// Hands the EGP local reference to GetObject; afterwards the getter holds no
				// reference of its own.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Static, so one ID serves every read of Ern instead of a lookup per call.
		/// </summary>
		static IntPtr ERN_jfieldId;

		[global::Android.Runtime.Register ("ERN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ern {
			get {
				if (ERN_jfieldId == IntPtr.Zero)
					ERN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ETB_jfieldId;

		[global::Android.Runtime.Register ("ETB")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Etb {
			get {
				// Guarded lookup for ETB. The ID does not change while the class stays loaded, so
				// resolving it once is enough.
				if (ETB_jfieldId == IntPtr.Zero)
					ETB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ETB", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ETB_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr EUR_jfieldId;

		[global::Android.Runtime.Register ("EUR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Eur {
			get {
				if (EUR_jfieldId == IntPtr.Zero)
					EUR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EUR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Pulls the EUR enum object out of the Java class each time Eur is read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EUR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr FJD_jfieldId;

		[global::Android.Runtime.Register ("FJD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Fjd {
			get {
				if (FJD_jfieldId == IntPtr.Zero)
					FJD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FJD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FJD_jfieldId);
				// Builds the managed wrapper for FJD; TransferLocalRef tells GetObject to consume
				// the local reference.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Per-constant ID holder for FKP, left at zero until first use.
		/// </summary>
		static IntPtr FKP_jfieldId;

		[global::Android.Runtime.Register ("FKP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Fkp {
			get {
				if (FKP_jfieldId == IntPtr.Zero)
					FKP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FKP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FKP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr GBP_jfieldId;

		[global::Android.Runtime.Register ("GBP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gbp {
			get {
				// The first access to Gbp resolves GBP, and the ID then stays in GBP_jfieldId.
				if (GBP_jfieldId == IntPtr.Zero)
					GBP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GBP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GBP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr GEL_jfieldId;

		[global::Android.Runtime.Register ("GEL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gel {
			get {
				if (GEL_jfieldId == IntPtr.Zero)
					GEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GEL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Uses the GEL field ID with class_ref to read the constant. Both values come from
				// the same Java class, as a JNI static read needs.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GEL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr GHS_jfieldId;

		[global::Android.Runtime.Register ("GHS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ghs {
			get {
				if (GHS_jfieldId == IntPtr.Zero)
					GHS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GHS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GHS_jfieldId);
				// Returns GHS as a CurrencyCode wrapper over the Java object.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cache for the GIP field ID; only the Gip getter touches it.
		/// </summary>
		static IntPtr GIP_jfieldId;

		[global::Android.Runtime.Register ("GIP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gip {
			get {
				if (GIP_jfieldId == IntPtr.Zero)
					GIP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GIP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GIP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr GMD_jfieldId;

		[global::Android.Runtime.Register ("GMD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gmd {
			get {
				// The GMD lookup waits for the first read, so unused constants cause no JNI work
				// at all; the static cache fields are plain zero-initialised IntPtrs.
				if (GMD_jfieldId == IntPtr.Zero)
					GMD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GMD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GMD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr GNF_jfieldId;

		[global::Android.Runtime.Register ("GNF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gnf {
			get {
				if (GNF_jfieldId == IntPtr.Zero)
					GNF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GNF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads GNF by its cached ID. The returned reference is local to the current JNI
				// frame until it is wrapped.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GNF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr GTQ_jfieldId;

		[global::Android.Runtime.Register ("GTQ")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gtq {
			get {
				if (GTQ_jfieldId == IntPtr.Zero)
					GTQ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTQ", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GTQ_jfieldId);
				// TransferLocalRef moves the GTQ reference into the wrapper, so this getter leaves
				// no local reference behind.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID for GYD, resolved on demand and then kept.
		/// </summary>
		static IntPtr GYD_jfieldId;

		[global::Android.Runtime.Register ("GYD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Gyd {
			get {
				if (GYD_jfieldId == IntPtr.Zero)
					GYD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GYD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GYD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr HKD_jfieldId;

		[global::Android.Runtime.Register ("HKD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Hkd {
			get {
				// HKD is resolved the same way as the other constants: same class, same
				// descriptor, and only the field name differs.
				if (HKD_jfieldId == IntPtr.Zero)
					HKD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HKD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HKD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr HNL_jfieldId;

		[global::Android.Runtime.Register ("HNL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Hnl {
			get {
				if (HNL_jfieldId == IntPtr.Zero)
					HNL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HNL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches the current HKD-adjacent HNL object from the Java class each time Hnl is
				// read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HNL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr HRK_jfieldId;

		[global::Android.Runtime.Register ("HRK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Hrk {
			get {
				if (HRK_jfieldId == IntPtr.Zero)
					HRK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HRK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HRK_jfieldId);
				// Wraps the HRK reference as CurrencyCode and returns it to the caller.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Zero-initialised cache for HTG; the Htg getter uses zero to mean not yet resolved.
		/// </summary>
		static IntPtr HTG_jfieldId;

		[global::Android.Runtime.Register ("HTG")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Htg {
			get {
				if (HTG_jfieldId == IntPtr.Zero)
					HTG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HTG", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HTG_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr HUF_jfieldId;

		[global::Android.Runtime.Register ("HUF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Huf {
			get {
				// On the first Huf read, looks up the static field HUF on the CurrencyCode class
				// and stores the result for later reads.
				if (HUF_jfieldId == IntPtr.Zero)
					HUF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HUF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HUF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr IDR_jfieldId;

		[global::Android.Runtime.Register ("IDR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Idr {
			get {
				if (IDR_jfieldId == IntPtr.Zero)
					IDR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IDR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reading IDR needs the ID resolved above. Every getter in this class orders these
				// two steps the same way.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IDR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ILS_jfieldId;

		[global::Android.Runtime.Register ("ILS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ils {
			get {
				if (ILS_jfieldId == IntPtr.Zero)
					ILS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ILS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ILS_jfieldId);
				// Consumes the ILS local reference through TransferLocalRef and returns the
				// wrapped enum constant.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the INR field ID after the first Inr access.
		/// </summary>
		static IntPtr INR_jfieldId;

		[global::Android.Runtime.Register ("INR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Inr {
			get {
				if (INR_jfieldId == IntPtr.Zero)
					INR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr IQD_jfieldId;

		[global::Android.Runtime.Register ("IQD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Iqd {
			get {
				// IQD is looked up by its exact Java name, so renaming the C# property Iqd leaves
				// this string as it is.
				if (IQD_jfieldId == IntPtr.Zero)
					IQD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IQD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IQD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr IRR_jfieldId;

		[global::Android.Runtime.Register ("IRR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Irr {
			get {
				if (IRR_jfieldId == IntPtr.Zero)
					IRR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IRR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Obtains the IRR enum object through JNI, using the cached field ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IRR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ISK_jfieldId;

		[global::Android.Runtime.Register ("ISK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Isk {
			get {
				if (ISK_jfieldId == IntPtr.Zero)
					ISK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ISK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ISK_jfieldId);
				// Produces a CurrencyCode for ISK from the reference; the wrapper takes ownership
				// of it.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached JNI ID for JMD, shared across all reads of Jmd.
		/// </summary>
		static IntPtr JMD_jfieldId;

		[global::Android.Runtime.Register ("JMD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Jmd {
			get {
				if (JMD_jfieldId == IntPtr.Zero)
					JMD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JMD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JMD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr JOD_jfieldId;

		[global::Android.Runtime.Register ("JOD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Jod {
			get {
				// The JOD ID is fetched once with the CurrencyCode descriptor and reused from then
				// on.
				if (JOD_jfieldId == IntPtr.Zero)
					JOD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JOD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JOD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr JPY_jfieldId;

		[global::Android.Runtime.Register ("JPY")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Jpy {
			get {
				if (JPY_jfieldId == IntPtr.Zero)
					JPY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JPY", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the JPY static field. A zero ID would be invalid here, hence the lookup
				// just before.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JPY_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KES_jfieldId;

		[global::Android.Runtime.Register ("KES")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kes {
			get {
				if (KES_jfieldId == IntPtr.Zero)
					KES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KES", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KES_jfieldId);
				// Wraps the KES value for C#; TransferLocalRef makes a separate DeleteLocalRef
				// call unnecessary.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID slot for KGS, set on the first Kgs read and not changed afterwards.
		/// </summary>
		static IntPtr KGS_jfieldId;

		[global::Android.Runtime.Register ("KGS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kgs {
			get {
				if (KGS_jfieldId == IntPtr.Zero)
					KGS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KGS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KGS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KHR_jfieldId;

		[global::Android.Runtime.Register ("KHR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Khr {
			get {
				// The branch runs whenever KHR_jfieldId is still zero, so it normally runs only on
				// the first Khr read.
				if (KHR_jfieldId == IntPtr.Zero)
					KHR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KHR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KHR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KMF_jfieldId;

		[global::Android.Runtime.Register ("KMF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kmf {
			get {
				if (KMF_jfieldId == IntPtr.Zero)
					KMF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KMF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Returns a local reference to the Java KMF object, read from the class's static
				// field.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KMF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KPW_jfieldId;

		[global::Android.Runtime.Register ("KPW")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kpw {
			get {
				if (KPW_jfieldId == IntPtr.Zero)
					KPW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KPW", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KPW_jfieldId);
				// Wraps KPW as CurrencyCode, handing over the local reference as it does so.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Lazy cache of the KRW field ID, private to the Krw getter.
		/// </summary>
		static IntPtr KRW_jfieldId;

		[global::Android.Runtime.Register ("KRW")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Krw {
			get {
				if (KRW_jfieldId == IntPtr.Zero)
					KRW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KRW", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KRW_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KWD_jfieldId;

		[global::Android.Runtime.Register ("KWD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kwd {
			get {
				// Looks up KWD only while no ID is cached. If class_ref has not been resolved yet,
				// this step resolves it too.
				if (KWD_jfieldId == IntPtr.Zero)
					KWD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KWD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KWD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KYD_jfieldId;

		[global::Android.Runtime.Register ("KYD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kyd {
			get {
				if (KYD_jfieldId == IntPtr.Zero)
					KYD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KYD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// KYD is fetched from the Java class with the cached ID rather than by name.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KYD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr KZT_jfieldId;

		[global::Android.Runtime.Register ("KZT")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Kzt {
			get {
				if (KZT_jfieldId == IntPtr.Zero)
					KZT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KZT", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KZT_jfieldId);
				// Returns the wrapped KZT constant; no managed copy of the value is kept between
				// calls.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Per-field ID for LAK, initially IntPtr.Zero.
		/// </summary>
		static IntPtr LAK_jfieldId;

		[global::Android.Runtime.Register ("LAK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lak {
			get {
				if (LAK_jfieldId == IntPtr.Zero)
					LAK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LAK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LAK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LBP_jfieldId;

		[global::Android.Runtime.Register ("LBP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lbp {
			get {
				// The first use of Lbp resolves the LBP field ID and keeps it.
				if (LBP_jfieldId == IntPtr.Zero)
					LBP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LBP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LBP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LKR_jfieldId;

		[global::Android.Runtime.Register ("LKR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lkr {
			get {
				if (LKR_jfieldId == IntPtr.Zero)
					LKR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LKR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Each call reads the LKR field anew and yields a fresh local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LKR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LRD_jfieldId;

		[global::Android.Runtime.Register ("LRD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lrd {
			get {
				if (LRD_jfieldId == IntPtr.Zero)
					LRD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LRD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LRD_jfieldId);
				// Transfers the LRD local reference to the wrapper and returns a CurrencyCode.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID cache for LSL, filled through the zero check in the Lsl getter.
		/// </summary>
		static IntPtr LSL_jfieldId;

		[global::Android.Runtime.Register ("LSL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lsl {
			get {
				if (LSL_jfieldId == IntPtr.Zero)
					LSL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LSL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LSL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LTL_jfieldId;

		[global::Android.Runtime.Register ("LTL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ltl {
			get {
				// The LTL lookup uses the same descriptor string as every constant; only the
				// quoted field name changes.
				if (LTL_jfieldId == IntPtr.Zero)
					LTL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LTL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LTL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LVL_jfieldId;

		[global::Android.Runtime.Register ("LVL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lvl {
			get {
				if (LVL_jfieldId == IntPtr.Zero)
					LVL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LVL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads LVL through the class handle and its cached field ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LVL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LYD_jfieldId;

		[global::Android.Runtime.Register ("LYD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Lyd {
			get {
				if (LYD_jfieldId == IntPtr.Zero)
					LYD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LYD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LYD_jfieldId);
				// Wraps LYD for managed code under TransferLocalRef ownership.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the MAD field ID once it is resolved.
		/// </summary>
		static IntPtr MAD_jfieldId;

		[global::Android.Runtime.Register ("MAD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mad {
			get {
				if (MAD_jfieldId == IntPtr.Zero)
					MAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MAD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MDL_jfieldId;

		[global::Android.Runtime.Register ("MDL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mdl {
			get {
				// The MDL ID is looked up only once it is needed. If the lookup throws, the
				// assignment never happens and MDL_jfieldId stays zero, so the next read tries
				// again.
				if (MDL_jfieldId == IntPtr.Zero)
					MDL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MDL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MDL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MGA_jfieldId;

		[global::Android.Runtime.Register ("MGA")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mga {
			get {
				if (MGA_jfieldId == IntPtr.Zero)
					MGA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MGA", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the MGA object once its ID is known; the result is a JNI local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MGA_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MKD_jfieldId;

		[global::Android.Runtime.Register ("MKD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mkd {
			get {
				if (MKD_jfieldId == IntPtr.Zero)
					MKD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MKD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MKD_jfieldId);
				// Returns the MKD constant as CurrencyCode; GetObject owns the reference after
				// this call.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cache for MMK; its only writer is the Mmk getter.
		/// </summary>
		static IntPtr MMK_jfieldId;

		[global::Android.Runtime.Register ("MMK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mmk {
			get {
				if (MMK_jfieldId == IntPtr.Zero)
					MMK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MMK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MMK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MNT_jfieldId;

		[global::Android.Runtime.Register ("MNT")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mnt {
			get {
				// MNT is resolved by name and descriptor the first time Mnt is read.
				if (MNT_jfieldId == IntPtr.Zero)
					MNT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MNT", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MNT_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MOP_jfieldId;

		[global::Android.Runtime.Register ("MOP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mop {
			get {
				if (MOP_jfieldId == IntPtr.Zero)
					MOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches MOP from the enum class; the read repeats on every access to Mop.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MOP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MRO_jfieldId;

		[global::Android.Runtime.Register ("MRO")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mro {
			get {
				if (MRO_jfieldId == IntPtr.Zero)
					MRO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MRO", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MRO_jfieldId);
				// Wraps the MRO reference; TransferLocalRef hands its release to GetObject.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Stores the JNI field ID for MUR once it is resolved.
		/// </summary>
		static IntPtr MUR_jfieldId;

		[global::Android.Runtime.Register ("MUR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mur {
			get {
				if (MUR_jfieldId == IntPtr.Zero)
					MUR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MUR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MUR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MVR_jfieldId;

		[global::Android.Runtime.Register ("MVR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mvr {
			get {
				// Zero means MVR has not been resolved yet; this branch resolves it and stores the
				// ID.
				if (MVR_jfieldId == IntPtr.Zero)
					MVR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MVR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MVR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MWK_jfieldId;

		[global::Android.Runtime.Register ("MWK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mwk {
			get {
				if (MWK_jfieldId == IntPtr.Zero)
					MWK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MWK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the MWK static object field, using the shared class handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MWK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MXN_jfieldId;

		[global::Android.Runtime.Register ("MXN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mxn {
			get {
				if (MXN_jfieldId == IntPtr.Zero)
					MXN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MXN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MXN_jfieldId);
				// Returns MXN, wrapped as CurrencyCode, from the local reference just obtained.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID cache for MXV, set lazily by its getter.
		/// </summary>
		static IntPtr MXV_jfieldId;

		[global::Android.Runtime.Register ("MXV")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mxv {
			get {
				if (MXV_jfieldId == IntPtr.Zero)
					MXV_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MXV", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MXV_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MYR_jfieldId;

		[global::Android.Runtime.Register ("MYR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Myr {
			get {
				// Resolving MYR needs class_ref, which this line evaluates and which may itself
				// perform the class lookup.
				if (MYR_jfieldId == IntPtr.Zero)
					MYR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MYR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MYR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MZN_jfieldId;

		[global::Android.Runtime.Register ("MZN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Mzn {
			get {
				if (MZN_jfieldId == IntPtr.Zero)
					MZN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MZN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Gets the MZN enum object through JNI; only the field ID is cached, never the
				// object.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MZN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr NAD_jfieldId;

		[global::Android.Runtime.Register ("NAD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Nad {
			get {
				if (NAD_jfieldId == IntPtr.Zero)
					NAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAD_jfieldId);
				// Consumes the NAD local reference into a managed CurrencyCode.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the NGN ID. A separate cache per constant keeps the getters independent of each
		/// other.
		/// </summary>
		static IntPtr NGN_jfieldId;

		[global::Android.Runtime.Register ("NGN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ngn {
			get {
				if (NGN_jfieldId == IntPtr.Zero)
					NGN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NGN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NGN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr NIO_jfieldId;

		[global::Android.Runtime.Register ("NIO")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Nio {
			get {
				// Lazy lookup of NIO with the CurrencyCode descriptor; it runs only while the
				// cache is zero.
				if (NIO_jfieldId == IntPtr.Zero)
					NIO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NIO", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NIO_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr NOK_jfieldId;

		[global::Android.Runtime.Register ("NOK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Nok {
			get {
				if (NOK_jfieldId == IntPtr.Zero)
					NOK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads NOK from the Java class using the cached ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr NPR_jfieldId;

		[global::Android.Runtime.Register ("NPR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Npr {
			get {
				if (NPR_jfieldId == IntPtr.Zero)
					NPR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NPR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NPR_jfieldId);
				// Wraps NPR; TransferLocalRef means this getter leaves no local reference to clean
				// up.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID for NZD, cached after the first Nzd read.
		/// </summary>
		static IntPtr NZD_jfieldId;

		[global::Android.Runtime.Register ("NZD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Nzd {
			get {
				if (NZD_jfieldId == IntPtr.Zero)
					NZD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NZD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NZD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr OMR_jfieldId;

		[global::Android.Runtime.Register ("OMR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Omr {
			get {
				// Resolves OMR once. The ID stays valid while the class is loaded, so it can be
				// reused on every later read.
				if (OMR_jfieldId == IntPtr.Zero)
					OMR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OMR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OMR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PAB_jfieldId;

		[global::Android.Runtime.Register ("PAB")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Pab {
			get {
				if (PAB_jfieldId == IntPtr.Zero)
					PAB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAB", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches the Java object of the PAB constant through its cached ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAB_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PEN_jfieldId;

		[global::Android.Runtime.Register ("PEN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Pen {
			get {
				if (PEN_jfieldId == IntPtr.Zero)
					PEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PEN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PEN_jfieldId);
				// Returns the PEN constant wrapped for C#, passing on ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cache for the PGK field ID; zero until first read.
		/// </summary>
		static IntPtr PGK_jfieldId;

		[global::Android.Runtime.Register ("PGK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Pgk {
			get {
				if (PGK_jfieldId == IntPtr.Zero)
					PGK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PGK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PGK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PHP_jfieldId;

		[global::Android.Runtime.Register ("PHP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Php {
			get {
				// PHP is a Java field name here, looked up by its exact string on the first Php
				// access.
				if (PHP_jfieldId == IntPtr.Zero)
					PHP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PHP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PHP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PKR_jfieldId;

		[global::Android.Runtime.Register ("PKR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Pkr {
			get {
				if (PKR_jfieldId == IntPtr.Zero)
					PKR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PKR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the PKR static field; each time, a new local reference is produced.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PKR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PLN_jfieldId;

		[global::Android.Runtime.Register ("PLN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Pln {
			get {
				if (PLN_jfieldId == IntPtr.Zero)
					PLN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PLN_jfieldId);
				// Wraps PLN as CurrencyCode and returns it.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI ID slot for PYG, filled lazily.
		/// </summary>
		static IntPtr PYG_jfieldId;

		[global::Android.Runtime.Register ("PYG")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Pyg {
			get {
				if (PYG_jfieldId == IntPtr.Zero)
					PYG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PYG", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PYG_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr QAR_jfieldId;

		[global::Android.Runtime.Register ("QAR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Qar {
			get {
				// The first Qar read looks up QAR; later reads skip this branch.
				if (QAR_jfieldId == IntPtr.Zero)
					QAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QAR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, QAR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr RON_jfieldId;

		[global::Android.Runtime.Register ("RON")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ron {
			get {
				if (RON_jfieldId == IntPtr.Zero)
					RON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RON", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Gets RON from the Java class using the ID resolved above.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RON_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr RSD_jfieldId;

		[global::Android.Runtime.Register ("RSD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Rsd {
			get {
				if (RSD_jfieldId == IntPtr.Zero)
					RSD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RSD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RSD_jfieldId);
				// Turns the RSD local reference into a CurrencyCode through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the RUB field ID after resolution.
		/// </summary>
		static IntPtr RUB_jfieldId;

		[global::Android.Runtime.Register ("RUB")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Rub {
			get {
				if (RUB_jfieldId == IntPtr.Zero)
					RUB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RUB", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RUB_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr RWF_jfieldId;

		[global::Android.Runtime.Register ("RWF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Rwf {
			get {
				// Resolves RWF by name and enum descriptor on first access.
				if (RWF_jfieldId == IntPtr.Zero)
					RWF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RWF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RWF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SAR_jfieldId;

		[global::Android.Runtime.Register ("SAR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sar {
			get {
				if (SAR_jfieldId == IntPtr.Zero)
					SAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SAR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads SAR from the class; the read happens on every Sar access.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SAR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SBD_jfieldId;

		[global::Android.Runtime.Register ("SBD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sbd {
			get {
				if (SBD_jfieldId == IntPtr.Zero)
					SBD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SBD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SBD_jfieldId);
				// Wraps the SBD reference and gives ownership of it to GetObject.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Lazy ID cache for SCR, untouched until Scr is read.
		/// </summary>
		static IntPtr SCR_jfieldId;

		[global::Android.Runtime.Register ("SCR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Scr {
			get {
				if (SCR_jfieldId == IntPtr.Zero)
					SCR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SCR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SCR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SDG_jfieldId;

		[global::Android.Runtime.Register ("SDG")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sdg {
			get {
				// SDG_jfieldId is checked for zero before use, so the lookup runs only once it
				// succeeds.
				if (SDG_jfieldId == IntPtr.Zero)
					SDG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDG", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SDG_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SEK_jfieldId;

		[global::Android.Runtime.Register ("SEK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sek {
			get {
				if (SEK_jfieldId == IntPtr.Zero)
					SEK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches the SEK object through the shared class handle and cached ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SEK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SGD_jfieldId;

		[global::Android.Runtime.Register ("SGD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sgd {
			get {
				if (SGD_jfieldId == IntPtr.Zero)
					SGD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SGD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SGD_jfieldId);
				// Returns SGD as a CurrencyCode peer over the Java constant.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID for SHP, cached once the Shp getter runs.
		/// </summary>
		static IntPtr SHP_jfieldId;

		[global::Android.Runtime.Register ("SHP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Shp {
			get {
				if (SHP_jfieldId == IntPtr.Zero)
					SHP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SLL_jfieldId;

		[global::Android.Runtime.Register ("SLL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sll {
			get {
				// Looks up SLL on first access and stores the ID for later calls.
				if (SLL_jfieldId == IntPtr.Zero)
					SLL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SLL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SLL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SOS_jfieldId;

		[global::Android.Runtime.Register ("SOS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Sos {
			get {
				if (SOS_jfieldId == IntPtr.Zero)
					SOS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads SOS as an object field of the enum class.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SOS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SRD_jfieldId;

		[global::Android.Runtime.Register ("SRD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Srd {
			get {
				if (SRD_jfieldId == IntPtr.Zero)
					SRD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SRD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SRD_jfieldId);
				// Wraps SRD; TransferLocalRef passes the release of the local reference to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID cache for SSP, zero until resolved.
		/// </summary>
		static IntPtr SSP_jfieldId;

		[global::Android.Runtime.Register ("SSP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ssp {
			get {
				if (SSP_jfieldId == IntPtr.Zero)
					SSP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SSP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SSP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr STD_jfieldId;

		[global::Android.Runtime.Register ("STD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Std {
			get {
				// Resolves STD; the C# name Std and the Java name STD differ only in case.
				if (STD_jfieldId == IntPtr.Zero)
					STD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SVC_jfieldId;

		[global::Android.Runtime.Register ("SVC")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Svc {
			get {
				if (SVC_jfieldId == IntPtr.Zero)
					SVC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SVC", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads SVC by its cached ID through the class handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SVC_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SYP_jfieldId;

		[global::Android.Runtime.Register ("SYP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Syp {
			get {
				if (SYP_jfieldId == IntPtr.Zero)
					SYP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SYP_jfieldId);
				// Returns the SYP constant wrapped for managed code.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID slot for SZL, zero until resolved.
		/// </summary>
		static IntPtr SZL_jfieldId;

		[global::Android.Runtime.Register ("SZL")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Szl {
			get {
				if (SZL_jfieldId == IntPtr.Zero)
					SZL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SZL", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SZL_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr THB_jfieldId;

		[global::Android.Runtime.Register ("THB")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Thb {
			get {
				// THB is resolved on demand and cached in THB_jfieldId.
				if (THB_jfieldId == IntPtr.Zero)
					THB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THB", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, THB_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr TJS_jfieldId;

		[global::Android.Runtime.Register ("TJS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Tjs {
			get {
				if (TJS_jfieldId == IntPtr.Zero)
					TJS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TJS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Gets the TJS object; the field ID must already be set, as the check above
				// ensures.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TJS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr TMT_jfieldId;

		[global::Android.Runtime.Register ("TMT")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Tmt {
			get {
				if (TMT_jfieldId == IntPtr.Zero)
					TMT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TMT", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TMT_jfieldId);
				// Wraps TMT and returns it, handing over the local reference.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cache for the TND field ID, written once by the Tnd getter.
		/// </summary>
		static IntPtr TND_jfieldId;

		[global::Android.Runtime.Register ("TND")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Tnd {
			get {
				if (TND_jfieldId == IntPtr.Zero)
					TND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TND", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TND_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr TOP_jfieldId;

		[global::Android.Runtime.Register ("TOP")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Top {
			get {
				// TOP here is the Java field name; it is looked up once and cached.
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID cache behind the property Try, whose Java field is TRY.
		/// </summary>
		static IntPtr TRY_jfieldId;

		/// <summary>
		/// Try is a legal C# property name because C# keywords are case-sensitive and only
		/// lower-case try is reserved; the Java field it maps to is still TRY.
		/// </summary>
		[global::Android.Runtime.Register ("TRY")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Try {
			get {
				if (TRY_jfieldId == IntPtr.Zero)
					TRY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRY", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRY_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr TTD_jfieldId;

		[global::Android.Runtime.Register ("TTD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ttd {
			get {
				if (TTD_jfieldId == IntPtr.Zero)
					TTD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TTD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads TTD from the class through the cached field ID, producing a local
				// reference for the next line.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TTD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr TWD_jfieldId;

		[global::Android.Runtime.Register ("TWD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Twd {
			get {
				if (TWD_jfieldId == IntPtr.Zero)
					TWD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TWD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TWD_jfieldId);
				// Wraps the TWD reference as CurrencyCode; GetObject takes ownership under
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID cache for TZS, set on the first Tzs read.
		/// </summary>
		static IntPtr TZS_jfieldId;

		[global::Android.Runtime.Register ("TZS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Tzs {
			get {
				if (TZS_jfieldId == IntPtr.Zero)
					TZS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TZS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TZS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr UAH_jfieldId;

		[global::Android.Runtime.Register ("UAH")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Uah {
			get {
				// UAH is resolved on first access with the shared enum descriptor, then cached.
				if (UAH_jfieldId == IntPtr.Zero)
					UAH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UAH", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UAH_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr UGX_jfieldId;

		[global::Android.Runtime.Register ("UGX")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Ugx {
			get {
				if (UGX_jfieldId == IntPtr.Zero)
					UGX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UGX", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches UGX as an object field each time Ugx is read; only the ID persists
				// between reads.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UGX_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USD_jfieldId;

		[global::Android.Runtime.Register ("USD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Usd {
			get {
				if (USD_jfieldId == IntPtr.Zero)
					USD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USD_jfieldId);
				// Returns USD wrapped as CurrencyCode, with ownership of the local reference
				// passed to GetObject.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached ID for USN, kept separate from the caches of its neighbours.
		/// </summary>
		static IntPtr USN_jfieldId;

		/// <summary>
		/// The Register name USN must match the Java constant exactly; the C# name Usn is only its
		/// cased form.
		/// </summary>
		[global::Android.Runtime.Register ("USN")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Usn {
			get {
				if (USN_jfieldId == IntPtr.Zero)
					USN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USN", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USN_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USS_jfieldId;

		[global::Android.Runtime.Register ("USS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Uss {
			get {
				// Looks up USS only while USS_jfieldId is zero, so later reads skip the lookup.
				if (USS_jfieldId == IntPtr.Zero)
					USS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr UYI_jfieldId;

		[global::Android.Runtime.Register ("UYI")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Uyi {
			get {
				if (UYI_jfieldId == IntPtr.Zero)
					UYI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UYI", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads the UYI constant through class_ref and the cached ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UYI_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr UYU_jfieldId;

		[global::Android.Runtime.Register ("UYU")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Uyu {
			get {
				if (UYU_jfieldId == IntPtr.Zero)
					UYU_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UYU", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UYU_jfieldId);
				// Wraps UYU for C#; this getter does not delete the reference because the wrapper
				// now owns it.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID for UZS, resolved lazily by the Uzs getter.
		/// </summary>
		static IntPtr UZS_jfieldId;

		[global::Android.Runtime.Register ("UZS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Uzs {
			get {
				if (UZS_jfieldId == IntPtr.Zero)
					UZS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UZS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UZS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr VEF_jfieldId;

		[global::Android.Runtime.Register ("VEF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Vef {
			get {
				// VEF is resolved by exact name the first time Vef is read.
				if (VEF_jfieldId == IntPtr.Zero)
					VEF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VEF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VEF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr VND_jfieldId;

		[global::Android.Runtime.Register ("VND")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Vnd {
			get {
				if (VND_jfieldId == IntPtr.Zero)
					VND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VND", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Gets the VND enum object from the Java class as a new local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VND_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr VUV_jfieldId;

		[global::Android.Runtime.Register ("VUV")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Vuv {
			get {
				if (VUV_jfieldId == IntPtr.Zero)
					VUV_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VUV", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VUV_jfieldId);
				// Returns the wrapped VUV constant to the caller.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID cache for WST, zero until the Wst getter first runs.
		/// </summary>
		static IntPtr WST_jfieldId;

		[global::Android.Runtime.Register ("WST")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Wst {
			get {
				if (WST_jfieldId == IntPtr.Zero)
					WST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WST", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WST_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XAF_jfieldId;

		[global::Android.Runtime.Register ("XAF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xaf {
			get {
				// Resolves the static field XAF on the CurrencyCode class when no ID is cached
				// yet.
				if (XAF_jfieldId == IntPtr.Zero)
					XAF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XAF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XAF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XAG_jfieldId;

		[global::Android.Runtime.Register ("XAG")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xag {
			get {
				if (XAG_jfieldId == IntPtr.Zero)
					XAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XAG", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads XAG through the cached ID; the read repeats on every access.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XAG_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XAU_jfieldId;

		[global::Android.Runtime.Register ("XAU")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xau {
			get {
				if (XAU_jfieldId == IntPtr.Zero)
					XAU_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XAU", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XAU_jfieldId);
				// Wraps XAU as CurrencyCode and hands over the local reference.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID holder for XBA, filled on first use.
		/// </summary>
		static IntPtr XBA_jfieldId;

		[global::Android.Runtime.Register ("XBA")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xba {
			get {
				if (XBA_jfieldId == IntPtr.Zero)
					XBA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XBA", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XBA_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XBB_jfieldId;

		[global::Android.Runtime.Register ("XBB")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xbb {
			get {
				// XBB is looked up once; afterwards XBB_jfieldId is nonzero and the branch is
				// skipped.
				if (XBB_jfieldId == IntPtr.Zero)
					XBB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XBB", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XBB_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XBC_jfieldId;

		[global::Android.Runtime.Register ("XBC")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xbc {
			get {
				if (XBC_jfieldId == IntPtr.Zero)
					XBC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XBC", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches XBC from the enum class with the cached ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XBC_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XBD_jfieldId;

		[global::Android.Runtime.Register ("XBD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xbd {
			get {
				if (XBD_jfieldId == IntPtr.Zero)
					XBD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XBD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XBD_jfieldId);
				// Converts the XBD reference into a CurrencyCode peer, transferring ownership of
				// the reference.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached ID for XCD, written only by the Xcd getter.
		/// </summary>
		static IntPtr XCD_jfieldId;

		[global::Android.Runtime.Register ("XCD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xcd {
			get {
				if (XCD_jfieldId == IntPtr.Zero)
					XCD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XCD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XCD_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XDR_jfieldId;

		[global::Android.Runtime.Register ("XDR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xdr {
			get {
				// The XDR lookup happens on the first read, with the same descriptor as every
				// other constant.
				if (XDR_jfieldId == IntPtr.Zero)
					XDR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XDR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XDR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XOF_jfieldId;

		[global::Android.Runtime.Register ("XOF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xof {
			get {
				if (XOF_jfieldId == IntPtr.Zero)
					XOF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XOF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads XOF from the Java class; a local reference comes back for wrapping.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XOF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XPD_jfieldId;

		[global::Android.Runtime.Register ("XPD")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xpd {
			get {
				if (XPD_jfieldId == IntPtr.Zero)
					XPD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XPD", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XPD_jfieldId);
				// Returns XPD as a CurrencyCode, with GetObject owning the reference.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// ID cache for XPF, initially zero.
		/// </summary>
		static IntPtr XPF_jfieldId;

		[global::Android.Runtime.Register ("XPF")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xpf {
			get {
				if (XPF_jfieldId == IntPtr.Zero)
					XPF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XPF", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XPF_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XPT_jfieldId;

		[global::Android.Runtime.Register ("XPT")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xpt {
			get {
				// Resolves XPT by exact name on the first Xpt read.
				if (XPT_jfieldId == IntPtr.Zero)
					XPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XPT", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XPT_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XTS_jfieldId;

		[global::Android.Runtime.Register ("XTS")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xts {
			get {
				if (XTS_jfieldId == IntPtr.Zero)
					XTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XTS", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Fetches the XTS constant through the cached field ID and class handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XTS_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr XXX_jfieldId;

		[global::Android.Runtime.Register ("XXX")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Xxx {
			get {
				if (XXX_jfieldId == IntPtr.Zero)
					XXX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XXX", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XXX_jfieldId);
				// Wraps the XXX reference for C#; TransferLocalRef hands its release to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID for YER, stored after the first Yer access.
		/// </summary>
		static IntPtr YER_jfieldId;

		[global::Android.Runtime.Register ("YER")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Yer {
			get {
				if (YER_jfieldId == IntPtr.Zero)
					YER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YER", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, YER_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ZAR_jfieldId;

		[global::Android.Runtime.Register ("ZAR")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Zar {
			get {
				// ZAR is looked up lazily and cached; a failed lookup leaves the cache at zero.
				if (ZAR_jfieldId == IntPtr.Zero)
					ZAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ZAR", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ZAR_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ZMK_jfieldId;

		[global::Android.Runtime.Register ("ZMK")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Zmk {
			get {
				if (ZMK_jfieldId == IntPtr.Zero)
					ZMK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ZMK", "Lcom/squareup/sdk/pos/CurrencyCode;");
				// Reads ZMK from the Java class each time Zmk is read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ZMK_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ZMW_jfieldId;

		/// <summary>
		/// Register maps Zmw to the Java field ZMW, the last constant accessor in this class.
		/// </summary>
		[global::Android.Runtime.Register ("ZMW")]
		public static Com.Squareup.Sdk.Pos.CurrencyCode Zmw {
			get {
				if (ZMW_jfieldId == IntPtr.Zero)
					ZMW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ZMW", "Lcom/squareup/sdk/pos/CurrencyCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ZMW_jfieldId);
				// Wraps ZMW as CurrencyCode, the same way as every accessor above.
				return global::Java.Lang.Object.GetObject<Com.Squareup.Sdk.Pos.CurrencyCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the JNI class handle for com/squareup/sdk/pos/CurrencyCode. It is passed by ref so
		/// FindClass can store the handle here, and every member shares this single lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// All getters, ValueOf and Values go through this property to get the jclass. Because it
		/// is a property, the class lookup waits until some member first needs it.
		/// </summary>
		internal static IntPtr class_ref { 
			get {
				return JNIEnv.FindClass ("com/squareup/sdk/pos/CurrencyCode", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base which Java class this wrapper binds; it returns the
		/// same handle as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, naming CurrencyCode as the type this binding
		/// covers.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CurrencyCode); }
		}

		/// <summary>
		/// GetObject uses this constructor to wrap an existing Java reference, and transfer says
		/// whether the new peer takes over that reference, as TransferLocalRef does in the getters.
		/// Because the constructor is internal, code outside the assembly cannot build new
		/// CurrencyCode values; instances come only from the Java side.
		/// </summary>
		internal CurrencyCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for the static Java method valueOf(String); zero until ValueOf first
		/// runs.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='CurrencyCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/CurrencyCode;", "")]
		public static unsafe global::Com.Squareup.Sdk.Pos.CurrencyCode ValueOf (string name)
		{
			// Resolves valueOf by name and JNI signature: one String parameter and a CurrencyCode
			// return. It runs before NewString, so a failed lookup leaves no Java string to clean
			// up.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/squareup/sdk/pos/CurrencyCode;");
			// Copies the managed string into a new Java string, a local reference owned here and
			// released in the finally block. Java's enum valueOf matches names exactly, so "USD"
			// returns the USD constant, while "usd" or an unknown name makes the Java call throw.
			IntPtr native_name = JNIEnv.NewString (name);
			// The try/finally deletes native_name whether the call returns normally or throws.
			try {
				// A single stack-allocated JValue carries the one argument; stackalloc is why the
				// method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// Calls valueOf on the class, with no receiver since the method is static, then
				// wraps the returned local reference as CurrencyCode and hands over its ownership.
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Squareup.Sdk.Pos.CurrencyCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				// Returning inside the try still runs the finally block before the method exits,
				// so the argument string is always released.
				return __ret;
			} finally {
				// Releases only the argument string; the result reference already went to
				// GetObject.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached method ID for the static Java method values(), filled on the first Values call.
		/// </summary>
		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='CurrencyCode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/squareup/sdk/pos/CurrencyCode;", "")]
		public static global::Com.Squareup.Sdk.Pos.CurrencyCode[] Values ()
		{
			// Resolves values() with a signature that takes no arguments and returns an array of
			// the enum; the leading [ in the return type marks an array.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/squareup/sdk/pos/CurrencyCode;");
			// Calls values() and has GetArray turn the Java array into a CurrencyCode[], consuming
			// the array's local reference. Java's values() returns a new array in declaration
			// order on each call, so changing the returned C# array does not affect later calls.
			return (global::Com.Squareup.Sdk.Pos.CurrencyCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Squareup.Sdk.Pos.CurrencyCode));
		}

	}
}
