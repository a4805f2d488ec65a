/*
 * Holds one in-memory XML document of voice guidance sentences, each with a title, message text
 * and VTMLTag child elements describing tags placed in that text. OpenSentenceFile loads it from
 * disk, or builds and saves a default with twenty templates and an empty user section. The read
 * methods copy sentences into fixed-size lists and tags into a CTagList, the user-sentence methods
 * edit the document in memory, and SaveFile writes it back. WriteFileSentence and the
 * ReadFileSentence methods convert a single-sentence form to and from a string, replacing the
 * shared Xdoc as they do so. Caught failures return false and set ErrorMessage.
 */
using Common.Base;
using Common.Logic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// Keeps the XML document private; callers reach its contents through the read methods, which
    /// copy values out, through SaveFile, and through the string WriteFileSentence returns. It
    /// implements IDisposable only to drop that document reference.
    /// </summary>
    public class CSentenceFileLogic : IDisposable
    {
        /// <summary>
        /// XML要素
        /// </summary>
        private const string elmRoot = "VoiceCreateSentence";
        /// <summary>
        /// Element names of the sentence file. The root holds a Template section and a UserSentence
        /// section, or a FileSentence section for the string form. Each section contains Sentence
        /// elements with a Message child and any number of VTMLTag children.
        /// </summary>
        private const string elmTemplate = "Template";
        private const string elmUserSentence = "UserSentence";
        private const string elmFileSentence = "FileSentence";
        private const string elmSentence = "Sentence";
        private const string elmMessage = "Message";
        private const string elmVtmlTag = "VTMLTag";
        /// <summary>
        /// XML属性
        /// </summary>
        private const string atrMax = "max";
        /// <summary>
        /// Attribute names: max caps a section's sentence count, number is a 1-based position, and
        /// title names a sentence. The remaining ones hold the fields of one VTMLTag element,
        /// passed to or from CTagList.
        /// </summary>
        private const string atrType = "type";
        private const string atrNumber = "number";
        private const string atrTitle = "title";
        private const string atrTag = "tag";
        private const string atrValue = "value";
        private const string atrInsertIndex = "insertIndex";
        private const string atrEndIndex = "endIndex";
        private const string atrPauseType = "pauseType";
        /// <summary>
        /// ガイダンステンプレート
        /// </summary>
        private const string Template1 = "応答確認用の番号を入力してください。";
        /// <summary>
        /// Default template texts written by CreateNewFile; the ＊＊ runs are stored as literal
        /// characters and nothing in this class replaces them.
        /// </summary>
        private const string Template2 = "メッセージを繰り返します。";
        private const string Template3 = "もう一度、回答を入力してください。";
        private const string Template4 = "回答がよろしければ＊＊を、変更する場合は＊＊を入力してください。";
        private const string Template5 = "予定時刻を４桁で入力してください。";
        private const string Template6 = "時刻がよろしければ＊＊を、変更する場合は＊＊を入力してください。";
        private const string Template7 = "回線を切ります。";
        private const string Template8 = "入力が確認できませんでした。\n回線を切ります。";
        private const string Template9 = "もう一度、ＩＤ番号を入力してください。";
        private const string Template10 = "テスト、テスト、テスト、こちらは＊＊＊＊です。\nただいま緊急情報伝達システムのテストを行っています。";
        private const string Template11 = "こちらは＊＊＊＊です。\nＩＤ番号を入力してください。";
        private const string Template12 = "これは＊＊＊＊からの緊急通知です。\nＩＤ番号を入力してください。";
        private const string Template13 = "＊＊が発生しました。\nこのメッセージを確認したら＊＊を入力してください。";
        private const string Template14 = "＊＊が発生しました。\n出動の可否について、回答を入力してください。";
        private const string Template15 = "こちらは＊＊＊＊です。\n＊＊が発生しました。\nこのメッセージを確認したら＊＊を入力してください。";
        private const string Template16 = "これは＊＊＊＊からの緊急通知です。\n＊＊が発生しました。\n出動の可否について、回答を入力してください。";
        private const string Template17 = "こちらは＊＊＊＊です。\n至急、＊＊に集合してください。";
        private const string Template18 = "訓練、訓練、訓練、こちらは＊＊＊＊です。\nただいま訓練を行っています。";
        private const string Template19 = "回答１（回答名）の場合は＊＊を\n回答２（回答名）の場合は＊＊を\n回答３（回答名）の場合は＊＊を\n回答４（回答名）の場合は＊＊を入力してください。";
        private const string Template20 = "回答を受け付けました。";
        /// <summary>
        /// ガイダンス名テンプレート
        /// </summary>
        private const string Title1 = "ガイダンス1：DTMF応答確認用の番号の入力案内";
        /// <summary>
        /// Default template titles, paired by suffix with the texts above when CreateNewFile builds
        /// sentence numbers 1 to 20.
        /// </summary>
        private const string Title2 = "ガイダンス2：繰り返しダイヤルの受付時";
        private const string Title3 = "ガイダンス3：回答入力が確認できない時";
        private const string Title4 = "ガイダンス4：回答入力の内容確認時";
        private const string Title5 = "ガイダンス5：予定時刻の入力案内";
        private const string Title6 = "ガイダンス6：予定時刻入力の内容確認時";
        private const string Title7 = "ガイダンス7：電話回線の切断時";
        private const string Title8 = "ガイダンス8：制限時間の経過時";
        private const string Title9 = "ガイダンス9：ID番号が確認できない時";
        private const string Title10 = "ガイダンス10：テスト通知";
        private const string Title11 = "本人確認メッセージ：ID番号の入力案内１";
        private const string Title12 = "本人確認メッセージ：ID番号の入力案内２";
        private const string Title13 = "情報メッセージ：＊＊の発生時１";
        private const string Title14 = "情報メッセージ：＊＊の発生時２";
        private const string Title15 = "情報メッセージ：＊＊の発生時３";
        private const string Title16 = "情報メッセージ：＊＊の発生時４";
        private const string Title17 = "情報メッセージ：集合通知";
        private const string Title18 = "情報メッセージ：訓練通知";
        private const string Title19 = "共通メッセージ：回答種別の入力案内";
        private const string Title20 = "回答メッセージ：回答入力の受付時";
        /// <summary>
        /// 一時停止時間
        /// </summary>
        private const int TemplatePauseTime = 300;

        /// <summary>
        /// The document the read, write and save methods work on. OpenSentenceFile, CreateNewFile,
        /// ReadFileSentenceText, ReadFileSentenceTag and WriteFileSentence replace it entirely, so
        /// unsaved edits to a file-loaded document are lost once any of them assigns a new one.
        /// </summary>
        private XDocument Xdoc;
        /// <summary>
        /// Set to an exception message or a fixed message on failure. Only the constructor clears
        /// it, so after a later successful call it can still hold an earlier failure's text.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// One sentence as returned by the read methods; a slot with no matching element in the XML
        /// keeps both fields empty.
        /// </summary>
        public struct VoiceSentence
        {
            public string Title;
            public string Text;

            public VoiceSentence(string title, string text)
            {
                this.Title = title;
                this.Text = text;
            }
        }

        /// <summary>
        /// Starts with an empty document, so reads made before OpenSentenceFile find no elements.
        /// ReadTemplateText then returns twenty empty entries, and the tag reads fail their
        /// one-match check.
        /// </summary>
        public CSentenceFileLogic()
        {
            this.ErrorMessage = "";

            this.Xdoc = new XDocument();
        }

        /// <summary>
        /// XMLファイルのオープン
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool OpenSentenceFile(string file)
        {
            // A missing file is not an error: the else branch creates and saves a default file and
            // the method returns true. An existing file is loaded as-is without checking its
            // layout; the read methods locate sections with Descendants, so they match at any
            // depth.
            if (File.Exists(file))
            {
                try
                {
                    // Load replaces Xdoc only when parsing succeeds; on an exception the previous
                    // document stays in place, and false is returned after logging.
                    Xdoc = XDocument.Load(file);
                }
                catch (Exception e)
                {
                    this.ErrorMessage = e.Message;
                    CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);

                    return false;
                }
            }
            else
                CreateNewFile(file);//ファイルが存在しない場合は新規作成

            // CreateNewFile runs outside the try block, so an error saving the new file is thrown
            // to the caller instead of becoming false.
            return true;
        }
        /// <summary>
        /// XMLファイルの新規作成
        /// </summary>
        /// <param name="file"></param>
        public void CreateNewFile(string file)
        {
            // Builds sentences numbered 1 to 20 in order, with max 20 on Template and an empty
            // UserSentence capped at max 100; WriteUserSentence reads that max attribute to refuse
            // additions. The Shift-JIS declaration sets the encoding Save uses when writing the
            // file.
            Xdoc = new XDocument(
                new XDeclaration("1.0", "Shift-JIS", "yes"),//Shift-JISを明示
                new XElement(elmRoot,
                    new XElement(elmTemplate,
                        new XAttribute(atrMax, 20),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 1),
                            new XAttribute(atrTitle, Title1),
                            new XElement(elmMessage, Template1)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 2),
                            new XAttribute(atrTitle, Title2),
                            new XElement(elmMessage, Template2)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 3),
                            new XAttribute(atrTitle, Title3),
                            new XElement(elmMessage, Template3)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 4),
                            new XAttribute(atrTitle, Title4),
                            new XElement(elmMessage, Template4)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 5),
                            new XAttribute(atrTitle, Title5),
                            new XElement(elmMessage, Template5)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 6),
                            new XAttribute(atrTitle, Title6),
                            new XElement(elmMessage, Template6)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 7),
                            new XAttribute(atrTitle, Title7),
                            new XElement(elmMessage, Template7)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 8),
                            new XAttribute(atrTitle, Title8),
                            new XElement(elmMessage, Template8)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 9),
                            new XAttribute(atrTitle, Title9),
                            new XElement(elmMessage, Template9)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 10),
                            new XAttribute(atrTitle, Title10),
                            new XElement(elmMessage, Template10)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 11),
                            new XAttribute(atrTitle, Title11),
                            new XElement(elmMessage, Template11)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 12),
                            new XAttribute(atrTitle, Title12),
                            new XElement(elmMessage, Template12)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 13),
                            new XAttribute(atrTitle, Title13),
                            new XElement(elmMessage, Template13)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 14),
                            new XAttribute(atrTitle, Title14),
                            new XElement(elmMessage, Template14)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 15),
                            new XAttribute(atrTitle, Title15),
                            new XElement(elmMessage, Template15)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 16),
                            new XAttribute(atrTitle, Title16),
                            new XElement(elmMessage, Template16)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 17),
                            new XAttribute(atrTitle, Title17),
                            new XElement(elmMessage, Template17)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 18),
                            new XAttribute(atrTitle, Title18),
                            new XElement(elmMessage, Template18)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 19),
                            new XAttribute(atrTitle, Title19),
                            new XElement(elmMessage, Template19)
                        ),
                        new XElement(elmSentence,
                            new XAttribute(atrNumber, 20),
                            new XAttribute(atrTitle, Title20),
                            new XElement(elmMessage, Template20)
                        )
                    ),
                    new XElement(elmUserSentence,
                            new XAttribute(atrMax, 100)
                    )
                )
            );

            // Writes the new default to disk at once, so the path exists after OpenSentenceFile
            // even if SaveFile is never called.
            Xdoc.Save(file);
        }
        /// <summary>
        /// XMLファイルの保存
        /// </summary>
        /// <param name="file"></param>
        public void SaveFile(string file)
        {
            // The write, overwrite, delete and renumber methods change only the in-memory
            // document; this call is what persists them. After a ReadFileSentence or
            // WriteFileSentence call, it saves that string-form document instead.
            Xdoc.Save(file);
        }

        /// <summary>
        /// テンプレート文章取得
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        public bool ReadTemplateText(ref List<VoiceSentence> sentence)
        {
            try
            {
                // The ref list is replaced by twenty empty slots. Each Sentence with number n
                // overwrites slot n - 1 through RemoveAt then Insert, so the count stays twenty.
                // Example: number 3 replaces slot 2. A number missing from the XML leaves its slot
                // empty, and a repeated number keeps the later element.
                sentence = Enumerable.Range(0, 20).Select(s => new VoiceSentence(String.Empty, String.Empty)).ToList();
                //テンプレートから順にデータ取得
                foreach (var item in Xdoc.Descendants(elmTemplate).Descendants(elmSentence))
                {
                    int number = Function.ToInt(item.Attribute(atrNumber).Value);
                    // A number above 20 stops the loop with false, leaving the slots filled so far
                    // in the list. A number of 0 or less passes this test but makes RemoveAt
                    // throw, which the catch turns into false.
                    if (number - 1 < sentence.Count)
                    {
                        sentence.RemoveAt(number - 1);
                        // A Sentence without a title attribute or a Message child raises
                        // NullReferenceException here, which also ends in false.
                        sentence.Insert(number - 1, new VoiceSentence(item.Attribute(atrTitle).Value, item.Element(elmMessage).Value));
                    }
                    else
                    {
                        ErrorMessage = "登録されているテンプレート数が合いません。\r\n";
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// テンプレート文章のタグを取得
        /// </summary>
        /// <param name="index"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool ReadTemplateTag(int index, ref CTagList tag)
        {
            try
            {
                //取得した番号の文章を検索
                var vars = Xdoc.Descendants(elmTemplate).Descendants(elmSentence).Where(x => Function.ToInt(x.Attribute(atrNumber).Value) == index + 1);
                // index is zero-based and matched against number index + 1. When no sentence, or
                // more than one, has that number, the else branch returns false without reading
                // any tags.
                if (vars.Count() == 1)
                {
                    //見つかったデータにヒットしたタグのデータを順に追加
                    foreach (var x in vars.First().Elements(elmVtmlTag))
                    {
                        // Tags are appended to the caller's CTagList, which is not cleared first.
                        // tag and type go through Enum.Parse, so an unknown name throws and yields
                        // false. A missing value or endIndex becomes -1 and a missing pauseType
                        // becomes Comma, while insertIndex is required.
                        tag.AddTag(
                            (CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), x.Attribute(atrTag).Value),
                            (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), x.Attribute(atrType).Value),
                            x.Attributes(atrValue).Any() ? Function.ToInt(x.Attribute(atrValue).Value) : -1,
                            Function.ToInt(x.Attribute(atrInsertIndex).Value),
                            x.Attributes(atrEndIndex).Any() ? Function.ToInt(x.Attribute(atrEndIndex).Value) : -1,
                            x.Attributes(atrPauseType).Any() ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), x.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.Comma
                                );
                    }
                }
                else
                {
                    ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユーザ文章取得
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        public bool ReadUserSentenceText(ref List<VoiceSentence> sentence)
        {
            try
            {
                // Same slot scheme as ReadTemplateText but with one hundred slots. The slot count
                // is fixed here and does not read the max attribute; a number above 100 returns
                // false.
                sentence = Enumerable.Range(0, 100).Select(s => new VoiceSentence(String.Empty, String.Empty)).ToList();
                foreach (var item in Xdoc.Descendants(elmUserSentence).Descendants(elmSentence))
                {
                    int number = Function.ToInt(item.Attribute(atrNumber).Value);
                    if (number - 1 < sentence.Count)
                    {
                        sentence.RemoveAt(number - 1);
                        sentence.Insert(number - 1, new VoiceSentence(item.Attribute(atrTitle).Value, item.Element(elmMessage).Value));
                    }
                    else
                    {
                        ErrorMessage = "登録されている文章数が合いません。\r\n";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// ユーザ文章のタグを取得
        /// </summary>
        /// <param name="tag"></param>
        public bool ReadUserSentenceTag(int index, ref CTagList tag)
        {
            try
            {
                //取得した番号の文章を検索
                var vars = Xdoc.Descendants(elmUserSentence).Descendants(elmSentence).Where(x => Function.ToInt(x.Attribute(atrNumber).Value) == index + 1);
                // Uses the same zero-based index as the ReadUserSentenceText slots: slot i
                // corresponds to number i + 1, and any count of matches other than one returns
                // false.
                if (vars.Count() == 1)
                {
                    //見つかったデータにヒットしたタグのデータを順に追加
                    foreach (var x in vars.First().Elements(elmVtmlTag))
                    {
                        // Same conversion as ReadTemplateTag: tags are appended, an absent value
                        // or endIndex gives -1, and an absent pauseType gives Comma.
                        tag.AddTag(
                            (CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), x.Attribute(atrTag).Value),
                            (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), x.Attribute(atrType).Value),
                            x.Attributes(atrValue).Any() ? Function.ToInt(x.Attribute(atrValue).Value) : -1,
                            Function.ToInt(x.Attribute(atrInsertIndex).Value),
                            x.Attributes(atrEndIndex).Any() ? Function.ToInt(x.Attribute(atrEndIndex).Value) : -1,
                            x.Attributes(atrPauseType).Any() ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), x.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.Comma
                                );
                    }
                }
                else
                {
                    ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }
        public bool ReadUserSentenceTag(int type, int index, ref CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// ユーザ文章(新規登録)
        /// </summary>
        /// <param name="text"></param>
        public bool WriteUserSentence(string title, string text, CTagList tag)
        {
            // The new sentence gets number count + 1, which lines up only when the existing
            // numbers run 1 to count. After DeleteUserSentence, call UpdateUserSentenceIndex
            // first; otherwise, with 1, 2, 3 present and 2 deleted, the count is 2 and the new
            // sentence is numbered 3 alongside the old 3.
            try
            {
                //取得した文章を追加
                int sentence_num = Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Count();

                //最大数確認
                if (Function.ToInt(Xdoc.Descendants(elmUserSentence).Attributes(atrMax).First().Value) <= sentence_num)
                {
                    return false;
                }

                // The sentence is appended at the end of the first UserSentence element, so
                // document order follows insertion order.
                Xdoc.Descendants(elmUserSentence).First().Add(
                    new XElement(elmSentence,
                        new XAttribute(atrNumber, sentence_num + 1),
                        new XAttribute(atrTitle, title),
                        new XElement(elmMessage, text)
                    )
                );

                //取得したタグのデータを順に追加
                foreach (var item in tag)
                {
                    // Enum values are written by name through ToString, which is the form the tag
                    // read methods pass to Enum.Parse.
                    XElement el = new XElement(elmVtmlTag,
                            new XAttribute(atrTag, item.Tag),
                            new XAttribute(atrType, item.Type),
                            new XAttribute(atrInsertIndex, item.InsertIndex)
                        );
                    // -1 and PauseTypeList.NON mean absent and produce no attribute. On reading,
                    // an absent value or endIndex comes back as -1, but an absent pauseType comes
                    // back as Comma.
                    if (item.Value != -1) el.Add(new XAttribute(atrValue, item.Value));
                    if (item.EndIndex != -1) el.Add(new XAttribute(atrEndIndex, item.EndIndex));
                    if (item.PauseType != CTagListElement.PauseTypeList.NON) el.Add(new XAttribute(atrPauseType, item.PauseType));
                    // Looks up the new sentence again by its number for each tag and adds the tag
                    // to the first element with that number in document order.
                    Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Where(x => Function.ToInt(x.Attribute(atrNumber).Value) == sentence_num + 1).First().Add(
                        el
                    );
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }
        public bool WriteUserSentence(int type, string text, CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// ユーザ文章（上書き）
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        public bool OverWriteUserSentence(int index, string title, string text, CTagList tag)
        {
            // index is zero-based and addresses number index + 1, as in ReadUserSentenceText.
            // First throws when no sentence has that number, so the method returns false with the
            // exception text in ErrorMessage.
            try
            {
                //取得した番号の文章を検索
                var elSen = Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Where(x => Function.ToInt(x.Attribute(atrNumber).Value) == index + 1).First();
                elSen.Attribute(atrTitle).Value = title;
                // Setting Value replaces the Message content while the number and document
                // position stay unchanged. The old VTMLTag children are then removed, so the
                // passed tag list replaces them rather than adding to them.
                elSen.Element(elmMessage).Value = text;

                //タグを削除
                elSen.Elements(elmVtmlTag).Remove();

                //取得したタグのデータを順に追加
                foreach (var item in tag)
                {
                    XElement el = new XElement(elmVtmlTag,
                            new XAttribute(atrTag, item.Tag),
                            new XAttribute(atrType, item.Type),
                            new XAttribute(atrInsertIndex, item.InsertIndex)
                        );
                    // Same attribute omission as in WriteUserSentence; tags are appended directly
                    // to the element found above.
                    if (item.Value != -1) el.Add(new XAttribute(atrValue, item.Value));
                    if (item.EndIndex != -1) el.Add(new XAttribute(atrEndIndex, item.EndIndex));
                    if (item.PauseType != CTagListElement.PauseTypeList.NON) el.Add(new XAttribute(atrPauseType, item.PauseType));
                    elSen.Add(el);
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }
        public bool OverWriteUserSentence(int type, int index, string text, CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// ユーザ文章（削除）
        /// </summary>
        /// <param name="index"></param>
        public bool DeleteUserSentence(int index)
        {
            // Unlike the other user-sentence methods, index is compared with number directly, so
            // it is the 1-based number. Passing slot i from ReadUserSentenceText removes the
            // sentence numbered i, not i + 1.
            try
            {
                //取得した番号の文章を検索
                var var = Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Where(x => Function.ToInt(x.Attribute(atrNumber).Value) == index);
                if (var == null)
                    return true;

                // Removes at most the first match and returns true when nothing matches. The
                // remaining numbers keep the gap, so UpdateUserSentenceIndex must follow before
                // adding sentences or reading by slot.
                var.FirstOrDefault()?.Remove();
                return true;
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }
        }
        /// <summary>
        /// ユーザ文章のIndex付け直し
        /// (削除時)
        /// </summary>
        public bool UpdateUserSentenceIndex()
        {
            try
            {
                // Renumbers from 1 in ascending order of the current numbers; for example, 1, 3, 4
                // become 1, 2, 3. OrderBy buffers and sorts all elements before the loop writes
                // any attribute, and equal numbers keep document order. The elements themselves
                // are not moved.
                int num = 1;
                foreach (var x in Xdoc.Descendants(elmUserSentence).Elements(elmSentence).OrderBy(x => Function.ToInt(x.Attribute(atrNumber).Value)))
                {
                    x.Attribute(atrNumber).Value = num.ToString();
                    num++;
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }
        }

        public bool DeleteUserSentence(int type, int index)
        {
            return true;
        }

        /// <summary>
        /// ファイル文章取得
        /// </summary>
        /// <param name="text"></param>
        public bool ReadFileSentenceText(string doc, ref string text)
        {
            try
            {
                // Null or whitespace input gives empty text and leaves Xdoc untouched.
                if (String.IsNullOrWhiteSpace(doc))
                {
                    text = String.Empty;
                }
                else
                {
                    // Parse replaces the shared Xdoc with the string's document. A later SaveFile
                    // writes this document, and any file-based edits not yet saved are dropped.
                    Xdoc = XDocument.Parse(doc);
                    // Takes the Message of the first Sentence under FileSentence. XML parsing
                    // turns line breaks into LF, so the Replace yields CRLF breaks: two lines
                    // joined by LF come back joined by CRLF. No such element makes First throw,
                    // returning false.
                    text = Xdoc.Descendants(elmFileSentence).Descendants(elmSentence).Elements(elmMessage).First().Value.Replace("\n", "\r\n");
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// ファイル文章のタグを取得
        /// </summary>
        /// <param name="tag"></param>
        public bool ReadFileSentenceTag(string doc, ref CTagList tag)
        {
            try
            {
                // Unlike ReadFileSentenceText, there is no empty check: null or whitespace input
                // makes Parse throw, and the method returns false. The parsed document also
                // replaces Xdoc.
                Xdoc = XDocument.Parse(doc);

                //取得した番号の文章を検索
                var vars = Xdoc.Descendants(elmFileSentence).Descendants(elmSentence);
                // Exactly one Sentence is expected, matching what WriteFileSentence produces; zero
                // or several return false.
                if (vars.Count() == 1)
                {
                    //見つかったデータにヒットしたタグのデータを順に追加
                    foreach (var x in vars.First().Elements(elmVtmlTag))
                    {
                        // Same conversion as the other tag reads, appending to the caller's list.
                        tag.AddTag(
                            (CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), x.Attribute(atrTag).Value),
                            (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), x.Attribute(atrType).Value),
                            x.Attributes(atrValue).Any() ? Function.ToInt(x.Attribute(atrValue).Value) : -1,
                            Function.ToInt(x.Attribute(atrInsertIndex).Value),
                            x.Attributes(atrEndIndex).Any() ? Function.ToInt(x.Attribute(atrEndIndex).Value) : -1,
                            x.Attributes(atrPauseType).Any() ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), x.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.Comma
                                );
                    }
                }
                else
                {
                    ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイル文章(新規登録)
        /// </summary>
        /// <param name="text"></param>
        public string WriteFileSentence(string text, CTagList tag)
        {
            // Starts a fresh utf-8 document holding one FileSentence and replaces Xdoc with it.
            // The sentence carries no number or title attribute.
            Xdoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),//utf-8を明示
                    new XElement(elmRoot,
                        new XElement(elmFileSentence)
                ));

            //取得した文章を追加
            Xdoc.Descendants(elmFileSentence).First().Add(
                new XElement(elmSentence,
                    new XElement(elmMessage, text)
                )
            );

            //取得したタグのデータを順に追加
            foreach (var item in tag)
            {
                // Each tag becomes a VTMLTag element under the same optional-attribute rules as
                // the user-sentence writes. Nothing in this method is caught, so exceptions reach
                // the caller.
                XElement el = new XElement(elmVtmlTag,
                        new XAttribute(atrTag, item.Tag),
                        new XAttribute(atrType, item.Type),
                        new XAttribute(atrInsertIndex, item.InsertIndex)
                    );
                if (item.Value != -1) el.Add(new XAttribute(atrValue, item.Value));
                if (item.EndIndex != -1) el.Add(new XAttribute(atrEndIndex, item.EndIndex));
                if (item.PauseType != CTagListElement.PauseTypeList.NON) el.Add(new XAttribute(atrPauseType, item.PauseType));
                // Adds the tag to the single Sentence created above.
                Xdoc.Descendants(elmFileSentence).Elements(elmSentence).First().Add(
                    el
                );

            }

            // XDocument.ToString omits the declaration, so it is prepended with CRLF, giving the
            // string the ReadFileSentence methods accept. The encoding named in the declaration is
            // not applied to the returned string itself.
            return Xdoc.Declaration.ToString() + "\r\n" + Xdoc.ToString();
        }


        #region IDisposable Support
        /// <summary>
        /// Guards Dispose so repeated calls do nothing further.
        /// </summary>
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// Only drops the Xdoc reference. After that, methods that use the existing Xdoc inside a
        /// try block return false through the caught NullReferenceException, SaveFile throws, and
        /// methods that assign Xdoc first keep working.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Xdoc = null;
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Calls Dispose(true); no finalizer is declared, so the disposing-false path is not
        /// reached from this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
