/*
 * Declares the internal delegate signature for handlers that take a sender and
 * RequestFireOnMessageEventArgs.
 */
using System.Windows.Forms;

namespace ORiN2.DummyBase
{
    internal delegate void RequestFireOnMessageEventHandler(object sender, RequestFireOnMessageEventArgs e);
}
