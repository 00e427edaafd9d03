// Stand-in for Java.Interop and the JNI part of Mono.Android: no JVM runs here, so a Java reference
// is a number this stand-in hands out, and a Java constructor has nothing to run.
using System;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { }
        public RegisterAttribute(string name, string signature, string connector) { }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

    public interface IJavaObject { }

    public static class ResourceIdManager
    {
        /// <summary>
        /// Does nothing here; on Xamarin.Android it rewrites library Resource ids to the app's
        /// values.
        /// </summary>
        public static void UpdateIdValues() { }
    }

    public static class JNIEnv
    {
        static long lastHandle;

        internal static IntPtr NewRef() => (IntPtr)Interlocked.Increment(ref lastHandle);
        /// <summary>
        /// A non-null string only draws the next handle number; no Java string holds its text.
        /// </summary>
        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewRef();
        public static void DeleteLocalRef(IntPtr handle) { }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { }
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) => Handle = handle;
        public IntPtr Handle { get; }
    }

    public readonly struct JniArgumentValue
    {
        public JniArgumentValue(IntPtr value) => Value = value;
        public IntPtr Value { get; }
    }

    public class JniType
    {
        internal JniType() => PeerReference = new JniObjectReference(JNIEnv.NewRef());
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType) => ManagedPeerType = managedPeerType;
        public JniType JniPeerType { get; } = new JniType();
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
    }

    public class JniInstanceMethods
    {
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
            new JniObjectReference(JNIEnv.NewRef());

        public unsafe void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters) { }
    }
}

namespace Java.Lang
{
    public class Object : IJavaObject { }

    public class Integer : Object { }

    public class Exception : System.Exception, IJavaObject
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Exception", typeof(Exception));

        /// <summary>
        /// The Java reference is only stored; Message and the stack trace are System.Exception's
        /// defaults and are not read from the Java exception.
        /// </summary>
        public Exception(IntPtr javaReference, JniHandleOwnership transfer) => Handle = javaReference;
        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) => Handle = value;
    }
}
