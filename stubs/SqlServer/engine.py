# Stand-in for SQL Server used by tests and start scripts; not a real server.
# This module runs T-SQL in SQLite: one database file per catalog, the loader that builds those
# files from database/<Catalog>/*.sql, and the runner for batches, procedures and sp_executesql.
import calendar
import datetime as dt
import os
import re
import sqlite3
import sys
import threading
import uuid

from tsql import (SqlError, unsupported, tokenize, K, emit, match_paren, split_top, type_text, base_type,
                  parse_script, parse_routine, parse_params, read_name, Rewriter, select_items, is_colref,
                  expr_hint, coerce, bind, to_datetime, to_int, to_str, fmt_dt, ISO_RE, Decimal)

# ---------------------------------------------------------------- declared types of table columns
# SQLite hands each value of a table column to the converter named after the column's declared
# type, so a result knows the T-SQL type it came from: values arrive as (type word, value).
INT_W = {'int', 'integer', 'bigint', 'smallint', 'tinyint', 'bit'}
DEC_W = {'decimal', 'numeric', 'money', 'smallmoney'}
FLT_W = {'float', 'real', 'double'}
BIN_W = {'binary', 'varbinary', 'image', 'timestamp', 'rowversion'}
TEXT_W = {'char', 'varchar', 'nchar', 'nvarchar', 'text', 'ntext', 'sysname', 'xml'}
ALL_W = INT_W | DEC_W | FLT_W | BIN_W | TEXT_W | {'datetime', 'datetime2', 'smalldatetime', 'date', 'time',
                                                  'datetimeoffset', 'uniqueidentifier'}


def _converter(word):
    def conv(b):
        if word in BIN_W:
            return word, bytes(b)
        try:
            s = b.decode('utf-8')
        except UnicodeDecodeError:
            return word, bytes(b)
        try:
            if word in INT_W:
                return word, int(s) if re.fullmatch(r'-?\d+', s) else float(s)
            if word in DEC_W:
                return word, Decimal(s)
            if word in FLT_W:
                return word, float(s)
        except (ValueError, ArithmeticError):
            pass
        return word, s
    return conv


for _w in ALL_W - TEXT_W:     # a converter gets None for a zero-length value: text stays str, so '' stays ''
    sqlite3.register_converter(_w, _converter(_w))


def uw(v):
    return v[1] if type(v) is tuple else v


def q(db, sql, params=()):
    return [tuple(uw(v) for v in r) for r in db.execute(sql, params).fetchall()]


# ---------------------------------------------------------------- functions T-SQL has and SQLite lacks
def tsql_add(a, b):
    if a is None or b is None:
        return None
    if isinstance(a, bytes) and isinstance(b, bytes):
        return a + b
    if isinstance(a, str) or isinstance(b, str):
        num = b if isinstance(a, str) else a
        txt = a if isinstance(a, str) else b
        if isinstance(num, (int, float)):
            if ISO_RE.match(txt):
                return fmt_dt(to_datetime(txt) + dt.timedelta(days=num))
            try:
                return float(txt) + num if '.' in txt or isinstance(num, float) else int(txt) + num
            except ValueError:
                pass
        return to_str(a) + to_str(b)
    return a + b


DATE_STYLES = {101: '%m/%d/%Y', 103: '%d/%m/%Y', 104: '%d.%m.%Y', 105: '%d-%m-%Y', 108: '%H:%M:%S',
               112: '%Y%m%d', 120: '%Y-%m-%d %H:%M:%S', 23: '%Y-%m-%d', 111: '%Y/%m/%d'}


def tsql_convert(typ, v, style=None):
    if v is None:
        return None
    b = base_type(typ)
    if b in TEXT_W and style is not None and isinstance(v, str) and ISO_RE.match(v):
        d = to_datetime(v)
        if style in (121, 126):
            r = fmt_dt(d).replace(' ', 'T' if style == 126 else ' ')
        else:
            r = d.strftime(DATE_STYLES.get(int(style), '%Y-%m-%d %H:%M:%S'))
        return coerce(r, typ)
    if b in ('datetime', 'smalldatetime', 'datetime2', 'date') and isinstance(v, str) and style in (103, 104, 105):
        v = dt.datetime.strptime(v.strip()[:10].replace('.', '/').replace('-', '/'), '%d/%m/%Y')
    return bind(coerce(v, typ))


