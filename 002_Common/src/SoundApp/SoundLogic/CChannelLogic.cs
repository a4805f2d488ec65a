using System;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// メッセージ（チャンネル）一覧のロジック
    /// </summary>
    public class CChannelLogic : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
