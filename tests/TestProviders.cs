using System;
using System.Drawing;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase.Tests
{
    /// <summary>
    /// A provider's panel: its own header contents, a way to send messages, and what it saw when
    /// BeginDispose was raised.
    /// </summary>
    public class TitledPanel : DummyDeviceBasePanel
    {
        public readonly Bitmap Picture = new Bitmap(8, 8);
        public readonly Icon WindowIcon = (Icon)SystemIcons.Application.Clone();
        public bool? AliveAtBeginDispose;

        public TitledPanel()
        {
            BeginDispose += (sender, e) => AliveAtBeginDispose = ControllerAlived;
        }

        public override string GetTitle() { return "Title"; }
        public override string GetLabelTitle() { return "Label"; }
        public override Image GetIcon() { return Picture; }
        public override Icon GetFormIcon() { return WindowIcon; }
        public void Send(CaoManagedProvMessageBase msg, int option) { FireOnMessage(msg, option); }
    }

    /// <summary>
    /// A provider's controller showing a TitledPanel; CreatePanel throws PanelFault while it is set.
    /// </summary>
    public class TitledController : DummyProvControllerBase
    {
        public static Exception PanelFault;
        public int Connects;
        public int Disconnects;

        protected override DummyDeviceBasePanel CreatePanel()
        {
            if (PanelFault != null)
                throw PanelFault;
            return new TitledPanel();
        }

        protected override void FinalConnectImpl(string bstrName, string bstrOption) { Connects++; }
        protected override void FinalDisconnectImpl() { Disconnects++; }
    }

    /// <summary>
    /// A controller whose window key is a number, so that many keys can be connected at once.
    /// </summary>
    public class KeyedController : DummyProvControllerBase
    {
        private readonly int _key;

        public KeyedController(int key) { _key = key; }

        protected override object GetType() { return _key; }
    }
}
