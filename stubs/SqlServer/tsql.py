# Stand-in for SQL Server used by tests and start scripts; not a real server.
# This module reads T-SQL: tokenizer, statement parser (the plain subset the procedures use),
# rewriter of T-SQL text into SQLite text, and the value helpers shared by the other modules.
import re
import uuid
import datetime as dt
from decimal import Decimal, InvalidOperation


class SqlError(Exception):
    """An error that reaches the client as an ERROR token (SqlException)."""


def unsupported(what):
    return SqlError("The SQL Server stand-in does not support %s." % what)


# ---------------------------------------------------------------- tokens
_TOK = re.compile(r"""(\s+)|(--[^\n]*|/\*.*?\*/)|([Nn]?'(?:[^']|'')*')|(\[(?:[^\]]|\]\])*\])"""
                  r"""|("(?:[^"]|"")*")|(0[xX][0-9a-fA-F]*)|((?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)"""
                  r"""|([^\W\d][\w@#$]*|[@#][\w@#$]*)|(<=|>=|<>|!=|!<|!>|\|\||[-+*/%=<>(),.;~&|^!:])""", re.S)


def tokenize(s):
    """T-SQL text -> list of (kind, text); kinds: str id qid num hex op (and raw, made by rewrites)."""
    out, pos = [], 0
    while pos < len(s):
        m = _TOK.match(s, pos)
        if not m:
            raise SqlError("Incorrect syntax near '%s'." % s[pos:pos + 20])
        pos, g, t = m.end(), m.lastindex, m.group(m.lastindex)
        if g <= 2:
            continue
        if g == 3:
            out.append(('str', t[1:] if t[0] in 'Nn' else t))
        elif g in (4, 5):
            out.append(('qid', t[1:-1].replace(']]', ']') if g == 4 else t[1:-1].replace('""', '"')))
        else:
            out.append((('hex', 'num', 'id', 'op')[g - 6], t))
    return out


def K(tok):
    """Upper-case keyword of an identifier token, else None."""
    return tok[1].upper() if tok and tok[0] == 'id' else None


def emit(toks):
    parts = []
    for k, t in toks:
        if k == 'qid':
            t = '"' + t.replace('"', '""') + '"'
        elif k == 'hex':
            h = t[2:]
            t = "X'" + ('0' * (len(h) % 2)) + h + "'"
        if parts and not (t in (')', ',', '.') or parts[-1] in ('(', '.') or (t == '(' and k == 'op' and parts[-1][-1:].isalnum())):
            parts.append(' ')
        parts.append(t)
    return ''.join(parts)


def match_paren(toks, i):
    """Index of the ')' closing the '(' at i."""
    d = 0
    for j in range(i, len(toks)):
        if toks[j] == ('op', '('):
            d += 1
        elif toks[j] == ('op', ')'):
            d -= 1
            if d == 0:
                return j
    raise SqlError("Incorrect syntax: missing ')'.")


def split_top(toks, sep=','):
    """Split at depth-0 separators."""
    parts, cur, d = [], [], 0
    for t in toks:
        if t == ('op', '('):
            d += 1
        elif t == ('op', ')'):
            d -= 1
        if d == 0 and t == ('op', sep):
            parts.append(cur)
            cur = []
        else:
            cur.append(t)
    if cur or parts:
        parts.append(cur)
    return parts


def unquote(s):
    return s[1:-1].replace("''", "'")


def type_text(toks):
    """Type tokens -> 'decimal(18,2)' / 'nvarchar(max)' / 'int'."""
    return ''.join(t for _, t in toks).lower()


def base_type(t):
    return (t or '').split('(')[0].strip().lower()


def type_args(t):
    if '(' not in (t or ''):
        return []
    return [a.strip() for a in t[t.index('(') + 1:t.rindex(')')].split(',')]


# ---------------------------------------------------------------- statements
STMT_KW = {'SELECT', 'INSERT', 'UPDATE', 'DELETE', 'SET', 'DECLARE', 'IF', 'ELSE', 'BEGIN', 'END', 'RETURN',
           'RAISERROR', 'PRINT', 'EXEC', 'EXECUTE', 'WHILE', 'COMMIT', 'ROLLBACK', 'CREATE', 'DROP', 'ALTER',
           'TRUNCATE', 'USE', 'THROW', 'MERGE', 'BACKUP', 'RESTORE', 'GOTO', 'BREAK', 'CONTINUE', 'SAVE'}
ROUTINE_KW = {'PROC', 'PROCEDURE', 'FUNCTION', 'VIEW', 'TRIGGER'}


def _stmt_end(toks, i, first):
    """End index of the simple statement starting at i (T-SQL needs no ';')."""
    d = case = 0
    eff, seen_set, seen_values, seen_sel = first, False, False, False
    j = i + 1
    while j < len(toks):
        k, t = toks[j]
        if k == 'op':
            if t == '(':
                d += 1
            elif t == ')':
                if d == 0:
                    return j
                d -= 1
            elif t == ';' and d == 0:
                return j
        elif k == 'id' and d == 0:
            u, prev = t.upper(), K(toks[j - 1])
            if u == 'CASE':
                case += 1
            elif u == 'END' and case:
                case -= 1
            elif u == 'VALUES':
                seen_values = True
            elif u in STMT_KW and not case and first is not None:
                if u == 'SELECT' and (prev in ('UNION', 'ALL', 'EXCEPT', 'INTERSECT')
                                      or (eff == 'INSERT' and not seen_values and not seen_sel)
                                      or eff == 'WITH'):
                    seen_sel = True
                    eff = 'SELECT' if eff == 'WITH' else eff
                elif u in ('INSERT', 'UPDATE', 'DELETE') and eff == 'WITH':
                    eff = u
                elif u == 'SET' and eff == 'UPDATE' and not seen_set:
                    seen_set = True
                elif u in ('UPDATE', 'DELETE') and prev == 'ON' and first != 'SET':   # ON DELETE, not SET ... ON
                    pass
                else:
                    return j
            elif u in STMT_KW and not case and first is None:   # IF condition
                return j
        j += 1
    return j


