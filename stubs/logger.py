# Stand-in for the data loggers CDL210, LOG220 and KM410 that these machines lack: speaks their serial
# protocol (spec/device-protocol.md) on stdin/stdout from a recording file; commands change its state.
# Start: socat PTY,link=COM3,raw,echo=0 EXEC:"python3 stubs/logger.py TYPE FILE"  (TYPE CDL210|LOG220|KM410)
# FILE: key=value lines (serial, firmware, start=YYYY-MM-DD HH:MM:SS local, rate=seconds, unit=C|F), then one
# line per point, temperatures in degC: CDL210 "TL CO2 RH", LOG220 "TL TLext RH", KM410 "TL RH CO CO2"; E = invalid.
import math, os, select, struct, sys, time
from datetime import datetime

T0 = datetime(2000, 1, 1)
typ, hdr, pts = sys.argv[1], {}, []
for ln in open(sys.argv[2]):
    ln = ln.split('#')[0].strip()
    if '=' in ln:
        k, v = ln.split('=', 1)
        hdr[k.strip()] = v.strip()
    elif ln:
        pts.append([None if t[0] in 'Ee' else float(t) for t in ln.split()])
serial = hdr.get('serial', '12345678')
fw = hdr.get('firmware', {'CDL210': 'V3.50', 'LOG220': '88395V2.50', 'KM410': 'V1.23'}[typ])
start = int((datetime.strptime(hdr['start'], '%Y-%m-%d %H:%M:%S') - T0).total_seconds())
rate, unit = int(hdr.get('rate', 60)), hdr.get('unit', 'F' if typ == 'KM410' else 'C')
offset, alarms, mode, stream, dump = 0, [], 3, False, []


def host(): return (datetime.now() - T0).total_seconds()
def send(b): os.write(1, b.encode('latin-1') if isinstance(b, str) else b)
def lrc(b): return -sum(b) & 255
def deg(c): return c * 1.8 + 32 if unit == 'F' else c
def num(v, k=10, t=False): return 'E' if v is None else '%d' % round((deg(v) if t else v) * k)
def word(v, k=1): return 0 if v is None else max(0, min(65535, round(v * k)))


def val(v, suf, t=False, dec=1):  # online field, e.g. "  23.9C", " 1483ppm"
    return '%6s%s' % ('E' if v is None else '%.*f' % (dec, deg(v) if t else v), suf)


def dew(t, rh):
    if t is None or rh is None: return None
    g = math.log(max(rh, 1) / 100) + 17.62 * t / (243.12 + t)
    return 243.12 * g / (17.62 - g)


def live():  # online values: the recording's points cycling with the device clock
    return pts[int(host() + offset) % len(pts)]


def run(cmd):
    global tdump
    try: (frame if typ == 'KM410' else text)(cmd)
    except (IndexError, ValueError, UnicodeError, struct.error, OSError): pass
    tdump = time.time()  # a new dump starts at once


def text(cmd):
    global serial, rate, unit, offset, start, mode, alarms, stream, dump
    a = cmd.decode('latin-1').split()
    if not a: return
    c = a[0]
    if c == 'J': serial = a[1]
    if c in ('I', 'J'): send('i %s %s\r' % (serial, fw))
    elif c == 'M': send('m %d %d %s %04X %X\r' % (3 * len(pts), rate, unit, start >> 16, start & 0xFFFF))  # low word unpadded
    elif c == 'C': offset = int(a[1]) - host()
    elif c == 'D':
        x = typ == 'LOG220'  # CDL210 "d TL CO2 RH", LOG220 "d TL TLext RH"
        dump = [('d %s %s %s\r' % (num(p[0], t=True), num(p[1], 10 if x else 1, x), num(p[2]))).encode() for p in pts]
    elif c == 'Q': dump, stream = [], False
    elif c == ':' and typ == 'CDL210':
        p = live()
        send(':%s:%s:%s\r\n' % (val(p[0], unit, True), val(p[1], 'ppm', dec=0), val(p[2], '%RH')))
    elif c == 'S':
        rate = int(float(a[1].replace(',', '.')))
        if typ == 'LOG220':
            unit, mode = a[2], int(a[3])
            stream = mode == 4
            if mode > 20: start = mode
    elif c == 'A': alarms = a[1:]
    print(typ, repr(cmd), 'serial=%s rate=%d unit=%s start=%d clock=%+d mode=%d alarms=%s'
          % (serial, rate, unit, start, offset, mode, alarms), file=sys.stderr)


