/*
 * Declares managed counterparts of Java listener and callback interfaces, so .NET code can
 * implement them and receive calls from the Java library. Each method's Register attribute gives
 * the Java method name, its JNI signature and a connector naming a handler on a matching Invoker
 * type. The runtime uses these to route Java calls into managed implementations and to wrap
 * Java-side implementations. All ten interfaces extend IJavaObject and IDisposable, so
 * implementers must be Java peer objects, and four of them also extend IBraintreeListener.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Braintreepayments.Api.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='BraintreeCancelListener']"
	[Register ("com/braintreepayments/api/interfaces/BraintreeCancelListener", "", "Com.Braintreepayments.Api.Interfaces.IBraintreeCancelListenerInvoker")]
	public interface IBraintreeCancelListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener, IJavaObject, IDisposable
	{

		/// <summary>
		/// The JNI signature "(I)V" means Java passes a single int, which arrives as p0, and
		/// expects no return value.
		/// </summary>
		[Register ("onCancel", "(I)V", "GetOnCancel_IHandler:Com.Braintreepayments.Api.Interfaces.IBraintreeCancelListenerInvoker, Naxam.Braintree.Droid")]
		void OnCancel (int p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='BraintreeErrorListener']"
	[Register ("com/braintreepayments/api/interfaces/BraintreeErrorListener", "", "Com.Braintreepayments.Api.Interfaces.IBraintreeErrorListenerInvoker")]
	public interface IBraintreeErrorListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener, IJavaObject, IDisposable
	{

		/// <summary>
		/// Any Java exception reaches the managed side as a Java.Lang.Exception, not a .NET
		/// exception type.
		/// </summary>
		[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.Interfaces.IBraintreeErrorListenerInvoker, Naxam.Braintree.Droid")]
		void OnError (global::Java.Lang.Exception p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='BraintreeResponseListener']"
	[Register ("com/braintreepayments/api/interfaces/BraintreeResponseListener", "", "Com.Braintreepayments.Api.Interfaces.IBraintreeResponseListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IBraintreeResponseListener : IJavaObject, IDisposable
	{

		// Java declares this interface generic in T, but the signature is erased to Object, so
		// implementers receive a Java.Lang.Object and must convert it themselves. Unlike most
		// listeners here, it does not extend IBraintreeListener.
		[Register ("onResponse", "(Ljava/lang/Object;)V", "GetOnResponse_Ljava_lang_Object_Handler:Com.Braintreepayments.Api.Interfaces.IBraintreeResponseListenerInvoker, Naxam.Braintree.Droid")]
		void OnResponse (global::Java.Lang.Object p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='ConfigurationListener']"
	[Register ("com/braintreepayments/api/interfaces/ConfigurationListener", "", "Com.Braintreepayments.Api.Interfaces.IConfigurationListenerInvoker")]
	public interface IConfigurationListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener, IJavaObject, IDisposable
	{

		/// <summary>
		/// The Java Configuration argument arrives already wrapped as the managed Configuration
		/// binding type.
		/// </summary>
		[Register ("onConfigurationFetched", "(Lcom/braintreepayments/api/models/Configuration;)V", "GetOnConfigurationFetched_Lcom_braintreepayments_api_models_Configuration_Handler:Com.Braintreepayments.Api.Interfaces.IConfigurationListenerInvoker, Naxam.Braintree.Droid")]
		void OnConfigurationFetched (global::Com.Braintreepayments.Api.Models.Configuration p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='PayPalApprovalCallback']"
	[Register ("com/braintreepayments/api/interfaces/PayPalApprovalCallback", "", "Com.Braintreepayments.Api.Interfaces.IPayPalApprovalCallbackInvoker")]
	public interface IPayPalApprovalCallback : IJavaObject, IDisposable
	{

		/// <summary>
		/// Its signature "()V" differs from IBraintreeCancelListener.OnCancel's "(I)V", so the two
		/// same-named C# methods bind to different Java methods and take different arguments.
		/// </summary>
		[Register ("onCancel", "()V", "GetOnCancelHandler:Com.Braintreepayments.Api.Interfaces.IPayPalApprovalCallbackInvoker, Naxam.Braintree.Droid")]
		void OnCancel ();

		/// <summary>
		/// The Intent is marked nullable, so implementations must handle a null p0.
		/// </summary>
		[Register ("onComplete", "(Landroid/content/Intent;)V", "GetOnComplete_Landroid_content_Intent_Handler:Com.Braintreepayments.Api.Interfaces.IPayPalApprovalCallbackInvoker, Naxam.Braintree.Droid")]
		void OnComplete (global::Android.Content.Intent? p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='PayPalApprovalHandler']"
	[Register ("com/braintreepayments/api/interfaces/PayPalApprovalHandler", "", "Com.Braintreepayments.Api.Interfaces.IPayPalApprovalHandlerInvoker")]
	public interface IPayPalApprovalHandler : IJavaObject, IDisposable
	{

		/// <summary>
		/// The second argument has the IPayPalApprovalCallback type declared above, which gives the
		/// implementation OnComplete and OnCancel to call.
		/// </summary>
		[Register ("handleApproval", "(Lcom/paypal/android/sdk/onetouch/core/Request;Lcom/braintreepayments/api/interfaces/PayPalApprovalCallback;)V", "GetHandleApproval_Lcom_paypal_android_sdk_onetouch_core_Request_Lcom_braintreepayments_api_interfaces_PayPalApprovalCallback_Handler:Com.Braintreepayments.Api.Interfaces.IPayPalApprovalHandlerInvoker, Naxam.Braintree.Droid")]
		void HandleApproval (global::Com.Paypal.Android.Sdk.Onetouch.Core.Request p0, global::Com.Braintreepayments.Api.Interfaces.IPayPalApprovalCallback p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='PaymentMethodNonceCallback']"
	[Register ("com/braintreepayments/api/interfaces/PaymentMethodNonceCallback", "", "Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCallbackInvoker")]
	public interface IPaymentMethodNonceCallback : IJavaObject, IDisposable
	{

		/// <summary>
		/// Failure and Success are separate Java methods, so implementers handle each outcome in
		/// its own method.
		/// </summary>
		[Register ("failure", "(Ljava/lang/Exception;)V", "GetFailure_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCallbackInvoker, Naxam.Braintree.Droid")]
		void Failure (global::Java.Lang.Exception p0);

		/// <summary>
		/// The nonce arrives as the managed PaymentMethodNonce binding of the Java object.
		/// </summary>
		[Register ("success", "(Lcom/braintreepayments/api/models/PaymentMethodNonce;)V", "GetSuccess_Lcom_braintreepayments_api_models_PaymentMethodNonce_Handler:Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCallbackInvoker, Naxam.Braintree.Droid")]
		void Success (global::Com.Braintreepayments.Api.Models.PaymentMethodNonce p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='PaymentMethodNonceCreatedListener']"
	[Register ("com/braintreepayments/api/interfaces/PaymentMethodNonceCreatedListener", "", "Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCreatedListenerInvoker")]
	public interface IPaymentMethodNonceCreatedListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener, IJavaObject, IDisposable
	{

		/// <summary>
		/// Takes the same PaymentMethodNonce argument as IPaymentMethodNonceCallback.Success, but
		/// belongs to the IBraintreeListener family.
		/// </summary>
		[Register ("onPaymentMethodNonceCreated", "(Lcom/braintreepayments/api/models/PaymentMethodNonce;)V", "GetOnPaymentMethodNonceCreated_Lcom_braintreepayments_api_models_PaymentMethodNonce_Handler:Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCreatedListenerInvoker, Naxam.Braintree.Droid")]
		void OnPaymentMethodNonceCreated (global::Com.Braintreepayments.Api.Models.PaymentMethodNonce p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='QueuedCallback']"
	[Register ("com/braintreepayments/api/interfaces/QueuedCallback", "", "Com.Braintreepayments.Api.Interfaces.IQueuedCallbackInvoker")]
	public interface IQueuedCallback : IJavaObject, IDisposable
	{

		/// <summary>
		/// Both methods take no arguments.
		/// </summary>
		[Register ("run", "()V", "GetRunHandler:Com.Braintreepayments.Api.Interfaces.IQueuedCallbackInvoker, Naxam.Braintree.Droid")]
		void Run ();

		/// <summary>
		/// The "Z" return in "()Z" is a Java boolean, which maps to the C# bool here.
		/// </summary>
		[Register ("shouldRun", "()Z", "GetShouldRunHandler:Com.Braintreepayments.Api.Interfaces.IQueuedCallbackInvoker, Naxam.Braintree.Droid")]
		bool ShouldRun ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='TokenizationParametersListener']"
	[Register ("com/braintreepayments/api/interfaces/TokenizationParametersListener", "", "Com.Braintreepayments.Api.Interfaces.ITokenizationParametersListenerInvoker")]
	public interface ITokenizationParametersListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// The Java Collection maps to an ICollection of boxed Java.Lang.Integer values rather than
		/// int, and either argument may be null.
		/// </summary>
		[Register ("onResult", "(Lcom/google/android/gms/wallet/PaymentMethodTokenizationParameters;Ljava/util/Collection;)V", "GetOnResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_Handler:Com.Braintreepayments.Api.Interfaces.ITokenizationParametersListenerInvoker, Naxam.Braintree.Droid")]
		void OnResult (global::Android.Gms.Wallet.PaymentMethodTokenizationParameters? p0, global::System.Collections.Generic.ICollection<global::Java.Lang.Integer>? p1);
	}
}