PARTS = {'yy': 'year', 'yyyy': 'year', 'qq': 'quarter', 'q': 'quarter', 'mm': 'month', 'm': 'month',
         'dy': 'dayofyear', 'y': 'dayofyear', 'dd': 'day', 'd': 'day', 'wk': 'week', 'ww': 'week',
         'dw': 'weekday', 'w': 'weekday', 'hh': 'hour', 'mi': 'minute', 'n': 'minute', 'ss': 'second',
         's': 'second', 'ms': 'millisecond'}
SECS = {'hour': 3600, 'minute': 60, 'second': 1, 'millisecond': 0.001}


def _part(p):
    p = p.lower()
    return PARTS.get(p, p)


def _add_months(d, n):
    m = d.month - 1 + n
    y, m = d.year + m // 12, m % 12 + 1
    return d.replace(year=y, month=m, day=min(d.day, calendar.monthrange(y, m)[1]))


def tsql_dateadd(part, n, d):
    if n is None or d is None:
        return None
    d, p, n = to_datetime(d), _part(part), int(n)
    if p in ('year', 'quarter', 'month'):
        r = _add_months(d, n * {'year': 12, 'quarter': 3, 'month': 1}[p])
    elif p in ('day', 'dayofyear', 'weekday', 'week'):
        r = d + dt.timedelta(days=n * (7 if p == 'week' else 1))
    elif p in SECS:
        r = d + dt.timedelta(seconds=n * SECS[p])
    else:
        raise SqlError("'%s' is not a recognized dateadd option." % part)
    return fmt_dt(r)