def parse_script(toks):
    out, i = [], 0
    while i < len(toks):
        node, i = parse_stmt(toks, i)
        if node:
            out.append(node)
    return out


def _skip_semi(toks, i):
    while i < len(toks) and toks[i] == ('op', ';'):
        i += 1
    return i


def parse_stmt(toks, i):
    i = _skip_semi(toks, i)
    if i >= len(toks):
        return None, i
    u = K(toks[i])
    nxt = K(toks[i + 1]) if i + 1 < len(toks) else None
    if u == 'BEGIN':
        if nxt in ('TRAN', 'TRANSACTION'):
            j = i + 2
            if j < len(toks) and toks[j][0] in ('id', 'qid') and K(toks[j]) not in STMT_KW:
                j += 1
            return ('tran', 'begin'), j
        if nxt in ('TRY', 'CATCH'):
            raise unsupported('BEGIN TRY/CATCH')
        body, i = [], i + 1
        while True:
            i = _skip_semi(toks, i)
            if i >= len(toks):
                raise SqlError("Incorrect syntax: BEGIN without END.")
            if K(toks[i]) == 'END':
                return ('block', body), i + 1
            node, i = parse_stmt(toks, i)
            body.append(node)
    if u == 'IF':
        j = _stmt_end(toks, i, None)
        cond = toks[i + 1:j]
        then, k = parse_stmt(toks, j)
        if then is None:
            raise SqlError("Incorrect syntax near 'IF'.")
        k = _skip_semi(toks, k)
        els = None
        if k < len(toks) and K(toks[k]) == 'ELSE':
            els, k = parse_stmt(toks, k + 1)
        return ('if', cond, then, els), k
    if u in ('COMMIT', 'ROLLBACK', 'SAVE'):
        j = i + 1
        if K(toks[j] if j < len(toks) else None) in ('TRAN', 'TRANSACTION', 'WORK'):
            j += 1
        if j < len(toks) and toks[j][0] in ('id', 'qid') and K(toks[j]) not in STMT_KW:
            j += 1
        if u == 'SAVE':
            raise unsupported('SAVE TRANSACTION')
        return ('tran', u.lower()), j
    if u in ('CREATE', 'ALTER') and (nxt in ROUTINE_KW or nxt == 'OR'):
        return ('ddl', toks[i:]), len(toks)
    if u in ('ELSE', 'END'):
        raise SqlError("Incorrect syntax near '%s'." % toks[i][1])
    j = _stmt_end(toks, i, u or '')
    body = toks[i:j]
    if j < len(toks) and toks[j] == ('op', ')'):
        raise SqlError("Incorrect syntax near ')'.")
    return _classify(body), j


def _classify(b):
    u = K(b[0])
    if u == 'DECLARE':
        items = []
        for part in split_top(b[1:]):
            if not part or not part[0][1].startswith('@'):
                raise SqlError("Incorrect syntax near 'DECLARE'.")
            rest = part[1:]
            if rest and K(rest[0]) == 'AS':
                rest = rest[1:]
            if rest and K(rest[0]) in ('TABLE', 'CURSOR'):
                raise unsupported('%s variables' % K(rest[0]))
            eq = rest.index(('op', '=')) if ('op', '=') in rest else len(rest)
            items.append((part[0][1][1:].lower(), type_text(rest[:eq]), rest[eq + 1:] or None))
        return ('declare', items)
    if u == 'SET':
        if len(b) > 1 and b[1][1].startswith('@') and not b[1][1].startswith('@@'):
            if len(b) < 4 or b[2] != ('op', '='):
                raise SqlError("Incorrect syntax near '%s'." % b[1][1])
            return ('set', b[1][1][1:].lower(), b[3:])
        words = [K(t) for t in b[1:3]]
        if words[0] == 'NOCOUNT':
            return ('nocount', words[1] == 'ON')
        return None                                   # SET ANSI_*, DATEFORMAT, XACT_ABORT, ...: ignored
    if u == 'RETURN':
        return ('return', b[1:] or None)
    if u == 'RAISERROR':
        if len(b) < 2 or b[1] != ('op', '('):
            raise SqlError("Incorrect syntax near 'RAISERROR'.")
        return ('raiserror', split_top(b[2:match_paren(b, 1)]))
    if u in ('PRINT', 'USE'):
        return None
    if u in ('EXEC', 'EXECUTE'):
        return ('exec', b[1:])
    if u == 'TRUNCATE':
        return ('sql', [('id', 'DELETE'), ('id', 'FROM')] + b[2:])
    if u in ('CREATE', 'DROP', 'ALTER'):
        return ('ddl', b)
    if u in ('SELECT', 'INSERT', 'UPDATE', 'DELETE', 'WITH'):
        return ('sql', b)
    if u in ('WHILE', 'THROW', 'MERGE', 'BACKUP', 'RESTORE', 'GOTO', 'BREAK', 'CONTINUE'):
        raise unsupported(u + (' DATABASE' if u == 'BACKUP' else ''))
    if b[0][0] in ('id', 'qid'):
        return ('exec', b)                            # "proc_x @a = 1" as a batch
    raise SqlError("Incorrect syntax near '%s'." % b[0][1])


