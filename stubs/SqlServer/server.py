#!/usr/bin/env python3
# Stand-in for SQL Server used by tests and start scripts; not a real server.
# It speaks the part of TDS 7.x that Mono's System.Data.SqlClient uses (PRELOGIN without TLS,
# LOGIN7, SQL batch, RPC, sp_executesql, transaction requests, attention) on 127.0.0.1 and runs
# the work in SQLite through engine.py.
#   python3 stubs/SqlServer/server.py --port N --data DATA_DIR --database database/
import argparse
import datetime as dt
import os
import socket
import sqlite3
import struct
import sys
import threading
import traceback
import uuid
from decimal import Decimal

sys.dont_write_bytecode = True                     # leave no __pycache__ in the work tree
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
from tsql import SqlError, base_type, type_args, to_int, to_decimal, to_datetime, to_str, to_bool, DT0  # noqa: E402
from engine import Catalog, Session, build_catalog, init_db, DEFAULT  # noqa: E402

COLLATION = b'\x09\x04\xd0\x00\x34'          # Latin1_General_CI_AS, code page 1252
DONE, DONEPROC, DONEINPROC = 0xFD, 0xFE, 0xFF
MORE, ERR, COUNT, ATTN = 0x01, 0x02, 0x10, 0x20
SP_EXECUTESQL = 10


