// Stand-in for the provider base library ORiN2.ManagedCaoProvBase and for the engine that loads
// providers: the members that ORiN2.DummyBase overrides or calls, and the engine's calls
// (Connect, Disconnect, Execute, AddX, OnMessage, Dispose) that drive them.
using System;

namespace ORiN2.ManagedCaoProvBase
{
    public abstract class CaoManagedProvBase : IDisposable
    {
        public string Name { get; internal set; }

        public void Dispose()
        {
            DisposeManagedObjects();
            DisposeUnmanagedObjects();
        }

        protected abstract void DisposeManagedObjects();
        protected abstract void DisposeUnmanagedObjects();

        /// <summary>
        /// The engine's side of every AddX: names the child, hangs it under this object and lets it
        /// initialize itself.
        /// </summary>
        internal T AddChild<T>(T child, string name, string option) where T : CaoManagedProvChildObjectBase
        {
            child.Name = name;
            child.Parent = this;
            child.FinalInitialize(name, option, this);
            return child;
        }
    }

    public abstract class CaoManagedProvChildObjectBase : CaoManagedProvBase
    {
        public CaoManagedProvBase Parent { get; internal set; }
        public abstract int Attribute { get; }
        public abstract string Help { get; }
        protected internal abstract void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent);
    }

    public abstract class CaoManagedProvControllerBase : CaoManagedProvBase
    {
        /// <summary>
        /// Raised by FireOnMessage: the host receives the message and its option.
        /// </summary>
        public event Action<CaoManagedProvMessageBase, Int32> OnMessage;

        public abstract int Attribute { get; }
        public abstract string Help { get; }

        public void Connect(string name, string option)
        {
            Name = name;
            FinalConnect(name, option);
        }

        public void Disconnect()
        {
            FinalDisconnect();
        }

        public object Execute(string command, object data = null)
        {
            return FinalExecute(command, data);
        }

        public CaoManagedProvCommandBase AddCommand(string name, string option = "") { return AddChild(CreateCommand(), name, option); }
        public CaoManagedProvExtensionBase AddExtension(string name, string option = "") { return AddChild(CreateExtension(), name, option); }
        public CaoManagedProvFileBase AddFile(string name, string option = "") { return AddChild(CreateFile(), name, option); }
        public CaoManagedProvRobotBase AddRobot(string name, string option = "") { return AddChild(CreateRobot(), name, option); }
        public CaoManagedProvTaskBase AddTask(string name, string option = "") { return AddChild(CreateTask(), name, option); }
        public CaoManagedProvVariableBase AddVariable(string name, string option = "") { return AddChild(CreateVariable(), name, option); }

        protected void FireOnMessage(CaoManagedProvMessageBase msg, Int32 option)
        {
            if (OnMessage != null)
                OnMessage(msg, option);
        }

        protected abstract void FinalConnect(string bstrName, string bstrOption);
        protected abstract void FinalDisconnect();
        protected abstract object FinalExecute(string command, object data = null);
        public abstract object get_CommandNames(string bstrOption);
        public abstract object get_ExtensionNames(string bstrOption);
        public abstract object get_FileNames(string bstrOption);
        public abstract object get_RobotNames(string bstrOption);
        public abstract object get_TaskNames(string bstrOption);
        public abstract object get_VariableNames(string bstrOption);
        protected abstract CaoManagedProvCommandBase CreateCommand();
        protected abstract CaoManagedProvExtensionBase CreateExtension();
        protected abstract CaoManagedProvFileBase CreateFile();
        protected abstract CaoManagedProvRobotBase CreateRobot();
        protected abstract CaoManagedProvTaskBase CreateTask();
        protected abstract CaoManagedProvVariableBase CreateVariable();
    }

    public abstract class CaoManagedProvCommandBase : CaoManagedProvChildObjectBase
    {
        public abstract void Cancel();
        public abstract object Execute(int lOption);
        public abstract object ID { get; set; }
        public abstract object Parameters { get; set; }
        public abstract int State { get; }
        public abstract int Timeout { get; set; }
    }

    public abstract class CaoManagedProvExtensionBase : CaoManagedProvChildObjectBase
    {
        public CaoManagedProvVariableBase AddVariable(string name, string option = "") { return AddChild(CreateVariable(), name, option); }
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract object ID { get; set; }
        public abstract object get_VariableNames(string bstrOption);
        protected abstract CaoManagedProvVariableBase CreateVariable();
    }

    public abstract class CaoManagedProvFileBase : CaoManagedProvChildObjectBase
    {
        public CaoManagedProvFileBase AddFile(string name, string option = "") { return AddChild(CreateFile(), name, option); }
        public CaoManagedProvVariableBase AddVariable(string name, string option = "") { return AddChild(CreateVariable(), name, option); }
        public abstract void Copy(string bstrName, string bstrOption);
        public abstract object DateCreated { get; }
        public abstract object DateLastAccessed { get; }
        public abstract object DateLastModified { get; }
        public abstract void Delete(string bstrOption);
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract object ID { get; set; }
        public abstract void Move(string bstrName, string bstrOption);
        public abstract string Path { get; }
        public abstract string Run(string bstrOption);
        public abstract int Size { get; }
        public abstract string Type { get; }
        public abstract object Value { get; set; }
        public abstract object get_FileNames(string bstrOption);
        public abstract object get_VariableNames(string bstrOption);
        protected abstract CaoManagedProvFileBase CreateFile();
        protected abstract CaoManagedProvVariableBase CreateVariable();
    }

    public abstract class CaoManagedProvRobotBase : CaoManagedProvChildObjectBase
    {
        public CaoManagedProvVariableBase AddVariable(string name, string option = "") { return AddChild(CreateVariable(), name, option); }
        public abstract void Accelerate(int lAxis, float fAccel, float fDecel);
        public abstract void Change(string bstrName);
        public abstract void Chuck(string bstrOption);
        public abstract void Drive(int lNo, float fMov, string bstrOpt);
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract void GoHome();
        public abstract void Halt(string bstrOption);
        public abstract void Hold(string bstrOption);
        public abstract object ID { get; set; }
        public abstract void Move(int lComp, object vntPose, string bstrOpt);
        public abstract void Rotate(object vntRotSuf, float fDeg, object vntPivot, string bstrOpt);
        public abstract void Speed(int lAxis, float fSpeed);
        public abstract void Unchuck(string bstrOption);
        public abstract void Unhold(string bstrOption);
        public abstract object get_VariableNames(string bstrOption);
        protected abstract CaoManagedProvVariableBase CreateVariable();
    }

    public abstract class CaoManagedProvTaskBase : CaoManagedProvChildObjectBase
    {
        public CaoManagedProvVariableBase AddVariable(string name, string option = "") { return AddChild(CreateVariable(), name, option); }
        public abstract void Delete(string bstrOption);
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract string FileName { get; }
        public abstract object ID { get; set; }
        public abstract void Start(int lMode, string bstrOption);
        public abstract void Stop(int lMode, string bstrOption);
        public abstract object get_VariableNames(string bstrOption);
        protected abstract CaoManagedProvVariableBase CreateVariable();
    }

    public abstract class CaoManagedProvVariableBase : CaoManagedProvChildObjectBase
    {
        public abstract int Microsecond { get; }
        public abstract object Value { get; set; }
    }

    public abstract class CaoManagedProvMessageBase : CaoManagedProvBase
    {
        public abstract void Clear();
        public abstract string Description { get; }
        public abstract string Destination { get; }
        public abstract int Number { get; }
        public abstract void Reply(object vntData);
        public abstract string Source { get; }
        public abstract object Value { get; }
    }
}