# ---------------------------------------------------------------- routines (CREATE PROCEDURE / FUNCTION)
def literal(toks):
    """Value of a constant default: NULL, 'x', N'x', 12, -1.5."""
    if not toks:
        return None
    neg = toks[0] == ('op', '-')
    if neg or toks[0] == ('op', '+'):
        toks = toks[1:]
    if len(toks) != 1:
        raise SqlError("Default values must be constants.")
    k, t = toks[0]
    if k == 'str':
        return unquote(t)
    if k == 'num':
        v = int(t) if t.isdigit() else Decimal(t)
        return -v if neg else v
    if K(toks[0]) == 'NULL':
        return None
    raise SqlError("Default values must be constants.")


def read_name(toks, i):
    """Dotted name at i -> (list of parts, next index)."""
    parts = []
    while i < len(toks) and toks[i][0] in ('id', 'qid'):
        parts.append(toks[i][1])
        i += 1
        if i < len(toks) and toks[i] == ('op', '.'):
            i += 1
            while i < len(toks) and toks[i] == ('op', '.'):
                parts.append('dbo')
                i += 1
        else:
            break
    if not parts:
        raise SqlError("Incorrect syntax: a name was expected.")
    return parts, i


def parse_params(toks):
    """'@a int = 1, @b nvarchar(50) OUTPUT' -> [(name, type, default, is_output)]."""
    if toks and toks[0] == ('op', '(') and match_paren(toks, 0) == len(toks) - 1:
        toks = toks[1:-1]
    out = []
    for p in split_top(toks):
        if not p:
            continue
        name, rest = p[0][1][1:].lower(), p[1:]
        if rest and K(rest[0]) == 'AS':
            rest = rest[1:]
        flags = {K(t) for t in rest}
        rest = [t for t in rest if K(t) not in ('OUTPUT', 'OUT', 'READONLY', 'VARYING')]
        eq = rest.index(('op', '=')) if ('op', '=') in rest else len(rest)
        out.append((name, type_text(rest[:eq]), literal(rest[eq + 1:]), bool(flags & {'OUTPUT', 'OUT'})))
    return out


class Routine:
    def __init__(self, kind, name, params, body, returns=None):
        self.kind, self.name, self.params, self.body, self.returns = kind, name, params, body, returns


def parse_routine(toks):
    """CREATE|ALTER [OR ALTER] PROC|FUNCTION name params ... AS body -> Routine."""
    i = 1
    if K(toks[i]) == 'OR':
        i += 2
    kind = K(toks[i])
    parts, i = read_name(toks, i + 1)
    name = parts[-1]
    if kind in ('PROC', 'PROCEDURE'):
        j, d = i, 0
        while j < len(toks) and not (d == 0 and K(toks[j]) in ('AS', 'WITH')):
            d += {'(': 1, ')': -1}.get(toks[j][1], 0) if toks[j][0] == 'op' else 0
            j += 1
        params = parse_params([t for t in toks[i:j] if t != ('op', ';')])
        while j < len(toks) and K(toks[j]) != 'AS':
            j += 1
        return Routine('P', name, params, parse_script(toks[j + 1:]))
    if kind == 'FUNCTION':
        if toks[i] != ('op', '('):
            raise SqlError("Incorrect syntax near '%s'." % name)
        e = match_paren(toks, i)
        params = parse_params(toks[i + 1:e])
        j = e + 1
        if K(toks[j]) != 'RETURNS':
            raise SqlError("Incorrect syntax near '%s'." % name)
        k = j + 1
        while k < len(toks) and K(toks[k]) not in ('AS', 'WITH', 'BEGIN'):
            k += 1
        returns = type_text(toks[j + 1:k])
        if returns == 'table' or returns.startswith('@'):
            raise unsupported('table-valued functions')
        while k < len(toks) and K(toks[k]) != 'BEGIN':
            k += 1
        return Routine('FN', name, params, parse_script(toks[k:]), returns)
    raise SqlError("Unexpected routine kind %s." % kind)


# ---------------------------------------------------------------- rewrite T-SQL -> SQLite
HINTS = {'NOLOCK', 'ROWLOCK', 'UPDLOCK', 'READPAST', 'HOLDLOCK', 'READUNCOMMITTED', 'TABLOCK', 'TABLOCKX',
         'PAGLOCK', 'NOWAIT', 'XLOCK', 'SERIALIZABLE', 'READCOMMITTED', 'REPEATABLEREAD', 'INDEX'}
