namespace AppCommon.Logic
{
    /// <summary>
    /// 通知パターン
    /// 本体の動作状況・警報状態要求の応答値（動作状態、通知種別）。
    /// 表示名は CTcpLogic.ConvOperatingStateToStr / ConvNoticeTypeToStr が返す。
    /// </summary>
    public class CNoticePattern
    {
        /// <summary>本体の動作状態</summary>
        public enum NoticePattern : byte
        {
            /// <summary>通知中顧客あり通常（待機中）</summary>
            NORMAL = 1,
            /// <summary>本体操作中（主装置操作中）</summary>
            OPERATING = 4,
            /// <summary>通知中（通知動作中）</summary>
            NOTICE = 5,
            /// <summary>登録エラー顧客ファイル通知中（専用ソフト操作中：登録でないメニュー）</summary>
            NEW_MEMBER_ERR_NOTICE = 10,
            /// <summary>自動判定処理中（通知終了中）</summary>
            AUTO_RESULT = 17,
            /// <summary>自動判定（ダイレクト通知中）</summary>
            AUTO = 18,
        }

        /// <summary>通知中の通知種別</summary>
        public enum NoticeType : byte
        {
            /// <summary>通知先選択中（ワンタッチ通知：ワンタッチ追加可）</summary>
            NOTICE_TYPE_SELECT = 1,
            /// <summary>通知中（ワンタッチ録音通知：ワンタッチ追加可）</summary>
            NOTICE_TYPE_NOTICE = 2,
            /// <summary>通知区分選択中（マニュアル通知）</summary>
            NOTICE_TYPE_KIND_SELECT = 3,
            /// <summary>取消待ち（ダイレクト通知）</summary>
            NOTICE_TYPE_CANCEL_WAIT = 4,
        }
    }
}
