/*
 * Turns stored settings files into in-memory table rows. The binary readers (remote-control block,
 * main-unit reg/cnf blocks, person records) each walk one byte buffer with a running cursor. Each
 * field read advances the cursor by that field's width, and padding gaps are skipped so later
 * fields land at their fixed positions. The text readers take numbered num/val pairs one at a
 * time. They map each number to a section and key in TAB_SETTING, or to a line and item in
 * TAB_LINE. ReadRemocon clears its list and adds one corrected record; every other reader only
 * appends, so a caller wanting fresh results must clear the list first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Database;
using Common.Database.Entities;

namespace Common.Logic
{
	/// <summary>
	/// ファイルにデータを書き込むロジック
	/// </summary>
	public partial class CFileLogic : IDisposable
	{
		/// <summary>
		/// REMOCON_info.datの読み込み
		/// </summary>
		private void ReadRemocon(
			ref List<TAB_REMOCON> tab, byte[] byteTemp)
		{
			// dataNo is the read cursor. Each single-byte read post-increments it, and each wider
			// read is followed by an explicit advance, so the next field is read from the correct
			// position.
			int dataNo = 0;

			// These widths are 1, 2 and 4 bytes. They are used both to advance past a numeric read
			// and to skip padding measured in those units.
			int SizeOfUInt8 = sizeof(byte);
			int SizeOfUInt16 = sizeof(ushort);
			int SizeOfUInt32 = sizeof(uint);

			// The first two flags each sit in a 52-byte slot: one value byte plus 51 filler bytes.
			// So RemoconUse is at 0, DoAuth at 52, and RemoconId1 starts at 104.
			int offset_dumchar = 51;
			int offset_agg_res_noti_mailnum = OFFSET_AGG_RES_NOTI_MAIL_NUM;
			// Two three-byte mode groups are each followed by 53 filler bytes, making a 56-byte
			// slot per group.
			int dumint = 53;

			// Clearing first means the list ends up holding exactly this one record. That differs
			// from the other readers, which append to whatever the caller passed.
			tab.Clear();
			TAB_REMOCON record = new TAB_REMOCON();

			// IP問い合わせ機能使用
			record.RemoconUse = byteTemp[dataNo++];
			dataNo += offset_dumchar;

			// リモコン認証機能あり
			record.DoAuth = byteTemp[dataNo++];
			dataNo += offset_dumchar;

			//*****

			// リモコンID1
			record.RemoconId1 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			// Each ID field is 8 bytes wide and the cursor moves by 8 whatever the decoded
			// string's length. Only the trim further down limits the ID to 6 characters.
			dataNo += 8;

			// リモコン名称1
			record.RemoconName1 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			// Each name field is OFFSET_AGG_RES_NOTI_RES_PERSON bytes wide and decoded as UTF-8.
			// Each ID/name pair therefore spans 8 plus that constant, and the ten pairs are
			// interleaved ID then name.
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID2
			record.RemoconId2 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称2
			record.RemoconName2 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID3
			record.RemoconId3 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称3
			record.RemoconName3 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID4
			record.RemoconId4 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称4
			record.RemoconName4 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID5
			record.RemoconId5 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称5
			record.RemoconName5 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID6
			record.RemoconId6 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称6
			record.RemoconName6 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID7
			record.RemoconId7 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称7
			record.RemoconName7 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID8
			record.RemoconId8 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称8
			record.RemoconName8 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID9
			record.RemoconId9 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称9
			record.RemoconName9 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			// リモコンID10
			record.RemoconId10 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 8, Convert.ToByte(0xFF)));
			dataNo += 8;

			// リモコン名称10
			record.RemoconName10 = System.Text.Encoding.UTF8.GetString(ReplaceBinaly(byteTemp, dataNo, OFFSET_AGG_RES_NOTI_RES_PERSON, Convert.ToByte(0xFF)));
			dataNo += OFFSET_AGG_RES_NOTI_RES_PERSON;

			//*****

			// 認証番号桁数
			record.AuthCallNumDigits = byteTemp[dataNo++];
			// The digit-count byte plus 3 padding bytes fill a 4-byte slot before the first
			// authentication number.
			dataNo += SizeOfUInt8 * 3;

			// 認証番号1
			record.AuthCallNum1 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			// Each of the ten authentication numbers takes a 22-byte field, decoded as ASCII. The
			// strings are later cut to 20 characters.
			dataNo += 22;

			// 認証番号2
			record.AuthCallNum2 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号3
			record.AuthCallNum3 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号4
			record.AuthCallNum4 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号5
			record.AuthCallNum5 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号6
			record.AuthCallNum6 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号7
			record.AuthCallNum7 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号8
			record.AuthCallNum8 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号9
			record.AuthCallNum9 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			// 認証番号10
			record.AuthCallNum10 = System.Text.Encoding.ASCII.GetString(ReplaceBinaly(byteTemp, dataNo, 22, Convert.ToByte(0xFF)));
			dataNo += 22;

			//*****

			// リモコン運用指示
			record.RemoconMode = byteTemp[dataNo++];

			// リモコン指示方法
			record.RemoconMethod = byteTemp[dataNo++];

			// リモコン停止方法
			record.RemoconStopMethod = byteTemp[dataNo++];
			// Mode, method and stop method are three consecutive bytes; the 53-byte skip completes
			// their 56-byte slot.
			dataNo += dumint;

			// ショートリモコンワンタッチ切り出し番号
			record.ShortRemoconOnetouchNum = byteTemp[dataNo++];

			// ショートリモコンガイダンス番号
			record.ShortRemoconGuidanceNum = byteTemp[dataNo++];

			// ショートリモコン使用停止
			record.ShortRemoconUseStop = byteTemp[dataNo++];
			// Same 3 + 53 layout as the previous group, for the short-remote settings.
			dataNo += dumint;

			//*****

			// 電話機の種類
			record.LineType = byteTemp[dataNo++];

			// 回線の呼出回数
			record.BellCount = byteTemp[dataNo++];

			// 回線断線アラーム
			record.LineDisconnectAlarm = byteTemp[dataNo++];

			// Three single bytes plus 5 padding bytes make an 8-byte group before the 16-bit bell
			// timings start.
			dataNo += SizeOfUInt8 * 5;

			// 呼出音パルス　ON時間
			record.BellOnMs = BitConverter.ToUInt16(byteTemp, dataNo);
			// BitConverter reads in the machine's byte order, so the file is decoded as whatever
			// order this process runs with.
			dataNo += SizeOfUInt16;

			// 呼出音パルス　OFF時間
			record.BellOffMs = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;

			// 呼出音パルス　休み時間
			record.BellNoneMs = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;

			// A whole 16-bit slot after the three bell timings is skipped without being read.
			dataNo += SizeOfUInt16;

			// 電話機へのパラレル接続検出
			record.ParallelPhoneDetect = byteTemp[dataNo++];
			// The detection flag and 3 padding bytes fill a 4-byte slot ahead of the 16-bit delay.
			dataNo += SizeOfUInt8 * 3;


			// パラレル電話検出時間
			record.ParallelPhoneDetectDelayMs = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;


			// ダイヤル送出中検出機能の有効/無効
			record.DialActiveGuardEnable = byteTemp[dataNo++];

			// 話中音判定連続回数
			record.BusyToneJudgeCount = byteTemp[dataNo++];
			// After the two single-byte fields, the skip uses the class constant rather than a
			// local size. This places the cursor at the 32-bit timeout values.
			dataNo += offset_agg_res_noti_mailnum;


			// 操作時間タイムアウト[msec]
			record.OperationTimeoutMs = BitConverter.ToUInt32(byteTemp, dataNo);
			dataNo += SizeOfUInt32;

			// DTMF送出間隔[msec]
			record.DtmfIntervalMs = BitConverter.ToUInt32(byteTemp, dataNo);
			dataNo += SizeOfUInt32;

			// 操作可能回数
			record.OperableCount = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;

			// A 16-bit slot after OperableCount is skipped unread, so the 1-byte detection method
			// starts after it.
			dataNo += SizeOfUInt16;

			//話中音検出方式
			record.BusyToneDetectMethod = byteTemp[dataNo++];
			// One value byte plus 3 padding bytes before the 16-bit frequency.
			dataNo += SizeOfUInt8 * 3;


			// 話中音検出設定周波数
			record.BusyToneDetectHz = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;

			// Another unread 16-bit slot follows the frequency.
			dataNo += SizeOfUInt16;


			// オンフック検出設定
			record.OnHookDetectReverse = byteTemp[dataNo++];

			// オンフック検出放棄音設定
			record.OnHookDetectBusyTone = byteTemp[dataNo++];

			// オンフック検出CPC設定
			record.OnHookDetectCpc = byteTemp[dataNo++];

			// Three on-hook flags plus one padding byte complete a 4-byte group before the 16-bit
			// CPC time.
			dataNo += SizeOfUInt8;


			// オンフック検出CPC時間
			record.CpcDetectMs = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;

			// オンフック検出放棄音有りのタイマ
			record.BusyToneOnDetectDelayMs = byteTemp[dataNo++];

			// オンフック検出放棄音なしのタイマ
			record.BusyToneOffDetectDelayMs = byteTemp[dataNo++];

			// エコー除去機能設定
			record.EchoCancelEnable = byteTemp[dataNo++];

			// 回線へのLINE OUT機能設定
			record.LineOutVolumeGain = byteTemp[dataNo++];

			// Four single-byte settings are followed by a 2-byte gap before the next 16-bit
			// timing.
			dataNo += SizeOfUInt16;


			// オンフック検出時間
			record.OnHookDetectDelayMs = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;


			// 着信極性切替検出[msec]
			record.VoltageLevelFixMs = BitConverter.ToUInt16(byteTemp, dataNo);
			dataNo += SizeOfUInt16;


			// 着信極性再切替検出[msec]
			record.VoltageLevelRefixMs = BitConverter.ToUInt16(byteTemp, dataNo);
			// The bell polarity byte is the last field read. Any bytes past it in the buffer are
			// ignored.
			dataNo += SizeOfUInt16;

			// ベル検出極性判定
			record.BellDetectPolarityJudge = byteTemp[dataNo++];


			// 型番とリモコン名称の批正
			if (record.RemoconId1.Length > 6) record.RemoconId1 = record.RemoconId1.Substring(0, 6);
			// The IDs are trimmed to 6 characters after decoding. For example, an 8-character
			// decoded ID keeps only its first 6 characters.
			if (record.RemoconId2.Length > 6) record.RemoconId2 = record.RemoconId2.Substring(0, 6);
			if (record.RemoconId3.Length > 6) record.RemoconId3 = record.RemoconId3.Substring(0, 6);
			if (record.RemoconId4.Length > 6) record.RemoconId4 = record.RemoconId4.Substring(0, 6);
			if (record.RemoconId5.Length > 6) record.RemoconId5 = record.RemoconId5.Substring(0, 6);
			if (record.RemoconId6.Length > 6) record.RemoconId6 = record.RemoconId6.Substring(0, 6);
			if (record.RemoconId7.Length > 6) record.RemoconId7 = record.RemoconId7.Substring(0, 6);
			if (record.RemoconId8.Length > 6) record.RemoconId8 = record.RemoconId8.Substring(0, 6);
			if (record.RemoconId9.Length > 6) record.RemoconId9 = record.RemoconId9.Substring(0, 6);
			if (record.RemoconId10.Length > 6) record.RemoconId10 = record.RemoconId10.Substring(0, 6);

			// Names are limited to 30 characters. This counts decoded UTF-8 characters, not bytes,
			// so a multi-byte name may be shorter than 30 and left untouched.
			if (record.RemoconName1.Length > 30) record.RemoconName1 = record.RemoconName1.Substring(0, 30);
			if (record.RemoconName2.Length > 30) record.RemoconName2 = record.RemoconName2.Substring(0, 30);
			if (record.RemoconName3.Length > 30) record.RemoconName3 = record.RemoconName3.Substring(0, 30);
			if (record.RemoconName4.Length > 30) record.RemoconName4 = record.RemoconName4.Substring(0, 30);
			if (record.RemoconName5.Length > 30) record.RemoconName5 = record.RemoconName5.Substring(0, 30);
			if (record.RemoconName6.Length > 30) record.RemoconName6 = record.RemoconName6.Substring(0, 30);
			if (record.RemoconName7.Length > 30) record.RemoconName7 = record.RemoconName7.Substring(0, 30);
			if (record.RemoconName8.Length > 30) record.RemoconName8 = record.RemoconName8.Substring(0, 30);
			if (record.RemoconName9.Length > 30) record.RemoconName9 = record.RemoconName9.Substring(0, 30);
			if (record.RemoconName10.Length > 30) record.RemoconName10 = record.RemoconName10.Substring(0, 30);

			// Authentication numbers are limited to 20 characters out of their 22-byte field.
			if (record.AuthCallNum1.Length > 20) record.AuthCallNum1 = record.AuthCallNum1.Substring(0, 20);
			if (record.AuthCallNum2.Length > 20) record.AuthCallNum2 = record.AuthCallNum2.Substring(0, 20);
			if (record.AuthCallNum3.Length > 20) record.AuthCallNum3 = record.AuthCallNum3.Substring(0, 20);
			if (record.AuthCallNum4.Length > 20) record.AuthCallNum4 = record.AuthCallNum4.Substring(0, 20);
			if (record.AuthCallNum5.Length > 20) record.AuthCallNum5 = record.AuthCallNum5.Substring(0, 20);
			if (record.AuthCallNum6.Length > 20) record.AuthCallNum6 = record.AuthCallNum6.Substring(0, 20);
			if (record.AuthCallNum7.Length > 20) record.AuthCallNum7 = record.AuthCallNum7.Substring(0, 20);
			if (record.AuthCallNum8.Length > 20) record.AuthCallNum8 = record.AuthCallNum8.Substring(0, 20);
			if (record.AuthCallNum9.Length > 20) record.AuthCallNum9 = record.AuthCallNum9.Substring(0, 20);
			if (record.AuthCallNum10.Length > 20) record.AuthCallNum10 = record.AuthCallNum10.Substring(0, 20);


			// 列挙体の定義外文字を回避
			if (!Enum.IsDefined(typeof(LocalData.RADIO_CHECK), record.RemoconUse)) record.RemoconUse = 0;
			// Each flag whose value is not a member of its enum gets a fixed fallback. Fallbacks
			// differ per field (0, 1, 2 or 4), so an out-of-set LineDisconnectAlarm becomes 1
			// while an out-of-set LineType becomes 0.
			if (!Enum.IsDefined(typeof(LocalData.DO_AUTH), record.DoAuth)) record.DoAuth = 0;
			if (!Enum.IsDefined(typeof(LocalData.VALID_DIGITS), record.AuthCallNumDigits)) record.AuthCallNumDigits = 0;
			if (!Enum.IsDefined(typeof(LocalData.REMOCON_MODE), record.RemoconMode)) record.RemoconMode = 0;
			if (!Enum.IsDefined(typeof(LocalData.REMOCON_METHOD), record.RemoconMethod)) record.RemoconMethod = 0;
			if (!Enum.IsDefined(typeof(LocalData.REMOCON_STOP_METHOD), record.RemoconStopMethod)) record.RemoconStopMethod = 0;
			if (!Enum.IsDefined(typeof(LocalData.RADIO_CHECK), record.ShortRemoconUseStop)) record.ShortRemoconUseStop = 0;
			if (!Enum.IsDefined(typeof(LocalData.REMOCON_LINE_TYPE), record.LineType)) record.LineType = 0;
			if (!Enum.IsDefined(typeof(LocalData.LINE_DISCONNECT_ALARM), record.LineDisconnectAlarm)) record.LineDisconnectAlarm = 1;
			// BellOnMs and BellOffMs are checked against the same BELL_MS enum but fall back to
			// different values, 100 and 700.
			if (!Enum.IsDefined(typeof(LocalData.BELL_MS), record.BellOnMs)) record.BellOnMs = 100;
			if (!Enum.IsDefined(typeof(LocalData.BELL_MS), record.BellOffMs)) record.BellOffMs = 700;
			if (!Enum.IsDefined(typeof(LocalData.BELL_NONE_SEC), record.BellNoneMs)) record.BellNoneMs = 3000;
			if (!Enum.IsDefined(typeof(LocalData.DETECT_PARATEL), record.ParallelPhoneDetect)) record.ParallelPhoneDetect = 0;
			// The parallel-phone delay and the on-hook delay share the DETECT_DELAY set, and both
			// fall back to 1000.
			if (!Enum.IsDefined(typeof(LocalData.DETECT_DELAY), record.ParallelPhoneDetectDelayMs)) record.ParallelPhoneDetectDelayMs = 1000;
			if (!Enum.IsDefined(typeof(LocalData.RADIO_CHECK), record.DialActiveGuardEnable)) record.DialActiveGuardEnable = 0;
			if (!Enum.IsDefined(typeof(LocalData.BUSY_TONE_JUDGE), record.BusyToneJudgeCount)) record.BusyToneJudgeCount = 4;
			if (!Enum.IsDefined(typeof(LocalData.BUSY_TONE_DETECT), record.BusyToneDetectMethod)) record.BusyToneDetectMethod = 0;
			if (!Enum.IsDefined(typeof(LocalData.DETECT_REVERSE), record.OnHookDetectReverse)) record.OnHookDetectReverse = 4;
			if (!Enum.IsDefined(typeof(LocalData.DETECT_BUSY_TONE), record.OnHookDetectBusyTone)) record.OnHookDetectBusyTone = 1;
			if (!Enum.IsDefined(typeof(LocalData.DETECT_CPC), record.OnHookDetectCpc)) record.OnHookDetectCpc = 2;
			if (!Enum.IsDefined(typeof(LocalData.RADIO_CHECK), record.EchoCancelEnable)) record.EchoCancelEnable = 1;
			if (!Enum.IsDefined(typeof(LocalData.VOLUME_GAIN), record.LineOutVolumeGain)) record.LineOutVolumeGain = 0;
			if (!Enum.IsDefined(typeof(LocalData.DETECT_DELAY), record.OnHookDetectDelayMs)) record.OnHookDetectDelayMs = 1000;

			// An undefined bell polarity value resets to 1.
			if (!Enum.IsDefined(typeof(LocalData.RADIO_CHECK), record.BellDetectPolarityJudge)) record.BellDetectPolarityJudge = 1;


			// 数値項目の定義外文字を回避
			if (record.ShortRemoconOnetouchNum < 1 || 60 < record.ShortRemoconOnetouchNum) record.ShortRemoconOnetouchNum = 1;
			// The numeric bounds are inclusive. For example, a BellCount of 0 or 31 becomes 1,
			// while 30 is kept.
			if (record.ShortRemoconGuidanceNum < 4 || 63 < record.ShortRemoconGuidanceNum) record.ShortRemoconGuidanceNum = 0;
			if (record.BellCount < 1 || 30 < record.BellCount) record.BellCount = 1;
			// Timeouts outside 10000–100000 reset to 30000, so a stored 5000 reads back as 30000.
			// The DTMF interval is likewise limited to 1000–10000 with a fallback of 5000.
			if (record.OperationTimeoutMs < 10000 || 100000 < record.OperationTimeoutMs) record.OperationTimeoutMs = 30000;
			if (record.DtmfIntervalMs < 1000 || 10000 < record.DtmfIntervalMs) record.DtmfIntervalMs = 5000;
			if (record.OperableCount < 1 || 10 < record.OperableCount) record.OperableCount = 3;
			if (record.BusyToneDetectHz < 300 || 600 < record.BusyToneDetectHz) record.BusyToneDetectHz = 400;
			if (record.CpcDetectMs < 0 || 1000 < record.CpcDetectMs) record.CpcDetectMs = 600;
			// Both busy-tone detection delays accept 6–200 and fall back to 60.
			if (record.BusyToneOnDetectDelayMs < 6 || 200 < record.BusyToneOnDetectDelayMs) record.BusyToneOnDetectDelayMs = 60;
			if (record.BusyToneOffDetectDelayMs < 6 || 200 < record.BusyToneOffDetectDelayMs) record.BusyToneOffDetectDelayMs = 60;
			// The polarity-switch time must lie in 2000–6000; anything else becomes 4000.
			if (record.VoltageLevelFixMs < 2000 || 6000 < record.VoltageLevelFixMs) record.VoltageLevelFixMs = 4000;
			// The re-switch time accepts 4000–60000, so a stored 3000 becomes 4000.
			if (record.VoltageLevelRefixMs < 4000 || 60000 < record.VoltageLevelRefixMs) record.VoltageLevelRefixMs = 4000;

			// 帯域幅項目を10Hz単位にする
			if ((record.BusyToneDetectHz % 10) != 0) record.BusyToneDetectHz = 400;
			// 再検出 1秒単位
			if ((record.VoltageLevelRefixMs % 1000) != 0) record.VoltageLevelRefixMs = 4000;

			// The record is added only after the range and step checks. For example, a
			// BusyToneDetectHz of 405 passes 300–600 but is not a multiple of 10, so it becomes
			// 400. A VoltageLevelRefixMs of 4500 is not a whole second, so it becomes 4000.
			tab.Add(record);
		}

		/// <summary>
		/// PC_Setting.datの読み込み
		/// </summary>
		private void ReadPcSetting(
			ref List<TAB_SETTING> tab, string num, string val)
		{

			// num is matched as a three-character string. Entries "001"–"003" become Base keys and
			// "004" adds nothing. "005" and any unmatched number fall through to
			// MailData/MailDataFix, so even an unexpected number adds a row.
			switch (num)
			{
				case "001":
					tab.Add(new TAB_SETTING()
					{
						Section = "Base",
						KeyName = "MachineName",
						KeyValue = val
					});
					break;
				case "002":
					tab.Add(new TAB_SETTING()
					{
						Section = "Base",
						KeyName = "DataCreateTime",
						KeyValue = val
					});
					break;
				case "003":
					tab.Add(new TAB_SETTING()
					{
						Section = "Base",
						KeyName = "DataName",
						KeyValue = val
					});
					break;
				case "004":
					break;
				case "005":
				default:
					tab.Add(new TAB_SETTING()
					{
						Section = "MailData",
						KeyName = "MailDataFix",
						KeyValue = val
					});
					break;
			}
		}

		/// <summary>
		/// Setting.datの読み込み
		/// </summary>
		private void ReadSetting(
			ref List<TAB_SETTING> tab, string num, string val)
		{
			// 番号はWriteSettingの書き込み順：READ_LIST_SETTINGの並びで、LanLoginPaawordだけが
			// 最後の113番に書かれる
			List<TAB_SETTING> order = READ_LIST_SETTING.Where(x => x.KeyName != "LanLoginPaaword")
				.Concat(READ_LIST_SETTING.Where(x => x.KeyName == "LanLoginPaaword")).ToList();
			// The order list is rebuilt on every call. int.Parse(num) - 1 turns "001" into index
			// 0. A number beyond the list's count throws ArgumentOutOfRangeException, and
			// non-digit text throws FormatException.
			TAB_SETTING item = order[int.Parse(num) - 1];

			// The section and key come from the template entry; only the value comes from the
			// file.
			tab.Add(new TAB_SETTING()
			{
				Section = item.Section,
				KeyName = item.KeyName,
				KeyValue = val
			});
		}

		/// <summary>
		/// Line.datの読み込み
		/// </summary>
		private void ReadLine(
			ref List<TAB_LINE> tab, string num, string val)
		{
			// 番号は回線番号2桁と項目番号2桁（WriteLineの書き込み順、01は回線番号そのもの）
			int lineNum = int.Parse(num.Substring(0, 2));
			// Rows are found by line number, so items for one line merge into a single TAB_LINE
			// whatever order they arrive in. The first item seen for a line creates its row.
			TAB_LINE record = tab.FirstOrDefault(x => x.LineNum == lineNum);
			if (record == null)
			{
				record = new TAB_LINE() { LineNum = lineNum };
				tab.Add(record);
			}

			switch (num.Substring(2, 2))
			{
				case "02": record.UseFlag = int.Parse(val); break;
				case "03": record.LineType = int.Parse(val); break;
				case "04": record.DtCheck = int.Parse(val); break;
				case "05": record.CallTime = int.Parse(val); break;
				case "06": record.BellCount = int.Parse(val); break;
				case "07": record.LineHoldTime = int.Parse(val); break;
				case "08": record.TkCheck = int.Parse(val); break;
				case "09": record.DisconnectCheck = int.Parse(val); break;
				case "10": record.PbxUse = int.Parse(val); break;
				case "11": record.TrunkCallNum = val; break;
				case "12": record.TrunkResponse = int.Parse(val); break;
				case "13": record.TrunkMfResponse = val; break;
				case "14": record.TrunkResponseTime = int.Parse(val); break;
				case "15": record.ExtResponse = int.Parse(val); break;
				case "16": record.ExtMfResponse = val; break;
				case "17": record.ExtResponseTime = int.Parse(val); break;
			}
		}

		/// <summary>
		/// Mu_reg.confの読み込み
		/// </summary>
		private void ReadMainUnitReg(
			ref List<TAB_SETTING> tab, byte[] byteTemp)
		{
			int dataNo = 0;

			// Here the widths are plain literals rather than sizeof expressions.
			int SizeOfUInt16;
			int SizeOfUInt32;

			SizeOfUInt32 = 4;
			SizeOfUInt16 = 2;

			// Skip(dataNo).ToArray() copies the buffer from the cursor to its end and passes that
			// to Function.BinaryToIp. The cursor then moves by 4, so each address occupies four
			// bytes.
			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "ipadr",
				KeyValue = Function.BinaryToIp(byteTemp.Skip(dataNo).ToArray())
			});
			dataNo += SizeOfUInt32;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "subnet",
				KeyValue = Function.BinaryToIp(byteTemp.Skip(dataNo).ToArray())
			});
			dataNo += SizeOfUInt32;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "gateway",
				KeyValue = Function.BinaryToIp(byteTemp.Skip(dataNo).ToArray())
			});
			dataNo += SizeOfUInt32;

			// The five ports and the serial rate are unsigned 16-bit values written out as decimal
			// text. The whole layout is 3 × 4 + 6 × 2 = 24 bytes.
			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "port_900ctl",
				KeyValue = BitConverter.ToUInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfUInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "port_800host",
				KeyValue = BitConverter.ToUInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfUInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "port_800ars",
				KeyValue = BitConverter.ToUInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfUInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "port_800onsei",
				KeyValue = BitConverter.ToUInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfUInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "port_800kanshi",
				KeyValue = BitConverter.ToUInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfUInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitReg",
				KeyName = "Fserial_rate",
				KeyValue = BitConverter.ToUInt16(byteTemp, dataNo).ToString()
			});
			// This final advance is not followed by another read.
			dataNo += SizeOfUInt16;
		}

		/// <summary>
		/// Mu_cnf.confの読み込み
		/// </summary>
		private void ReadMainUnitCnf(
			ref List<TAB_SETTING> tab, byte[] byteTemp)
		{
			// Eleven signed 16-bit fields come first (22 bytes), then ten single bytes, for 32
			// bytes in total.
			int dataNo = 0;

			int SizeOfInt16;

			SizeOfInt16 = 2;

			// ToInt16 is signed, so a stored 0xFFFF becomes "-1" rather than "65535".
			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "bpf_center",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "cpc_det_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "on_hook_det_delay_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "ptel_det_delay_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "lv_taiki_fixing_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "lv_reverse_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "bell_on_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "bell_off_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "bell_none_tm",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "tnkline_dt_off_delay",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "extline_dt_off_delay",
				KeyValue = BitConverter.ToInt16(byteTemp, dataNo).ToString()
			});
			dataNo += SizeOfInt16;

			// From here each setting is one byte, and the post-increment moves the cursor on to
			// the next.
			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "on_hook_det_st",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "busytone_det_mode",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "signal_det_on_delay",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "signal_det_off_delay",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "bus_det_decision_cnt",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "sig_det_ogm_monitor",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "kyokusei_jdg",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "dial_active_guard",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "line_out_volume_gain",
				KeyValue = byteTemp[dataNo++].ToString()
			});

			tab.Add(new TAB_SETTING()
			{
				Section = "MainUnitCnf",
				KeyName = "call_resp_st",
				KeyValue = byteTemp[dataNo++].ToString()
			});
		}

		/// <summary>
		/// PERSON_info.datの読み込み
		/// </summary>
		private void ReadPerson(
			ref List<TAB_PERSON> tab, byte[] byteTemp)
		{

			int i = 0;
			int dataNo = 0;
			int effectCnt = 0;

			// The buffer is treated as consecutive fixed records of SIZE_PER bytes, walked until
			// the cursor reaches the buffer's length.
			while (dataNo < byteTemp.Length)
			{
				// A leading Int32 of -1 (all four bytes 0xFF) marks an empty slot. No row is added
				// for it, but the cursor still moves to the next record.
				if (BitConverter.ToInt32(byteTemp, dataNo) != -1)
				{
					// Field positions are relative to the record start: display ID at +4 (9
					// bytes), name at +16 (90 bytes) and ident at +108 (60 bytes). The flags,
					// phone numbers, mail addresses and password sit at the class's OFFSET_PER
					// constants. All strings are decoded as UTF-8.
					tab.Add(new TAB_PERSON()
					{
						IdNum = BitConverter.ToInt32(byteTemp, dataNo),
						IdNumDisp = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + 4, 9, Convert.ToByte(0xFF))),
						Name = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + 16, 90, Convert.ToByte(0xFF))),
						Ident = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + 108, 60, Convert.ToByte(0xFF))),
						NoticeStop = byteTemp[dataNo + OFFSET_PER_NOTICE_STOP],
						Tel1Type = byteTemp[dataNo + OFFSET_PER_TEL1TYPE],
						Tel2Type = byteTemp[dataNo + OFFSET_PER_TEL2TYPE],
						TelNum1 = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + OFFSET_PER_TELNUM1, 20, Convert.ToByte(0xFF))),
						TelNum2 = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + OFFSET_PER_TELNUM2, 20, Convert.ToByte(0xFF))),
						Mail1 = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + OFFSET_PER_MAIL1, 128, Convert.ToByte(0xFF))),
						Mail2 = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + OFFSET_PER_MAIL2, 128, Convert.ToByte(0xFF))),
						WebPassword = System.Text.Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, dataNo + OFFSET_PER_WEBPASSWORD, 20, Convert.ToByte(0xFF)))
					});
					effectCnt++;
				}

				// Advancing by SIZE_PER regardless of content keeps each read aligned to a record
				// boundary.
				dataNo += SIZE_PER;
				i++;
			}

		}
	}
}
