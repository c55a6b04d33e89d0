#!/usr/bin/env python3
"""Stand-in for the host's native data library dkse-x64.dll: writes the C source of its entry points.

Reads every `extern` declaration that names dkse-x64.dll in the tree's .cs files and writes one C function per entry
point onto the object store in dkse_runtime.c. The behaviour follows the entry point's name, <Ns>_<verb><Rest>, and
its C# signature: make, makeCopy (a new handle to the same object), makeClone (a deep copy), makeEmptySharedPtr,
isEmptySharedPtr, destroy, get/set of a field (the key is <Rest>), and add/insert/remove/removeAt/resize/clear on list
fields. What an ArrayFromC field holds (string, int[], double[], string[], list of objects) comes from the managed
code that reads it (DataAsString, DataAsArrayInt, ...). Every other entry point (Strakon_*, Stairs_*, Profile_*,
PrinterDriver_*, Ambience_*, ...) is a host operation: it exists, does nothing and returns the empty value.

usage: gen_entries.py ROOT OUT.c
"""
import collections
import os
import re
import sys

LIFE = ('makeCopy', 'makeClone', 'makeEmptySharedPtr', 'isEmptySharedPtr', 'make', 'destroy')
FIELD = ('get', 'set', 'add', 'insert', 'removeAt', 'remove', 'resize', 'clear')
NAME_RE = re.compile(r'^([A-Za-z0-9]+)_(' + '|'.join(LIFE + FIELD) + r')([A-Z0-9_]\w*)$')
MODIFIERS = {'static', 'private', 'public', 'internal', 'protected', 'unsafe', 'new', 'extern'}
C_TYPES = {
    'void': 'void', 'bool': 'int32_t', 'int': 'int32_t', 'uint': 'uint32_t', 'long': 'int64_t',
    'ulong': 'uint64_t', 'short': 'int16_t', 'ushort': 'uint16_t', 'char': 'uint16_t', 'byte': 'uint8_t',
    'sbyte': 'int8_t', 'float': 'float', 'double': 'double', 'IntPtr': 'void *', 'UIntPtr': 'void *',
    'ArrayFromC': 'ArrayFromC', 'StreamablePtr': 'uint64_t', 'string': 'const uint16_t *',
}
CS_NAMES = {'Boolean': 'bool', 'Int32': 'int', 'UInt32': 'uint', 'Int64': 'long', 'UInt64': 'ulong', 'Int16': 'short',
            'UInt16': 'ushort', 'Char': 'char', 'Byte': 'byte', 'SByte': 'sbyte', 'Single': 'float',
            'Double': 'double', 'String': 'string', 'nint': 'IntPtr', 'nuint': 'UIntPtr', 'Void': 'void'}
DATA_AS = {'DataAsString': 'DK_CHARS', 'DataAsArrayInt': 'DK_INT', 'DataAsArrayFloat': 'DK_DOUBLE',
           'DataAsArrayLong': 'DK_LONG', 'DataAsArrayIntPtr': 'DK_PTRS', 'DataAsArrayString': 'DK_STRS',
           'DataAsListStructPtr': 'DK_OBJS'}
PROPERTY_KINDS = {'string': 'DK_CHARS', 'int[]': 'DK_INT', 'double[]': 'DK_DOUBLE', 'long[]': 'DK_LONG',
                  'IntPtr[]': 'DK_PTRS', 'string[]': 'DK_STRS'}


COMMENT_RE = re.compile(r'//[^\n]*|/\*.*?\*/|(@"(?:[^"]|"")*"|"(?:\\.|[^"\\\n])*"|\'(?:\\.|[^\'\\\n])*\')', re.S)


def strip_comments(s):
    return COMMENT_RE.sub(lambda m: m.group(1) or ' ', s)


def closing(s, i, open_='(', close=')'):
    """Index just past the bracket that closes the one opened before i."""
    depth = 1
    while depth:
        depth += (s[i] == open_) - (s[i] == close)
        i += 1
    return i


