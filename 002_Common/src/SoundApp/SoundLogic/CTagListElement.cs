namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声合成テキストのタグ（VTML）1件
    /// </summary>
    public class CTagListElement
    {
        /// <summary>VTMLタグ</summary>
        public enum VTML_TagSet
        {
            VTML_ACCENT,
            VTML_BREAK,
            VTML_NUMBER,
            VTML_PAUSE,
            VTML_PHONEME,
            VTML_PITCH,
            VTML_SAYAS,
            VTML_SENTEND,
            VTML_SPEED,
            VTML_SUB,
            VTML_VOLUME,
            ACCENT_MARK,
            BREAK_MARK,
        }

        /// <summary>タグの種類</summary>
        public enum VTML_TagType
        {
            OPEN,
            CLOSE,
            INSERT,
        }

        /// <summary>ポーズの種類</summary>
        public enum PauseTypeList
        {
            NON,
            Comma,
        }
    }
}
