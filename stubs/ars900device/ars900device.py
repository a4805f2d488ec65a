#!/usr/bin/env python3
"""ARS-900 device stand-in (stub).

The ARS-900 notification device can't be had here. This plain stand-in answers ARS_900PC as the
device would, over the two links the program uses:

  TCP  (Common.Tcp.CTcpLogic)  on ADDRESS:TCP_PORT (t_Setting Network.TcpPort; the code's
       default, LocalData.DEFAULT_PORT_NO, is 55100). Frames as CTcpLogic.MakeCommand builds
       them: 12-byte big-endian header (body length, 0/1 direction bytes, user id, reserved,
       packet id), replies carry 1/0 and a body of exactly the RES_SIZE_* the code expects,
       starting with a result word (0 = OK, else a code that CTcpLogic.ConvCodeToStr knows).
  FTP  (Common.Ftp.CFtpLogic)  on ADDRESS:21 (the code fixes the FTP port: "ftp://" + IpAdr),
       any account, serving the folder ROOT.

Start (one command; root is needed for port 21):
  python3 stubs/ars900device/ars900device.py [--address 127.0.0.1] [--tcp-port 55100]
          [--ftp-port 21] [--root /tmp/ars900device] [--call-seconds 2]
It prints "ready" once both ports listen and runs until killed.

State: standby (1); PC operation (10) between SoftOperationStart/End; a notice (5, then 17 for a
moment when it ends) started by ManualNotiInfo + GrpNumManual(...,0), OntNotiInfo + OntNotiTgNum,
or OntRecMailNotiInfoOnt (+ OntRecMailNotiContent) + OntNumOntRecMailNotiOnt, until it has called
everyone or EndCallAfterStop/ImmediateStop. Targets come from the settings files the PC uploads
(set/NOTICE, set/MAIL in the formats CFileLogic writes); a fresh ROOT is seeded with the factory
settings (set/SETTING), 3 persons, groups 1-2, one-touch 1 and mail 1 (set/NOTICE, set/MAIL), so
that the PC's device reads find every file they list (lst and SYUKEI start empty); set/MESSAGE
comes only from the PC. The stand-in has no telephone line: it plays the called party by the
number's last digit (1-4: answers and presses that digit, 0: answers without a choice, 5: answers
with a choice it can't tell, others: no answer, one call every --call-seconds). Mails are not sent
anywhere, only written to tklog/log/ars900mal.log. The notice client gets the unrequested reports
40201 (one per finished person) and 40202 (tally) until NotiMoniEnd.

Layouts the stand-in defines (big-endian like all TCP data):
  tally header, 92 bytes: the CFileLogic.OFFSET_AGG_RES_* words: status (LocalData.NOTICE_STATUS:
    1 notice, 2 complete), start, end (seconds since 1970, device clock, 0 = none), kind
    (LocalData.NOTICE_KIND: 1 one-touch, 5 manual, 7 one-touch recording), format (1 voice, 2 mail,
    bit-or), all, all done, answered, not answered, tel, tel done, tel answered, tel not answered,
    mail, mail sent, mail replies, limit, answers (a choice 1-4 or unknown), answer 1-4, unknown.
  person result, 36 bytes: id (int32, -1 = unused), group or one-touch number (int16), tel and
    mail results (LocalData.NOTICE_RESULT_SUMMARY: 1 not a target, 255 not yet or not reached,
    tel 0 no answer, 2 answered without a choice, 16 unknown choice, 17-20 choice 1-4, mail 3
    sent), answer (0 none, 1-4, 5 unknown), calls made, 2 reserved, call time, mail time, answer
    time (seconds since 1970), 12 reserved (0xff).
  40500 reply (3696) = result + header + 100 person results of block N (request body: N, int32).
  40202 report (84) = header without start and end (CNoticeLogic.AggDetailRcvRepInfo.ReadReport).
  40201 report (104) = result + person result + 64 reserved (0xff).
Files (the share header of CFileLogic.HeaderInfo.MakeHeader, IdentFier.Aggregate, then):
  set/NOTICE/ars900aggset.bin (little-endian like the PC's files): answer use (1) + 3 reserved,
    4 answer names (30 + 2 reserved each), 300 groups (number u16, members u16, name 88),
    60 one-touch (number, message 1, message 2, mail: u16 each, name 90, 2 reserved),
    82 channels (number u16, name 58), 50 mails (the ars900mal.bin record, content length u16 at
    154), 2000 persons (the first 168 bytes of the ars900per.bin record).
  set/NOTICE/ars900aggcustom.bin: the CFileLogic.OFFSET_AGG_CUS_* fields, 300 manual groups (u16).
  lst/<yyMMddHHmmss>/ars900aggset.bin, ars900aggcustom.bin, ars900aggrslt.bin (header + 2000
    person results, big-endian as above) for each ended notice; SYUKEI/ars900syu.bin is the last.
  tklog/log/ars900act.log (+ .01 after 2000 lines), ars900tel.log, ars900mal.log: "yyyy/MM/dd
    HH:mm:ss,message" lines in UTF-8, as CLogViewLogic reads them.
"""
import argparse, calendar, datetime, os, shutil, socket, socketserver, struct, sys, threading, time