DATEFUNCS = {'DATEADD', 'DATEDIFF', 'DATEPART', 'DATENAME'}
NOW = ('raw', "strftime('%Y-%m-%d %H:%M:%f','now','localtime')")
RENAMES = {'ISNULL': 'ifnull', 'LEFT': 'tsql_left', 'RIGHT': 'tsql_right', 'LEN': 'tsql_len',
           'CHARINDEX': 'tsql_charindex', 'YEAR': 'tsql_year', 'MONTH': 'tsql_month', 'DAY': 'tsql_day',
           'DATEADD': 'tsql_dateadd', 'DATEDIFF': 'tsql_datediff', 'DATEPART': 'tsql_datepart',
           'DATENAME': 'tsql_datepart', 'NEWID': 'tsql_newid'}
# Words that end an operand of '+' (the rewrite of '+' needs to know where each side stops).
DELIM = {'SELECT', 'FROM', 'WHERE', 'AND', 'OR', 'NOT', 'AS', 'ON', 'WHEN', 'THEN', 'ELSE', 'END', 'IS', 'IN',
         'LIKE', 'BETWEEN', 'JOIN', 'INNER', 'LEFT', 'RIGHT', 'OUTER', 'CROSS', 'FULL', 'ORDER', 'GROUP', 'BY',
         'HAVING', 'SET', 'VALUES', 'INTO', 'UNION', 'ALL', 'DISTINCT', 'LIMIT', 'ASC', 'DESC', 'EXISTS',
         'ESCAPE', 'COLLATE', 'RETURN', 'IF', 'CASE', 'UPDATE', 'DELETE', 'INSERT', 'WITH', 'EXCEPT',
         'INTERSECT', 'OFFSET', 'DEFAULT', 'PRIMARY', 'KEY', 'REFERENCES', 'CHECK', 'CONSTRAINT', 'UNIQUE'}
NUM_FUNCS = {'DATEDIFF', 'DATEPART', 'YEAR', 'MONTH', 'DAY', 'LEN', 'CHARINDEX', 'COUNT'}
NUM_TYPES = {'int', 'bigint', 'smallint', 'tinyint', 'decimal', 'numeric', 'money', 'smallmoney', 'float', 'real'}
COMPARE = {'=', '<', '>', '<=', '>=', '<>', '!=', '!<', '!>'}
ARITH = {'+', '-', '*', '/', '%'}
CONDITION = {'WHERE', 'AND', 'OR', 'NOT', 'WHEN', 'ON', 'HAVING'}
DELIM_OPS = {',', ';', '=', '<', '>', '<=', '>=', '<>', '!=', '!<', '!>', '+', '-', '||'}


def check_unsupported(toks):
    first = K(toks[0]) if toks else None
    for i, t in enumerate(toks):
        u = K(t)
        if u in ('PIVOT', 'UNPIVOT', 'OPENQUERY', 'OPENROWSET', 'OPENXML'):
            raise unsupported(u)
        if u == 'FOR' and K(toks[i + 1] if i + 1 < len(toks) else None) == 'XML':
            raise unsupported('FOR XML PATH')
        if u == 'APPLY':
            raise unsupported('CROSS/OUTER APPLY')
        if u == 'INTO' and first == 'SELECT':
            raise unsupported('SELECT ... INTO')
        if t[0] == 'id' and t[1].startswith('#'):
            raise unsupported('temporary tables (%s)' % t[1])


