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
using TALSAZO.SysLib;
using System.Runtime.InteropServices;

namespace Common.Logic
{
	/// <summary>
	/// ファイル系ロジッククラス
	/// </summary>
	public partial class CFileLogic : IDisposable
	{
		/// <summary>
		/// 共通ヘッダ情報を扱う
		/// </summary>
		public static partial class HeaderInfo
		{
            /// <summary>
            /// 音声ヘッダ情報を読込む
            /// </summary>
            private static bool ReadSoundHeader(FileStream fs
				, out CWaveHeader.PRIVATE_FILE_HEADER_ARS stSh)
			{
				//共通ヘッダサイズ分のバッファ
				byte[] header = new byte[0x40];
				// Assigned before the try because the out parameter must be set on every return
				// path, including failures.
				stSh = new CWaveHeader.PRIVATE_FILE_HEADER_ARS();

				try
				{
					//ヘッダを取得する
					if (fs.Read(header, 0, 0x40) != 0x40)
					{
						CFileLogic.HeaderInfo.ErrorMessage = "音声ファイル情報が異常です。";
						return false;
					}

					//構造体に変換する
					GCHandle gch = GCHandle.Alloc(header, GCHandleType.Pinned);	//メモリにターゲットが存在することを確認させる
					// PRIVATE_FILE_HEADER_ARS has to marshal from at most 0x40 bytes, or the copy
					// reads past the buffer.
					stSh = (CWaveHeader.PRIVATE_FILE_HEADER_ARS)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(CWaveHeader.PRIVATE_FILE_HEADER_ARS));
                    gch.Free();
				}
				catch (Exception ex)
				{
					CFileLogic.HeaderInfo.ErrorMessage = "音声ヘッダ読込み時に例外が発生しました。" + ex.Message;
					return false;
				}

				return true;
			}

			/// <summary>
			/// 共通ヘッダ情報を読込む
			/// </summary>
			public static string Data { get; set; } = null;
			/// <summary>
			/// Holds the payload from the last successful CheckHeader or CheckSoundHeader call.
			/// Each call resets it, so it must be read before the next check runs.
			/// </summary>
			public static byte[] ByteData { get; set; } = new byte[0];

			/// <summary>
			/// バージョン管理
			/// </summary>
			static readonly byte[] VERSION = { 1, 0, 100, 0 };	//Ver1.0の最終評価版
			/// <summary>
			/// リザーブ
			/// </summary>
			static readonly byte[] RESERVE = Enumerable.Repeat((byte)0xff, 3).ToArray();
			/// <summary>
			/// 改行コード
			/// </summary>
			static readonly byte[] RETURN_CODE = { 0x0a };

			/// <summary>
			/// チャンク構造体
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			struct StChank
			{
				/// <summary>
				/// Four tag bytes followed by a 32-bit size, 8 bytes in all, sequential with no
				/// packing gaps.
				/// </summary>
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
				public byte[] Chank;
				public uint Size;
			}

			/// <summary>
			/// RIFF構造体
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			struct StRiff
			{
				/// <summary>
				/// Four format bytes, one header-type byte and three reserved bytes, 8 bytes in
				/// all.
				/// </summary>
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
				public byte[] Format;
				public byte HeaderType;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
				public byte[] Reserve;
			}

			/// <summary>
			/// 共通ヘッダ構造体
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			struct StShare
			{
				/// <summary>
				/// Sequential layout: 4+8+4+2+14 is 32 bytes, but uint alignment pads the total to
				/// 36 bytes. ReadShareHeader has to supply at least that much.
				/// </summary>
				public uint Identifier;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
				public byte[] CreateTime;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
				public byte[] Version;
				public ushort CheckSum;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
				public byte[] Reserve;
			}

			/// <summary>
			/// 音声データファイルの共通ヘッダのチェックを実施する
			/// </summary>
			/// <param name="sr,fs等">各ファイルに向けたオープンオブジェクト（各メソッド）</param>
			/// <param name="ident"></param>
			/// <param name="verCheck">バージョンチェックをする・しない</param>
            public static bool CheckHeader(FileStream fs, StreamReader sr, IdentFier ident, bool verCheck)
			{
				// Used for text data files: the DATA payload is read through sr and summed as
				// UTF-8.
				return CheckHeader(fs, sr, null, ident, verCheck);
			}

			public static bool CheckHeader(FileStream fs, BinaryReader br, IdentFier ident, bool verCheck)
			{
				// Used for binary data files: the DATA payload is read through br.
				return CheckHeader(fs, null, br, ident, verCheck);
			}