PERSON_MAX, GROUP_MAX, ONT_MAX, BLOCK = 2000, 300, 60, 100
LOG_DIR = 'tklog/log'


# ---------------------------------------------------------------- files in the PC's formats
def share_header(body, now, ident):
    """The 64-byte header CFileLogic.HeaderInfo.MakeHeader puts before every data file (ident: IdentFier)."""
    share = struct.pack('<I6BH4sH14x', ident, now.year % 100, now.month, now.day, now.hour, now.minute,
                        now.second, now.microsecond // 1000, bytes([1, 0, 100, 0]), sum(body) & 0xffff)
    return (b'RIFF' + struct.pack('<I', 8) + b'TKC1' + bytes(4) + b'fmt ' + struct.pack('<I', 32) + share
            + b'data' + struct.pack('<I', len(body)))


def text(s, size):
    """UTF-8 text cut or padded with 0xff to size, as CFileLogic.BytesCopyPaddingff does."""
    b = s.encode('utf-8')[:size]
    return b + b'\xff' * (size - len(b))


# ars900aggcustom.bin up to the manual messages: no one-touch recording customisation (CFileLogic.OFFSET_AGG_CUS_*)
CUSTOM_HEAD = b'\0' * 4 + b'\xff' * 4 + bytes(2) + b'\0\0' + text('', 90) + b'\0\0' + text('', 1530)
# the manual messages and mail of a notice that is not manual: 0 (none), between the reserved words
NO_MANUAL = b'\xff\xff' + bytes(6) + b'\xff\xff'


def untext(b):
    return b.split(b'\xff')[0].split(b'\0')[0].decode('utf-8', 'replace')


def records(path, size):
    """Body records of a data file, or [] when the PC has not uploaded it."""
    try:
        with open(path, 'rb') as f:
            data = f.read()
    except OSError:
        return []
    data = data[64:] if data[:4] == b'RIFF' else data
    return [data[i:i + size] for i in range(0, len(data) - size + 1, size)]


def write_file(path, body, now, ident=4):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, 'wb') as f:
        f.write(share_header(body, now, ident) + body)


# The 113 values of a fresh device's ars900set.bin (the PC's shipped defaults, in CFileLogic.WriteSetting's order)
FACTORY_SET = ('1|2|1|0||2|1|1|1|1|1|3|5|0|0|0|0|0|0|0|0|0|0||0|0|80|10|0|1|9|0|0|1|2|3|0|0|1|回答1|75|0||0|2|回答2|76|0||'
               '0|3|回答3|77|0||0|4|回答4|78|0||||0||110|0||||25|0|1|||0|10|1|3|0|1|0|0|||||||||||||1|0|0|1|||||||||||0||00:00|')