class Rewriter:
    """T-SQL tokens -> SQLite text. catalogs: lower name -> real name; current: the session's catalog."""

    def __init__(self, catalogs, current, fn_type=lambda name: None):
        self.catalogs, self.current, self.fn_type = catalogs, current.lower(), fn_type

    def _catalog_ref(self, toks, i):
        """At i: Catalog.dbo.X / Catalog..X / Catalog.INFORMATION_SCHEMA.X -> (tokens, next) or None."""
        t = toks[i]
        if t[0] not in ('id', 'qid') or t[1].lower() not in self.catalogs or i + 3 >= len(toks):
            return None
        if toks[i + 1] != ('op', '.'):
            return None
        mid = toks[i + 2]
        if mid == ('op', '.'):
            j = i + 3
        elif mid[0] in ('id', 'qid') and mid[1].lower() in ('dbo', 'information_schema') and toks[i + 3] == ('op', '.'):
            j = i + 4
        else:
            return None
        if j >= len(toks):
            return None
        cat = self.catalogs[t[1].lower()]
        if mid[0] != 'op' and mid[1].lower() == 'information_schema':
            name = 'INFORMATION_SCHEMA.' + toks[j][1].upper()
            return [('qid', name if cat.lower() == self.current else cat + '.' + name)], j + 1
        if cat.lower() == self.current:
            return [toks[j]], j + 1
        return [('qid', cat), ('op', '.'), toks[j]], j + 1

    def rewrite(self, toks):
        """Returns (sqlite_sql, set of lower-case variable names used)."""
        check_unsupported(toks)
        toks = self._casts(update_form(list(toks)))
        out, names, i = [], set(), 0
        while i < len(toks):
            t = toks[i]
            u = K(t)
            nx = toks[i + 1] if i + 1 < len(toks) else None
            ref = self._catalog_ref(toks, i)
            if ref:
                out += ref[0]
                i = ref[1]
                continue
            if t[0] in ('id', 'qid') and t[1].lower() == 'dbo' and nx == ('op', '.'):
                i += 2
                continue
            if t[0] in ('id', 'qid') and t[1].lower() in ('information_schema', 'sys') and nx == ('op', '.') \
                    and i + 2 < len(toks):
                n = toks[i + 2][1]
                out.append(('qid', 'INFORMATION_SCHEMA.' + n.upper() if t[1].lower() != 'sys' else 'sys.' + n.lower()))
                i += 3
                continue
            if u == 'WITH' and nx == ('op', '(') and K(toks[i + 2]) in HINTS:
                i = match_paren(toks, i + 1) + 1
                continue
            if t == ('op', '(') and K(nx) in HINTS and out and out[-1][0] in ('id', 'qid') \
                    and K(out[-1]) not in DELIM:
                i = match_paren(toks, i) + 1
                continue
            if u in ('GETDATE', 'SYSDATETIME') and nx == ('op', '(') and toks[i + 2] == ('op', ')'):
                out.append(NOW)
                i += 3
                continue
            if u == 'CURRENT_TIMESTAMP':
                out.append(NOW)
                i += 1
                continue
            if u == 'SCOPE_IDENTITY' and nx == ('op', '('):
                out.append(('raw', 'last_insert_rowid()'))
                i = match_paren(toks, i + 1) + 1
                continue
            if t[0] == 'id' and t[1].startswith('@@'):
                special = {'@@IDENTITY': ('raw', 'last_insert_rowid()'), '@@ROWCOUNT': ('id', '@__rowcount'),
                           '@@TRANCOUNT': ('id', '@__trancount'), '@@ERROR': ('raw', '0'),
                           '@@SPID': ('id', '@__spid'), '@@VERSION': ('str', "'SQL Server stand-in'"),
                           '@@SERVERNAME': ('str', "'SQLSTANDIN'")}.get(u)
                if not special:
                    raise unsupported(t[1])
                if special[0] == 'id':
                    names.add(special[1][1:])
                out.append(special)
                i += 1
                continue
            if t[0] == 'id' and t[1].startswith('@'):
                names.add(t[1][1:].lower())
                typ = self._compared_number(toks, i)
                out += [('id', 'tsql_tonum'), ('op', '('), ('str', "'%s'" % typ), ('op', ','), ('id', t[1].lower()),
                        ('op', ')')] if typ else [('id', t[1].lower())]
                i += 1
                continue
            if u in DATEFUNCS and nx == ('op', '(') and i + 2 < len(toks) and toks[i + 2][0] in ('id', 'qid'):
                out += [('id', RENAMES[u]), nx, ('str', "'%s'" % toks[i + 2][1].lower())]
                i += 3
                continue
            if u in RENAMES and nx == ('op', '('):
                out.append(('id', RENAMES[u]))
                i += 1
                continue
            if u == 'CONVERT' and nx == ('op', '('):
                e = match_paren(toks, i + 1)
                args = split_top(toks[i + 2:e])
                inner = toks[i + 2 + len(args[0]) + 1:e]
                toks[i:e + 1] = [('id', 'tsql_convert'), ('op', '('), ('str', "'%s'" % type_text(args[0])),
                                 ('op', ',')] + inner + [('op', ')')]
                continue
            if u == 'SELECT':
                i = self._top(toks, i, out)
                continue
            if u in ('UPDATE', 'DELETE') and K(nx) == 'TOP':
                raise unsupported(u + ' TOP')
            out.append(t)
            i += 1
        out = plus_to_function(out)
        return emit(out), names

    def _fn_number(self, tok):
        """Numeric type a function returns (built-ins and the catalog's scalar functions), else None."""
        if tok[0] not in ('id', 'qid'):
            return None
        if tok[1].upper() in NUM_FUNCS:
            return 'int'
        typ = self.fn_type(tok[1])
        return typ if base_type(typ) in NUM_TYPES else None

    def _compared_number(self, toks, i):
        """'fn(...) <= @v' or '@v <= fn(...)' with fn returning a number: its type (SQL Server converts
        the variable's text to it; SQLite would compare a number with a text), else None."""
        op = lambda k: toks[k][1] if 0 <= k < len(toks) and toks[k][0] == 'op' else None
        if op(i - 1) in COMPARE and op(i + 1) not in ARITH and op(i - 2) == ')':
            d, j = 0, i - 2
            while j >= 0:
                d += {')': 1, '(': -1}.get(op(j), 0)
                if d == 0:
                    break
                j -= 1
            return self._fn_number(toks[j - 1]) if j >= 1 else None
        if op(i + 1) in COMPARE and (i == 0 or op(i - 1) == '(' or K(toks[i - 1]) in CONDITION):
            j = i + 4 if K(toks[i + 2] if i + 2 < len(toks) else None) == 'DBO' and op(i + 3) == '.' else i + 2
            if op(j + 1) == '(' and op(match_paren(toks, j + 1) + 1) not in ARITH:
                return self._fn_number(toks[j])
        return None

    def _casts(self, toks):
        """CAST(x AS type) -> tsql_convert('type', x)."""
        i = 0
        while i < len(toks):
            if K(toks[i]) == 'CAST' and i + 1 < len(toks) and toks[i + 1] == ('op', '('):
                e, d, asi = match_paren(toks, i + 1), 0, None
                for j in range(i + 2, e):
                    d += {'(': 1, ')': -1}.get(toks[j][1], 0) if toks[j][0] == 'op' else 0
                    if d == 0 and K(toks[j]) == 'AS':
                        asi = j
                if asi is None:
                    raise SqlError("Incorrect syntax near 'CAST'.")
                toks[i:e + 1] = [('id', 'tsql_convert'), ('op', '('), ('str', "'%s'" % type_text(toks[asi + 1:e])),
                                 ('op', ',')] + toks[i + 2:asi] + [('op', ')')]
            i += 1
        return toks

    def _top(self, toks, i, out):
        """SELECT [DISTINCT] TOP n ... -> SELECT ... LIMIT n (at the end of this SELECT)."""
        out.append(toks[i])
        j = i + 1
        if K(toks[j] if j < len(toks) else None) in ('DISTINCT', 'ALL'):
            out.append(toks[j])
            j += 1
        if K(toks[j] if j < len(toks) else None) != 'TOP':
            return j
        if toks[j + 1] == ('op', '('):
            e = match_paren(toks, j + 1)
            n = toks[j + 1:e + 1]
        else:
            e = j + 1
            n = [toks[e]]
        k = e + 1
        percent = K(toks[k] if k < len(toks) else None) == 'PERCENT'
        if percent:
            k += 1
        if K(toks[k] if k < len(toks) else None) == 'WITH' and K(toks[k + 1]) == 'TIES':
            k += 2
        rest = toks[k:]
        d, end = 0, len(rest)
        for p, t in enumerate(rest):
            if t == ('op', '('):
                d += 1
            elif t == ('op', ')'):
                if d == 0:
                    end = p
                    break
                d -= 1
            elif t == ('op', ';') and d == 0:
                end = p
                break
        lim = [] if percent else [('id', 'LIMIT')] + n
        toks[j:] = rest[:end] + lim + rest[end:]
        return j


