/*
 * A base for file objects, which can contain further files, so a tree of files and variables can
 * hang under one controller. Every file member throws NotImplementedException until a derived
 * class overrides it. Creation also throws through FinalInitialize unless overridden. Variable
 * names and values come from the panel of the owning dummy controller, found by walking up however
 * many file levels lie between.
 */
using System;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DummyProvFileBase : CaoManagedProvFileBase
    {
        /// <summary>
        /// Initialization throws unless overridden, so a derived class must override it before any
        /// file can be created.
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
        public override int Attribute
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Copy(string bstrName, string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override object DateCreated
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object DateLastAccessed
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object DateLastModified
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Delete(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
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

        public override void Move(string bstrName, string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override string Path
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override string Run(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override int Size
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override string Type
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object Value
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
            set { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object get_FileNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// Sealed: the panel receives this file as the caller. The base panel's name list applies
        /// only to controllers, so a derived panel decides what a file shows.
        /// </summary>
        public sealed override object get_VariableNames(string bstrOption)
        {
            return GetDevicePanel().GetVariableNames(this, bstrOption);
        }

        #region Private

        /// <summary>
        /// Child files are created as the same base type, so nested files find the controller by
        /// recursion. For example, a file inside a file inside a controller takes two steps up.
        /// </summary>
        protected override CaoManagedProvFileBase CreateFile()
        {
            return new DummyProvFileBase();
        }
        /// <summary>
        /// Variables under a file have the file as their parent. The base panel's built-in values
        /// require a controller parent, so here they read as null.
        /// </summary>
        protected override CaoManagedProvVariableBase CreateVariable()
        {
            return new DummyProvVariableBase();
        }
        protected DummyDeviceBasePanel GetDevicePanel()
        {
            // Resolves through GetController, which climbs past any number of parent files to the
            // controller.
            return DummyProvControllerBase.GetController(this).GetDevicePanel();
        }
        #endregion
    }
}
