/*
 * Holds one dictionary entry as three public strings (a word, its pronunciation and a part value),
 * filled either field by field or from one parsed CSV row.
 */
namespace SoundApp.SoundLogic
{
    public class CDictionaryElement
    {
        public string Word;
        public string Pronunciation;
        public string Part;

        public enum DicItem : int
        {
            WORD = 0,
            PRONUNCIATION,
            PART
        }

        public CDictionaryElement(string word, string pronun, string part)
        {
            this.Word = word;
            this.Pronunciation = pronun;
            this.Part = part;
        }

        public CDictionaryElement(string[] word)
        {
            // Only a row of exactly three fields is taken. Any other field count gives an entry
            // whose three strings are all empty instead of an exception, but a null array throws.
            if (word.Length == 3)
            {
                this.Word = word[0];
                this.Pronunciation = word[1];
                this.Part = word[2];
            }
            else
            {
                this.Word = "";
                this.Pronunciation = "";
                this.Part = "";
            }
        }
    }
}