JOINS = {'INNER', 'LEFT', 'RIGHT', 'FULL', 'OUTER', 'CROSS', 'JOIN'}


def update_form(toks):
    """T-SQL UPDATE -> SQLite's: SET columns lose their table/alias prefix; in UPDATE t SET ... FROM ...
    the target leaves the FROM list (SQLite joins it by itself, as t or 'T AS a'), and the ON conditions
    of inner joins move to WHERE (SQLite's ON may not name the target)."""
    if not toks or K(toks[0]) != 'UPDATE':
        return toks
    d, si, fi, wi = 0, None, None, len(toks)
    for i, t in enumerate(toks):
        d += {'(': 1, ')': -1}.get(t[1], 0) if t[0] == 'op' else 0
        if d == 0 and K(t) == 'SET' and si is None:
            si = i
        elif d == 0 and si is not None and K(t) == 'FROM' and fi is None:
            fi = i
        elif d == 0 and si is not None and K(t) == 'WHERE':
            wi = i
            break
    if si is None:
        return toks
    sets = []
    for it in split_top(toks[si + 1:fi or wi]):
        eq = it.index(('op', '=')) if ('op', '=') in it else 1
        sets += ([('op', ',')] if sets else []) + it[eq - 1:]
    if fi is None and len(sets) == wi - si - 1:
        return toks
    target, conds = toks[1:si], []
    if toks[wi:]:
        conds.append(toks[wi + 1:])
    items = []
    if fi is not None:
        cur, part, d = {'join': [], 'src': [], 'on': []}, 'src', 0
        for t in toks[fi + 1:wi]:
            if d == 0 and (K(t) in JOINS or t == ('op', ',')):
                if part != 'join':
                    items.append(cur)
                    cur, part = {'join': [], 'src': [], 'on': []}, 'join'
                cur['join'].append(t)
                continue
            if d == 0 and K(t) == 'ON':
                part = 'on'
                continue
            part = 'src' if part == 'join' else part
            d += {'(': 1, ')': -1}.get(t[1], 0) if t[0] == 'op' else 0
            cur[part].append(t)
        items.append(cur)
        name = read_name(target, 0)[0][-1].lower()
        for n, it in enumerate(items):
            if not it['src'] or it['src'][0] == ('op', '('):
                continue
            parts, j = read_name(it['src'], 0)
            rest = [t for t in it['src'][j:] if K(t) != 'AS']
            alias = rest[0][1] if rest and rest[0][0] in ('id', 'qid') and K(rest[0]) != 'WITH' else None
            if name in (parts[-1].lower(), (alias or '').lower()):
                target = it['src'][:j] + ([('id', 'AS'), ('qid', alias)] if alias else [])
                del items[n]
                break
        else:
            items = None
    if items is not None:
        for it in items:
            if it['on'] and not {K(t) for t in it['join']} & {'LEFT', 'RIGHT', 'FULL'}:
                conds.insert(0, it['on'])
                it['join'], it['on'] = [('op', ',')], []
    out = [toks[0]] + target + [toks[si]] + sets
    if items is None:
        out += toks[fi:wi]
    elif items:
        out.append(('id', 'FROM'))
        for n, it in enumerate(items):
            out += (it['join'] if n else []) + it['src'] + ([('id', 'ON')] + it['on'] if it['on'] else [])
    for n, c in enumerate(conds):
        out += [('id', 'AND' if n else 'WHERE')] + ([('op', '(')] + c + [('op', ')')] if len(conds) > 1 else c)
    return out