			public static bool CheckHeader(FileStream fs, StreamReader sr, BinaryReader br, IdentFier ident, bool verCheck)
			{
				StChank chank;
				StRiff riff = new StRiff();
				StShare share = new StShare();
				string chkStr;
                // Defaults to NO_HDR so that a file whose FMT chunk is not preceded by a RIFF
                // chunk is still checked against the common header.
                byte headerType = (byte)(int)HDRType.NO_HDR;
				HeaderInfo.Data = string.Empty;
				HeaderInfo.ByteData = new byte[0];

				// Chunks are handled in file order. RIFF sets the header type, FMT validates
				// against that type, and DATA ends the loop. Any other tag fails, and so does a
				// read failure before DATA is reached.
				do
				{
					if (!ReadChank(fs, out chank))
					{
						CFileLogic.HeaderInfo.ErrorMessage = "チャンク読込みに失敗しました。";
						return false;
					}
                    
					// Chunk tags are compared as strings after Function.BytesCopySuppressionff, so
					// the tag bytes go through that helper before being decoded as UTF-8.
					chkStr = Encoding.GetEncoding("UTF-8").GetString(Function.BytesCopySuppressionff(chank.Chank, 4));
					if (RIFF_STR == chkStr)
					{
						if (!ReadRiffInfo(fs, out riff))
						{
							CFileLogic.HeaderInfo.ErrorMessage = "RIFF情報読込みに失敗しました。";
							return false;
						}

                        // Both checkers accept only the SELROTEC_STR format inside RIFF, and any
                        // other format is rejected before the header type is used.
                        if (SELROTEC_STR != Encoding.GetEncoding("utf-8").GetString(Function.BytesCopySuppressionff(riff.Format, 4)))
                        {
                            CFileLogic.HeaderInfo.ErrorMessage = "フォーマットが異常です。";
                            return false;
                        }

                        headerType = riff.HeaderType;
					}
					else if (FMT_STR == chkStr)
					{
						// The common header is used only for header type NO_HDR. A PLAY_MSG file
						// returns false here without setting ErrorMessage, so the caller sees the
						// previous message; voice files go through CheckSoundHeader instead.
						if ((byte)HDRType.NO_HDR == headerType)
						{
							//
							// 共通ヘッダあり
							//
							if (!ReadShareHeader(fs, out share))
							{
								CFileLogic.HeaderInfo.ErrorMessage = "共通ヘッダ読込みに失敗しました。";
								return false;
							}

							if (share.Identifier != (uint)(int)ident)
							{
								CFileLogic.HeaderInfo.ErrorMessage = "識別子が確認できません。\n同一モデルのファイルを使用してください。";
								return false;
							}

							if (verCheck)
							{
								// Only major and minor are compared. A file is rejected when it is
								// newer than VERSION, and older files pass. For example, 1.1 or
								// 2.0 fails against 1.0, while 1.0.x and 0.9 pass.
								if (share.Version[0] > HeaderInfo.VERSION[0]
									|| (share.Version[0] == HeaderInfo.VERSION[0]
									&& share.Version[1] > HeaderInfo.VERSION[1]))
								{
									CFileLogic.HeaderInfo.ErrorMessage = "バージョンが対応していないファイルを指定しました。";
									return false;
								}
							}
						}
						else if ((byte)HDRType.PLAY_MSG == headerType)
						{
							return false;
						}
						else
						{
							CFileLogic.HeaderInfo.ErrorMessage = "ヘッダ種別が異常です。";
							return false;
						}
					}
					else if (DATA_STR == chkStr)
					{
						if (sr != null)
						{
							// Text files are summed over their UTF-8 re-encoding of the decoded
							// text. The size check therefore holds only when decoding and
							// re-encoding give back the same bytes as the file.
							HeaderInfo.Data = sr.ReadToEnd();
							HeaderInfo.ByteData = Encoding.GetEncoding("UTF-8").GetBytes(HeaderInfo.Data);
						}

						if (br != null)
						{
							// Reads fs.Length bytes from the current position, so the request is
							// larger than what remains after the chunk headers; ReadBytes returns
							// only what is left, and that count is then compared with the DATA
							// chunk size.
							HeaderInfo.ByteData = br.ReadBytes((int)fs.Length);
						}

						ushort sum = MakeSum(HeaderInfo.ByteData);

						// Both the DATA chunk size and the checksum from the common header must
						// match the payload. If no FMT chunk came before DATA, share keeps its
						// default zero checksum, so only a payload whose sum is zero gets past
						// this check.
						if (chank.Size != (uint)HeaderInfo.ByteData.Length
							|| share.CheckSum != sum)
						{
							CFileLogic.HeaderInfo.ErrorMessage = "ファイル情報が異常です。";
							return false;
						}
						break;
					}
					else
					{
						CFileLogic.HeaderInfo.ErrorMessage = "チャンク情報が異常です。";
						return false;
					}

				} while (true);

				return true;
			}

