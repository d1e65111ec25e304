/*
 * A base for command objects that a dummy controller creates. Initialization and disposal do
 * nothing, so creating a command succeeds. Its command members throw NotImplementedException
 * unless a derived class overrides them. GetDevicePanel reaches the panel shared by the owning
 * controller by walking up the parent chain.
 */
using System;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DummyProvCommandBase : CaoManagedProvCommandBase
    {
        /// <summary>
        /// Unlike the extension, file, robot and task bases, initialization is empty here, so a
        /// command of any name can be created.
        /// </summary>
        protected override void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {
        }

        protected override void DisposeManagedObjects()
        {

        }

        protected override void DisposeUnmanagedObjects()
        {

        }

        public override int Attribute
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Cancel()
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object Execute(int lOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override string Help
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object ID
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
            set { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object Parameters
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
            set { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override int State
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override int Timeout
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
            set { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        #region Private

        protected DummyDeviceBasePanel GetDevicePanel()
        {
            // GetController climbs parents until it finds a dummy controller. It returns null when
            // none is found, in which case this call throws.
            return DummyProvControllerBase.GetController(this).GetDevicePanel();
        }
        #endregion
    }
}
