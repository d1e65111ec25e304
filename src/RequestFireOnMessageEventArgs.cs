/*
 * Carries a provider message and its option from a panel's FireOnMessage to the controller's
 * handler.
 */
using System;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    class RequestFireOnMessageEventArgs : MarshalByRefObject
    {
        public CaoManagedProvMessageBase Message { get; internal set; }
        public Int32 Option { get; internal set; }
    }
}