            public static bool CheckSoundHeader(FileStream fs, StreamReader sr, BinaryReader br, IdentFier ident, bool verCheck
                , out CWaveHeader.PRIVATE_FILE_HEADER_ARS stSh)
            {
                StChank chank;
                StRiff riff = new StRiff();
                string chkStr;
                // Starts as PLAY_MSG, so a voice file without a RIFF chunk is still read with the
                // voice header layout.
                byte headerType = (byte)(int)HDRType.PLAY_MSG;              //チェックはメッセージ指定

                stSh = new CWaveHeader.PRIVATE_FILE_HEADER_ARS();
                HeaderInfo.Data = string.Empty;
                HeaderInfo.ByteData = new byte[0];

                do
                {
                    if (!ReadChank(fs, out chank))
                    {
                        CFileLogic.HeaderInfo.ErrorMessage = "チャンク読込みに失敗しました。";
                        return false;
                    }

                    chkStr = Encoding.GetEncoding("UTF-8").GetString(Function.BytesCopySuppressionff(chank.Chank, 4));
                    if (RIFF_STR == chkStr)
                    {
                        if (!ReadRiffInfo(fs, out riff))
                        {
                            CFileLogic.HeaderInfo.ErrorMessage = "RIFF情報読込みに失敗しました。";
                            return false;
                        }
                        
                        if (SELROTEC_STR != Encoding.GetEncoding("utf-8").GetString(Function.BytesCopySuppressionff(riff.Format, 4)))
                        {
                            CFileLogic.HeaderInfo.ErrorMessage = "フォーマットが異常です。";
                            return false;
                        }

                        headerType = riff.HeaderType;
                    }
                    else if (FMT_STR == chkStr)
                    {
                        if ((byte)HDRType.NO_HDR == headerType)
                        {
                            // Data files with a common header are not accepted here, and this
                            // return leaves ErrorMessage unchanged.
                            return false;
                        }
                        else if ((byte)HDRType.PLAY_MSG == headerType)
                        {
                            if (!ReadSoundHeader(fs, out stSh))
                            {
                                CFileLogic.HeaderInfo.ErrorMessage = "音声ヘッダ読込みに失敗しました。";
                                return false;
                            }

                            if (stSh.Identifier != (uint)(int)ident)
                            {
                                CFileLogic.HeaderInfo.ErrorMessage = "識別子が確認できません。\n同一モデルのファイルを使用してください。";
                                return false;
                            }

                            if (verCheck)
                            {
                                if (stSh.Version[0] > HeaderInfo.VERSION[0]
                                    || (stSh.Version[0] == HeaderInfo.VERSION[0]
                                    && stSh.Version[1] > HeaderInfo.VERSION[1]))
                                {
                                    CFileLogic.HeaderInfo.ErrorMessage = "バージョンが対応していないファイルを指定しました。";
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            CFileLogic.HeaderInfo.ErrorMessage = "ヘッダ種別が異常です。";
                            return false;
                        }
                    }
                    else if (DATA_STR == chkStr)
                    {
                        // Takes the payload length from the voice header rather than from the
                        // chunk size, and no checksum is verified. Both br and sr are
                        // dereferenced, so this path needs non-null readers.
                        HeaderInfo.ByteData = br.ReadBytes(stSh.GetDataSize());
                        // ReadToEnd reads whatever the StreamReader can still get from its own
                        // underlying stream after the binary read.
                        HeaderInfo.Data = sr.ReadToEnd();
                        break;
                    }
                    else
                    {
                        CFileLogic.HeaderInfo.ErrorMessage = "チャンク情報が異常です。";
                        return false;
                    }

                } while (true);

                return true;
            }

            /// <summary>
            /// 共通ヘッダのチェックを実施する
            /// </summary>
            /// <param name="header"></param>
            /// <param name="size"></param>
            /// <param name="sum"></param>
            /// <param name="ident">識別子</param>
            /// <param name="verCheck">バージョンチェックをする・しない</param>
            public static bool CheckHeader(byte[] header, uint size, ushort sum, IdentFier ident, bool verCheck)
			{
				// The caller must pass exactly the 0x40-byte common header; any other length is
				// reported as invalid file information.
				if (header.Length != 0x40)
				{
					CFileLogic.HeaderInfo.ErrorMessage = "ファイル情報が異常です。";
					return false;
				}

				// バージョン取得
				byte[] strVer = header.Where((byte elm, int index) => { return (0x10 <= index && index < 0x14); }).ToArray();
				// This layout differs from StShare: size is at 0x14 and a 16-bit identifier at
				// 0x18, both read with BitConverter in machine byte order.
				uint sizeTmp = BitConverter.ToUInt32(header, 0x14);
				ushort identTmp = BitConverter.ToUInt16(header, 0x18);
				ushort sumTmp = BitConverter.ToUInt16(header, SUM_OFFSET);
				
                // Only the low 16 bits of the identifier are stored here, so the IdentFier value
                // has to fit in a ushort to ever match.
                if (identTmp != (int)ident)	//別形式モデルファイルを読込むことを禁止する
				{
					CFileLogic.HeaderInfo.ErrorMessage = "識別子報が確認できません。\n同一モデルのファイルを使用してください。";
					return false;
				}

				if (verCheck)
				{
					if (strVer[0] > VERSION[0]
						|| (strVer[0] == VERSION[0]
						&& strVer[1] > VERSION[1]))
					{
						CFileLogic.HeaderInfo.ErrorMessage = "バージョンが対応していないファイルを指定しました。";
						return false;
					}
				}

				// Size and checksum are checked last, after identifier and version, so a file from
				// another model is reported as a model mismatch rather than as corrupt.
				if (sizeTmp != size || sumTmp != sum)
				{
					CFileLogic.HeaderInfo.ErrorMessage = "ファイル情報が異常です。";
					return false;
				}

				return true;
			}
		}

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
