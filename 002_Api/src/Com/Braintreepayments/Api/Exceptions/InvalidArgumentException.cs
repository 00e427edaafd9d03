/*
 * Wraps a Java exception class so managed code can create, throw and catch it as a
 * Java.Lang.Exception. The static _members binding ties the Java class name to this managed type,
 * and every property and the public constructor resolve through it. The public constructor builds
 * a new Java object and binds it to this instance, while the protected one adopts an existing Java
 * reference.
 */
using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api.exceptions']/class[@name='InvalidArgumentException']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/exceptions/InvalidArgumentException", DoNotGenerateAcw=true)]
	public class InvalidArgumentException : global::Java.Lang.Exception
	{
		/// <summary>
		/// Created once per type and shared by all instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/braintreepayments/api/exceptions/InvalidArgumentException", typeof (InvalidArgumentException));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's binding, not the base one, makes base-class member lookups run
			// against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected InvalidArgumentException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api.exceptions']/class[@name='InvalidArgumentException']/constructor[@name='InvalidArgumentException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe InvalidArgumentException (string? message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero handle means a Java object is
			// already bound and a second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				// JNI signature selecting the Java constructor that takes one String and returns
				// void.
				const string __id = "(Ljava/lang/String;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_message);
				// Passes this object's runtime type, so a derived managed type is used rather than
				// InvalidArgumentException.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound before FinishCreateInstance so the Java object already has
				// its managed peer when construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if creation throws, so the temporary Java string's local reference is
				// always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
