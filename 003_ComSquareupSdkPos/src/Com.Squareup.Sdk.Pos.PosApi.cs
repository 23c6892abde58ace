/*
 * Mirrors the constants of the Java PosApi class as C# compile-time constants, so their values are
 * built into callers and reading them needs no JNI call. The strings are Intent extra keys
 * (Extra...), result keys (Result...), the charge action, and error code values. The auto-return
 * values are in milliseconds: 0 stands for no timeout, and the named bounds are 3200 and 10000;
 * nothing in this class checks a value against them. NoteMaxLength is 500. ExtraRequestMetadata
 * and ResultRequestMetadata hold the same key string. ErrorUnsupportedApiVersion's value has no
 * ERROR_ segment, unlike the other error codes, so codes should be compared against these
 * constants rather than against strings built from the names.
 */
using System;
using Android.Runtime;

namespace Com.Squareup.Sdk.Pos {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']"
	[Register ("com/squareup/sdk/pos/PosApi", DoNotGenerateAcw=true)]
	public sealed class PosApi : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='AUTO_RETURN_NO_TIMEOUT']"
		[Register ("AUTO_RETURN_NO_TIMEOUT")]
		public const long AutoReturnNoTimeout = (long) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='AUTO_RETURN_TIMEOUT_MAX_MILLIS']"
		[Register ("AUTO_RETURN_TIMEOUT_MAX_MILLIS")]
		public const long AutoReturnTimeoutMaxMillis = (long) 10000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='AUTO_RETURN_TIMEOUT_MIN_MILLIS']"
		[Register ("AUTO_RETURN_TIMEOUT_MIN_MILLIS")]
		public const long AutoReturnTimeoutMinMillis = (long) 3200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_CUSTOMER_MANAGEMENT_NOT_SUPPORTED']"
		[Register ("ERROR_CUSTOMER_MANAGEMENT_NOT_SUPPORTED")]
		public const string ErrorCustomerManagementNotSupported = (string) "com.squareup.pos.ERROR_CUSTOMER_MANAGEMENT_NOT_SUPPORTED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_DISABLED']"
		[Register ("ERROR_DISABLED")]
		public const string ErrorDisabled = (string) "com.squareup.pos.ERROR_DISABLED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_GIFT_CARDS_NOT_SUPPORTED']"
		[Register ("ERROR_GIFT_CARDS_NOT_SUPPORTED")]
		public const string ErrorGiftCardsNotSupported = (string) "com.squareup.pos.ERROR_GIFT_CARDS_NOT_SUPPORTED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_ILLEGAL_LOCATION_ID']"
		[Register ("ERROR_ILLEGAL_LOCATION_ID")]
		public const string ErrorIllegalLocationId = (string) "com.squareup.pos.ERROR_ILLEGAL_LOCATION_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_INSUFFICIENT_CARD_BALANCE']"
		[Register ("ERROR_INSUFFICIENT_CARD_BALANCE")]
		public const string ErrorInsufficientCardBalance = (string) "com.squareup.pos.ERROR_INSUFFICIENT_CARD_BALANCE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_INVALID_CUSTOMER_ID']"
		[Register ("ERROR_INVALID_CUSTOMER_ID")]
		public const string ErrorInvalidCustomerId = (string) "com.squareup.pos.ERROR_INVALID_CUSTOMER_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_INVALID_REQUEST']"
		[Register ("ERROR_INVALID_REQUEST")]
		public const string ErrorInvalidRequest = (string) "com.squareup.pos.ERROR_INVALID_REQUEST";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_NO_EMPLOYEE_LOGGED_IN']"
		[Register ("ERROR_NO_EMPLOYEE_LOGGED_IN")]
		public const string ErrorNoEmployeeLoggedIn = (string) "com.squareup.pos.ERROR_NO_EMPLOYEE_LOGGED_IN";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_NO_NETWORK']"
		[Register ("ERROR_NO_NETWORK")]
		public const string ErrorNoNetwork = (string) "com.squareup.pos.ERROR_NO_NETWORK";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_NO_RESULT']"
		[Register ("ERROR_NO_RESULT")]
		public const string ErrorNoResult = (string) "com.squareup.pos.ERROR_NO_RESULT";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_TRANSACTION_ALREADY_IN_PROGRESS']"
		[Register ("ERROR_TRANSACTION_ALREADY_IN_PROGRESS")]
		public const string ErrorTransactionAlreadyInProgress = (string) "com.squareup.pos.ERROR_TRANSACTION_ALREADY_IN_PROGRESS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_TRANSACTION_CANCELED']"
		[Register ("ERROR_TRANSACTION_CANCELED")]
		public const string ErrorTransactionCanceled = (string) "com.squareup.pos.ERROR_TRANSACTION_CANCELED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_UNAUTHORIZED_CLIENT_ID']"
		[Register ("ERROR_UNAUTHORIZED_CLIENT_ID")]
		public const string ErrorUnauthorizedClientId = (string) "com.squareup.pos.ERROR_UNAUTHORIZED_CLIENT_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_UNEXPECTED']"
		[Register ("ERROR_UNEXPECTED")]
		public const string ErrorUnexpected = (string) "com.squareup.pos.ERROR_UNEXPECTED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_UNSUPPORTED_API_VERSION']"
		[Register ("ERROR_UNSUPPORTED_API_VERSION")]
		public const string ErrorUnsupportedApiVersion = (string) "com.squareup.pos.UNSUPPORTED_API_VERSION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_USER_NOT_ACTIVATED']"
		[Register ("ERROR_USER_NOT_ACTIVATED")]
		public const string ErrorUserNotActivated = (string) "com.squareup.pos.ERROR_USER_NOT_ACTIVATED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='ERROR_USER_NOT_LOGGED_IN']"
		[Register ("ERROR_USER_NOT_LOGGED_IN")]
		public const string ErrorUserNotLoggedIn = (string) "com.squareup.pos.ERROR_USER_NOT_LOGGED_IN";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_API_VERSION']"
		[Register ("EXTRA_API_VERSION")]
		public const string ExtraApiVersion = (string) "com.squareup.pos.API_VERSION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_AUTO_RETURN_TIMEOUT_MS']"
		[Register ("EXTRA_AUTO_RETURN_TIMEOUT_MS")]
		public const string ExtraAutoReturnTimeoutMs = (string) "com.squareup.pos.AUTO_RETURN_TIMEOUT_MS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_CURRENCY_CODE']"
		[Register ("EXTRA_CURRENCY_CODE")]
		public const string ExtraCurrencyCode = (string) "com.squareup.pos.CURRENCY_CODE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_CUSTOMER_ID']"
		[Register ("EXTRA_CUSTOMER_ID")]
		public const string ExtraCustomerId = (string) "com.squareup.pos.CUSTOMER_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_LOCATION_ID']"
		[Register ("EXTRA_LOCATION_ID")]
		public const string ExtraLocationId = (string) "com.squareup.pos.LOCATION_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_NOTE']"
		[Register ("EXTRA_NOTE")]
		public const string ExtraNote = (string) "com.squareup.pos.NOTE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_POINT_OF_SALE_CLIENT_ID']"
		[Register ("EXTRA_POINT_OF_SALE_CLIENT_ID")]
		public const string ExtraPointOfSaleClientId = (string) "com.squareup.pos.CLIENT_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_REQUEST_METADATA']"
		[Register ("EXTRA_REQUEST_METADATA")]
		public const string ExtraRequestMetadata = (string) "com.squareup.pos.REQUEST_METADATA";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_SDK_VERSION']"
		[Register ("EXTRA_SDK_VERSION")]
		public const string ExtraSdkVersion = (string) "com.squareup.pos.SDK_VERSION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_TENDER_CARD']"
		[Register ("EXTRA_TENDER_CARD")]
		public const string ExtraTenderCard = (string) "com.squareup.pos.TENDER_CARD";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_TENDER_CARD_ON_FILE']"
		[Register ("EXTRA_TENDER_CARD_ON_FILE")]
		public const string ExtraTenderCardOnFile = (string) "com.squareup.pos.TENDER_CARD_ON_FILE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_TENDER_CASH']"
		[Register ("EXTRA_TENDER_CASH")]
		public const string ExtraTenderCash = (string) "com.squareup.pos.TENDER_CASH";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_TENDER_OTHER']"
		[Register ("EXTRA_TENDER_OTHER")]
		public const string ExtraTenderOther = (string) "com.squareup.pos.TENDER_OTHER";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_TENDER_TYPES']"
		[Register ("EXTRA_TENDER_TYPES")]
		public const string ExtraTenderTypes = (string) "com.squareup.pos.TENDER_TYPES";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='EXTRA_TOTAL_AMOUNT']"
		[Register ("EXTRA_TOTAL_AMOUNT")]
		public const string ExtraTotalAmount = (string) "com.squareup.pos.TOTAL_AMOUNT";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='INTENT_ACTION_CHARGE']"
		[Register ("INTENT_ACTION_CHARGE")]
		public const string IntentActionCharge = (string) "com.squareup.pos.action.CHARGE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='NOTE_MAX_LENGTH']"
		[Register ("NOTE_MAX_LENGTH")]
		public const int NoteMaxLength = (int) 500;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='RESULT_CLIENT_TRANSACTION_ID']"
		[Register ("RESULT_CLIENT_TRANSACTION_ID")]
		public const string ResultClientTransactionId = (string) "com.squareup.pos.CLIENT_TRANSACTION_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='RESULT_ERROR_CODE']"
		[Register ("RESULT_ERROR_CODE")]
		public const string ResultErrorCode = (string) "com.squareup.pos.ERROR_CODE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='RESULT_ERROR_DESCRIPTION']"
		[Register ("RESULT_ERROR_DESCRIPTION")]
		public const string ResultErrorDescription = (string) "com.squareup.pos.ERROR_DESCRIPTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='RESULT_REQUEST_METADATA']"
		[Register ("RESULT_REQUEST_METADATA")]
		public const string ResultRequestMetadata = (string) "com.squareup.pos.REQUEST_METADATA";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.sdk.pos']/class[@name='PosApi']/field[@name='RESULT_SERVER_TRANSACTION_ID']"
		[Register ("RESULT_SERVER_TRANSACTION_ID")]
		public const string ResultServerTransactionId = (string) "com.squareup.pos.SERVER_TRANSACTION_ID";

		/// <summary>
		/// Zero until class_ref is first read; after that it holds the class handle that FindClass
		/// filled in.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each read passes java_class_handle by ref, so the lookup by name happens on first use
		/// and later reads return the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/sdk/pos/PosApi", ref java_class_handle);
			}
		}

		/// <summary>
		/// Binds any wrapped instance to the PosApi Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs the managed type with ThresholdClass, so the base object treats PosApi as the type
		/// that owns the class reference.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PosApi); }
		}

		/// <summary>
		/// The only constructor is internal and wraps an existing Java reference, with transfer
		/// deciding who owns it; managed callers use PosApi only through its constants.
		/// </summary>
		internal PosApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
