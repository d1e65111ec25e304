/*
 * A controller base that gives each concrete controller type one window, run on its own STA thread
 * and shared by every connection of that type. The static _refMap, keyed by GetType(), holds the
 * connection count and the form. FinalConnect starts the UI thread on the first connection, then
 * waits on _initEvent until AppThread has built the form or failed. FinalDisconnect closes the
 * form on the UI thread when the count returns to zero. Child objects reach the panel through
 * GetController and GetDevicePanel, and panel messages come back through frm_RequestFireOnMessage
 * to FireOnMessage.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ORiN2.ManagedCaoProvBase;
using System.Windows.Forms;

namespace ORiN2.DummyBase
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DummyProvControllerBase : CaoManagedProvControllerBase
    {
        /// <summary>
        /// 最大表示コンポーネント数。
        /// DummyController自身の数。
        /// </summary>
        private static readonly int MAX_FORM_COUNT = 50;
        /// <summary>
        /// COMコンポーネントの参照数。
        /// </summary>
        private static Dictionary<Object, RefInfo> _refMap = new Dictionary<Object, RefInfo>();
        /// <summary>
        /// UIスレッドで発生した例外。
        /// </summary>
        private Exception _initException = null;
        /// <summary>
        /// UIスレッド開始のイベント。
        /// </summary>
        private ManualResetEvent _initEvent;

        /// <summary>
        /// Each controller type has one RefInfo entry, holding the number of connections sharing
        /// the form and the form itself, which stays null until AppThread stores it.
        /// </summary>
        private class RefInfo
        {
            public Int32 RefCount { get; set; }
            public DummyDeviceForm Form { get; set; }
        }

        protected virtual DummyDeviceBasePanel CreatePanel()
        {
            return new DummyDeviceBasePanel();
        }

        private void AppThread()
        {
            bool started = false;
            try
            {
                DummyDeviceForm mainWnd = new DummyDeviceForm();
                // CreatePanel is the hook that derived controllers override to supply their own
                // panel. It is called here on the UI thread, so the panel's controls belong to
                // that thread.
                mainWnd.SetDevicePanel(CreatePanel());
                _refMap[GetType()].Form = mainWnd;
                // The handle is created here, on the UI thread, so FinalDisconnect can Invoke on
                // the form even before Application.Run has shown it.
                IntPtr handle = mainWnd.Handle;

                _initException = null;
                _initEvent.Set();
                started = true;
                Application.EnableVisualStyles();
                // The message loop runs until CloseFrm disposes the form, because user close
                // requests only minimize it.
                Application.Run(_refMap[GetType()].Form);
            }
            catch (Exception e)
            {
                // Handed back to FinalConnect, which rethrows it on the connecting thread. Once the
                // event is set FinalConnect goes on and disposes it, so an exception from the
                // message loop only ends this thread.
                if (started)
                    return;
                _initException = e;
                _initEvent.Set();
            }
        }
        /// <summary>
        /// Relays a panel message to this controller's FireOnMessage with the same option.
        /// </summary>
        void frm_RequestFireOnMessage(object sender, RequestFireOnMessageEventArgs e)
        {
            FireOnMessage(e.Message, e.Option);
        }

        /// <summary>
        /// This runs on the UI thread through Invoke. The panel is told first, so its
        /// ControllerAlived turns false and BeginDispose fires. The form is then disposed, which
        /// ends Application.Run. Removing the entry last lets the next FinalConnect start a new
        /// thread.
        /// </summary>
        private void CloseFrm()
        {
            _refMap[GetType()].Form.GetDevicePanel().ExecBeginDispose();
            _refMap[GetType()].Form.Dispose();
            _refMap[GetType()].Form = null;
            _refMap.Remove(GetType());
        }

        protected sealed override void FinalConnect(string bstrName, string bstrOption)
        {
            // Derived initialization runs before the limit check, so it has already happened if
            // the connect then throws.
            FinalConnectImpl(bstrName, bstrOption);
            // The limit counts controller types with an entry, not connections. With 50 types
            // open, this check comes before the ContainsKey test, so a 51st type throws, and so
            // does a further connection of a type that is already open.
            if (_refMap.Count >= MAX_FORM_COUNT)
            {
                throw new InsufficientMemoryException();
            }
            if (!_refMap.ContainsKey(GetType()))
                _refMap[GetType()] = new RefInfo() { RefCount = 0, Form = null };
            // Only the first connection of a type starts the UI thread; later connections reuse
            // the existing form. If a first connect fails, its entry stays at zero, so the next
            // connect tries again.
            if (_refMap[GetType()].RefCount == 0)
            {
                // AppThread sets the event exactly once. The using block disposes the event after
                // the wait returns.
                using (_initEvent = new ManualResetEvent(false))
                {
                    Thread thr = new Thread(AppThread);
                    {
                        thr.SetApartmentState(ApartmentState.STA);
                        thr.Start();
                        // The wait blocks until AppThread has created the form and its handle, or
                        // has caught an exception that is then rethrown here.
                        _initEvent.WaitOne();
                        if (_initException != null)
                            throw _initException;
                    }
                }
            }
            // Every connection adds its own handler, so a message from the shared panel is fired
            // on every connected controller of that type.
            _refMap[GetType()].Form.GetDevicePanel().RequestFireOnMessage += new RequestFireOnMessageEventHandler(frm_RequestFireOnMessage);
            // The count rises only after a successful connect. With two connections the count is
            // 2, and only the second disconnect brings it to zero.
            _refMap[GetType()].RefCount += 1;
        }

        /// <summary>
        /// 派生クラスにてConnect時の初期化を実装する。
        /// </summary>
        protected virtual void FinalConnectImpl(string bstrName, string bstrOption)
        {
        }

        protected sealed override void FinalDisconnect()
        {
            // A new delegate for the same method and target matches the one added in FinalConnect,
            // so only this instance's handler is removed.
            _refMap[GetType()].Form.GetDevicePanel().RequestFireOnMessage -= new RequestFireOnMessageEventHandler(frm_RequestFireOnMessage);
            _refMap[GetType()].RefCount -= 1;
            if (_refMap[GetType()].RefCount == 0)
            {
                // Invoke runs CloseFrm on the thread that owns the form and waits for it to
                // finish.
                _refMap[GetType()].Form.Invoke(new ThreadStart(CloseFrm));
            }
            // Derived cleanup runs after the form may already be closed, so it cannot rely on the
            // panel still existing.
            FinalDisconnectImpl();
        }

        /// <summary>
        /// 派生クラスにてDisconnect時の解放処理を実装する。
        /// </summary>
        protected virtual void FinalDisconnectImpl()
        { }

        /// <summary>
        /// 基底クラスより継承。
        /// </summary>
        protected override void DisposeManagedObjects()
        {

        }

        /// <summary>
        /// 基底クラスより継承。
        /// </summary>
        protected override void DisposeUnmanagedObjects()
        {

        }
        public override int Attribute
        {
            get { return 0; }
        }

        /// <summary>
        /// 基底クラスより継承。
        /// </summary>
        protected override object FinalExecute(string command, object data = null)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override string Help
        {
            get { return ""; }
        }

        public override object get_CommandNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object get_ExtensionNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object get_FileNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object get_RobotNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object get_TaskNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }


        /// <summary>
        /// Sealed: variable names always come from the panel. Derived controllers change them by
        /// overriding the panel's GetVariableNames.
        /// </summary>
        public override sealed object get_VariableNames(string bstrOption)
        {
            return GetDevicePanel().GetVariableNames(this, bstrOption);
        }

        /// <summary>
        /// The factory methods below return the dummy bases, so every child's GetDevicePanel
        /// resolves through this controller.
        /// </summary>
        protected override CaoManagedProvCommandBase CreateCommand()
        {
            return new DummyProvCommandBase();
        }

        protected override CaoManagedProvExtensionBase CreateExtension()
        {
            return new DummyProvExtensionBase();
        }

        protected override CaoManagedProvFileBase CreateFile()
        {
            return new DummyProvFileBase();
        }

        protected override CaoManagedProvRobotBase CreateRobot()
        {
            return new DummyProvRobotBase();
        }

        protected override CaoManagedProvTaskBase CreateTask()
        {
            return new DummyProvTaskBase();
        }

        protected override CaoManagedProvVariableBase CreateVariable()
        {
            return new DummyProvVariableBase();
        }


        protected internal DummyDeviceBasePanel GetDevicePanel()
        {
            // The dictionary indexer throws KeyNotFoundException when no connection of this type
            // is active.
            return _refMap[GetType()].Form.GetDevicePanel();
        }

        /// <summary>
        /// Recurses up the parent chain. For a variable under a robot under a controller, it takes
        /// two steps. It returns null for a null child, or when a parent is not a child object.
        /// </summary>
        internal static DummyProvControllerBase GetController(CaoManagedProvChildObjectBase child)
        {
            if (child == null)
                return null;
            if (child.Parent is DummyProvControllerBase)
                return (DummyProvControllerBase)child.Parent;
            else
                return GetController(child.Parent as CaoManagedProvChildObjectBase);
        }

        /// <summary>
        /// This hides object.GetType and supplies the _refMap key. An override returning the same
        /// key from two classes makes them share one form and one count.
        /// </summary>
        protected virtual Object GetType()
        {
            return ((Object)this).GetType();
        }

    }
}
