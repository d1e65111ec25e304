/*
 * A placeholder CAO message type for a provider built on CaoManagedProvMessageBase. Its overrides
 * return fixed values: empty strings for Description, Destination, Source and Value, and zero for
 * Number. The dispose hooks and Clear do nothing, and Reply throws. Subclasses are expected to
 * override the members whose data matters to them. The class is marked serializable and is hidden
 * from COM.
 */
using System;
using System.Runtime.InteropServices;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    /// <summary>
    /// CaoMessageデータの基底クラス<br/>
    /// </summary>
    [Serializable()]
    [ComVisible(false)]
    public class DummyProvMessageBase : CaoManagedProvMessageBase
    {
        #region コンストラクタ
        /// <summary>
        /// DummyProvMessageBaseクラスの新しいインスタンスを初期化します.<br/>
        /// </summary>
        public DummyProvMessageBase()
            : base()
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// （C#プロバイダで）Disposeを呼び出されたときに使用されたオブジェクト開放関数です.<br/>
        /// 継承クラスはこのメソッドをオーバーライドして必要な解放処理を実装します.<br/>
        /// インスタンス上のマネージャオブジェクトを解放します.<br/>
        /// </summary>
        protected override void DisposeManagedObjects()
        {
            //実装するサブクラスはここに解放処理を実装してください
        }

        /// <summary>
        /// GCが呼び出されたときに使用されたオブジェクト開放関数です.<br/>
        /// インスタンス上のアンマネージオブジェクトを解放します.<br/>
        /// </summary>
        protected override void DisposeUnmanagedObjects()
        {
            //実装するサブクラスはここに解放処理を実装してください
        }
        #endregion

        #region  Public Methods
        /// <summary>
        /// 各データメンバをクリアします.<br/>
        /// </summary>
        /// <remarks>
        /// 通知の度にゼロクリアが必要なデータメンバについてメンバを初期化して下さい.<br/>
        /// </remarks>
        public override void Clear()
        {
            //実装するサブクラスはここに初期化処理を実装して下さい.(ゼロクリアが必要なデータメンバのみ)
        }

        /// <summary>
        /// Messageの説明を取り出します.<br/>
        /// </summary>
        public override string Description
        {
            // A constant empty string, so callers never receive null here.
            get { return ""; }
        }

        /// <summary>
        /// CaoObjectIDに対応付けられたグループ名を取り出します.<br/>
        /// </summary>
        public override string Destination
        {
            // Returns an empty group name whatever CaoObjectID the message came from.
            get { return ""; }
        }

        /// <summary>
        /// メッセージ番号を取り出します.<br/>
        /// </summary>
        public override int Number
        {
            // A fixed 0 for every instance, so messages of this type cannot be told apart by
            // number.
            get { return 0; }
        }

        /// <summary>
        /// ユーザコントローラへの応答（Reply）を受け取ります.<br/>
        /// </summary>
        /// <param name="vntData">クライアント側に返信するデータ.</param>
        public override void Reply(object vntData)
        {
            // Every call throws NotImplementedException, so replying to a message of this type
            // fails unless a subclass overrides Reply.
            throw new System.NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Messageを発行したオブジェクトのCaoObjectIDを取り出します.<br/>
        /// </summary>
        public override string Source
        {
            // Reports no source object; this is an empty string rather than null.
            get { return ""; }
        }

        /// <summary>
        /// メッセージの引数を取り出します.<br/>
        /// </summary>
        /// <value>引数の値.</value>
        public override object Value
        {
            // Returns a string boxed as object, so callers that cast Value to another type get an
            // InvalidCastException.
            get { return ""; }
        }
        #endregion
    }
}
