using System;
using Android.Runtime;

namespace Com.Braintreepayments.Api.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.interfaces']/interface[@name='BraintreeListener']"
	[Register ("com/braintreepayments/api/interfaces/BraintreeListener", "", "Com.Braintreepayments.Api.Interfaces.IBraintreeListenerInvoker")]
	public interface IBraintreeListener : IJavaObject, IDisposable
	{
	}
}