def seed(root, now):
    """A fresh device holds its factory settings, three persons, groups 1-2, one-touch 1 and mail 1."""
    people = [(1, 'テスト一郎', '0312345671', 'ichiro@example.invalid'), (2, 'テスト二郎', '0312345672', ''),
              (3, 'テスト三郎', '0312345678', 'saburo@example.invalid')]
    per = b''.join(struct.pack('<i', i) + text(str(i), 9) + b'\xff' * 3 + text(n, 90) + b'\xff' * 2 + text('', 60)
                   + bytes([0]) + b'\xff' * 3 + bytes([0, 255, 0, 255]) + text(t, 20) + b'\xff' * 2 + text('', 20)
                   + b'\xff' * 2 + text(m, 128) + text('', 128) + text('', 20) for i, n, t, m in people)
    members = {1: [1, 2], 2: [2, 3]}
    gpe = b''
    for g in range(1, GROUP_MAX + 1):
        block = b''.join(struct.pack('<HHiHBB', s, g, i, i - 1, 0, 255) for s, i in enumerate(members.get(g, []), 1))
        gpe += block + b'\xff' * (12 * PERSON_MAX - len(block))
    ope = b''
    for o in range(1, ONT_MAX + 1):
        block = b''.join(struct.pack('<HHiHHBBH', s, o, i, i - 1, 1, 0, 0, 0xffff)
                         for s, i in enumerate(members[1] if o == 1 else [], 1))
        ope += block + b'\xff' * (16 * PERSON_MAX - len(block))
    ogr = struct.pack('<3H', 1, 1, 1) + b'\xff' * (8 * GROUP_MAX * ONT_MAX - 6)
    files = {
        'set/SETTING/ars900set.bin': ('[t_Setting]\n' + ''.join(f'{i:03}:{v}\n' for i, v in enumerate(FACTORY_SET.split('|'), 1))
                                      + '[EOF]\n').encode('utf-8'),
        'set/SETTING/ars900pcset.bin': f'[t_Setting]\n001:ARS-900\n002:{now:%Y/%m/%d %H:%M:%S}\n003:\n004:1\n005:0\n[EOF]\n'.encode(),
        'set/SETTING/ars900lin.bin': ('[t_Line]\n' + ''.join(f'{n:02}{k:02}:{v}\n' for n in range(1, 25) for k, v in
                                      enumerate([n, 1, 1, 0, 60, 10, 0, 0, 0, 0, '', 0, '', 0, 0, '', 0], 1)) + '[EOF]\n').encode(),
        'set/SETTING/ars900cnf.bin': struct.pack('<11H10B', 400, 600, 0, 1000, 4000, 4000, 100, 700, 3000, 0, 0, 0, 0, 60, 60, 4,
                                                 0, 0, 0, 0, 0),
        'set/NOTICE/ars900per.bin': per + b'\xff' * (496 * (PERSON_MAX - len(people))),
        'set/NOTICE/ars900pcper.bin': b''.join(struct.pack('<i', i) + text(n, 90) + b'\xff' * 2 + text('', 828) for i, n, t, m in people),
        'set/NOTICE/ars900grp.bin': struct.pack('<HHHH', 1, 0xffff, 2, 0xffff) + b'\xff' * 4 * (GROUP_MAX - 2),
        'set/NOTICE/ars900pcgrp.bin': b''.join(struct.pack('<H', g) + b'\xff\xff' + text(n, 90) + b'\xff\xff'
                                               for g, n in ((1, '第1グループ'), (2, '第2グループ'))),
        'set/NOTICE/ars900gpe.bin': gpe,
        'set/NOTICE/ars900ont.bin': struct.pack('<4H', 1, 1, 2, 1) + b'\xff' * 8 * (ONT_MAX - 1),
        'set/NOTICE/ars900pcont.bin': struct.pack('<H', 1) + b'\xff\xff' + text('ワンタッチ1', 90) + b'\xff\xff',
        'set/NOTICE/ars900ogr.bin': ogr,
        'set/NOTICE/ars900ope.bin': ope,
        'set/NOTICE/ars900opeall.bin': ope,
        'set/MAIL/ars900mal.bin': struct.pack('<HBB', 1, 0, 255) + text('緊急連絡', 60) + text('緊急連絡です', 90)
                                   + b'\xff\xff' + text('至急確認してください。', 1530) + b'\xff\xff',
    }
    for name, body in files.items():
        ident = 7 if name.endswith('cnf.bin') else {'SETTING': 0, 'NOTICE': 1, 'MAIL': 3}[name.split('/')[1]]
        write_file(os.path.join(root, name), body, now, ident)


# ---------------------------------------------------------------- the device
class Notice:
    def __init__(self, kind, limit, voice, mail, targets):
        self.kind, self.limit, self.voice, self.mail = kind, limit, voice, mail
        self.status, self.start, self.end, self.stopping = 0, None, None, False
        # person: [id, group, tel, mail, answer, calls, tel time, mail time, answer time, number, address]
        self.people = [[i, g, 1 if voice and t else 0, 1 if mail and m else 0, 0, 0, 0, 0, 0, t, m]
                       for i, g, t, m in targets]

    def counts(self):
        p = self.people
        tel = [x for x in p if x[2]]
        mail = [x for x in p if x[3]]
        done = [x for x in p if x[2] in (0, 3, 4) and x[3] in (0, 2)]
        ans = [x for x in p if x[2] == 3]
        return [len(p), len(done), len(ans), len(done) - len(ans), len(tel),
                len([x for x in tel if x[2] in (3, 4)]), len(ans), len([x for x in tel if x[2] == 4]),
                len(mail), len([x for x in mail if x[3] == 2]), 0, self.limit, len([x for x in ans if x[4]])] + \
               [len([x for x in ans if x[4] == n]) for n in (1, 2, 3, 4, 5)]

    def header(self, short=False):
        head = [2 if self.status else 1, self.start or 0, self.end or 0, {1: 1, 2: 7, 3: 5}[self.kind],
                (1 if self.voice else 0) | (2 if self.mail else 0)] + self.counts()
        if short:
            del head[1:3]
        return struct.pack(f'>{len(head)}i', *head)

    @staticmethod
    def person(x):
        tel = {0: 1, 3: 16 + x[4] % 5 if x[4] else 2, 4: 0}.get(x[2], 255)
        return struct.pack('>ih4BHIII', x[0], x[1], tel, {0: 1, 2: 3}.get(x[3], 255), x[4], x[5], 0xffff, *x[6:9]) + b'\xff' * 12


