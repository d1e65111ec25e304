/*
 * A base for extension objects. Apart from disposal and variable listing, its members throw
 * NotImplementedException, so a derived extension must override FinalInitialize at least to be
 * created. Variable names and variables come from the panel of the nearest dummy controller
 * ancestor.
 */
using System;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DummyProvExtensionBase : CaoManagedProvExtensionBase
    {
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

        public override int Attribute
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object Execute(string bstrCommand, object vntParam)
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
        /// <summary>
        /// Sealed: the panel receives this object as the caller. The base panel lists names only
        /// for controllers, so a derived panel decides what an extension shows.
        /// </summary>
        public sealed override object get_VariableNames(string bstrOption)
        {
            return GetDevicePanel().GetVariableNames(this, bstrOption);
        }
        #region Private

        /// <summary>
        /// Variables created here read their values through the same panel, and their parent is
        /// this extension.
        /// </summary>
        protected override CaoManagedProvVariableBase CreateVariable()
        {
            return new DummyProvVariableBase();
        }
        protected DummyDeviceBasePanel GetDevicePanel()
        {
            // Walks up the parent chain to the owning controller's panel.
            return DummyProvControllerBase.GetController(this).GetDevicePanel();
        }
        #endregion
    }
}