def tsql_datediff(part, a, b):
    if a is None or b is None:
        return None
    a, b, p = to_datetime(a), to_datetime(b), _part(part)
    if p == 'year':
        return b.year - a.year
    if p in ('quarter', 'month'):
        m = (b.year - a.year) * 12 + b.month - a.month
        return m if p == 'month' else (b.year - a.year) * 4 + (b.month - 1) // 3 - (a.month - 1) // 3
    if p in ('day', 'dayofyear', 'weekday'):
        return (b.date() - a.date()).days
    if p == 'week':
        sun = lambda x: x.date() - dt.timedelta(days=(x.weekday() + 1) % 7)
        return (sun(b) - sun(a)).days // 7
    if p in SECS:
        f = SECS[p]
        return int((b - DT_EPOCH).total_seconds() // f - (a - DT_EPOCH).total_seconds() // f)
    raise SqlError("'%s' is not a recognized datediff option." % part)


DT_EPOCH = dt.datetime(1900, 1, 1)


def tsql_datepart(part, d):
    if d is None:
        return None
    d, p = to_datetime(d), _part(part)
    if p == 'weekday':
        return d.isoweekday() % 7 + 1
    if p == 'quarter':
        return (d.month - 1) // 3 + 1
    if p == 'dayofyear':
        return d.timetuple().tm_yday
    if p == 'week':
        return int(d.strftime('%U')) + 1
    if p == 'millisecond':
        return d.microsecond // 1000
    return getattr(d, p)


def _null_safe(f):
    return lambda *a: None if any(x is None for x in a) else f(*a)


FUNCS = {
    'tsql_add': (2, tsql_add), 'tsql_convert': (-1, tsql_convert), 'tsql_dateadd': (3, tsql_dateadd),
    'tsql_datediff': (3, tsql_datediff), 'tsql_datepart': (2, tsql_datepart),
    'tsql_len': (1, _null_safe(lambda s: len(to_str(s).rstrip(' ')))),
    'tsql_left': (2, _null_safe(lambda s, n: to_str(s)[:max(int(n), 0)])),
    'tsql_right': (2, _null_safe(lambda s, n: to_str(s)[len(to_str(s)) - int(n):] if int(n) > 0 else '')),
    'tsql_charindex': (-1, lambda n, h, start=1: None if n is None or h is None else
                       to_str(h).lower().find(to_str(n).lower(), max(int(start), 1) - 1) + 1),
    'tsql_year': (1, _null_safe(lambda d: to_datetime(d).year)),
    'tsql_month': (1, _null_safe(lambda d: to_datetime(d).month)),
    'tsql_day': (1, _null_safe(lambda d: to_datetime(d).day)),
    'tsql_newid': (0, lambda: str(uuid.uuid4()).upper()),
    'tsql_tonum': (2, lambda typ, v: bind(coerce(v, typ)) if isinstance(v, str) else v),
}

# ---------------------------------------------------------------- INFORMATION_SCHEMA and sys.objects
VIEWS = '''
CREATE TEMP VIEW "{p}INFORMATION_SCHEMA.TABLES" AS
 SELECT '{cat}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME,
  CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE
 FROM "{s}".sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE 'tsql\\_%' ESCAPE '\\';
CREATE TEMP VIEW "{p}INFORMATION_SCHEMA.COLUMNS" AS
 SELECT '{cat}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, tn AS TABLE_NAME, cn AS COLUMN_NAME,
  cid + 1 AS ORDINAL_POSITION, dv AS COLUMN_DEFAULT, CASE WHEN nn OR pk THEN 'NO' ELSE 'YES' END AS IS_NULLABLE,
  lower(trim(CASE WHEN instr(ty, '(') THEN substr(ty, 1, instr(ty, '(') - 1) ELSE ty END)) AS DATA_TYPE,
  CASE WHEN lower(ty) LIKE '%char%' OR lower(ty) LIKE '%binary%' THEN
   CASE WHEN instr(ty, '(') THEN CAST(substr(ty, instr(ty, '(') + 1) AS INTEGER) ELSE -1 END END AS CHARACTER_MAXIMUM_LENGTH,
  CASE WHEN lower(ty) LIKE 'decimal%' OR lower(ty) LIKE 'numeric%' THEN
   CAST(substr(ty, instr(ty, '(') + 1) AS INTEGER) END AS NUMERIC_PRECISION,
  CASE WHEN instr(ty, ',') THEN CAST(substr(ty, instr(ty, ',') + 1) AS INTEGER) END AS NUMERIC_SCALE
 FROM (SELECT m.name AS tn, p.name AS cn, p.cid AS cid, p.dflt_value AS dv, p."notnull" AS nn, p.pk AS pk,
        COALESCE(i.type, p.type) AS ty
       FROM "{s}".sqlite_master m JOIN pragma_table_info(m.name, '{s}') p
       LEFT JOIN "{s}".tsql_identity i ON i.tbl = m.name AND i.col = p.name
       WHERE m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE 'tsql\\_%' ESCAPE '\\');
CREATE TEMP VIEW "{p}sys.objects" AS
 SELECT name, rowid AS object_id, 1 AS schema_id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type,
  CASE type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc
 FROM "{s}".sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE 'tsql\\_%' ESCAPE '\\'
 UNION ALL SELECT name, 1000000 + rowid, 1, kind,
  CASE kind WHEN 'P' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_SCALAR_FUNCTION' END FROM "{s}".tsql_procs
'''


# ---------------------------------------------------------------- catalogs
class Catalog:
    def __init__(self, name, path):
        self.name, self.path = name, path
        self.routines = {}       # lower name -> tsql.Routine (procedures 'P', scalar functions 'FN')
        self.tables = {}         # lower table name -> {lower column name: declared T-SQL type}
        self.version = 0         # bumped when functions change, so sessions re-register them
        self.lock = threading.Lock()

    def load(self, db):
        for name, text in q(db, 'SELECT name, text FROM tsql_procs'):
            self.routines[name.lower()] = parse_routine(tokenize(text))
        self.refresh(db)

    def refresh(self, db):
        idt = {(t.lower(), c.lower()): ty for t, c, ty in q(db, 'SELECT tbl, col, type FROM main.tsql_identity')}
        tables = {}
        for (t,) in q(db, "SELECT name FROM main.sqlite_master WHERE type = 'table'"):
            tables[t.lower()] = {c.lower(): idt.get((t.lower(), c.lower()), ty).lower()
                                 for c, ty in q(db, "SELECT name, type FROM pragma_table_info(?, 'main')", (t,)) if ty}
        self.tables = tables


def init_db(path):
    db = sqlite3.connect(path, isolation_level=None)
    db.execute('PRAGMA journal_mode=WAL')
    db.execute('CREATE TABLE IF NOT EXISTS tsql_procs (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, text TEXT)')
    db.execute('CREATE TABLE IF NOT EXISTS tsql_identity (tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE,'
               ' type TEXT, PRIMARY KEY (tbl, col))')
    db.close()


class LoaderSink:
    def rows(self, cols, rows): pass
    def done(self, cmd, count, counted): pass
    def env_tran(self, kind, txid): pass
    def error(self, msg, number=50000, cls=16): raise SqlError(msg)


def build_catalog(server, cat, folder):
    """Creates cat.path by running folder/*.sql in name order, batches split at GO lines."""
    real, tmp = cat.path, cat.path + '.tmp'
    for f in (tmp, tmp + '-wal', tmp + '-shm'):
        if os.path.exists(f):
            os.remove(f)
    init_db(tmp)
    cat.path = tmp
    s = Session(server, cat)
    for fn in sorted(f for f in os.listdir(folder) if f.lower().endswith('.sql')):
        lines = open(os.path.join(folder, fn), encoding='utf-8-sig').read().split('\n')
        start, batch = 1, []
        for n, line in enumerate(lines + ['GO'], 1):
            if not re.match(r'^\s*GO\s*;?\s*$', line, re.I):
                batch.append(line)
                continue
            text = '\n'.join(batch).replace('{PORT}', str(server.port))
            try:
                if text.strip():
                    s.run_batch(text, LoaderSink())
            except (SqlError, sqlite3.Error) as e:
                sys.stderr.write('%s/%s, batch at line %d: %s\n' % (folder, fn, start, e))
                sys.exit(1)
            start, batch = n + 1, []
    s.close()
    cat.path = real
    os.replace(tmp, real)


# ---------------------------------------------------------------- sessions
class Return(Exception):
    pass


class Ctx:
    """Variables of one batch, procedure call or sp_executesql (names without '@', lower case)."""

    def __init__(self, nocount):
        self.vars, self.types, self.nocount = {}, {}, nocount


DEFAULT = object()
CMD = {'SELECT': 0xC1, 'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}


class Session:
    def __init__(self, server, cat, spid=0):
        self.srv, self.cat, self.spid = server, cat, spid
        self.db = sqlite3.connect(cat.path, timeout=10, isolation_level=None, check_same_thread=False,
                                  detect_types=sqlite3.PARSE_DECLTYPES)
        self.db.execute('PRAGMA foreign_keys=ON')
        for name, (n, f) in FUNCS.items():
            self.db.create_function(name, n, self._keep_error(f))
        for other in dict.fromkeys(server.catalogs.values()):
            if other is not cat and os.path.exists(other.path):
                self.db.execute('ATTACH DATABASE ? AS "%s"' % other.name, (other.path,))
                self.db.executescript(VIEWS.format(p=other.name + '.', s=other.name, cat=other.name))
        self.db.executescript(VIEWS.format(p='', s='main', cat=cat.name))
        self.rw = Rewriter({k: c.name for k, c in server.catalogs.items()}, cat.name, self._fn_type)
        self.nocount, self.trancount, self.txid, self.rowcount = False, 0, 0, 0
        self.udf_error, self.fversion = None, -1

    def close(self):
        self.db.close()

    def reset(self):
        """RESETCONNECTION from the pool: drop what the last user left."""
        if self.trancount:
            self.trancount = 0
            if self.db.in_transaction:
                self.db.execute('ROLLBACK')
        self.nocount = False

    # ---- entry points
    def run_batch(self, text, sink):
        ctx = Ctx(self.nocount)
        try:
            self.run(parse_script(tokenize(text)), ctx, sink)
        except Return:
            pass
        finally:
            self.nocount = ctx.nocount

    def call_proc(self, name, args, sink):
        """args: [(param name or None, value)] -> (return status, variables, ordered param names)."""
        parts = read_name(tokenize(name), 0)[0]
        cat = self.srv.catalogs.get(parts[0].lower(), self.cat) if len(parts) >= 3 else self.cat
        r = cat.routines.get(parts[-1].lower())
        if not r or r.kind != 'P':
            raise SqlError("Could not find stored procedure '%s'." % name)
        ctx = Ctx(self.nocount)
        names = [p[0] for p in r.params]
        for pn, typ, default, _ in r.params:
            ctx.types[pn], ctx.vars[pn] = typ, coerce(default, typ)
        for pos, (an, v) in enumerate(args):
            if an is None:
                if pos >= len(names):
                    raise SqlError("Procedure or function %s has too many arguments specified." % r.name)
                an = names[pos]
            if an not in ctx.types:
                raise SqlError("@%s is not a parameter for procedure %s." % (an, r.name))
            if v is not DEFAULT:
                ctx.vars[an] = coerce(v, ctx.types[an])
        status = 0
        try:
            self.run(r.body, ctx, sink)
        except Return as e:
            status = to_int(e.args[0]) if e.args[0] is not None else 0
        return status, ctx.vars, names

    def executesql(self, stmt, decl, values, sink):
        """sp_executesql: values [(name, value, type of the sent value)] -> variables."""
        ctx = Ctx(self.nocount)
        for pn, typ, _, _ in parse_params(tokenize(decl or '')):
            ctx.types[pn], ctx.vars[pn] = typ, None
        for n, v, typ in values:
            ctx.types.setdefault(n, typ)
            ctx.vars[n] = coerce(v, ctx.types[n])
        try:
            self.run(parse_script(tokenize(stmt or '')), ctx, sink)
        except Return:
            pass
        return ctx.vars

    # ---- transactions (the sink answers with ENVCHANGE begin/commit/rollback)
    def begin(self, sink):
        if self.trancount == 0:
            self.db.execute('BEGIN')
            self.txid += 1
            sink.env_tran(8, self.txid)
        self.trancount += 1

    def commit(self, sink):
        if self.trancount == 0:
            raise SqlError('The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.')
        self.trancount -= 1
        if self.trancount == 0:
            try:
                self.db.execute('COMMIT')
            except sqlite3.Error as e:
                raise self._error(e)
            sink.env_tran(9, self.txid)

    def rollback(self, sink):
        if self.trancount == 0:
            raise SqlError('The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.')
        self.trancount = 0
        if self.db.in_transaction:
            self.db.execute('ROLLBACK')
        sink.env_tran(10, self.txid)

    def check_tran(self, sink):
        """After an error: SQLite may have rolled the transaction back by itself."""
        if self.trancount and not self.db.in_transaction:
            self.trancount = 0
            sink.env_tran(10, self.txid)

    # ---- statements
    def run(self, nodes, ctx, sink):
        for n in nodes:
            if n:
                self.step(n, ctx, sink)

    def step(self, n, ctx, sink):
        k = n[0]
        if k == 'block':
            self.run(n[1], ctx, sink)
        elif k == 'if':
            if self.eval(n[1], ctx, cond=True):
                self.step(n[2], ctx, sink)
            elif n[3]:
                self.step(n[3], ctx, sink)
        elif k == 'declare':
            for name, typ, expr in n[1]:
                ctx.types[name] = typ
                ctx.vars[name] = coerce(self.eval(expr, ctx), typ) if expr else None
        elif k == 'set':
            self._declared(ctx, n[1])
            ctx.vars[n[1]] = coerce(self.eval(n[2], ctx), ctx.types.get(n[1]))
        elif k == 'nocount':
            ctx.nocount = n[1]
        elif k == 'return':
            raise Return(self.eval(n[1], ctx) if n[1] else 0)
        elif k == 'raiserror':
            self.raiserror(n[1], ctx, sink)
        elif k == 'exec':
            self.exec_stmt(n[1], ctx, sink)
        elif k == 'tran':
            getattr(self, n[1])(sink)
        elif k == 'ddl':
            self.ddl(n[1])
        elif k == 'sql':
            self.sql(n[1], ctx, sink)

    def _declared(self, ctx, name):
        if name not in ctx.vars:
            raise SqlError('Must declare the scalar variable "@%s".' % name)

    def execute(self, sql, names, ctx):
        params = {}
        for nm in names:
            if nm in ('__rowcount', '__trancount', '__spid'):
                params[nm] = {'__rowcount': self.rowcount, '__trancount': self.trancount, '__spid': self.spid}[nm]
            else:
                self._declared(ctx, nm)
                params[nm] = bind(ctx.vars[nm])
        if self.fversion != self.cat.version:
            for r in list(self.cat.routines.values()):
                if r.kind == 'FN':
                    self.db.create_function(r.name, len(r.params), self._udf(r))
            self.fversion = self.cat.version
        try:
            return self.db.execute(sql, params)
        except sqlite3.Error as e:
            raise self._error(e)

    def eval(self, toks, ctx, cond=False):
        sql, names = self.rw.rewrite(toks)
        sql = ('SELECT CASE WHEN %s THEN 1 ELSE 0 END' if cond else 'SELECT %s') % sql
        return uw(self.execute(sql, names, ctx).fetchone()[0])

    def sql(self, toks, ctx, sink):
        first = K(toks[0])
        sel = select_items(toks) if first == 'SELECT' else None
        if sel and sel[0] and all(len(e) > 2 and e[0][0] == 'id' and e[0][1].startswith('@') and
                                  not e[0][1].startswith('@@') and e[1] == ('op', '=') for _, e in sel[0]):
            targets = [e[0][1][1:].lower() for _, e in sel[0]]      # SELECT @a = x, @b = y FROM ...
            for t in targets:
                self._declared(ctx, t)
            exprs = []
            for _, e in sel[0]:
                exprs += ([('op', ',')] if exprs else []) + e[2:]
            sql, names = self.rw.rewrite(toks[:sel[1]] + exprs + toks[sel[2]:])
            rows = self.execute(sql, names, ctx).fetchall()
            if rows:
                for t, v in zip(targets, rows[-1]):
                    ctx.vars[t] = coerce(uw(v), ctx.types.get(t))
            self.rowcount = len(rows)
            return
        sql, names = self.rw.rewrite(toks)
        cur = self.execute(sql, names, ctx)
        if cur.description is not None:
            try:
                rows = cur.fetchall()
            except sqlite3.Error as e:
                raise self._error(e)
            tabs = {read_name(toks, i + 1)[0][-1].lower() for i, t in enumerate(toks[:-1])
                    if K(t) in ('FROM', 'JOIN') and toks[i + 1][0] in ('id', 'qid')}
            cols, rows = self.describe(cur.description, rows, sel, ctx, tabs)
            sink.rows(cols, rows)
            self.rowcount = len(rows)
            sink.done(CMD['SELECT'], len(rows), not ctx.nocount)
            return
        self.rowcount = max(cur.rowcount, 0)
        if first == 'WITH':
            first = next((K(t) for t in toks if K(t) in CMD), None)
        if first in CMD:
            sink.done(CMD[first], self.rowcount, not ctx.nocount)

    def coltype(self, name, base=None, tabs=()):
        """Declared type of a column by name: first in the tables the statement names, then anywhere."""
        n = (name or '').lower()
        cats = [self.cat] + [c for c in self.srv.catalogs.values() if c is not self.cat]
        for pick in (lambda tn: tn in tabs, lambda tn: True):
            for c in cats:
                for tn, cols in list(c.tables.items()):
                    t = cols.get(n)
                    if t and pick(tn) and (base is None or base_type(t) == base):
                        return t
        return None

    def describe(self, desc, rows, sel, ctx, tabs):
        """T-SQL type of each result column: declared type of its table column where there is one."""
        items = sel[0] if sel and len(sel[0]) == len(desc) else None
        cols = []
        for i, d in enumerate(desc):
            name, word, vals = d[0], None, []
            for r in rows:
                v = r[i]
                if type(v) is tuple:
                    word, v = word or v[0], v[1]
                if v is not None:
                    vals.append(v)
            coltype = lambda n, b=None: self.coltype(n, b, tabs)
            hint = expr_hint(items[i][1], ctx.types, coltype) if items else None
            if word == 'integer':
                typ = coltype(name) or 'int'
            elif word:
                typ = coltype(name, word) or word
            elif hint:
                typ = hint
            elif not vals:
                typ = coltype(name) or 'nvarchar'
            elif all(type(v) is str for v in vals) and base_type(coltype(name)) in TEXT_W:   # text: no type word
                typ = coltype(name)
            else:
                typ = infer(vals)
            if items and items[i][0] is None and not is_colref(items[i][1]):
                name = ''
            cols.append((name, typ))
        return cols, [tuple(uw(v) for v in r) for r in rows]

    def raiserror(self, args, ctx, sink):
        vals = [self.eval(a, ctx) for a in args]
        subs = iter(vals[3:])
        msg = re.sub(r'%[-+ 0#]*\d*(?:\.\d+)?[sdiu]', lambda m: to_str(next(subs, '(null)')), to_str(vals[0]))
        sev = to_int(vals[1]) if len(vals) > 1 else 16
        if sev > 10:
            sink.error(msg, 50000, sev)

    def exec_stmt(self, toks, ctx, sink):
        ret = None
        if len(toks) > 2 and toks[0][1].startswith('@') and toks[1] == ('op', '='):
            ret, toks = toks[0][1][1:].lower(), toks[2:]
        if not toks or toks[0][0] not in ('id', 'qid'):
            raise unsupported('EXEC of dynamic SQL')
        parts, i = read_name(toks, 0)
        args, outs = [], []
        for a in split_top(toks[i:]):
            if not a:
                continue
            name = None
            if len(a) > 2 and a[0][1].startswith('@') and a[1] == ('op', '='):
                name, a = a[0][1][1:].lower(), a[2:]
            if K(a[-1]) in ('OUTPUT', 'OUT'):
                a = a[:-1]
                outs.append((name, a[0][1][1:].lower(), len(args)))
            args.append((name, DEFAULT if len(a) == 1 and K(a[0]) == 'DEFAULT' else self.eval(a, ctx)))
        if parts[-1].lower() == 'sp_executesql':
            vals = [v for _, v in args]
            res = self.executesql(vals[0] if vals else '', vals[1] if len(vals) > 1 else '',
                                  [(n, v, None) for n, v in args[2:]], sink)
            status, names = 0, []
        else:
            status, res, names = self.call_proc('.'.join(parts), args, sink)
        for name, var, pos in outs:
            key = name or (names[pos] if pos < len(names) else None)
            if key in res:
                self._declared(ctx, var)
                ctx.vars[var] = coerce(res[key], ctx.types.get(var))
        if ret:
            self._declared(ctx, ret)
            ctx.vars[ret] = status

    def _fn_type(self, name):
        r = self.cat.routines.get(name.lower())
        return r.returns if r and r.kind == 'FN' else None

    def _keep_error(self, f):
        """The error text of a function reaches the client (SQLite only says the function failed)."""
        def fn(*args):
            try:
                return f(*args)
            except Exception as e:
                self.udf_error = e
                raise
        return fn

    def _udf(self, r):
        def fn(*args):
            try:
                ctx = Ctx(True)
                for (pn, typ, _, _), v in zip(r.params, args):
                    ctx.types[pn], ctx.vars[pn] = typ, coerce(v, typ)
                try:
                    self.run(r.body, ctx, LoaderSink())
                except Return as e:
                    return bind(coerce(e.args[0], r.returns))
                return None
            except Exception as e:
                self.udf_error = e
                raise
        return fn

    def _error(self, e):
        if self.udf_error:
            err, self.udf_error = self.udf_error, None
            return err if isinstance(err, SqlError) else SqlError(str(err))
        msg = str(e)
        for pat, text in ((r'no such table: (?:\w+\.)?(.+)', "Invalid object name '%s'."),
                          (r'no such column: (.+)', "Invalid column name '%s'."),
                          (r'no such function: (.+)', "'%s' is not a recognized built-in function name."),
                          (r'UNIQUE constraint failed: (.+)', "Violation of PRIMARY KEY or UNIQUE KEY constraint. "
                                                              "Cannot insert duplicate key (%s)."),
                          (r'NOT NULL constraint failed: (.+)', "Cannot insert the value NULL into column '%s'; "
                                                                "column does not allow nulls."),
                          (r'FOREIGN KEY constraint failed', "The statement conflicted with a FOREIGN KEY constraint.")):
            m = re.match(pat, msg)
            if m:
                return SqlError(text % m.groups() if m.groups() else text)
        return SqlError(msg)

    # ---- DDL
    def ddl(self, toks):
        u, i = K(toks[0]), 1
        if K(toks[1]) == 'OR':
            i = 3
        what = K(toks[i])
        with self.cat.lock:
            if what in ('PROC', 'PROCEDURE', 'FUNCTION'):
                if u == 'DROP':
                    j = i + 3 if K(toks[i + 1]) == 'IF' else i + 1
                    for part in split_top(toks[j:]):
                        n = read_name(part, 0)[0][-1]
                        self.db.execute('DELETE FROM main.tsql_procs WHERE name = ?', (n,))
                        self.cat.routines.pop(n.lower(), None)
                else:
                    r = parse_routine(toks)
                    self.db.execute('INSERT OR REPLACE INTO main.tsql_procs (name, kind, text) VALUES (?, ?, ?)',
                                    (r.name, r.kind, emit(toks)))
                    self.cat.routines[r.name.lower()] = r
                self.cat.version += 1
                return
            if what == 'TRIGGER':
                raise unsupported('triggers')
            try:
                if what == 'VIEW' and u != 'DROP':
                    parts, j = read_name(toks, i + 1)
                    cols = ''
                    if toks[j] == ('op', '('):
                        e = match_paren(toks, j)
                        cols, j = emit(toks[j:e + 1]), e + 1
                    while K(toks[j]) != 'AS':
                        j += 1
                    body, _ = self.rw.rewrite(toks[j + 1:])
                    self.db.execute('DROP VIEW IF EXISTS main."%s"' % parts[-1])
                    self.db.execute('CREATE VIEW "%s"%s AS %s' % (parts[-1], cols, body))
                elif what == 'TABLE' and u == 'CREATE':
                    self.create_table(toks)
                else:                                  # CREATE INDEX, DROP TABLE/VIEW, ALTER TABLE ...
                    sql, _ = self.rw.rewrite(clean_ddl(toks))
                    self.db.execute(sql)
                    if u == 'DROP' and what == 'TABLE':
                        for part in split_top(toks[i + 1:]):
                            self.db.execute('DELETE FROM main.tsql_identity WHERE tbl = ?', (part[-1][1],))
            except sqlite3.Error as e:
                raise self._error(e)
            self.cat.refresh(self.db)

    def create_table(self, toks):
        parts, j = read_name(toks, 2)
        name = parts[-1]
        if toks[j] != ('op', '('):
            raise SqlError("Incorrect syntax near '%s'." % name)
        items = split_top(toks[j + 1:match_paren(toks, j)])
        cols, cons, ident = [], [], None
        for it in items:
            has_ident = any(K(t) == 'IDENTITY' for t in it)
            it = clean_ddl(it)
            if K(it[0]) in ('CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN', 'CHECK', 'INDEX'):
                cons.append(it)
                continue
            k = 2
            if len(it) > 2 and it[2] == ('op', '('):
                k = match_paren(it, 2) + 1
            typ, rest = type_text(it[1:k]), it[k:]
            if has_ident:
                ident = (it[0][1], typ)
            cols.append((it[0][1], typ, rest))
        if ident:
            pks = [c for c in cons if pk_cols(c)]
            if any(pk_cols(c) != [ident[0].lower()] for c in pks):
                raise unsupported('IDENTITY on a column that is not the whole primary key (%s)' % ident[0])
            cons = [c for c in cons if c not in pks]
        defs = []
        for cname, typ, rest in cols:
            if ident and cname == ident[0]:
                defs.append('"%s" INTEGER PRIMARY KEY AUTOINCREMENT' % cname)
                continue
            out, i = [], 0
            while i < len(rest):
                if K(rest[i]) == 'COLLATE':
                    i += 2
                    continue
                out.append(rest[i])
                i += 1
            sqlt = re.sub(r'\(max\)', '', typ)
            text = base_type(typ) in TEXT_W
            defs.append('"%s" %s%s %s' % (cname, sqlt, ' COLLATE NOCASE' if text else '', self.rw.rewrite(out)[0] if out else ''))
        defs += [self.rw.rewrite(c)[0] for c in cons]
        self.db.execute('CREATE TABLE "%s" (%s)' % (name, ', '.join(defs)))
        if ident:
            self.db.execute('INSERT OR REPLACE INTO main.tsql_identity VALUES (?, ?, ?)', (name, ident[0], ident[1]))


def pk_cols(c):
    """Columns of a table-level PRIMARY KEY constraint, else None."""
    if not (K(c[0]) == 'PRIMARY' or (K(c[0]) == 'CONSTRAINT' and len(c) > 2 and K(c[2]) == 'PRIMARY')):
        return None
    p = c.index(('op', '('))
    return [part[0][1].lower() for part in split_top(c[p + 1:match_paren(c, p)])]


def clean_ddl(toks):
    """Drops what SQLite has no use for: CLUSTERED, ON [PRIMARY], WITH (options), IDENTITY(1,1), INCLUDE (...)."""
    out, i = [], 0
    while i < len(toks):
        u = K(toks[i])
        nxt = toks[i + 1] if i + 1 < len(toks) else None
        if u in ('CLUSTERED', 'NONCLUSTERED', 'ROWGUIDCOL', 'SPARSE'):
            i += 1
        elif u == 'NOT' and K(nxt) == 'FOR':
            i += 3
        elif (u == 'ON' or u == 'TEXTIMAGE_ON') and nxt and nxt[1].upper() == 'PRIMARY' and nxt[0] != 'op':
            i += 2
        elif u in ('WITH', 'INCLUDE', 'IDENTITY') and nxt == ('op', '('):
            i = match_paren(toks, i + 1) + 1
        elif u == 'IDENTITY':
            i += 1
        else:
            out.append(toks[i])
            i += 1
    return out


def infer(vals):
    kinds = {type(v) for v in vals}
    if kinds <= {int}:
        return 'int' if all(-2 ** 31 <= v < 2 ** 31 for v in vals) else 'bigint'
    if kinds <= {int, float}:
        return 'float'
    if kinds <= {int, Decimal}:
        return 'decimal'
    if kinds == {bytes}:
        return 'varbinary'
    if kinds == {str} and all(ISO_RE.match(v) for v in vals):
        return 'datetime'
    return 'nvarchar'