class Device:
    def __init__(self, root, call_seconds):
        self.root, self.call_seconds = root, call_seconds
        self.lock = threading.RLock()
        self.offset = 0.0                  # device clock minus this machine's clock (seconds)
        self.soft_owner = None
        self.pending = None                # notice being registered: dict
        self.notice = None                 # current or last notice
        self.running = False
        self.ending = False
        self.monitors = set()              # sessions that get 40201/40202
        self.add_open = False
        os.makedirs(os.path.join(root, LOG_DIR), exist_ok=True)
        if not os.path.exists(os.path.join(root, 'set/NOTICE/ars900per.bin')):
            seed(root, self.now())
            # no notice yet: empty histories, the aggregation settings of the seeded data
            for name in ('lst', 'SYUKEI'):
                os.makedirs(self.path(name))
            write_file(self.path('set/NOTICE/ars900aggset.bin'), self.aggset(), self.now())
            write_file(self.path('set/NOTICE/ars900aggcustom.bin'), CUSTOM_HEAD + NO_MANUAL + b'\xff' * 2 * GROUP_MAX, self.now())
        for name in ('ars900act.log', 'ars900act.log.01', 'ars900tel.log', 'ars900mal.log'):
            open(os.path.join(root, LOG_DIR, name), 'a').close()
        with open(self.path(LOG_DIR, 'ars900act.log'), encoding='utf-8') as f:
            self.act_lines = sum(1 for _ in f)
        self.file_time = self.now()
        self.log('装置起動')

    def path(self, *parts):
        return os.path.join(self.root, *parts)

    def now(self):
        return datetime.datetime.now().replace(microsecond=0) + datetime.timedelta(seconds=self.offset)

    def clock(self):
        return calendar.timegm(self.now().timetuple())

    def log(self, message, name='ars900act.log'):
        with self.lock:
            if name == 'ars900act.log':
                if self.act_lines >= 2000:
                    os.replace(self.path(LOG_DIR, name), self.path(LOG_DIR, name + '.01'))
                    self.act_lines = 0
                self.act_lines += 1
            with open(self.path(LOG_DIR, name), 'a', encoding='utf-8') as f:
                f.write(f'{self.now():%Y/%m/%d %H:%M:%S},{message}\n')

    def state(self):
        if self.running:
            return 17 if self.ending else 5, self.notice.kind
        return (10 if self.soft_owner else 1), 0

    # -- targets from the uploaded settings
    def persons(self):
        out = {}
        for r in records(self.path('set/NOTICE/ars900per.bin'), 496):
            pid = struct.unpack_from('<i', r)[0]
            if pid != -1 and r[168] == 0:
                out[pid] = (untext(r[176:196]) or untext(r[198:218]), untext(r[220:348]) or untext(r[348:476]))
        return out

    def members(self, path, size, keys):
        """Person ids of groups (gpe) or one-touch numbers (ope): {key: [id, ...]}."""
        recs = records(self.path(path), size)
        return {k: [struct.unpack_from('<i', r, 4)[0] for r in recs[(k - 1) * PERSON_MAX:k * PERSON_MAX]
                    if r[:2] != b'\xff\xff'] for k in keys}

    def targets(self, pairs):
        per, out, seen = self.persons(), [], set()
        for key, ids in pairs:
            for pid in ids:
                if pid in per and pid not in seen:
                    seen.add(pid)
                    out.append((pid, key) + per[pid])
        return out

    def aggset(self):
        per = records(self.path('set/NOTICE/ars900per.bin'), 496)
        # answer use and names: lines 032 (AnsCheckUse) and 040, 046, 052, 058 (Ans1-4AnsName) of ars900set.bin
        try:
            with open(self.path('set/SETTING/ars900set.bin'), 'rb') as f:
                conf = dict(line.split(':', 1) for line in f.read()[64:].decode('utf-8').split('\n') if line[:3].isdigit())
        except OSError:
            conf = {}
        body = bytes([int(conf.get('032') or 0), 255, 255, 255]) + b''.join(text(conf.get(n, ''), 30) + b'\xff\xff'
                                                                             for n in ('040', '046', '052', '058'))
        pcgrp = records(self.path('set/NOTICE/ars900pcgrp.bin'), 96)[:GROUP_MAX]
        count = self.members('set/NOTICE/ars900gpe.bin', 12, [struct.unpack_from('<H', r)[0] for r in pcgrp])
        grp = [struct.pack('<HH', g, len(count[g])) + r[4:92] for g, r in zip(count, pcgrp)]
        body += b''.join(grp) + b'\xff' * 92 * (GROUP_MAX - len(grp))
        names = {struct.unpack_from('<H', r)[0]: r[4:94] for r in records(self.path('set/NOTICE/ars900pcont.bin'), 96)}
        ont = [r + names.get(struct.unpack_from('<H', r)[0], b'\xff' * 90) + b'\xff\xff'
               for r in records(self.path('set/NOTICE/ars900ont.bin'), 8) if r[:2] != b'\xff\xff'][:ONT_MAX]
        body += b''.join(ont) + b'\xff' * 100 * (ONT_MAX - len(ont))
        ch = [r[:2] + r[8:66] for r in records(self.path('set/MESSAGE/ars900msg.bin'), 128)][:82]
        body += b''.join(ch) + b'\xff' * 60 * (82 - len(ch))
        mal = [r[:154] + struct.pack('<H', len(r[156:1686].split(b'\xff')[0])) + r[156:]
               for r in records(self.path('set/MAIL/ars900mal.bin'), 1688)][:50]
        body += b''.join(mal) + b'\xff' * 1688 * (50 - len(mal))
        pers = [r[:168] for r in per if r[:4] != b'\xff' * 4][:PERSON_MAX]
        return body + b''.join(pers) + b'\xff' * 168 * (PERSON_MAX - len(pers))

    def start(self, session, kind, limit, voice, mail, pairs, custom):
        """Begins a notice; caller holds the lock."""
        n = Notice(kind, limit, voice, mail, self.targets(pairs))
        if len(n.people) > PERSON_MAX:
            return 1019
        n.start = self.clock()
        now = self.now()
        write_file(self.path('set/NOTICE/ars900aggset.bin'), self.aggset(), now)
        write_file(self.path('set/NOTICE/ars900aggcustom.bin'), custom, now)
        self.file_time, self.notice, self.running, self.ending = now, n, True, False
        self.soft_owner, self.pending, self.add_open = None, None, False
        self.monitors.add(session)
        self.log(f'通知開始(種別{kind} 対象{len(n.people)}人)')
        threading.Thread(target=self.run, args=(n,), daemon=True).start()
        return 0

    def add(self, pairs):
        n = self.notice
        known = {x[0] for x in n.people}
        extra = Notice(n.kind, 0, n.voice, n.mail, [t for t in self.targets(pairs) if t[0] not in known])
        n.people += extra.people
        self.report()

    def run(self, n):
        with self.lock:
            self.report()
        while True:
            with self.lock:
                if n.status or not self.running:
                    return
                for x in n.people:
                    if x[3] == 1:
                        x[3], x[7] = 2, self.clock()
                        self.log(f'{x[10]},メール送信', 'ars900mal.log')
                        self.report(x)
                x = next((x for x in n.people if x[2] == 1), None)
                if x is None or (n.limit and n.counts()[2] >= n.limit):
                    self.finish(n, 2 if n.stopping else 1)
                    return
                x[2], x[5], x[6] = 2, x[5] + 1, self.clock()
            time.sleep(self.call_seconds)
            with self.lock:
                if x[2] != 2:
                    continue
                digit = x[9][-1:]
                if digit in ('0', '1', '2', '3', '4', '5'):
                    x[2], x[4], x[8] = 3, int(digit), self.clock()
                else:
                    x[2] = 4
                self.log(f'{x[9]},{"応答" if x[2] == 3 else "不応答"}', 'ars900tel.log')
                self.report(x)

    def finish(self, n, status):
        """Ends the notice (1 completed, 2 stopped) and keeps its history; caller holds the lock."""
        for x in n.people:
            x[2] = 5 if x[2] in (1, 2) else x[2]
            x[3] = 5 if x[3] == 1 else x[3]
        n.status, n.end, self.ending = status, self.clock(), True
        stamp = (datetime.datetime(1970, 1, 1) + datetime.timedelta(seconds=n.start)).strftime('%y%m%d%H%M%S')
        rslt = n.header() + b''.join(Notice.person(x) for x in n.people) + b'\xff' * 36 * (PERSON_MAX - len(n.people))
        now = self.now()
        for name in ('ars900aggset.bin', 'ars900aggcustom.bin'):
            os.makedirs(self.path('lst', stamp), exist_ok=True)
            shutil.copy(self.path('set/NOTICE', name), self.path('lst', stamp, name))
        write_file(self.path('lst', stamp, 'ars900aggrslt.bin'), rslt, now)
        write_file(self.path('SYUKEI/ars900syu.bin'), rslt, now)
        self.file_time = now
        self.log(f'通知{"完了" if status == 1 else "停止"}')
        self.report()
        threading.Timer(self.call_seconds, self.standby, args=(n,)).start()

    def standby(self, n):
        with self.lock:
            if self.notice is n:
                self.running = self.ending = False

    def report(self, person=None):
        """Unrequested reports to the notice client(s); caller holds the lock."""
        n = self.notice
        for s in list(self.monitors):
            if person is not None:
                s.send(40201, struct.pack('>i', 0) + Notice.person(person) + b'\xff' * 64)
            s.send(40202, n.header(short=True))