def split_top(s):
    parts, depth, cur = [], 0, ''
    for c in s:
        depth += (c in '([<') - (c in ')]>')
        if c == ',' and depth == 0:
            parts.append(cur)
            cur = ''
        else:
            cur += c
    return [p.strip() for p in parts + [cur] if p.strip()]


def norm_type(t, aliases):
    t = re.sub(r'\[[^\]]*\]\s*', '', t).replace('global::', '').strip()   # attributes
    arr = '[]' if t.endswith('[]') else ''
    t = t[:-2] if arr else t
    t = aliases.get(t, t).replace('global::', '')
    t = t.split('.')[-1]
    return CS_NAMES.get(t, t) + arr


class Extern:
    def __init__(self, entry, method, ret, params, path, text):
        self.entry, self.method, self.ret, self.params, self.path, self.text = entry, method, ret, params, path, text


def read_tree(root):
    files = []
    for dp, dn, fn in os.walk(root):
        dn[:] = [d for d in dn if d not in ('out', 'obj', 'bin', '.git')]
        for f in sorted(fn):
            if f.endswith('.cs'):
                p = os.path.join(dp, f)
                with open(p, encoding='utf-8-sig', errors='replace') as fh:
                    files.append((p, strip_comments(fh.read())))
    files.sort()
    consts, enums = {}, {}
    for p, s in files:
        for m in re.finditer(r'\bconst\s+string\s+(\w+)\s*=\s*@?"([^"]*)"', s):
            consts[m.group(1)] = m.group(2)
        for m in re.finditer(r'\benum\s+(\w+)\s*(?::\s*([\w.]+))?\s*\{', s):
            enums[m.group(1)] = CS_NAMES.get((m.group(2) or 'int').split('.')[-1], m.group(2) or 'int')
    return files, consts, enums


def is_dkse(args, consts):
    if 'dksed' in args:
        return False
    if re.search(r'"dkse(-x64)?(\.dll)?"', args):
        return True
    lib = split_top(args)[0] if split_top(args) else ''
    if re.fullmatch(r'[A-Za-z_][\w.]*', lib):
        value = consts.get(lib.split('.')[-1])
        return value is None or 'dkse' in value
    return False


def find_externs(files, consts):
    found = collections.OrderedDict()
    for path, s in files:
        aliases = {m.group(1): m.group(2) for m in re.finditer(r'\busing\s+(\w+)\s*=\s*([\w.:]+)\s*;', s)}
        for m in re.finditer(r'\bDllImport\s*\(', s):
            end = closing(s, m.end())
            args = s[m.end():end - 1]
            if not is_dkse(args, consts):
                continue
            e = re.compile(r'\bextern\s+([^;(){}=]*?)\s*\b(\w+)\s*\(').search(s, end)
            if not e or ';' in s[end:e.start()] or '{' in s[end:e.start()]:
                continue
            pend = closing(s, e.end())
            ret = ' '.join(w for w in e.group(1).split() if w not in MODIFIERS)
            params = []
            for p in split_top(s[e.end():pend - 1]):
                p = re.sub(r'^(\[[^\]]*\]\s*)+', '', p)
                words = p.split()
                mode = words.pop(0) if words[0] in ('ref', 'out', 'in', 'this', 'params') else ''
                params.append((mode, norm_type(' '.join(words[:-1]), aliases), words[-1]))
            ep = re.search(r'EntryPoint\s*=\s*"(\w+)"', args)
            x = Extern(ep.group(1) if ep else e.group(2), e.group(2), norm_type(ret, aliases), params, path, s)
            if x.entry in found:
                old = found[x.entry]
                if (old.ret, [p[:2] for p in old.params]) != (x.ret, [p[:2] for p in x.params]):
                    print(f'warning: {x.entry}: other signature in {path}, kept {old.path}', file=sys.stderr)
                continue
            found[x.entry] = x
    return found


def c_type(mode, t, enums):
    if mode in ('ref', 'out') or t.endswith('[]') or t == 'StringBuilder':
        return 'void *'
    t = enums.get(t, t)
    if t not in C_TYPES:
        return None
    return C_TYPES[t]


