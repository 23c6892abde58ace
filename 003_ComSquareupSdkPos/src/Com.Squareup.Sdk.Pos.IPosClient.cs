/*
 * Declares the managed view of the Java PosClient interface in com.squareup.sdk.pos. Each member
 * is tied by its Register attribute to a Java method name, a JNI signature, and a handler name
 * that IPosClientInvoker must expose. PosSdk.CreateClient returns an instance. CreateChargeIntent
 * turns a ChargeRequest into an Intent, and ParseChargeSuccess or ParseChargeError read an Intent
 * back into a result object. The interface extends IJavaObject and IDisposable, so every
 * implementation wraps a Java object handle that must be released.
 */
using System;
using Android.Runtime;

namespace Com.Squareup.Sdk.Pos {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']"
	[Register ("com/squareup/sdk/pos/PosClient", "", "Com.Squareup.Sdk.Pos.IPosClientInvoker")]
	public interface IPosClient : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']/method[@name='isPointOfSaleInstalled' and count(parameter)=0]"
		bool IsPointOfSaleInstalled {
			// The signature ()Z means no arguments and a Java boolean result. The handler string
			// names the static method on IPosClientInvoker and the SquarePointOfSaleBindings
			// assembly where the runtime looks it up, so renaming either one breaks the binding.
			[Register ("isPointOfSaleInstalled", "()Z", "GetIsPointOfSaleInstalledHandler:Com.Squareup.Sdk.Pos.IPosClientInvoker, SquarePointOfSaleBindings")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']/method[@name='createChargeIntent' and count(parameter)=1 and parameter[1][@type='com.squareup.sdk.pos.ChargeRequest']]"
		[Register ("createChargeIntent", "(Lcom/squareup/sdk/pos/ChargeRequest;)Landroid/content/Intent;", "GetCreateChargeIntent_Lcom_squareup_sdk_pos_ChargeRequest_Handler:Com.Squareup.Sdk.Pos.IPosClientInvoker, SquarePointOfSaleBindings")]
		global::Android.Content.Intent CreateChargeIntent (global::Com.Squareup.Sdk.Pos.ChargeRequest p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']/method[@name='launchPointOfSale' and count(parameter)=0]"
		[Register ("launchPointOfSale", "()V", "GetLaunchPointOfSaleHandler:Com.Squareup.Sdk.Pos.IPosClientInvoker, SquarePointOfSaleBindings")]
		void LaunchPointOfSale ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']/method[@name='openPointOfSalePlayStoreListing' and count(parameter)=0]"
		[Register ("openPointOfSalePlayStoreListing", "()V", "GetOpenPointOfSalePlayStoreListingHandler:Com.Squareup.Sdk.Pos.IPosClientInvoker, SquarePointOfSaleBindings")]
		void OpenPointOfSalePlayStoreListing ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']/method[@name='parseChargeError' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("parseChargeError", "(Landroid/content/Intent;)Lcom/squareup/sdk/pos/ChargeRequest$Error;", "GetParseChargeError_Landroid_content_Intent_Handler:Com.Squareup.Sdk.Pos.IPosClientInvoker, SquarePointOfSaleBindings")]
		global::Com.Squareup.Sdk.Pos.ChargeRequest.Error ParseChargeError (global::Android.Content.Intent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.sdk.pos']/interface[@name='PosClient']/method[@name='parseChargeSuccess' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("parseChargeSuccess", "(Landroid/content/Intent;)Lcom/squareup/sdk/pos/ChargeRequest$Success;", "GetParseChargeSuccess_Landroid_content_Intent_Handler:Com.Squareup.Sdk.Pos.IPosClientInvoker, SquarePointOfSaleBindings")]
		global::Com.Squareup.Sdk.Pos.ChargeRequest.Success ParseChargeSuccess (global::Android.Content.Intent p0);

	}
}