# ---------------------------------------------------------------- TCP
SIZES = {10102: 24, 10103: 0, 10201: 0, 10202: 0, 10204: 0, 10205: 4, 10401: 4, 10403: 0, 20500: 0,
         20601: 4, 20602: 4, 30101: 4, 30102: 4, 30201: 8, 30202: 4, 30511: 4, 30503: 1624, 30521: 4,
         30601: 0, 30602: 4, 30701: 0, 30702: 0, 30704: 0, 40500: 4, 50000: 24, 50001: 128, 50002: 0,
         50010: 4, 60000: 0, 60010: 0}
MSG_BYTES_PER_SEC = [16000, 32000, 44100, 64000, 88200, 8000, 16000, 22050, 32000, 44100, 8000]


class TcpSession(socketserver.BaseRequestHandler):
    def setup(self):
        self.dev, self.logged_in, self.uid, self.send_lock = self.server.dev, False, 0, threading.Lock()

    def send(self, pid, body):
        with self.send_lock:
            try:
                self.request.sendall(struct.pack('>IBBBBI', len(body), 1, 0, self.uid, 0, pid) + body)
            except OSError:
                pass

    def recv(self, size):
        data = b''
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                raise EOFError
            data += chunk
        return data

    def handle(self):
        try:
            while True:
                length, _src, _dst, self.uid, _r, pid = struct.unpack('>IBBBBI', self.recv(12))
                if length > 65536:
                    self.send(pid, struct.pack('>i', 1200))
                    return
                body = self.recv(length)
                with self.dev.lock:
                    reply = self.answer(pid, body)
                    self.send(pid, reply if isinstance(reply, bytes) else struct.pack('>i', reply))
        except (EOFError, OSError):
            pass
        finally:
            with self.dev.lock:
                self.dev.monitors.discard(self)
                if self.dev.soft_owner is self:
                    self.dev.soft_owner = None

    def answer(self, pid, body):
        """The reply body, or a non-zero result code; called under the device lock."""
        dev = self.dev
        if pid not in SIZES:
            return 1201
        if len(body) != SIZES[pid]:
            return 1200
        if pid == 10102:
            self.logged_in = True
            dev.log(f'ログイン(ユーザ{self.uid})')
            return 0
        if not self.logged_in:
            return 1001
        ok = struct.pack('>i', 0)
        word = struct.unpack('>i', body[:4])[0] if len(body) >= 4 else 0
        short = struct.unpack('>h', body[:2])[0] if len(body) >= 2 else 0
        busy = dev.soft_owner not in (None, self)
        if pid == 10103:
            self.logged_in = False
            if dev.soft_owner is self:
                dev.soft_owner = None
            dev.log(f'ログアウト(ユーザ{self.uid})')
            return 0
        if pid == 10201:
            state, kind = dev.state()
            t = dev.file_time
            return ok + bytes([state, 0, kind, 255, t.year - 2000, t.month, t.day, t.hour, t.minute, t.second, 0, 0])
        if pid == 10202:
            secs = [0] * 82
            for r in records(dev.path('set/MESSAGE/ars900msg.bin'), 128):
                num, length, exist, fmt = struct.unpack_from('<H', r)[0], struct.unpack_from('<i', r, 100)[0], r[110], r[111]
                if 1 <= num <= 82 and exist == 1 and fmt < len(MSG_BYTES_PER_SEC):
                    secs[num - 1] = length // MSG_BYTES_PER_SEC[fmt]
            return ok + struct.pack('>82I', *secs)
        if pid == 10204:
            return ok + struct.pack('>I', dev.clock())
        if pid == 10205:
            target = datetime.datetime(1970, 1, 1) + datetime.timedelta(seconds=struct.unpack('>I', body)[0])
            if target.year < 2000 or target.year > 2099:
                return 1203
            dev.offset = (target - datetime.datetime.now()).total_seconds()
            dev.log('時刻補正')
            return 0
        if pid == 10401:
            if dev.running:
                return 1003
            if busy:
                return 1002
            dev.soft_owner = self
            dev.log('ソフト使用開始')
            return 0
        if pid == 10403:
            if dev.soft_owner is not self:
                return 1004
            dev.soft_owner = None
            dev.log('ソフト使用終了')
            return 0
        if pid in (20500, 20601, 20602):
            if pid != 20500 and not 1 <= word <= 6:
                return 1208 if pid == 20601 else 1209
            if pid != 20601 and dev.running:
                return 1010
            if pid != 20601:
                dev.file_time = dev.now()
            dev.log({20500: 'データ転送完了', 20601: f'ファイル取得要求({word})', 20602: f'ファイル更新要求({word})'}[pid])
            return 0
        if pid in (30101, 30201, 30511):
            if dev.running:
                return 1010
            if busy:
                return 1002
            if pid == 30201:
                msgs = struct.unpack('>4h', body)
                if not (0 <= msgs[1] <= 82 and 0 <= msgs[2] <= 82 and 0 <= msgs[3] <= 50) or msgs[0] < 0:
                    return 1204
                if not any(msgs[1:]):
                    return 1210
                dev.pending = {'kind': 3, 'limit': msgs[0], 'msgs': msgs[1:], 'groups': []}
            elif pid == 30101:
                dev.pending = {'kind': 1, 'limit': short}
            else:
                dev.pending = {'kind': 2, 'limit': short, 'use': body[2:4], 'subject': bytes(90), 'content': bytes(1530)}
            return 0
        if pid == 30503:
            if not dev.pending or dev.pending['kind'] != 2:
                return 1010
            dev.pending['subject'], dev.pending['content'] = body[2:92], body[94:1624]
            dev.pending['notime'] = body[0]
            return 0
        if pid == 30202:
            if not dev.pending or dev.pending['kind'] != 3:
                return 1010
            if not 0 <= short <= GROUP_MAX:
                return 1205
            if short:
                dev.pending['groups'].append(short)
                return 0
            p = dev.pending
            if not p['groups']:
                return 1205
            custom = (CUSTOM_HEAD + b'\xff\xff' + struct.pack('<3H', *p['msgs']) + b'\xff\xff'
                      + struct.pack(f'<{len(p["groups"])}H', *p['groups']) + b'\xff' * 2 * (GROUP_MAX - len(p['groups'])))
            pairs = dev.members('set/NOTICE/ars900gpe.bin', 12, p['groups']).items()
            return dev.start(self, 3, p['limit'], p['msgs'][0] or p['msgs'][1], p['msgs'][2], pairs, custom)
        if pid in (30102, 30521, 30602):
            num = body[0]
            if not 1 <= num <= ONT_MAX:
                return 1202
            ont = next((struct.unpack('<4H', r) for r in records(dev.path('set/NOTICE/ars900ont.bin'), 8)
                        if struct.unpack_from('<H', r)[0] == num), None)
            pairs = list(dev.members('set/NOTICE/ars900ope.bin', 16, [num]).items())
            if pid == 30602:
                if not (dev.running and dev.add_open):
                    return 1012
                dev.add(pairs)
                dev.log(f'ワンタッチ追加({num})')
                return 0
            want = 1 if pid == 30102 else 2
            if not dev.pending or dev.pending['kind'] != want:
                return 1010
            if ont is None or not pairs[0][1]:
                return 1202
            p = dev.pending
            if pid == 30102:
                voice, mail = ont[1] or ont[2], ont[3]
                custom = CUSTOM_HEAD + NO_MANUAL + b'\xff' * 2 * GROUP_MAX
            else:
                voice, mail = p['use'][0], p['use'][1]
                content_len = len(p['content'].split(b'\0')[0])
                custom = (struct.pack('<i', 1) + struct.pack('<HH', ont[1], ont[3]) + p['use']
                          + struct.pack('<H', p.get('notime', 0)) + p['subject'].replace(b'\0', b'\xff')
                          + struct.pack('<H', content_len) + p['content'].replace(b'\0', b'\xff')
                          + NO_MANUAL + b'\xff' * 2 * GROUP_MAX)
            return dev.start(self, want, p['limit'], voice, mail, pairs, custom)
        if pid == 30601:
            if not dev.running or dev.ending:
                return 1012
            dev.add_open = True
            return 0
        if pid in (30701, 30702):
            if not dev.running or dev.ending:
                return 1012
            n = dev.notice
            if pid == 30701 and any(x[2] == 2 for x in n.people):
                n.stopping = True
                for x in n.people:
                    x[2], x[3] = (5 if x[2] == 1 else x[2]), (5 if x[3] == 1 else x[3])
            else:
                dev.finish(n, 2)
            dev.log('電話終了後停止要求' if pid == 30701 else '即停止要求')
            return 0
        if pid == 30704:
            dev.monitors.discard(self)
            return 0
        if pid == 40500:
            if dev.notice is None:
                return 1012
            n = dev.notice
            block = [Notice.person(x) for x in n.people[word * BLOCK:(word + 1) * BLOCK]] if word >= 0 else []
            return ok + n.header() + b''.join(block) + b'\xff' * 36 * (BLOCK - len(block))
        if pid == 50000:
            if not 1 <= body[0] <= 24:
                return 1207
            dev.log(f'テスト発信({body[0]}) 回線なし')
            return ok + bytes([0, 1]) + body[4:24] + b'\xff\xff'
        if pid == 50001:
            dev.log(f'テストメール({untext(body)}) 送信先なし', 'ars900mal.log')
            return ok + bytes([0, 1, 1, 1]) + body
        if pid == 50002:
            return 0
        if pid == 50010:
            return ok + bytes([0, 1, 255, 255]) + body
        if pid == 60000:
            return ok + bytes(48)
        if pid == 60010:
            return ok + bytes(4)
        return 1201