def plus_to_function(toks):
    """a + b -> tsql_add(a, b): T-SQL '+' both adds numbers and joins strings."""
    if ('op', '+') not in toks:
        return toks
    PM = (('op', '+'), ('op', '-'))

    def build(i, closer):
        """Items of one level: tokens, and ('grp', open, items, close) for (...) and CASE ... END."""
        items = []
        while i < len(toks):
            t = toks[i]
            if (closer == ')' and t == ('op', ')')) or (closer == 'END' and K(t) == 'END'):
                return items, t, i + 1
            if t == ('op', '(') or K(t) == 'CASE':
                inner, close, i = build(i + 1, ')' if t == ('op', '(') else 'END')
                items.append(('grp', t, inner, close))
                continue
            items.append(t)
            i += 1
        return items, None, i

    def is_delim(it):
        return it[0] != 'grp' and it not in PM and ((it[0] == 'op' and it[1] in DELIM_OPS) or K(it) in DELIM)

    def level(items):
        items = [('grp', g[1], level(g[2]), g[3]) if g[0] == 'grp' else g for g in items]
        out, i = [], 0
        while i < len(items):
            if is_delim(items[i]):
                out.append(items[i])
                i += 1
                continue
            chain, cur, prev_operand = [], [], False       # operands joined by binary + / -
            while i < len(items) and not is_delim(items[i]):
                it = items[i]
                if prev_operand and it[0] in ('id', 'qid') and items[i - 1][0] != 'op':
                    break                                   # "expr alias": the alias ends the operand
                if it in PM and prev_operand:
                    chain += [cur, it]
                    cur, prev_operand = [], False
                else:
                    cur.append(it)
                    prev_operand = it not in PM and it not in (('op', '*'), ('op', '/'), ('op', '%'))
                i += 1
            chain.append(cur)
            acc = chain[0]
            for k in range(1, len(chain), 2):
                if chain[k] == ('op', '+'):
                    acc = [('id', 'tsql_add'), ('grp', ('op', '('), acc + [('op', ',')] + chain[k + 1], ('op', ')'))]
                else:
                    acc = acc + [chain[k]] + chain[k + 1]
            out += acc
        return out

    def flat(items):
        res = []
        for it in items:
            if it[0] == 'grp':
                res += [it[1]] + flat(it[2]) + ([it[3]] if it[3] else [])
            else:
                res.append(it)
        return res

    return flat(level(build(0, None)[0]))


# ---------------------------------------------------------------- select list: names and type hints
def select_items(toks):
    """'SELECT a, b AS x, COUNT(*) ...' -> ([(alias or None, expr tokens)], start, end), or None when unclear."""
    if not toks or K(toks[0]) != 'SELECT':
        return None
    i = 1
    if K(toks[i] if i < len(toks) else None) in ('DISTINCT', 'ALL'):
        i += 1
    if K(toks[i] if i < len(toks) else None) == 'TOP':
        i = (match_paren(toks, i + 1) if toks[i + 1] == ('op', '(') else i + 1) + 1
        if K(toks[i] if i < len(toks) else None) == 'PERCENT':
            i += 1
    d, j = 0, i
    while j < len(toks):
        t = toks[j]
        d += {'(': 1, ')': -1}.get(t[1], 0) if t[0] == 'op' else 0
        if d == 0 and K(t) in ('FROM', 'UNION', 'WHERE', 'ORDER', 'GROUP', 'INTO', 'EXCEPT', 'INTERSECT'):
            break
        j += 1
    items = []
    for it in split_top(toks[i:j]):
        if not it or ('op', '*') in (it[-1:] or []) and (len(it) == 1 or it[-2] == ('op', '.')):
            return None
        alias = None
        if len(it) >= 3 and it[1] == ('op', '=') and it[0][0] in ('id', 'qid', 'str') and not it[0][1].startswith('@'):
            alias, it = (unquote(it[0][1]) if it[0][0] == 'str' else it[0][1]), it[2:]
        elif len(it) >= 2 and it[-1][0] in ('id', 'qid', 'str') and (K(it[-2]) == 'AS' or (
                it[-2][0] != 'op' and K(it[-2]) is None) or it[-2] == ('op', ')')) and K(it[-1]) not in DELIM:
            alias = unquote(it[-1][1]) if it[-1][0] == 'str' else it[-1][1]
            it = it[:-2] if K(it[-2]) == 'AS' else it[:-1]
        items.append((alias, it))
    return items, i, j


def is_colref(toks):
    return len(toks) % 2 == 1 and all((t[0] in ('id', 'qid') and not t[1].startswith('@')) if n % 2 == 0
                                      else t == ('op', '.') for n, t in enumerate(toks))


