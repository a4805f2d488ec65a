using System.Collections.Generic;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声合成テキストのタグ一覧
    /// </summary>
    public class CTagList : List<CTagListElement>
    {
    }
}
