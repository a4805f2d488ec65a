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
using System.Runtime.InteropServices;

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
	}
}