# ---------------------------------------------------------------- FTP
class FtpSession(socketserver.StreamRequestHandler):
    def setup(self):
        super().setup()
        self.root = os.path.realpath(self.server.dev.root)
        self.cwd, self.user, self.logged_in, self.pasv, self.port = '/', None, False, None, None

    def reply(self, line):
        self.wfile.write((line + '\r\n').encode('utf-8'))

    def local(self, arg):
        """Server path of arg (relative to the current folder), kept inside the root."""
        path = os.path.normpath(os.path.join(self.cwd, arg.replace('\\', '/'))).replace('\\', '/')
        path = '/' + path.lstrip('/')
        return path, os.path.join(self.root, path.lstrip('/'))

    def data(self):
        if self.pasv:
            self.pasv.settimeout(30)
            conn = self.pasv.accept()[0]
            self.pasv.close()
        else:
            conn = socket.create_connection(self.port, 30, (self.server.server_address[0], 0))
        self.pasv = self.port = None
        return conn

    def handle(self):
        self.reply('220 ARS-900 stand-in FTP ready')
        for raw in self.rfile:
            line = raw.decode('utf-8', 'replace').rstrip('\r\n')
            cmd, _, arg = line.partition(' ')
            cmd = cmd.upper()
            try:
                if not self.command(cmd, arg):
                    return
            except OSError as e:
                self.reply(f'550 {e.strerror or e}')

    def command(self, cmd, arg):
        if cmd == 'USER':
            self.user = arg
            self.reply('331 Password required')
        elif cmd == 'PASS':
            self.logged_in = True
            self.reply('230 Logged in')
        elif cmd == 'QUIT':
            self.reply('221 Goodbye')
            return False
        elif not self.logged_in:
            self.reply('530 Not logged in')
        elif cmd in ('SYST',):
            self.reply('215 UNIX Type: L8')
        elif cmd in ('NOOP', 'OPTS', 'MODE', 'STRU') or cmd == 'TYPE':
            self.reply('200 OK')
        elif cmd == 'PWD':
            self.reply(f'257 "{self.cwd}"')
        elif cmd in ('CWD', 'CDUP'):
            path, real = self.local('..' if cmd == 'CDUP' else arg)
            if os.path.isdir(real):
                self.cwd = path
                self.reply('250 OK')
            else:
                self.reply('550 No such directory')
        elif cmd == 'PASV':
            self.pasv = socket.socket()
            self.pasv.bind((self.server.server_address[0], 0))
            self.pasv.listen(1)
            host, port = self.pasv.getsockname()
            self.reply('227 Entering Passive Mode (%s,%d,%d)' % (host.replace('.', ','), port >> 8, port & 255))
        elif cmd == 'PORT':
            p = [int(x) for x in arg.split(',')]
            self.port = ('.'.join(map(str, p[:4])), p[4] * 256 + p[5])
            self.reply('200 PORT OK')
        elif cmd in ('NLST', 'LIST'):
            args = [a for a in arg.split(' ') if a and not a.startswith('-')]
            shown = args[0].rstrip('/\\') or args[0][:1] if args else ''
            _, real = self.local(shown)
            if not os.path.exists(real):
                self.reply('550 No such file or directory')
                return True
            names = sorted(os.listdir(real)) if os.path.isdir(real) else [None]
            lines = []
            for n in names:
                full = os.path.join(real, n) if n else real
                name = (f'{shown.rstrip("/")}/{n}' if shown else n) if n else shown
                if cmd == 'LIST':
                    st = os.stat(full)
                    stamp = datetime.datetime.fromtimestamp(st.st_mtime).strftime('%b %d %H:%M')
                    name = f'{"drwxr-xr-x" if os.path.isdir(full) else "-rw-r--r--"} 1 ars ars {st.st_size} {stamp} {n or os.path.basename(real)}'
                lines.append(name + '\r\n')
            self.reply('150 Listing')
            with self.data() as conn:
                conn.sendall(''.join(lines).encode('utf-8'))
            self.reply('226 Transfer complete')
        elif cmd == 'RETR':
            _, real = self.local(arg)
            if not os.path.isfile(real):
                self.reply('550 No such file')
                return True
            self.reply('150 Opening BINARY mode data connection')
            with self.data() as conn, open(real, 'rb') as f:
                conn.sendall(f.read())
            self.reply('226 Transfer complete')
        elif cmd == 'STOR':
            path, real = self.local(arg)
            if not os.path.isdir(os.path.dirname(real)):
                self.reply('553 No such directory')
                return True
            self.reply('150 Ok to send data')
            with self.data() as conn, open(real, 'wb') as f:
                shutil.copyfileobj(conn.makefile('rb'), f)
            self.server.dev.log(f'ファイル受信({path})')
            self.reply('226 Transfer complete')
        elif cmd == 'SIZE':
            _, real = self.local(arg)
            self.reply(f'213 {os.path.getsize(real)}' if os.path.isfile(real) else '550 No such file')
        elif cmd == 'MKD':
            path, real = self.local(arg)
            os.mkdir(real)
            self.reply(f'257 "{path}" created')
        elif cmd == 'DELE':
            _, real = self.local(arg)
            os.remove(real)
            self.reply('250 Deleted')
        elif cmd == 'RMD':
            _, real = self.local(arg)
            os.rmdir(real)
            self.reply('250 Removed')
        else:
            self.reply('502 Command not implemented')
        return True


class Server(socketserver.ThreadingMixIn, socketserver.TCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    ap = argparse.ArgumentParser(description='ARS-900 device stand-in')
    ap.add_argument('--address', default='127.0.0.1')
    ap.add_argument('--tcp-port', type=int, default=55100)
    ap.add_argument('--ftp-port', type=int, default=21)
    ap.add_argument('--root', default='/tmp/ars900device')
    ap.add_argument('--call-seconds', type=float, default=2.0)
    a = ap.parse_args()
    dev = Device(a.root, a.call_seconds)
    servers = []
    for port, handler in ((a.tcp_port, TcpSession), (a.ftp_port, FtpSession)):
        s = Server((a.address, port), handler)
        s.dev = dev
        threading.Thread(target=s.serve_forever, daemon=True).start()
        servers.append(s)
    print('ready', flush=True)
    try:
        threading.Event().wait()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
