/*
 * Checks that the binding types come from the expected assembly, and that constructing a bound
 * exception creates a Java peer with a non-zero handle whose managed peer type is that exception.
 */
using System;
using Com.Braintreepayments.Api.Exceptions;
using Com.Braintreepayments.Api.Interfaces;
using Xunit;

public class BindingTests
{
    [Fact]
    public void BindingIsTheLibraryItsRegisterStringsNameAndMakesJavaPeers()
    {
        Assert.Equal("Naxam.Braintree.Droid", typeof(IBraintreeListener).Assembly.GetName().Name);

        var exception = new InvalidArgumentException("amount is missing");

        Assert.NotEqual(IntPtr.Zero, exception.Handle);
        Assert.Equal(typeof(InvalidArgumentException), exception.JniPeerMembers.ManagedPeerType);
    }
}
