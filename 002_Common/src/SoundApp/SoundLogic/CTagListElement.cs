/*
 * Plain data for one VTML tag in the list that CTagList keeps. The three constructors produce a
 * copy, a CLOSE marker or an OPEN element, and the OPEN element marks a single tag with an end of
 * -1. CTagList updates the positions in place as text is edited.
 */
namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声合成テキストのタグ（VTML）1件。範囲タグは開始（OPEN、EndIndex=終了位置）と
    /// 終了（CLOSE、InsertIndex=EndIndex=終了位置）の2件、単独タグ（ポーズ等）は
    /// OPEN で EndIndex=-1 の1件で表す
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

        /// <summary>ポーズの種類（間コンボの 大・中・小・削除 の順）</summary>
        public enum PauseTypeList
        {
            /// <summary>大</summary>
            Long,
            /// <summary>中</summary>
            Middle,
            /// <summary>小</summary>
            Short,
            /// <summary>なし</summary>
            NON,
            /// <summary>読点（時間は固定）</summary>
            Comma,
        }

        /// <summary>タグ</summary>
        public VTML_TagSet Tag { get; set; }
        /// <summary>種類</summary>
        public VTML_TagType Type { get; set; }
        /// <summary>値（なしは-1）</summary>
        public int Value { get; set; }
        /// <summary>ポーズの種類</summary>
        public PauseTypeList PauseType { get; set; }
        /// <summary>挿入位置（この文字の前に入る）</summary>
        public int InsertIndex { get; set; }
        /// <summary>終了位置（単独タグは-1）</summary>
        public int EndIndex { get; set; }

        /// <summary>
        /// 複製
        /// </summary>
        public CTagListElement(CTagListElement src)
        {
            // All six properties are copied, so the copy can be changed without touching the
            // source.
            Tag = src.Tag;
            Type = src.Type;
            Value = src.Value;
            PauseType = src.PauseType;
            InsertIndex = src.InsertIndex;
            EndIndex = src.EndIndex;
        }

        /// <summary>
        /// 終了タグ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="insert">終了位置</param>
        public CTagListElement(VTML_TagSet tag, int insert)
        {
            Tag = tag;
            Type = VTML_TagType.CLOSE;
            // A close carries no value and no pause type.
            Value = -1;
            PauseType = PauseTypeList.NON;
            InsertIndex = insert;
            // Setting EndIndex to the close position lets RemoveRange and SplitTag find this close
            // by the EndIndex of its OPEN element, and lets Update shift both positions together.
            EndIndex = insert;
        }

        /// <summary>
        /// 開始タグ
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="value">値</param>
        /// <param name="insert">開始位置</param>
        /// <param name="end">終了位置（単独タグは-1）</param>
        public CTagListElement(VTML_TagSet tag, int value, int insert, int end)
        {
            Tag = tag;
            Type = VTML_TagType.OPEN;
            Value = value;
            // PauseType starts as NON, and callers set it through an object initializer when
            // needed.
            PauseType = PauseTypeList.NON;
            InsertIndex = insert;
            // An end of -1 makes this a single tag. Any other end makes it the start of a range,
            // whose CLOSE is a separate element.
            EndIndex = end;
        }
    }
}
