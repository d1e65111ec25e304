/*
 * A variable base whose Value reads and writes go to the device panel of the owning dummy
 * controller. The panel uses the variable's name and parent to choose the value.
 */
using System;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DummyProvVariableBase : CaoManagedProvVariableBase
    {
        /// <summary>
        /// Initialization is empty, so a variable of any name can be created. Names the panel does
        /// not know read as null.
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
            get { return 0; }
        }

        public override string Help
        {
            get { return ""; }
        }

        public override int Microsecond
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override sealed object Value
        {
            get
            {
                return GetDevicePanel().GetVariableValue(this);
            }
            set
            {
                GetDevicePanel().SetVariableValue(this, value);
            }
        }

        #region Private

        protected DummyDeviceBasePanel GetDevicePanel()
        {
            return DummyProvControllerBase.GetController(this).GetDevicePanel();
        }

        #endregion
    }
}
