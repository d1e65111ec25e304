/*
 * A base for robot objects under a dummy controller. Initialization and every motion, gripper and
 * command member throw NotImplementedException, so a derived robot must override FinalInitialize
 * before it can be created, and override each operation it supports. Disposal does nothing.
 * Variable names and values are delegated to the panel of the owning controller, found through
 * GetController.
 */
using System;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DummyProvRobotBase : CaoManagedProvRobotBase
    {
        /// <summary>
        /// Creating a robot fails unless a derived class overrides this.
        /// </summary>
        protected override void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        protected override void DisposeManagedObjects()
        {

        }

        protected override void DisposeUnmanagedObjects()
        {

        }
        public override void Accelerate(int lAxis, float fAccel, float fDecel)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override int Attribute
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Change(string bstrName)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Chuck(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Drive(int lNo, float fMov, string bstrOpt)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object Execute(string bstrCommand, object vntParam)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void GoHome()
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Halt(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override string Help
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Hold(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object ID
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
            set { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Move(int lComp, object vntPose, string bstrOpt)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Rotate(object vntRotSuf, float fDeg, object vntPivot, string bstrOpt)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Speed(int lAxis, float fSpeed)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Unchuck(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override void Unhold(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// Sealed: names come from the panel, which receives this robot as the caller. The base
        /// panel lists built-in names only for controllers.
        /// </summary>
        public sealed override object get_VariableNames(string bstrOption)
        {
            return GetDevicePanel().GetVariableNames(this, bstrOption);
        }
        #region Private

        /// <summary>
        /// Robot variables have the robot as their parent, so the base panel's controller-only
        /// built-in values read as null for them.
        /// </summary>
        protected override CaoManagedProvVariableBase CreateVariable()
        {
            return new DummyProvVariableBase();
        }
        protected DummyDeviceBasePanel GetDevicePanel()
        {
            // Only one step up is needed when the robot sits directly under the controller.
            return DummyProvControllerBase.GetController(this).GetDevicePanel();
        }
        #endregion
    }
}