def frame(f):
    global serial, rate, offset, dump
    if f[0] == 0x51: dump = []  # Q: its LRC covers 0x51 only, CR LF follow
    if lrc(f): return  # not a frame (e.g. the type check's "I\r" sent at 9600 Bd)
    c = f[0]
    if c == 0x73:
        r = b's' + struct.pack('>IHH', start, rate, len(pts)) + unit.encode()
        send(r + bytes([lrc(r)]))
    elif c == 0x69 and len(f) == 2: send(b'i\0\0' + serial.encode() + bytes([lrc(b'i' + serial.encode())]))
    elif c == 0x76: send(b'v' + fw.encode() + bytes([lrc(b'v' + fw.encode())]))
    elif c == 0x49: serial = f[1:-1].decode('latin-1')
    elif c == 0x43: offset = struct.unpack('>I', f[1:5])[0] - host()
    elif c == 0x53: rate = struct.unpack('>H', f[1:3])[0]
    elif c == 0x3A:
        p = live()
        send(':%s:%s:%s:%s:%s\r\n' % (val(p[0], unit, True), val(p[1], '%RH'), val(p[2], 'ppm', dec=0),
                                      val(p[3], 'ppm', dec=0), val(dew(p[0], p[1]), unit, True)))
    elif c == 0x64:  # blocks: header, 25 records (TL tenths in the unit, RH tenths, CO, CO2), LRC; sent paced
        recs = b''.join(struct.pack('>4H', word(None if p[0] is None else deg(p[0]), 10),
                                    word(p[1], 10), word(p[2]), word(p[3])) for p in pts)
        recs += bytes(-len(recs) % 200)
        s = b''.join(b'd' + recs[i:i + 200] + bytes([lrc(b'd' + recs[i:i + 200])]) for i in range(0, len(recs), 200))
        dump = [s[i:i + 32] for i in range(0, len(s), 32)]
    print(typ, f.hex(' '), 'serial=%s rate=%d clock=%+d' % (serial, rate, offset), file=sys.stderr)


bps = 1920 if typ == 'KM410' else 960  # bytes per second of the line (19200 / 9600 Bd)
print(typ, 'ready, %d points' % len(pts), file=sys.stderr)
buf, last, tdump, tline = b'', 0, 0, 0
while True:
    t = time.time()
    due = [last + 0.03] if buf else []  # a command without CR ends after a 30 ms gap
    if dump: due.append(tdump)
    if stream and not dump: due.append(max(tline, last + 0.3))  # LOG220 stream pauses after commands
    if select.select([0], [], [], max(0, min(due) - t) if due else None)[0]:
        b = os.read(0, 4096)
        if not b: break
        last = time.time()
        if typ == 'LOG220': send(b)  # LOG220 echoes every byte
        buf += b
        while typ != 'KM410' and b'\r' in buf:
            c, buf = buf.split(b'\r', 1)
            run(c)
        continue
    if buf and t >= last + 0.03:
        run(buf)
        buf = b''
    if dump and t >= tdump:
        send(dump[0])
        tdump = t + len(dump.pop(0)) / bps
    elif stream and not dump and t >= max(tline, last + 0.3):
        p = live()
        send(':%s:%s:%s\r' % (val(p[0], unit, True), val(p[1], unit, True), val(p[2], '%RH')))
        tline = t + max(rate, 1)
