using AppCommon.Logic;

namespace Common
{
    public partial class LocalData
    {
        /// <summary>通知ロジック（メニューで作成し、通知・集計の画面で共有する）</summary>
        public static CNoticeLogic NoticeLogic { get; set; }
    }
}
