/*
 * Reads one stored notice history, made of three binary aggregate files, into nested in-memory
 * records. ReadNoticeHistory is the entry point. It loads each file through ReadAggFile, which
 * checks the common header and keeps only the data part. It then passes the set data to
 * ReadAggSet, the custom data to ReadAggCus and the result data to
 * CNoticeLogic.AggDetailRcvRepInfo.Read. The two parsers take fields at fixed byte offsets with
 * BitConverter, decode text through ReadAggString and skip slots whose leading number is -1.
 * ReadNoticeHistory reports every failure as a false return with the reason left in the class's
 * ErrorMessage property.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using AppCommon.Logic;
using SoundApp.SoundLogic;
using System.Reflection;
using System.Runtime.InteropServices;
using Common.Base;

namespace Common.Logic
{
	/// <summary>
	/// ファイル系ロジッククラス
	/// </summary>
	public partial class CFileLogic : IDisposable
	{
		/// <summary>
		/// 通知履歴情報の作成・保存先通知情報1件の定義
		/// </summary>
		public class AggSetInfo
		{
			/// <summary>ワンタッチ録音電話機 メッセージ利用の有無 0:なし 1:あり</summary>
			public int OneTouchRecMsgUse { get; set; }
			/// <summary>ワンタッチ録音電話機 メール利用の有無 0:なし 1:あり</summary>
			public int OneTouchRecMailUse { get; set; }
			/// <summary>ワンタッチ録音電話機 通知時間</summary>
			public int OneTouchRecNoticeTime { get; set; }
			/// <summary>ワンタッチ録音電話機 件名</summary>
			public string OneTouchRecSubject { get; set; }
			/// <summary>ワンタッチ録音電話機 本文登録文字数</summary>
			public int OneTouchRecMailContentSize { get; set; }
			/// <summary>ワンタッチ録音電話機 本文</summary>
			public string OneTouchRecMailContent { get; set; }
			/// <summary>メニュー登録 メッセージ①</summary>
			public int ManualChkMsg { get; set; }
			/// <summary>メニュー登録 メッセージ②</summary>
			public int ManualInfoMsg { get; set; }
			/// <summary>メニュー登録 メール宛先</summary>
			public int ManualMailNo { get; set; }
			/// <summary>集計設定 回答状況確認 回答確認 利用</summary>
			public Int32 AnsCheckUse { get; set; }
			/// <summary>集計設定 回答状況確認 回答確認 選択肢１</summary>
			public String Ans1AnsName { get; set; }
			/// <summary>集計設定 回答状況確認 回答確認 選択肢２</summary>
			public String Ans2AnsName { get; set; }
			/// <summary>集計設定 回答状況確認 回答確認 選択肢３</summary>
			public String Ans3AnsName { get; set; }
			/// <summary>集計設定 回答状況確認 回答確認 選択肢４</summary>
			public String Ans4AnsName { get; set; }
			/// <summary>グループリスト</summary>
			public List<AggSetGroupInfo> GroupList { get; set; }
			/// <summary>ワンタッチリスト</summary>
			public List<AggSetOneTouchInfo> OneTouchList { get; set; }
			/// <summary>チャンネルリスト</summary>
			public List<AggSetChannelInfo> ChannelList { get; set; }
			/// <summary>メールリスト</summary>
			public List<AggSetMailInfo> MailList { get; set; }
			/// <summary>ユーザリスト</summary>
			public List<AggSetPersonInfo> PersonList { get; set; }
		}

		/// <summary>
		/// 通知履歴情報の作成・保存先グループ情報1件の定義
		/// </summary>
		public class AggSetGroupInfo
		{
			/// <summary>集約用 グループ情報テーブル[0-15] </summary>
			public int GroupNo { get; set; }
			/// <summary>グループ配下の人数</summary>
			public Int16 GroupNum { get; set; }
			/// <summary>グループ名</summary>
			public string GroupName { get; set; }
		}

		/// <summary>
		/// 通知履歴情報の作成・保存先ワンタッチ情報1件の定義
		/// </summary>
		public class AggSetOneTouchInfo
		{
			/// <summary>ワンタッチ番号</summary>
			public int OneTouchNo { get; set; }
			/// <summary>状態名</summary>
			public string OneTouchName { get; set; }
			/// <summary>ワンタッチ録音電話機 メッセージ① </summary>
			public int OneTouchChkMsg { get; set; }
			/// <summary>ワンタッチ録音電話機 メッセージ② </summary>
			public int OneTouchInfoMsg { get; set; }
			/// <summary>ワンタッチ録音電話機 メール宛先</summary>
			public int OneTouchMailNo { get; set; }
		}

		/// <summary>
		/// 通知履歴情報の作成・保存先チャンネル情報1件の定義
		/// </summary>
		public class AggSetChannelInfo
		{
			/// <summary>チャンネル</summary>
			public int ChannelNo { get; set; }
			/// <summary>状態名</summary>
			public string ChannelName { get; set; }
		}

		/// <summary>
		/// 通知履歴情報の作成・保存先メール情報1件の定義
		/// </summary>
		public class AggSetMailInfo
		{
			/// <summary>メール番号</summary>
			public int MailNo { get; set; }
			/// <summary>メール通知時間</summary>
			public int MailNoticeTime { get; set; }
			/// <summary>送信先</summary>
			public string MailName { get; set; }
			/// <summary>件名</summary>
			public string MailSubject { get; set; }
			/// <summary>本文登録文字数</summary>
			public Int16 MailContentSize { get; set; }
			/// <summary>本文</summary>
			public string MailContent { get; set; }
		}

		/// <summary>
		/// 通知履歴情報の作成・保存先ユーザ情報1件の定義
		/// </summary>
		public class AggSetPersonInfo
		{
			/// <summary>ユーザ登録一時保存テーブル:ユーザ№</summary>
			public int PersonNo { get; set; }
			/// <summary>ユーザ登録一時保存テーブル:ID番号</summary>
			public string IdNo { get; set; }
			/// <summary>ユーザ登録一時保存テーブル:氏名</summary>
			public string Name { get; set; }
			/// <summary>グループリスト</summary>
			public string Ident { get; set; }
		}


		/// <summary>
		/// 通知履歴情報の作成・保存先カスタマイズ情報の定義
		/// </summary>
		public class AggCusInfo
		{
			/// <summary>ワンタッチ①~④</summary>
			public int OneTouchRecDevice { get; set; }
			/// <summary>ワンタッチ①~④ 登録台数が1台</summary>
			public int OneTouchRecSimpleChkMsg { get; set; }
			/// <summary>ワンタッチ①~④ 登録台数が1台</summary>
			public int OneTouchRecSimpleMailNo { get; set; }
			/// <summary>ワンタッチ録音電話機 メッセージ利用の有無 0:なし 1:あり</summary>
			public int OneTouchRecMsgUse { get; set; }
			/// <summary>ワンタッチ録音電話機 メール利用の有無 0:なし 1:あり</summary>
			public int OneTouchRecMailUse { get; set; }
			/// <summary>ワンタッチ録音電話機 通知時間</summary>
			public int OneTouchRecNoticeTime { get; set; }
			/// <summary>ワンタッチ録音電話機 件名</summary>
			public string OneTouchRecSubject { get; set; }
			/// <summary>ワンタッチ録音電話機 本文登録文字数</summary>
			public int OneTouchRecMailContentSize { get; set; }
			/// <summary>ワンタッチ録音電話機 本文</summary>
			public string OneTouchRecMailContent { get; set; }
			/// <summary>メニュー登録 メッセージ①</summary>
			public int ManualChkMsg { get; set; }
			/// <summary>メニュー登録 メッセージ②</summary>
			public int ManualInfoMsg { get; set; }
			/// <summary>メニュー登録 メール宛先</summary>
			public int ManualMailNo { get; set; }
			/// <summary>グループリスト</summary>
			public List<AggCusGroupInfo> GroupList { get; set; }
		}
		
		/// <summary>
		/// 通知履歴情報の作成・保存先カスタマイズ情報1件の定義
		/// </summary>
		public class AggCusGroupInfo
		{
			/// <summary>メニュー登録 登録番号</summary>
			public Int16 ManualGroupNo { get; set; }
		}

		/// <summary>
		/// 通知履歴ファイル操作
		/// </summary>
		public class NoticeHistoryInfo
		{
			/// <summary>
			/// 集約設定情報
			/// </summary>
			public AggSetInfo AggSet;

			/// <summary>
			/// 集約カスタマイズ情報
			/// </summary>
			public AggCusInfo AggCus;

			/// <summary>
			/// 通知履歴情報
			/// </summary>
			public CNoticeLogic.AggDetailRcvRepInfo AggRes;
		}

		#region 通知履歴ファイル読込

		/// <summary>集計設定 グループ情報1件のサイズ（番号2 + 人数2 + グループ名88）</summary>
		private const int SIZE_AGG_SET_GROUP = 92;
		/// <summary>集計設定 ワンタッチ情報1件のサイズ（番号・メッセージ①②・メール各2 + 名称90 + 予備2）</summary>
		private const int SIZE_AGG_SET_ONETOUCH = 100;
		/// <summary>集計設定 チャンネル情報1件のサイズ（番号2 + チャンネル名58）</summary>
		private const int SIZE_AGG_SET_CHANNEL = 60;
		/// <summary>集計設定 ユーザ情報1件のサイズ（個人情報ファイルの先頭からID区分まで）</summary>
		private const int SIZE_AGG_SET_PERSON = OFFSET_PER_NOTICE_STOP;

		/// <summary>
		/// 通知履歴1件（集計設定・地区集約・集計結果の各ファイル）を読み込む。
		/// どれか1つでも読めなければfalseを返し、理由をErrorMessageに残す。
		/// </summary>
		/// <param name="setPath">集計設定ファイル(ars900aggset.bin)</param>
		/// <param name="cusPath">地区集約ファイル(ars900aggcustom.bin)</param>
		/// <param name="resPath">集計結果ファイル(ars900aggrslt.bin / ars900syu.bin)</param>
		/// <param name="history">読み込んだ通知履歴</param>
		public bool ReadNoticeHistory(string setPath, string cusPath, string resPath, out NoticeHistoryInfo history)
		{
			// history is cleared first so callers see null on every false return, including a
			// header failure or an exception part-way through parsing.
			history = null;
			try
			{
				byte[] set, cus, res;
				// The || chain short-circuits in the order set, custom, result. The first missing
				// or bad file stops the load and later files are not opened, so ErrorMessage holds
				// the reason for that first file only.
				if (!ReadAggFile(setPath, out set) || !ReadAggFile(cusPath, out cus) || !ReadAggFile(resPath, out res))
				{
					return false;
				}
				// The whole record is built before it is assigned, so if any parser throws (for
				// example BitConverter reading past the end of a short data part) history stays
				// null. The result data is parsed from offset 0 of its data part.
				history = new NoticeHistoryInfo { AggSet = ReadAggSet(set), AggCus = ReadAggCus(cus), AggRes = new CNoticeLogic.AggDetailRcvRepInfo().Read(res, 0) };
			}
			catch (Exception ex)
			{
				// Exceptions become a false return: the message goes to ErrorMessage for the
				// caller and to the log, prefixed with namespace, class and method name.
				ErrorMessage = "通知履歴読み込み中にエラーが発生しました。" + ex.Message;
				CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 集計ファイルを共通ヘッダを確認して読み込み、データ部を返す
		/// </summary>
		private bool ReadAggFile(string fileName, out byte[] data)
		{
			data = null;
			// A missing file is checked up front so it gets its own message with the path, instead
			// of an exception from File.Open.
			if (!File.Exists(fileName))
			{
				ErrorMessage = "ファイルがありません。" + fileName;
				return false;
			}
			// Opened read-only with FileShare.Read, so other readers can open the same file at the
			// same time while any open for writing is refused.
			using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var reader = new BinaryReader(stream, Encoding.UTF8))
			{
				// The header must match the aggregate identifier. On a mismatch the header
				// checker's own message is copied so the caller sees why the file was rejected.
				if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Aggregate, true))
				{
					ErrorMessage = HeaderInfo.ErrorMessage;
					return false;
				}
				// Only the data part after the header is returned, and every offset used by
				// ReadAggSet and ReadAggCus is relative to the start of this array.
				data = HeaderInfo.ByteData;
			}
			return true;
		}

		/// <summary>
		/// 文字列項目（UTF-8、0xFF埋め）を読み込む
		/// </summary>
		private string ReadAggString(byte[] data, int index, int size)
		{
			// Passes the field's byte range and the 0xFF fill byte to ReplaceBinaly and decodes
			// the returned bytes as UTF-8. Sizes are in bytes, so a 90-byte field holds at most 30
			// characters that take 3 bytes each in UTF-8.
			return Encoding.UTF8.GetString(ReplaceBinaly(data, index, size, 0xFF));
		}

		/// <summary>
		/// 集計設定（回答選択肢・グループ・ワンタッチ・チャンネル・メール・ユーザ）を読み込む。
		/// 未使用の枠（番号が-1、名称が空）は読み飛ばす。
		/// </summary>
		private AggSetInfo ReadAggSet(byte[] data)
		{
			// The answer-use flag is read as a single byte. Each answer name's length is the gap
			// up to the next reserve offset, so moving a reserve constant resizes the name field
			// before it.
			var info = new AggSetInfo
			{
				AnsCheckUse = data[OFFSET_AGG_SET_ANS_CHECKUSE],
				Ans1AnsName = ReadAggString(data, OFFSET_AGG_SET_ANS1_ANSNAME, OFFSET_AGG_SET_RESERVE2 - OFFSET_AGG_SET_ANS1_ANSNAME),
				Ans2AnsName = ReadAggString(data, OFFSET_AGG_SET_ANS2_ANSNAME, OFFSET_AGG_SET_RESERVE3 - OFFSET_AGG_SET_ANS2_ANSNAME),
				Ans3AnsName = ReadAggString(data, OFFSET_AGG_SET_ANS3_ANSNAME, OFFSET_AGG_SET_RESERVE4 - OFFSET_AGG_SET_ANS3_ANSNAME),
				Ans4AnsName = ReadAggString(data, OFFSET_AGG_SET_ANS4_ANSNAME, OFFSET_AGG_SET_RESERVE5 - OFFSET_AGG_SET_ANS4_ANSNAME),
				GroupList = new List<AggSetGroupInfo>(),
				OneTouchList = new List<AggSetOneTouchInfo>(),
				ChannelList = new List<AggSetChannelInfo>(),
				MailList = new List<AggSetMailInfo>(),
				PersonList = new List<AggSetPersonInfo>(),
			};
			// Groups are a fixed-count table of 92-byte slots. Slot 2 starts at
			// OFFSET_AGG_SET_GROUP_INFO + 184, with its number at +0, head count at +2 and an
			// 88-byte name at +4.
			for (int i = 0; i < AGG_SET_GROUP_INFO_MAX_COUNT; i++)
			{
				int idx = OFFSET_AGG_SET_GROUP_INFO + i * SIZE_AGG_SET_GROUP;
				// A leading Int16 of -1 marks an unused slot. Skipped slots leave no gap in the
				// list, so a list index need not equal the slot index.
				if (BitConverter.ToInt16(data, idx) != -1)
				{
					info.GroupList.Add(new AggSetGroupInfo { GroupNo = BitConverter.ToInt16(data, idx), GroupNum = BitConverter.ToInt16(data, idx + 2), GroupName = ReadAggString(data, idx + 4, SIZE_AGG_SET_GROUP - 4) });
				}
			}
			for (int i = 0; i < AGG_SET_ONETOUCH_INFO_MAX_COUNT; i++)
			{
				// One-touch slots are 100 bytes: four Int16 fields at +0, +2, +4 and +6, the
				// 90-byte name at +8, and two reserve bytes at +98 that are not read.
				int idx = OFFSET_AGG_SET_ONETOUCH_INFO + i * SIZE_AGG_SET_ONETOUCH;
				if (BitConverter.ToInt16(data, idx) != -1)
				{
					info.OneTouchList.Add(new AggSetOneTouchInfo
					{
						OneTouchNo = BitConverter.ToInt16(data, idx),
						OneTouchChkMsg = BitConverter.ToInt16(data, idx + 2),
						OneTouchInfoMsg = BitConverter.ToInt16(data, idx + 4),
						OneTouchMailNo = BitConverter.ToInt16(data, idx + 6),
						OneTouchName = ReadAggString(data, idx + 8, 90),
					});
				}
			}
			for (int i = 0; i < AGG_SET_CHANNEL_INFO_MAX_COUNT; i++)
			{
				// Channel slots are 60 bytes, with the number at +0 and a 58-byte name at +2.
				int idx = OFFSET_AGG_SET_CHANNEL_INFO + i * SIZE_AGG_SET_CHANNEL;
				if (BitConverter.ToInt16(data, idx) != -1)
				{
					info.ChannelList.Add(new AggSetChannelInfo { ChannelNo = BitConverter.ToInt16(data, idx), ChannelName = ReadAggString(data, idx + 2, SIZE_AGG_SET_CHANNEL - 2) });
				}
			}
			for (int i = 0; i < AGG_SET_MAIL_INFO_MAX_COUNT; i++)
			{
				// Mail slots use the shared SIZE_MAL size and OFFSET_MAL_ field positions. A slot
				// is skipped when its first two bytes read -1.
				int idx = OFFSET_AGG_SET_MAIL_INFO + i * SIZE_MAL;
				if (BitConverter.ToInt16(data, idx) != -1)
				{
					// The content length is the Int16 just before the content field, and the
					// content runs to the end of the slot. The text is always read at full field
					// width whatever that length says.
					info.MailList.Add(new AggSetMailInfo
					{
						MailNo = BitConverter.ToInt16(data, idx + OFFSET_MAL_MAIL_NUM),
						MailNoticeTime = BitConverter.ToInt16(data, idx + OFFSET_MAL_NOTICE_TIME),
						MailName = ReadAggString(data, idx + OFFSET_MAL_MAIL_NAME, OFFSET_MAL_SUBJECT - OFFSET_MAL_MAIL_NAME),
						MailSubject = ReadAggString(data, idx + OFFSET_MAL_SUBJECT, 90),
						MailContentSize = BitConverter.ToInt16(data, idx + OFFSET_MAL_MAIL_CONTENT - 2),
						MailContent = ReadAggString(data, idx + OFFSET_MAL_MAIL_CONTENT, SIZE_MAL - OFFSET_MAL_MAIL_CONTENT),
					});
				}
			}
			// ユーザ情報は実際の件数分だけ格納されている場合もあるため、データ長まで読む
			for (int idx = OFFSET_AGG_SET_PERSON_INFO; idx + SIZE_AGG_SET_PERSON <= data.Length; idx += SIZE_AGG_SET_PERSON)
			{
				// Person records are tested for a 4-byte -1 at their start, unlike the 2-byte test
				// of the other tables. The loop above stops once fewer than SIZE_AGG_SET_PERSON
				// bytes remain, so a trailing partial record is dropped: if records were 200 bytes
				// and 450 bytes followed OFFSET_AGG_SET_PERSON_INFO, two records would be read and
				// 50 bytes ignored.
				if (BitConverter.ToInt32(data, idx) != -1)
				{
					// The ID text is read as 9 bytes, the name as 90 and the ident field as 60,
					// each from its OFFSET_PER_ position within the record.
					info.PersonList.Add(new AggSetPersonInfo
					{
						PersonNo = BitConverter.ToInt32(data, idx + OFFSET_PER_ID_NUM),
						IdNo = ReadAggString(data, idx + OFFSET_PER_ID_NUM_DISP, 9),
						Name = ReadAggString(data, idx + OFFSET_PER_NAME, 90),
						Ident = ReadAggString(data, idx + OFFSET_PER_IDENT, 60),
					});
				}
			}
			return info;
		}

		/// <summary>
		/// 地区集約（ワンタッチ録音電話機・メニュー登録・通知グループ）を読み込む
		/// </summary>
		private AggCusInfo ReadAggCus(byte[] data)
		{
			// Fields are read at fixed offsets with mixed widths. The device value is Int32, the
			// two use flags are single bytes and the rest are Int16. The subject and mail content
			// lengths are the gap to the next field's offset.
			var info = new AggCusInfo
			{
				OneTouchRecDevice = BitConverter.ToInt32(data, OFFSET_AGG_CUS_ONETOUCH_REC_DEVICE),
				OneTouchRecSimpleChkMsg = BitConverter.ToInt16(data, OFFSET_AGG_CUS_ONETOUCH_REC_SIMCHKMSG),
				OneTouchRecSimpleMailNo = BitConverter.ToInt16(data, OFFSET_AGG_CUS_ONETOUCH_REC_SIMMAILNO),
				OneTouchRecMsgUse = data[OFFSET_AGG_CUS_ONETOUCH_REC_MSGUSE],
				OneTouchRecMailUse = data[OFFSET_AGG_CUS_ONETOUCH_REC_MAILUSER],
				OneTouchRecNoticeTime = BitConverter.ToInt16(data, OFFSET_AGG_CUS_ONETOUCH_NOTICE_TIME),
				OneTouchRecSubject = ReadAggString(data, OFFSET_AGG_CUS_ONETOUCH_REC_SUBJECT, OFFSET_AGG_CUS_ONETOUCH_REC_MAIL_CONTENT_SIZE - OFFSET_AGG_CUS_ONETOUCH_REC_SUBJECT),
				OneTouchRecMailContentSize = BitConverter.ToInt16(data, OFFSET_AGG_CUS_ONETOUCH_REC_MAIL_CONTENT_SIZE),
				OneTouchRecMailContent = ReadAggString(data, OFFSET_AGG_CUS_ONETOUCH_REC_MAIL_CONTENT, OFFSET_AGG_CUS_MANUAL_CHKMSG - OFFSET_AGG_CUS_ONETOUCH_REC_MAIL_CONTENT),
				ManualChkMsg = BitConverter.ToInt16(data, OFFSET_AGG_CUS_MANUAL_CHKMSG),
				ManualInfoMsg = BitConverter.ToInt16(data, OFFSET_AGG_CUS_MANUAL_INFOMSG),
				ManualMailNo = BitConverter.ToInt16(data, OFFSET_AGG_CUS_MANUAL_MAILNO),
				GroupList = new List<AggCusGroupInfo>(),
			};
			// The group table has no fixed count: every 2-byte value from
			// OFFSET_AGG_CUS_GROUP_INFO to the end of the data is read, and an odd final byte is
			// ignored.
			for (int idx = OFFSET_AGG_CUS_GROUP_INFO; idx + 2 <= data.Length; idx += 2)
			{
				// Entries of -1 are dropped, so the values 3, -1, 5 give a GroupList of [3, 5] and
				// slot positions are not kept.
				if (BitConverter.ToInt16(data, idx) != -1)
				{
					info.GroupList.Add(new AggCusGroupInfo { ManualGroupNo = BitConverter.ToInt16(data, idx) });
				}
			}
			return info;
		}

		#endregion
	}
}
