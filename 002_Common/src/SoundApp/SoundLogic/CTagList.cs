/*
 * Holds the VTML tags of a synthesis text as a flat list. A range tag is an OPEN element carrying
 * its end position plus a CLOSE element at that end. A single tag is an OPEN element with EndIndex
 * -1. AddTagSet, Delete and SplitTag add or cut ranges and keep each open/close pair together.
 * Update shifts positions as text is inserted or removed, drops ranges that collapse to nothing
 * and drops duplicate single tags. Everything that removes a range finds its CLOSE by matching
 * tag, type and end position.
 */
using System.Collections.Generic;
using System.Linq;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声合成テキストのタグ一覧。位置は文章の文字位置（タグはその文字の前に入る）
    /// </summary>
    public class CTagList : List<CTagListElement>
    {
        /// <summary>
        /// タグを1件そのまま追加する（文章ファイルの読込用）
        /// </summary>
        public void AddTag(CTagListElement.VTML_TagSet tag, CTagListElement.VTML_TagType type, int value, int insert, int end, CTagListElement.PauseTypeList pause_type)
        {
            // No CLOSE element is added here, so when loading a range the caller adds the close as
            // its own entry.
            Add(new CTagListElement(tag, value, insert, end) { Type = type, PauseType = pause_type });
        }

        /// <summary>
        /// タグを追加する。終了位置が負なら単独タグ、それ以外は開始・終了の組
        /// </summary>
        public void AddTagSet(CTagListElement.VTML_TagSet tag, int value, int start_index, int end_index, CTagListElement.PauseTypeList pause_type)
        {
            Add(new CTagListElement(tag, value, start_index, end_index) { PauseType = pause_type });
            if (end_index >= 0)
            {
                // The matching close sits at end_index, where IsRangeOpen's partner can be found
                // by RemoveRange.
                Add(new CTagListElement(tag, end_index));
            }
        }

        /// <summary>
        /// タグを削除する。単独タグ（終了位置が負）は開始位置のものを消し、範囲タグは指定範囲から取り除く
        /// （範囲の外に残る部分は残す）
        /// </summary>
        public void Delete(CTagListElement.VTML_TagSet tag, int start_index, int end_index)
        {
            if (end_index < 0)
            {
                // Removes only single tags of this kind at exactly start_index.
                RemoveAll(x => x.Tag == tag && x.EndIndex < 0 && x.InsertIndex == start_index);
                return;
            }
            // Selects ranges that overlap the half-open span [start_index, end_index). ToList is
            // needed because the loop changes the list.
            foreach (CTagListElement open in this.Where(x => x.Tag == tag && IsRangeOpen(x) && x.InsertIndex < end_index && start_index < x.EndIndex).ToList())
            {
                RemoveRange(open);
                if (open.InsertIndex < start_index)
                {
                    // Parts of the range outside the deleted span survive. Deleting 4..6 from a
                    // range 2..10 leaves 2..4 and 6..10.
                    AddTagSet(tag, open.Value, open.InsertIndex, start_index, open.PauseType);
                }
                if (end_index < open.EndIndex)
                {
                    AddTagSet(tag, open.Value, end_index, open.EndIndex, open.PauseType);
                }
            }
        }

        /// <summary>
        /// 文章の編集に合わせてタグ位置をずらす
        /// </summary>
        /// <param name="index">編集位置</param>
        /// <param name="len_diff">文字数の増減（正:挿入 負:削除）</param>
        public void Update(int index, int len_diff)
        {
            if (len_diff > 0)
            {
                // 編集位置の終了タグは手前の範囲に付いたまま、開始・単独タグは後ろの文字と一緒に動く
                foreach (CTagListElement tag in this)
                {
                    // Inserting 3 characters at 5 moves an OPEN or single tag at 5 to 8, but a
                    // CLOSE at 5 stays, so the earlier range does not grow over the new text.
                    if (tag.InsertIndex > index || (tag.InsertIndex == index && tag.Type != CTagListElement.VTML_TagType.CLOSE))
                    {
                        tag.InsertIndex += len_diff;
                    }
                    // Uses > so that a range ending exactly at index keeps its end, to match its
                    // CLOSE. The -1 of a single tag is not shifted by a non-negative index.
                    if (tag.EndIndex > index)
                    {
                        tag.EndIndex += len_diff;
                    }
                }
            }
            else if (len_diff < 0)
            {
                // 削除された範囲の中の位置は編集位置に寄せる
                int removed_end = index - len_diff;
                foreach (CTagListElement tag in this)
                {
                    // Positions inside the removed span move to index, and later ones move back by
                    // its length.
                    tag.InsertIndex = Collapse(tag.InsertIndex, index, removed_end);
                    // Single tags keep their -1.
                    if (tag.EndIndex >= 0)
                    {
                        tag.EndIndex = Collapse(tag.EndIndex, index, removed_end);
                    }
                }
                // A range whose end has reached its start is empty and is removed together with
                // its CLOSE.
                foreach (CTagListElement open in this.Where(x => IsRangeOpen(x) && x.EndIndex <= x.InsertIndex).ToList())
                {
                    RemoveRange(open);
                }
                // Single tags of the same kind that now share a position keep only the first;
                // their values are not compared.
                foreach (CTagListElement single in this.Where(x => x.EndIndex < 0).GroupBy(x => new { x.Tag, x.InsertIndex }).SelectMany(g => g.Skip(1)).ToList())
                {
                    Remove(single);
                }
            }
        }

        /// <summary>
        /// ポーズの時間を設定値に合わせる（読点のポーズは固定）
        /// </summary>
        public void UpdatePauseTime(int short_time, int middle_time, int long_time)
        {
            // Comma and NON pauses keep their values.
            foreach (CTagListElement tag in this.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE))
            {
                switch (tag.PauseType)
                {
                    case CTagListElement.PauseTypeList.Long: tag.Value = long_time; break;
                    case CTagListElement.PauseTypeList.Middle: tag.Value = middle_time; break;
                    case CTagListElement.PauseTypeList.Short: tag.Value = short_time; break;
                }
            }
        }

        /// <summary>
        /// 文字に付いているタグの説明（その文字の前後のポーズと、文字を含む範囲タグ）
        /// </summary>
        public string GetTagInfo(int char_index)
        {
            List<string> info = new List<string>();
            // Pauses at char_index fall before the character and those at char_index + 1 fall
            // after it, and they are listed in that order.
            foreach (CTagListElement tag in this.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE && x.EndIndex < 0
                                                         && (x.InsertIndex == char_index || x.InsertIndex == char_index + 1)).OrderBy(x => x.InsertIndex))
            {
                info.Add(string.Format("間（{0}）：{1}ms", PauseName(tag.PauseType), tag.Value));
            }
            // Ranges are half-open, so a character at EndIndex is outside.
            foreach (CTagListElement tag in this.Where(x => IsRangeOpen(x) && x.InsertIndex <= char_index && char_index < x.EndIndex))
            {
                info.Add(string.Format("{0}：{1}", tag.Tag == CTagListElement.VTML_TagSet.VTML_ACCENT ? "アクセント" : tag.Tag.ToString(), tag.Value));
            }
            return string.Join("\r\n", info);
        }

        /// <summary>
        /// 貼り付け位置をまたぐ範囲タグを、貼り付けた文字の前後に分ける
        /// </summary>
        /// <param name="insert_index">貼り付け位置</param>
        /// <param name="insert_char_num">貼り付けた文字数</param>
        public void SplitTag(int insert_index, int insert_char_num)
        {
            // Only ranges that strictly span the paste point are split; a range starting or ending
            // there is left as it is. ToList is needed because the list changes inside the loop.
            foreach (CTagListElement open in this.Where(x => IsRangeOpen(x) && x.InsertIndex < insert_index && insert_index < x.EndIndex).ToList())
            {
                int end = open.EndIndex;
                open.EndIndex = insert_index;
                Add(new CTagListElement(open.Tag, insert_index));
                // If the pasted text ends before the old end, a new OPEN range resumes after it
                // and reuses the old CLOSE at end. Otherwise that CLOSE no longer ends any range
                // and is removed.
                if (insert_index + insert_char_num < end)
                {
                    Add(new CTagListElement(open.Tag, open.Value, insert_index + insert_char_num, end) { PauseType = open.PauseType });
                }
                else
                {
                    RemoveAll(x => x.Tag == open.Tag && x.Type == CTagListElement.VTML_TagType.CLOSE && x.EndIndex == end);
                }
            }
        }

        /// <summary>範囲タグの開始か</summary>
        private static bool IsRangeOpen(CTagListElement tag)
        {
            return tag.Type == CTagListElement.VTML_TagType.OPEN && tag.EndIndex >= 0;
        }

        /// <summary>範囲タグを終了タグと一緒に消す</summary>
        private void RemoveRange(CTagListElement open)
        {
            Remove(open);
            // Only the first matching close is removed.
            CTagListElement close = Find(x => x.Tag == open.Tag && x.Type == CTagListElement.VTML_TagType.CLOSE && x.EndIndex == open.EndIndex);
            if (close != null)
            {
                Remove(close);
            }
        }

        /// <summary>削除範囲 [start, end) の位置を start に寄せ、後ろを詰める</summary>
        private static int Collapse(int pos, int start, int end)
        {
            // Deleting [4, 7) moves 9 to 6, moves 5 and 7 to 4, and leaves 4 and 2 as they are.
            return pos >= end ? pos - (end - start) : (pos > start ? start : pos);
        }

        /// <summary>ポーズ種類の表示名</summary>
        private static string PauseName(CTagListElement.PauseTypeList type)
        {
            switch (type)
            {
                case CTagListElement.PauseTypeList.Long: return "大";
                case CTagListElement.PauseTypeList.Middle: return "中";
                case CTagListElement.PauseTypeList.Short: return "小";
                case CTagListElement.PauseTypeList.Comma: return "読点";
                default: return string.Empty;
            }
        }
    }
}
