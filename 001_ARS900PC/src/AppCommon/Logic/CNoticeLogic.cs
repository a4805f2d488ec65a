using System;

namespace AppCommon.Logic
{
    /// <summary>
    /// 通知ロジック
    /// </summary>
    public class CNoticeLogic : IDisposable
    {
        /// <summary>ウィザードの種類</summary>
        public enum WIZARD_MODE
        {
            OneTouch,
            Manual,
        }

        /// <summary>通知状態変化イベント</summary>
        public delegate void ChangeStatusEventHdr(NotificationStatus oldStatus, NotificationStatus newStatus, byte operatingState, byte notiType);

        /// <summary>集計結果詳細報告</summary>
        public class AggDetailRcvRepInfo
        {
            public AggRcvRepInfoData AggRcvRepInfo { get; set; } = new AggRcvRepInfoData();

            public class AggRcvRepInfoData
            {
                public int NoticeKind { get; set; }
            }
        }

        public void Dispose()
        {
        }
    }
}