def call_sites(x):
    """Where the managed code calls x (its declaration left out)."""
    for m in re.finditer(r'\b' + x.method + r'\s*\(', x.text):
        if not re.search(r'\bextern\b[^;{}]*$', x.text[max(0, m.start() - 200):m.start()]):
            yield m


def property_type(x, m):
    """The type of the property whose accessor makes the call m."""
    props = list(re.finditer(r'\b(?:public|internal|protected|private)\s+(?:override\s+|virtual\s+|new\s+)*'
                             r'([\w.:<>\[\]]+)\s+\w+\s*\{', x.text[:m.start()]))
    return norm_type(props[-1].group(1), {}) if props else None


def kind_from_use(x):
    """Element kind of an ArrayFromC field, from the managed code around the calls of x."""
    for m in call_sites(x):
        d = re.search(r'\b(DataAs\w+)\b', x.text[m.end():m.end() + 800])
        if d and d.group(1) in DATA_AS and x.params and x.params[0][0] == 'ref':
            return DATA_AS[d.group(1)]
        if 'ReadFromListStructPtr' in x.text[max(0, m.start() - 400):m.start()]:
            return 'DK_OBJS'
        t = property_type(x, m)
        if t and t.startswith('ListWrapper<'):
            return 'DK_OBJS'
        if t in PROPERTY_KINDS:
            return PROPERTY_KINDS[t]
    return None


def raw_pointer(x):
    """An IntPtr field the managed code hands out as it is (a node address), not as a child object."""
    return any(property_type(x, m) == 'IntPtr' for m in call_sites(x))


def main(root, out):
    files, consts, enums = read_tree(root)
    externs = find_externs(files, consts)
    types = collections.defaultdict(set)
    for x in externs.values():
        m = NAME_RE.match(x.entry)
        if m and m.group(2) in LIFE:
            types[m.group(1)].add(m.group(3))

    def data_op(x):
        m = NAME_RE.match(x.entry)
        if not m:
            return None
        ns, verb, rest = m.groups()
        if verb in LIFE:
            return (verb, rest) if rest in types[ns] else None
        return (verb, rest) if any(rest.endswith(t) and rest != t for t in types[ns]) else None

    kinds = {}
    for x in externs.values():
        op = data_op(x)
        if op and op[0] == 'get' and any(t == 'ArrayFromC' for _, t, _ in x.params):
            kinds[op[1]] = kind_from_use(x)

    lines = ['/* Generated by stubs/dkse/gen_entries.py from the tree\'s DllImport("dkse-x64.dll") declarations; do not',
             ' * edit or commit. Stand-in for the host\'s native data library dkse-x64.dll: see dkse_runtime.c. */',
             '#include "dkse_runtime.h"', '']
    counts, problems = collections.Counter(), []
    for x in externs.values():
        ret = c_type('', x.ret, enums)
        cps = [c_type(mode, t, enums) for mode, t, _ in x.params]
        op = data_op(x)
        body = data_body(x, op, ret, cps, kinds) if op and ret and None not in cps else None
        if op and body is None:
            problems.append(x.entry)
        if None in cps or ret is None:
            print(f'warning: {x.entry}: unknown type in {x.path}, declared without parameters', file=sys.stderr)
            decl = f'{ret or "int64_t"} {x.entry}()'
        else:
            decl = f'{ret} {x.entry}(' + (', '.join(f'{c}a{i}' if c.endswith('*') else f'{c} a{i}'
                                                   for i, c in enumerate(cps)) or 'void') + ')'
        if body is None:
            counts['host operation'] += 1
            body = '    /* host operation: the host program is not here */\n' + ('' if ret == 'void' else '    return 0;\n')
        else:
            counts[op[0]] += 1
        lines += [decl, '{', body.rstrip('\n'), '}', '']
    os.makedirs(os.path.dirname(os.path.abspath(out)), exist_ok=True)
    with open(out, 'w') as fh:
        fh.write('\n'.join(lines))
    for p in problems:
        print(f'warning: {p}: data entry point of an unknown form, written as a host operation', file=sys.stderr)
    print(f'gen_entries: {len(externs)} entry points -> {out} (' +
          ', '.join(f'{k} {n}' for k, n in counts.most_common()) + ')')


