/*
 * Drives DummyProvControllerBase and the test providers through the stub engine's Connect,
 * Disconnect and AddX calls, checking the shared device window, the status variables read from its
 * panel, message fan-out and the limit on keys. Every test disconnects each controller it
 * connected, because the last disconnect of a key closes its window; a connection left open would
 * carry its window into later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ORiN2.ManagedCaoProvBase;
using Xunit;

// The device windows live in one static map, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ORiN2.DummyBase.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// A new controller connected through the stand-in engine, as a host would.
        /// </summary>
        private static T Connected<T>(string name) where T : DummyProvControllerBase, new()
        {
            var ctrl = new T();
            // The stub's Connect sets Name and then calls FinalConnect, so GetDevicePanel can be
            // used on the result at once.
            ctrl.Connect(name, "");
            return ctrl;
        }

        [Fact]
        public void ConnectedControllerReadsStatusVariablesFromItsPanel()
        {
            var ctrl = Connected<DummyProvControllerBase>("ctrl");
            // A fresh panel reports error code 0, and 0 counts as normal status.
            Assert.Equal(0, ctrl.AddVariable("@ERROR_CODE").Value);
            Assert.Equal(true, ctrl.AddVariable("@NORMAL_STATUS").Value);
            ctrl.Disconnect();
        }

        [Fact]
        public void ConnectionsOfOneKeyShareOneWindowBuiltFromThePanel()
        {
            var first = Connected<TitledController>("first");
            // TitledController does not override GetType, so both connections have the same key
            // and the second reuses the first one's panel.
            var second = Connected<TitledController>("second");
            var panel = (TitledPanel)first.GetDevicePanel();
            Assert.Same(panel, second.GetDevicePanel());
            // FindForm climbs from the panel to its hosting form; Controls.Find with true also
            // searches nested controls.
            Form form = panel.FindForm();
            Assert.Equal("Title", form.Text);
            Assert.Equal("Label", form.Controls.Find("lblTitle", true)[0].Text);
            Assert.Same(panel.Picture, ((PictureBox)form.Controls.Find("ctlPic", true)[0]).Image);
            Assert.Same(panel.WindowIcon, form.Icon);
            second.Disconnect();
            first.Disconnect();
        }

        [Fact]
        public void FaultWhileBuildingTheWindowComesOutOfConnect()
        {
            var fault = new ApplicationException("no panel");
            TitledController.PanelFault = fault;
            try
            {
                // The very exception thrown by CreatePanel must come out of Connect, not a wrapper
                // around it.
                Assert.Same(fault, Assert.Throws<ApplicationException>(() => new TitledController().Connect("failing", "")));
            }
            finally
            {
                // PanelFault is static, so it is cleared in finally or every later
                // TitledController would fail to connect.
                TitledController.PanelFault = null;
            }
            // A failed connect must leave nothing behind that stops the next one from building its
            // panel.
            var ctrl = new TitledController();
            ctrl.Connect("working", "");
            Assert.IsType<TitledPanel>(ctrl.GetDevicePanel());
            ctrl.Disconnect();
        }

        [Fact]
        public void AtMostFiftyKeysAreConnected()
        {
            // Keys 0 to 49 give fifty windows; all use the name "keyed", so they are told apart by
            // key alone.
            List<KeyedController> connected = Enumerable.Range(0, 50).Select(key => new KeyedController(key)).ToList();
            connected.ForEach(ctrl => ctrl.Connect("keyed", ""));
            // A fifty-first key is refused with InsufficientMemoryException.
            Assert.Throws<InsufficientMemoryException>(() => new KeyedController(50).Connect("keyed", ""));
            connected.ForEach(ctrl => ctrl.Disconnect());
        }

        [Fact]
        public void LastDisconnectClosesTheWindowAndTheNextConnectOpensANewOne()
        {
            var first = Connected<TitledController>("first");
            var second = Connected<TitledController>("second");
            var panel = (TitledPanel)first.GetDevicePanel();
            Form form = panel.FindForm();

            first.Disconnect();
            // With one connection left the window stays open and BeginDispose has not been raised,
            // so AliveAtBeginDispose is still null.
            Assert.False(form.IsDisposed);
            Assert.Null(panel.AliveAtBeginDispose);

            second.Disconnect();
            // The last disconnect raises BeginDispose while ControllerAlived reads false, and
            // disposes the form.
            Assert.Equal(false, panel.AliveAtBeginDispose);
            Assert.True(form.IsDisposed);
            Assert.Equal(1, second.Connects);
            Assert.Equal(1, second.Disconnects);

            // After a key's window has closed, the next connect of that key builds a new panel.
            first.Connect("again", "");
            Assert.NotSame(panel, first.GetDevicePanel());
            first.Disconnect();
        }

        [Fact]
        public void StatusVariablesFollowThePanelSharedByEveryConnection()
        {
            var first = Connected<DummyProvControllerBase>("first");
            var second = Connected<DummyProvControllerBase>("second");
            Assert.Equal(new[] { "@CURRENT_DATETIME", "@NORMAL_STATUS", "@BUSY_STATUS", "@ERROR_CODE", "@RANDOM" }, first.get_VariableNames(""));

            DummyDeviceBasePanel panel = first.GetDevicePanel();
            // Both controllers hold one panel, so a value set through it is read through the
            // other. Worked: error code -5 makes @NORMAL_STATUS false, and 3 makes it true again.
            panel.SetErrorCode(-5);
            Assert.Equal(-5, second.AddVariable("@ERROR_CODE").Value);
            Assert.Equal(false, second.AddVariable("@NORMAL_STATUS").Value);
            panel.SetErrorCode(3);
            Assert.Equal(true, second.AddVariable("@NORMAL_STATUS").Value);
            panel.SetBusyStatus(true);
            Assert.Equal(true, second.AddVariable("@BUSY_STATUS").Value);

            // The lower-case name still matches.
            Assert.IsType<DateTime>(first.AddVariable("@current_datetime").Value);
            var random = (double)first.AddVariable("@RANDOM").Value;
            Assert.True(random >= 0 && random < 1);
            // An unknown name can still be added; its value reads null and writing throws.
            CaoManagedProvVariableBase unknown = first.AddVariable("@UNKNOWN");
            Assert.Null(unknown.Value);
            Assert.Throws<NotImplementedException>(() => unknown.Value = 1);

            second.Disconnect();
            first.Disconnect();
        }

        [Fact]
        public void PanelMessageReachesEveryConnectedController()
        {
            var first = Connected<TitledController>("first");
            var second = Connected<TitledController>("second");
            var msg = new DummyProvMessageBase();
            var received = new List<string>();
            first.OnMessage += (m, option) => { Assert.Same(msg, m); received.Add("first " + option); };
            second.OnMessage += (m, option) => { Assert.Same(msg, m); received.Add("second " + option); };
            var panel = (TitledPanel)first.GetDevicePanel();

            // One Send reaches both controllers in the order they connected, with the option
            // passed through.
            panel.Send(msg, 7);
            Assert.Equal(new[] { "first 7", "second 7" }, received);

            first.Disconnect();
            received.Clear();
            panel.Send(msg, 8);
            Assert.Equal(new[] { "second 8" }, received);
            second.Disconnect();
        }

        [Fact]
        public void UserCannotCloseTheDeviceWindowAndItTakesOnePanel()
        {
            var ctrl = Connected<DummyProvControllerBase>("ctrl");
            var form = (DummyDeviceForm)ctrl.GetDevicePanel().FindForm();
            // Invoke runs Close on the thread that owns the form's handle.
            form.Invoke(new MethodInvoker(form.Close));
            // Without a window manager Mono cannot minimize, so only the cancelled close is seen.
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);
            // A form takes one panel; a second SetDevicePanel is refused.
            Assert.Throws<InvalidOperationException>(() => form.SetDevicePanel(new DummyDeviceBasePanel()));
            ctrl.Disconnect();
        }

        [Fact]
        public void OnlyCommandsCanBeAddedAsChildObjects()
        {
            var ctrl = new DummyProvControllerBase();
            // AddX needs no connection; extensions, files, robots and tasks throw
            // NotImplementedException.
            Assert.IsType<DummyProvCommandBase>(ctrl.AddCommand("command"));
            Assert.Throws<NotImplementedException>(() => ctrl.AddExtension("extension"));
            Assert.Throws<NotImplementedException>(() => ctrl.AddFile("file"));
            Assert.Throws<NotImplementedException>(() => ctrl.AddRobot("robot"));
            Assert.Throws<NotImplementedException>(() => ctrl.AddTask("task"));
        }
    }
}