def expr_hint(toks, var_types, coltype):
    """Result type of a select-list expression where it is plain to see, else None."""
    if not toks:
        return None
    u = K(toks[0])
    args = toks[2:-1] if len(toks) > 2 and toks[1] == ('op', '(') and match_paren(toks, 1) == len(toks) - 1 else None
    if len(toks) == 1 and toks[0][0] == 'id' and toks[0][1].startswith('@'):
        return {'@@IDENTITY': 'decimal(38,0)', '@@ROWCOUNT': 'int'}.get(u) or var_types.get(toks[0][1][1:].lower())
    if args is None:
        return None
    if u == 'CONVERT':
        return type_text(split_top(args)[0])
    if u == 'CAST':
        d = 0
        for j, t in enumerate(args):
            d += {'(': 1, ')': -1}.get(t[1], 0) if t[0] == 'op' else 0
            if d == 0 and K(t) == 'AS':
                last = j
        return type_text(args[last + 1:])
    fixed = {'COUNT': 'int', 'COUNT_BIG': 'bigint', 'SCOPE_IDENTITY': 'decimal(38,0)', 'GETDATE': 'datetime',
             'DATEADD': 'datetime', 'DATEDIFF': 'int', 'YEAR': 'int', 'MONTH': 'int', 'DAY': 'int', 'LEN': 'int',
             'CHARINDEX': 'int', 'DATEPART': 'int'}
    if u in fixed:
        return fixed[u]
    if u in ('SUM', 'MIN', 'MAX', 'AVG', 'ISNULL', 'COALESCE'):
        first = split_top(args)[0] if args else []
        if first and K(first[0]) == 'DISTINCT':
            first = first[1:]
        if is_colref(first):
            return coltype(first[-1][1])
    return None


# ---------------------------------------------------------------- values
ISO_RE = re.compile(r'^\d{4}-\d\d-\d\d( \d\d:\d\d:\d\d(\.\d+)?)?$')
DT0 = dt.datetime(1900, 1, 1)


def fmt_dt(v):
    return v.strftime('%Y-%m-%d %H:%M:%S') + '.%03d' % (v.microsecond // 1000)


def to_datetime(v):
    if isinstance(v, dt.datetime):
        return v
    if isinstance(v, dt.date):
        return dt.datetime(v.year, v.month, v.day)
    if isinstance(v, (int, float, Decimal)) and not isinstance(v, bool):
        return DT0 + dt.timedelta(days=float(v))
    s = str(v).strip()
    if not s:
        return DT0
    try:
        r = dt.datetime.fromisoformat(s.replace('/', '-') if re.match(r'^\d{4}/', s) else s)
        return r.replace(tzinfo=None)
    except ValueError:
        pass
    for f in ('%d/%m/%Y %H:%M:%S', '%d/%m/%Y %H:%M', '%d/%m/%Y', '%Y%m%d %H:%M:%S', '%b %d %Y %I:%M%p'):
        try:
            return dt.datetime.strptime(s, f)
        except ValueError:
            pass
    raise SqlError("Conversion failed when converting date and/or time from character string '%s'." % s)


def to_decimal(v):
    if isinstance(v, Decimal):
        return v
    if isinstance(v, float):
        return Decimal(repr(v))
    if isinstance(v, bool):
        return Decimal(int(v))
    try:
        return Decimal(str(v).strip())
    except InvalidOperation:
        raise SqlError("Error converting data type nvarchar to numeric ('%s')." % v)


def to_int(v):
    if isinstance(v, (bool, int)):
        return int(v)
    if isinstance(v, (float, Decimal)):
        return int(v)
    if isinstance(v, dt.datetime):
        return (v - DT0).days
    try:
        return int(to_decimal(v))
    except SqlError:
        raise SqlError("Conversion failed when converting the nvarchar value '%s' to data type int." % v)


def to_str(v):
    if isinstance(v, dt.datetime):
        return fmt_dt(v)
    if isinstance(v, bool):
        return '1' if v else '0'
    if isinstance(v, float):
        return repr(v)[:-2] if repr(v).endswith('.0') else repr(v)
    if isinstance(v, bytes):
        return v.decode('utf-8', 'replace')
    return str(v)


def to_bool(v):
    if isinstance(v, str):
        s = v.strip().lower()
        if s in ('true', 'false'):
            return s == 'true'
    return to_int(v) != 0


def coerce(v, typ):
    """Python value -> the value a T-SQL variable of type typ holds."""
    if v is None or not typ:
        return v
    b = base_type(typ)
    if b in ('int', 'bigint', 'smallint', 'tinyint'):
        return to_int(v)
    if b == 'bit':
        return to_bool(v)
    if b in ('decimal', 'numeric', 'money', 'smallmoney'):
        d = to_decimal(v)
        a = type_args(typ)
        s = 4 if b in ('money', 'smallmoney') else (int(a[1]) if len(a) > 1 else 0 if a else None)
        return d.quantize(Decimal(1).scaleb(-s)) if s is not None else d
    if b in ('float', 'real'):
        return float(v)
    if b in ('datetime', 'smalldatetime', 'datetime2', 'date', 'datetimeoffset'):
        r = to_datetime(v)
        return dt.datetime(r.year, r.month, r.day) if b == 'date' else r
    if b in ('char', 'varchar', 'nchar', 'nvarchar', 'text', 'ntext', 'sysname', 'xml'):
        s = to_str(v)
        a = type_args(typ)
        return s[:int(a[0])] if a and a[0].isdigit() else s
    if b in ('binary', 'varbinary', 'image'):
        return v if isinstance(v, bytes) else to_str(v).encode('utf-8')
    if b == 'uniqueidentifier':
        return str(uuid.UUID(str(v))).upper()
    return v


def bind(v):
    """Python value -> value SQLite stores (dates as ISO text, decimals as numbers)."""
    if isinstance(v, bool):
        return int(v)
    if isinstance(v, Decimal):
        return int(v) if v == v.to_integral_value() else float(v)
    if isinstance(v, (dt.datetime, dt.date)):
        return fmt_dt(to_datetime(v))
    if isinstance(v, uuid.UUID):
        return str(v).upper()
    return v