def data_body(x, op, ret, cps, kinds):
    verb, key = op
    k = '"' + key + '"'
    handles = [i for i, c in enumerate(cps) if c == 'void *' and x.params[i][0] == '']
    h = f'a{handles[0]}' if handles else None
    val = [i for i in range(len(cps)) if f'a{i}' != h]
    simple = {
        ('make', 'void *', 0): 'return dk_make();',
        ('makeEmptySharedPtr', 'void *', 0): 'return dk_make_empty();',
        ('makeCopy', 'void *', 1): f'return dk_make_copy({h});',
        ('makeClone', 'void *', 1): f'return dk_make_clone({h});',
        ('isEmptySharedPtr', 'int32_t', 1): f'return dk_is_empty({h});',
        ('destroy', 'void', 1): f'dk_destroy({h});',
        ('clear', 'void', 1): f'dk_list_clear({h}, {k});',
    }
    if (verb, ret, len(cps)) in simple and (h or verb in ('make', 'makeEmptySharedPtr')):
        return '    ' + simple[(verb, ret, len(cps))] + '\n'
    if h is None:
        return None
    vt = x.params[val[0]][1] if len(val) == 1 else None
    v = f'a{val[0]}' if val else None
    if verb == 'get' and not val:
        t = x.ret
        if t == 'bool':
            return f'    return dk_get_num({h}, {k}) != 0;\n'
        if t in ('float', 'double'):
            return f'    return ({ret})dk_get_dbl({h}, {k});\n'
        if t == 'IntPtr':
            if raw_pointer(x):
                return f'    return (void *)(intptr_t)dk_get_num({h}, {k});\n'
            return f'    return dk_get_obj({h}, {k});\n'
        if ret in ('int32_t', 'uint32_t', 'int64_t', 'uint64_t', 'int16_t', 'uint16_t', 'int8_t', 'uint8_t'):
            return f'    return ({ret})dk_get_num({h}, {k});\n'
        return None
    if verb == 'get' and ret == 'void' and len(val) == 1 and vt == 'ArrayFromC' and x.params[val[0]][0] == 'ref':
        kind = kinds.get(key)
        return f'    dk_get_arr({v}, {h}, {k}, {kind});\n' if kind else None
    if verb == 'set' and ret == 'void' and len(val) == 1:
        if vt == 'ArrayFromC':
            kind = kinds.get(key) or kind_from_use(x)
            return f'    dk_set_arr({h}, {k}, {kind}, {v});\n' if kind else None
        if vt == 'bool':
            return f'    dk_set_num({h}, {k}, ({v} & 0xff) != 0);\n'
        if vt in ('float', 'double'):
            return f'    dk_set_dbl({h}, {k}, {v});\n'
        if vt == 'IntPtr':
            if raw_pointer(x):
                return f'    dk_set_num({h}, {k}, (int64_t)(intptr_t){v});\n'
            return f'    dk_set_obj({h}, {k}, {v});\n'
        if cps[val[0]] in ('int32_t', 'uint32_t', 'int64_t', 'uint64_t', 'int16_t', 'uint16_t', 'int8_t', 'uint8_t'):
            return f'    dk_set_num({h}, {k}, (int64_t){v});\n'
        return None
    lists = {
        ('add', 'void', ('IntPtr',)): f'dk_list_add({h}, {k}, {v});',
        ('insert', 'void', ('int', 'IntPtr')): f'dk_list_insert({h}, {k}, {v}, a{val[-1]});',
        ('remove', 'int32_t', ('IntPtr',)): f'return dk_list_remove({h}, {k}, {v});',
        ('removeAt', 'void', ('int',)): f'dk_list_remove_at({h}, {k}, {v});',
        ('resize', 'void', ('int',)): f'dk_list_resize({h}, {k}, {v});',
    } if val else {}
    sig = (verb, ret, tuple(x.params[i][1] for i in val))
    return '    ' + lists[sig] + '\n' if sig in lists else None


if __name__ == '__main__':
    main(sys.argv[1], sys.argv[2])
