/*
 * A Windows Forms user control that a dummy controller hosts in its window, and that answers
 * variable reads and name lists for every provider object under that controller. GetVariableValue
 * serves five built-in controller variables from fields that SetErrorCode and SetBusyStatus
 * update, and GetVariableNames lists the same names. Derived panels override the title and icon
 * hooks and the variable and command methods. Before the form is disposed, ExecBeginDispose clears
 * ControllerAlived and raises BeginDispose. FireOnMessage passes a message up through
 * RequestFireOnMessage, which each connected controller subscribes to.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    public partial class DummyDeviceBasePanel : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public DummyDeviceBasePanel()
        {
            InitializeComponent();
            // ControllerAlived starts true, and only ExecBeginDispose sets it to false, so derived
            // panels can check it to stop work once the controller is closing.
            ControllerAlived = true;
        }

        public virtual string GetTitle() { return String.Empty; }
        /// <summary>
        /// By default the header label shows the same text as the window title.
        /// </summary>
        public virtual string GetLabelTitle() { return this.GetTitle(); }
        public virtual Image GetIcon() { return null; }
        public virtual Icon GetFormIcon() { return null; }
        protected Boolean ControllerAlived
        {
            get;
            private set;
        }
        internal void ExecBeginDispose()
        {
            // The flag is cleared before the event is raised, so BeginDispose handlers already see
            // the controller as gone.
            ControllerAlived = false;
            OnBeginDispose(new EventArgs());
        }
        public event EventHandler BeginDispose;
        protected virtual void OnBeginDispose(EventArgs e)
        {
            if (BeginDispose != null)
                BeginDispose(this, e);
        }
        internal event RequestFireOnMessageEventHandler RequestFireOnMessage;
        protected void FireOnMessage(CaoManagedProvMessageBase msg, Int32 option)
        {
            // With no subscriber, such as when no controller is connected, the message is dropped
            // without an error.
            if (RequestFireOnMessage != null)
                RequestFireOnMessage(this, new RequestFireOnMessageEventArgs() { Message = msg, Option = option });
        }

        #region Private
        Boolean busy_status;
        Int32 error_code;
        private System.Random random = new System.Random();
        Boolean normal_status = true;

        public virtual Object GetVariableValue(DummyProvVariableBase var)
        {
            // Only variables whose parent is a controller get the built-in values. Variables on
            // any other object, and unknown names, read as null.
            if (var.Parent is CaoManagedProvControllerBase)
            {
                // ToUpper makes the match case-insensitive, so "@random" and "@Random" both reach
                // the "@RANDOM" case.
                switch (var.Name.ToUpper())
                {
                    case "@CURRENT_DATETIME":
                        return System.DateTime.Now;
                    case "@NORMAL_STATUS":
                        return this.normal_status;
                    case "@BUSY_STATUS":
                        return this.busy_status;
                    case "@ERROR_CODE":
                        return this.error_code;
                    case "@RANDOM":
                        // NextDouble returns a new value in the range [0, 1) on every read.
                        return this.random.NextDouble();
                }
            }
            return null;
        }
        public void SetErrorCode(Int32 code)
        {
            this.error_code = code;
            // A negative code marks the state abnormal, and zero or a positive code restores it.
            // For example, SetErrorCode(-5) makes @NORMAL_STATUS read false, and SetErrorCode(0)
            // makes it read true again.
            this.normal_status = (code < 0 ? false : true);
        }
        public void SetBusyStatus(Boolean status)
        {
            this.busy_status = status;
        }
        public virtual void SetVariableValue(DummyProvVariableBase var, Object value)
        {
            throw new NotImplementedException();
        }
        public virtual String[] GetVariableNames(CaoManagedProvBase caoObj, String option)
        {
            if (caoObj is CaoManagedProvControllerBase)
            {
                // These names match the cases answered by GetVariableValue, so a listed name
                // always reads a value on a controller.
                String[] names = {
                    "@CURRENT_DATETIME",
                    "@NORMAL_STATUS",
                    "@BUSY_STATUS",
                    "@ERROR_CODE",
                    "@RANDOM",
                };
                return names;
            }
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The base panel returns null for any command and data.
        /// </summary>
        public virtual Object Execute(String command, Object data = null)
        {
            return null;
        }

        public DirectoryInfo GetWorkingDirectory()
        {
            // This is the directory of the assembly whose code called this method, such as a
            // derived panel's assembly, not necessarily this library's own.
            return new FileInfo(Assembly.GetCallingAssembly().Location).Directory;
        }
        #endregion
    }

}