def bvarchar(s):
    b = s.encode('utf-16-le')
    return bytes([len(b) // 2]) + b


def usvarchar(s):
    b = s.encode('utf-16-le')
    return struct.pack('<H', len(b) // 2) + b


def token(tok, body):
    return bytes([tok]) + struct.pack('<H', len(body)) + body


def envchange(kind, new, old):
    return token(0xE3, bytes([kind]) + new + old)


# ---------------------------------------------------------------- values to the client
CHARS = ('char', 'varchar', 'nchar', 'nvarchar', 'text', 'ntext', 'sysname', 'xml', 'time')
INTS = {'tinyint': (1, '<B'), 'smallint': (2, '<h'), 'int': (4, '<i'), 'bigint': (8, '<q')}


def plp(data):
    if data is None:
        return b'\xff' * 8
    return struct.pack('<Q', len(data)) + (struct.pack('<I', len(data)) + data if data else b'') + b'\0\0\0\0'


def dec_len(p):
    return 5 if p <= 9 else 9 if p <= 19 else 13 if p <= 28 else 17


class ColType:
    """How one column (or output parameter) of a T-SQL type goes over the wire."""

    def __init__(self, typ, vals):
        b = base_type(typ)
        a = type_args(typ)
        self.kind, self.big = b, False
        if b in INTS or b == 'integer':
            self.kind = b if b in INTS else 'int'
            self.meta = bytes([0x26, INTS[self.kind][0]])
        elif b == 'bit':
            self.meta = b'\x68\x01'
        elif b in ('decimal', 'numeric', 'money', 'smallmoney'):
            self.kind = 'decimal'
            if b in ('money', 'smallmoney'):
                self.p, self.s = (19 if b == 'money' else 10), 4
            elif a:
                self.p, self.s = int(a[0]), int(a[1]) if len(a) > 1 else 0
            else:
                exps = [-to_decimal(v).as_tuple().exponent for v in vals]
                self.p, self.s = 38, min(max([0] + [e for e in exps if isinstance(e, int)]), 10)
            self.meta = bytes([0x6A, dec_len(self.p), self.p, self.s])
        elif b in ('float', 'real', 'double'):
            self.kind = 'real' if b == 'real' else 'float'
            self.meta = bytes([0x6D, 4 if b == 'real' else 8])
        elif b in ('datetime', 'datetime2', 'smalldatetime', 'date', 'datetimeoffset'):
            self.kind, self.meta = 'datetime', b'\x6F\x08'
        elif b in ('binary', 'varbinary', 'image', 'timestamp', 'rowversion'):
            self.kind = 'binary'
            self.big = any(len(v) > 8000 for v in vals if isinstance(v, bytes))
            self.meta = b'\xA5' + struct.pack('<H', 0xFFFF if self.big else 8000)
        elif b == 'uniqueidentifier':
            self.meta = b'\x24\x10'
        else:
            self.kind = 'str'
            self.big = any(len(to_str(v)) > 4000 for v in vals if v is not None)
            self.meta = b'\xE7' + struct.pack('<H', 0xFFFF if self.big else 8000) + COLLATION

    def value(self, v):
        k = self.kind
        if k == 'str':
            if v is None:
                return plp(None) if self.big else b'\xff\xff'
            b = to_str(v).encode('utf-16-le')
            return plp(b) if self.big else struct.pack('<H', len(b)) + b
        if k == 'binary':
            if v is None:
                return plp(None) if self.big else b'\xff\xff'
            b = v if isinstance(v, bytes) else to_str(v).encode('utf-8')
            return plp(b) if self.big else struct.pack('<H', len(b)) + b
        if v is None:
            return b'\0'
        if k in INTS:
            n, f = INTS[k]
            try:
                return bytes([n]) + struct.pack(f, to_int(v))
            except struct.error:
                raise SqlError("Arithmetic overflow error converting expression to data type %s." % k)
        if k == 'bit':
            return b'\x01' + bytes([1 if to_bool(v) else 0])
        if k == 'decimal':
            d = to_decimal(v).quantize(Decimal(1).scaleb(-self.s))
            m = int(d.scaleb(self.s))
            n = dec_len(self.p)
            if abs(m) >= 256 ** (n - 1):
                raise SqlError("Arithmetic overflow error converting numeric to data type numeric.")
            return bytes([n, 1 if m >= 0 else 0]) + abs(m).to_bytes(n - 1, 'little')
        if k in ('float', 'real'):
            return b'\x08' + struct.pack('<d', float(v)) if k == 'float' else b'\x04' + struct.pack('<f', float(v))
        if k == 'datetime':
            d = to_datetime(v)
            delta = d - DT0
            ticks = round((delta.seconds + delta.microseconds / 1e6) * 300)
            days = delta.days + ticks // (300 * 86400)
            return b'\x08' + struct.pack('<iI', days, ticks % (300 * 86400))
        if k == 'uniqueidentifier':
            return b'\x10' + uuid.UUID(str(v)).bytes_le
        raise SqlError("Unsupported result type %s." % k)


# ---------------------------------------------------------------- values from the client
FIXED = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3B: 4, 0x3E: 8, 0x3C: 8, 0x7A: 4, 0x3D: 8, 0x3A: 4, 0x1F: 0}
BYTELEN = {0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24}
DECIMALS = {0x6A, 0x6C, 0x37, 0x3F}
SCALED = {0x29, 0x2A, 0x2B}
USHORTLEN = {0xA7, 0xAF, 0xE7, 0xEF, 0xA5, 0xAD}
LONGLEN = {0x23, 0x63, 0x22}
NCHARS, VCHARS, BINS = {0xE7, 0xEF, 0x63}, {0xA7, 0xAF, 0x23}, {0xA5, 0xAD, 0x22}


class Reader:
    def __init__(self, data, pos=0):
        self.d, self.p = data, pos

    def take(self, n):
        if self.p + n > len(self.d):
            raise SqlError("The incoming tabular data stream (TDS) protocol stream is incorrect.")
        b = self.d[self.p:self.p + n]
        self.p += n
        return b

    def u8(self):
        return self.take(1)[0]

    def unpack(self, f):
        return struct.unpack(f, self.take(struct.calcsize(f)))[0]

    def bvarchar(self):
        return self.take(self.u8() * 2).decode('utf-16-le')

    def more(self):
        return self.p < len(self.d)


def read_typeinfo(r):
    t = r.u8()
    ti = {'t': t}
    if t in FIXED:
        ti['len'] = FIXED[t]
    elif t in BYTELEN:
        ti['len'] = r.u8()
    elif t in DECIMALS:
        ti['len'], ti['prec'], ti['scale'] = r.u8(), r.u8(), r.u8()
    elif t in SCALED:
        ti['scale'] = r.u8()
    elif t in USHORTLEN:
        ti['len'] = r.unpack('<H')
        if t not in BINS:
            r.take(5)
    elif t in LONGLEN:
        ti['len'] = r.unpack('<I')
        if t not in BINS:
            r.take(5)
    elif t != 0x28:
        raise SqlError("The SQL Server stand-in does not support parameters of TDS type 0x%02X." % t)
    return ti


def read_value(r, ti):
    t = ti['t']
    if t in FIXED:
        raw = r.take(ti['len'])
    elif t in USHORTLEN and ti['len'] == 0xFFFF:
        total = r.unpack('<Q')
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        parts = []
        while True:
            n = r.unpack('<I')
            if n == 0:
                break
            parts.append(r.take(n))
        raw = b''.join(parts)
    elif t in USHORTLEN:
        n = r.unpack('<H')
        if n == 0xFFFF:
            return None
        raw = r.take(n)
    elif t in LONGLEN:
        n = r.unpack('<I')
        if n == 0xFFFFFFFF:
            return None
        raw = r.take(n)
    else:
        n = r.u8()
        if n == 0:
            return None
        raw = r.take(n)
    if t in (0x26, 0x30, 0x34, 0x38, 0x7F):
        return int.from_bytes(raw, 'little', signed=len(raw) > 1)
    if t in (0x68, 0x32):
        return raw[0] != 0
    if t in (0x6D, 0x3B, 0x3E):
        return struct.unpack('<f' if len(raw) == 4 else '<d', raw)[0]
    if t in (0x6E, 0x3C, 0x7A):
        m = struct.unpack('<i', raw)[0] if len(raw) == 4 else (struct.unpack('<i', raw[:4])[0] << 32) | struct.unpack('<I', raw[4:])[0]
        return Decimal(m).scaleb(-4)
    if t in (0x6F, 0x3D, 0x3A):
        if len(raw) == 4:
            days, mins = struct.unpack('<HH', raw)
            return DT0 + dt.timedelta(days=days, minutes=mins)
        days, ticks = struct.unpack('<iI', raw)
        return DT0 + dt.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
    if t in DECIMALS:
        m = int.from_bytes(raw[1:], 'little')
        return Decimal(m if raw[0] else -m).scaleb(-ti['scale'])
    if t == 0x24:
        return str(uuid.UUID(bytes_le=raw)).upper()
    if t in (0x28, 0x29, 0x2A, 0x2B):
        date = dt.datetime(1, 1, 1)
        if t != 0x29:
            dpos = len(raw) - (5 if t == 0x2B else 3)
            date += dt.timedelta(days=int.from_bytes(raw[dpos:dpos + 3], 'little'))
            tm = raw[:dpos]
        else:
            tm = raw
        if t != 0x28:
            date += dt.timedelta(microseconds=int.from_bytes(tm, 'little') * 10 ** (6 - ti['scale'])
                                 if ti['scale'] <= 6 else int.from_bytes(tm, 'little') // 10 ** (ti['scale'] - 6))
        if t == 0x2B:
            date += dt.timedelta(minutes=struct.unpack('<h', raw[-2:])[0])
        return date.strftime('%H:%M:%S') if t == 0x29 else date
    if t in NCHARS:
        return raw.decode('utf-16-le')
    if t in VCHARS:
        return raw.decode('cp1252')
    return bytes(raw)


def ti_type(ti):
    """T-SQL type of a value the client sent."""
    t = ti['t']
    if t in (0x26, 0x30, 0x34, 0x38, 0x7F):
        return {1: 'tinyint', 2: 'smallint', 4: 'int', 8: 'bigint'}[ti.get('len') or FIXED[t]]
    if t in DECIMALS:
        return 'decimal(%d,%d)' % (ti['prec'], ti['scale'])
    return {0x68: 'bit', 0x32: 'bit', 0x6D: 'float', 0x3B: 'real', 0x3E: 'float', 0x6E: 'money', 0x3C: 'money',
            0x7A: 'smallmoney', 0x6F: 'datetime', 0x3D: 'datetime', 0x3A: 'smalldatetime', 0x24: 'uniqueidentifier',
            0x28: 'date', 0x29: 'time', 0x2A: 'datetime2', 0x2B: 'datetimeoffset'}.get(
        t, 'varbinary' if t in BINS else 'nvarchar')


# ---------------------------------------------------------------- one response
class Response:
    """Collects the tokens answering one request; the engine calls rows/done/error/env_tran."""

    def __init__(self, rpc=False):
        self.buf, self.rpc, self.failed = bytearray(), rpc, False

    def rows(self, cols, rows):
        types = [ColType(typ, [r[i] for r in rows if r[i] is not None]) for i, (_, typ) in enumerate(cols)]
        out = bytearray(b'\x81' + struct.pack('<H', len(cols)))
        for (name, _), ct in zip(cols, types):
            out += struct.pack('<IH', 0, 0x0001) + ct.meta + bvarchar(name[:128])
        for r in rows:
            out += b'\xD1'
            for v, ct in zip(r, types):
                out += ct.value(v)
        self.buf += out

    def done(self, cmd, count, counted, tok=None, status=MORE):
        tok = tok or (DONEINPROC if self.rpc else DONE)
        self.buf += struct.pack('<BHHQ', tok, status | (COUNT if counted else 0), cmd, count)

    def error(self, msg, number=50000, cls=16):
        self.failed = True
        self.buf += token(0xAA, struct.pack('<iBB', number, 1, cls) + usvarchar(msg[:4000]) + bvarchar('SQLSTANDIN')
                          + bvarchar('') + struct.pack('<i', 1))

    def env_tran(self, kind, txid):
        d = b'\x08' + struct.pack('<q', txid)
        self.buf += envchange(kind, d, b'\x00') if kind == 8 else envchange(kind, b'\x00', d)

    def finish(self):
        """Final DONE / DONEPROC: no MORE flag, ERROR flag when something failed."""
        self.done(0, 0, False, DONEPROC if self.rpc else DONE, ERR if self.failed else 0)
        return bytes(self.buf)


# ---------------------------------------------------------------- one client connection
class Connection(threading.Thread):
    def __init__(self, server, sock, spid):
        super().__init__(daemon=True)
        self.srv, self.sock, self.spid = server, sock, spid
        self.packet_size, self.session = 4096, None

    def recv(self, n):
        b = bytearray()
        while len(b) < n:
            chunk = self.sock.recv(n - len(b))
            if not chunk:
                raise EOFError
            b += chunk
        return bytes(b)

    def read_message(self):
        data, status0, first = bytearray(), None, True
        while True:
            h = self.recv(8)
            typ, status, length = h[0], h[1], struct.unpack('>H', h[2:4])[0]
            if first:
                status0, first = status, False
            data += self.recv(length - 8)
            if status & 0x01:
                return typ, status0, bytes(data)

    def send(self, payload, typ=4):
        size, pid = self.packet_size - 8, 1
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b'']
        out = bytearray()
        for n, c in enumerate(chunks):
            last = n == len(chunks) - 1
            out += struct.pack('>BBHHBB', typ, 1 if last else 0, len(c) + 8, self.spid, pid % 256, 0) + c
            pid += 1
        self.sock.sendall(out)

    def run(self):
        try:
            while True:
                typ, status, data = self.read_message()
                if typ == 0x12:
                    self.send(self.prelogin())
                elif typ == 0x10:
                    ok, reply = self.login(data)
                    self.send(reply)
                    if not ok:
                        break
                elif typ == 0x06:
                    self.send(struct.pack('<BHHQ', DONE, ATTN, 0, 0))
                elif self.session is None:
                    break
                else:
                    if status & 0x08:
                        self.session.reset()
                    self.send(self.request(typ, data))
        except (EOFError, ConnectionError, OSError):
            pass
        except Exception:
            traceback.print_exc()
        finally:
            if self.session:
                self.session.close()
            self.sock.close()

    def prelogin(self):
        opts = [(0, b'\x0c\x00\x07\xd0\x00\x00'), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        head, body, off = bytearray(), bytearray(), len(opts) * 5 + 1
        for tok, val in opts:
            head += struct.pack('>BHH', tok, off + len(body), len(val))
            body += val
        return bytes(head + b'\xff' + body)

    def login(self, data):
        size = struct.unpack('<I', data[8:12])[0]
        off, ln = struct.unpack('<HH', data[68:72])
        dbname = data[off:off + ln * 2].decode('utf-16-le') or next(iter(self.srv.catalogs.values())).name
        cat = self.srv.catalogs.get(dbname.lower())
        if not cat:
            resp = Response()
            resp.error('Cannot open database "%s" requested by the login. The login failed.' % dbname, 4060, 11)
            return False, resp.finish()
        self.session = Session(self.srv, cat, self.spid)
        self.packet_size = size if 512 <= size <= 32767 else 4096
        out = envchange(1, bvarchar(cat.name), bvarchar('master'))
        out += envchange(7, b'\x05' + COLLATION, b'\x00')
        out += envchange(2, bvarchar('us_english'), bvarchar(''))
        out += token(0xAD, b'\x01' + b'\x74\x00\x00\x04' + bvarchar('Microsoft SQL Server') + b'\x0c\x00\x07\xd0')
        out += envchange(4, bvarchar(str(self.packet_size)), bvarchar('4096'))
        out += struct.pack('<BHHQ', DONE, 0, 0, 0)
        return True, out

    def request(self, typ, data):
        r = Reader(data)
        if typ in (0x01, 0x03, 0x0E):
            total = struct.unpack('<I', data[:4])[0]     # ALL_HEADERS (transaction descriptor, ...)
            r.p = total
        s, resp = self.session, Response(rpc=typ == 0x03)
        try:
            if typ == 0x01:
                s.run_batch(r.d[r.p:].decode('utf-16-le'), resp)
            elif typ == 0x03:
                self.rpc(r, resp)
            elif typ == 0x0E:
                kind = r.unpack('<H')
                if kind == 5:
                    s.begin(resp)
                elif kind == 7:
                    s.commit(resp)
                elif kind == 8:
                    s.rollback(resp)
                else:
                    raise SqlError("The SQL Server stand-in does not support transaction request %d." % kind)
            else:
                raise SqlError("The SQL Server stand-in does not support TDS message type %d." % typ)
        except SqlError as e:
            resp.error(str(e))
        except Exception as e:                             # a gap in the stand-in: say so, keep going
            traceback.print_exc()
            resp.error('SQL Server stand-in: %s: %s' % (type(e).__name__, e))
        if resp.failed:
            s.check_tran(resp)
        return resp.finish()

    def rpc(self, r, resp):
        while r.more():
            n = r.unpack('<H')
            name = None if n == 0xFFFF else r.take(n * 2).decode('utf-16-le')
            procid = r.unpack('<H') if n == 0xFFFF else None
            r.take(2)                                          # option flags
            params = []
            while r.more() and r.d[r.p] not in (0x80, 0xFE, 0xFF):
                pname = r.bvarchar()
                status = r.u8()
                ti = read_typeinfo(r)
                params.append((pname, status, ti, read_value(r, ti)))
            if r.more():
                r.take(1)                                      # batch separator
            self.call(name, procid, params, resp)

    def call(self, name, procid, params, resp):
        s = self.session
        # SQL Server ignores trailing blanks in a parameter name ("@despacho " is @despacho)
        key = lambda pn: pn.lstrip('@').rstrip().lower()
        if procid == SP_EXECUTESQL or (name or '').lower().split('.')[-1] in ('sp_executesql', '[sp_executesql]'):
            stmt = params[0][3] if params else ''
            decl = params[1][3] if len(params) > 1 else ''
            vals = [(key(p[0]), p[3], ti_type(p[2])) for p in params[2:]]
            status, res, names = 0, s.executesql(stmt, decl, vals, resp), []
        elif procid is not None:
            raise SqlError("The SQL Server stand-in does not support system procedure id %d." % procid)
        else:
            args = [(key(p[0]) or None, DEFAULT if p[1] & 0x02 else p[3]) for p in params]
            status, res, names = s.call_proc(name, args, resp)
        resp.buf += struct.pack('<Bi', 0x79, status)
        for i, (pname, st, ti, _) in enumerate(params):
            if st & 0x01:
                k = key(pname) or (names[i] if i < len(names) else '')
                v = res.get(k)
                ct = ColType(ti_type(ti), [v] if v is not None else [])
                resp.buf += (b'\xAC' + struct.pack('<H', i) + bvarchar(pname) + b'\x01' + struct.pack('<IH', 0, 1)
                             + ct.meta + ct.value(v))


# ---------------------------------------------------------------- server
class Server:
    def __init__(self, port, data, database):
        self.sock = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        self.sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.sock.bind(('127.0.0.1', port))
        self.port = self.sock.getsockname()[1]
        os.makedirs(data, exist_ok=True)
        folders = sorted(f for f in os.listdir(database) if os.path.isdir(os.path.join(database, f)))
        self.catalogs = {f.lower(): Catalog(f, os.path.abspath(os.path.join(data, f + '.db'))) for f in folders}
        # database/aliases.txt: "other = Catalog" lines give a catalog another name (e.g. an older
        # name that the code's cross-catalog SQL still uses); both names reach the same database.
        aliases = os.path.join(database, 'aliases.txt')
        if os.path.exists(aliases):
            for line in open(aliases, encoding='utf-8'):
                if '=' in line and not line.lstrip().startswith('#'):
                    other, real = (p.strip() for p in line.split('=', 1))
                    self.catalogs.setdefault(other.lower(), self.catalogs[real.lower()])
        for f in folders:
            cat = self.catalogs[f.lower()]
            if not os.path.exists(cat.path):
                build_catalog(self, cat, os.path.join(database, f))
        for cat in dict.fromkeys(self.catalogs.values()):
            init_db(cat.path)
            db = sqlite3.connect(cat.path, detect_types=sqlite3.PARSE_DECLTYPES)
            cat.load(db)
            db.close()

    def serve(self):
        self.sock.listen(64)
        print('listening on 127.0.0.1:%d' % self.port, flush=True)
        spid = 51
        while True:
            conn, _ = self.sock.accept()
            conn.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
            Connection(self, conn, spid).start()
            spid = spid + 1 if spid < 30000 else 51


def main():
    ap = argparse.ArgumentParser(description='SQL Server stand-in (TDS over SQLite) for tests and start scripts.')
    ap.add_argument('--port', type=int, required=True)
    ap.add_argument('--data', required=True, help='folder for the catalog .db files (created on first start)')
    ap.add_argument('--database', required=True, help='folder with one <Catalog>/*.sql folder per catalog')
    a = ap.parse_args()
    try:
        Server(a.port, a.data, a.database).serve()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
