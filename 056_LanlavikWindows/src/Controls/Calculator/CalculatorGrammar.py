#!/usr/bin/env python3
# Génère Calculator.egt, les tables compilées de la grammaire de la calculatrice (CalculatorModule),
# au format « GOLD Parser Tables/v5.0 » que lit l'analyseur de stubs/GOLD : l'automate (DFA) du
# lexique et les tables LALR(1) de la syntaxe, calculés ici. Ne fait pas partie de la compilation :
#     python3 CalculatorGrammar.py            (écrit Calculator.egt à côté de ce fichier)
#
# Grammaire (règles dans l'ordre de RulesConstants ; les deux règles d'un seul non-terminal que
# l'analyseur élimine (TrimReductions) viennent ensuite) :
#     <program>    ::= <expression>
#     <expression> ::= <expression> '+' <multExp> | <expression> '-' <multExp>
#     <multExp>    ::= <multExp> '*' <negateExp> | <multExp> '/' <negateExp> | <negateExp>
#     <negateExp>  ::= '-' <negateExp>
#     <value>      ::= nombre | '(' <expression> ')'
#     <expression> ::= <multExp>
#     <negateExp>  ::= <value>
# Lexique : nombre = {chiffre}+ ([.,] {chiffre}*)? (ParsingDecimal accepte '.' ou ',', un nombre
# commence par un chiffre : la calculatrice écrit 0 devant un séparateur seul) ; Whitespace (bruit)
# = les blancs de char.IsWhiteSpace, que TrimAllWhiteSpace retire aussi.
import os
import struct

# Symboles : (nom, type) ; types GOLD : 0 non-terminal, 1 terminal, 2 bruit, 3 fin, 7 erreur.
SYMBOLS = [("EOF", 3), ("Error", 7), ("Whitespace", 2),
           ("-", 1), ("(", 1), (")", 1), ("*", 1), ("/", 1), ("+", 1), ("nombre", 1),
           ("expression", 0), ("multExp", 0), ("negateExp", 0), ("program", 0), ("value", 0)]
INDEX = {name: n for n, (name, _) in enumerate(SYMBOLS)}
EOF = INDEX["EOF"]
START = "program"

RULES = [("program", ["expression"]),
         ("expression", ["expression", "+", "multExp"]),
         ("expression", ["expression", "-", "multExp"]),
         ("multExp", ["multExp", "*", "negateExp"]),
         ("multExp", ["multExp", "/", "negateExp"]),
         ("multExp", ["negateExp"]),
         ("negateExp", ["-", "negateExp"]),
         ("value", ["nombre"]),
         ("value", ["(", "expression", ")"]),
         ("expression", ["multExp"]),
         ("negateExp", ["value"])]

# Ensembles de caractères (plages inclusives).
DIGIT = [(0x30, 0x39)]
SEPARATOR = [(0x2C, 0x2C), (0x2E, 0x2E)]
WHITESPACE = [(0x09, 0x0D), (0x20, 0x20), (0x85, 0x85), (0xA0, 0xA0), (0x1680, 0x1680),
              (0x2000, 0x200A), (0x2028, 0x2029), (0x202F, 0x202F), (0x205F, 0x205F), (0x3000, 0x3000)]


def char(c):
    return [(ord(c), ord(c))]


# Expressions régulières des terminaux : ("set", plages) | ("seq", [..]) | ("plus", e) | ("star", e) | ("opt", e).
TERMINALS = {
    "Whitespace": ("plus", ("set", WHITESPACE)),
    "nombre": ("seq", [("plus", ("set", DIGIT)),
                       ("opt", ("seq", [("set", SEPARATOR), ("star", ("set", DIGIT))]))]),
}
for literal in "-()*/+":
    TERMINALS[literal] = ("set", char(literal))


# ---------------------------------------------------------------- DFA (Thompson puis sous-ensembles)

class Nfa:
    def __init__(self):
        self.edges = []      # par état : liste de (plages ou None pour epsilon, cible)
        self.accept = {}     # état -> index du symbole accepté

    def state(self):
        self.edges.append([])
        return len(self.edges) - 1

    def build(self, expr):
        """Rend (entrée, sortie) du fragment d'automate de l'expression."""
        kind = expr[0]
        if kind == "set":
            a, b = self.state(), self.state()
            self.edges[a].append((expr[1], b))
            return a, b
        if kind == "seq":
            first, last = self.build(expr[1][0])
            for part in expr[1][1:]:
                a, b = self.build(part)
                self.edges[last].append((None, a))
                last = b
            return first, last
        a, b = self.state(), self.state()
        inner_a, inner_b = self.build(expr[1])
        self.edges[a].append((None, inner_a))
        self.edges[inner_b].append((None, b))
        if kind in ("star", "opt"):
            self.edges[a].append((None, b))
        if kind in ("star", "plus"):
            self.edges[inner_b].append((None, inner_a))
        return a, b


def closure(nfa, states):
    stack, seen = list(states), set(states)
    while stack:
        for ranges, target in nfa.edges[stack.pop()]:
            if ranges is None and target not in seen:
                seen.add(target)
                stack.append(target)
    return frozenset(seen)


def classes(nfa):
    """Partage l'alphabet en classes disjointes de caractères que l'automate ne distingue pas."""
    bounds = set()
    for edges in nfa.edges:
        for ranges, _ in edges:
            for lo, hi in ranges or []:
                bounds.add(lo)
                bounds.add(hi + 1)
    bounds = sorted(bounds)
    return [(lo, hi - 1) for lo, hi in zip(bounds, bounds[1:])]


def covers(ranges, cls):
    return any(lo <= cls[0] and cls[1] <= hi for lo, hi in ranges)


def build_dfa():
    nfa = Nfa()
    start = nfa.state()
    for name in sorted(TERMINALS, key=INDEX.get):
        a, b = nfa.build(TERMINALS[name])
        nfa.edges[start].append((None, a))
        nfa.accept[b] = INDEX[name]
    alphabet = classes(nfa)
    first = closure(nfa, [start])
    states, todo, table = [first], [first], {}
    while todo:
        current = todo.pop(0)
        moves = {}
        for cls in alphabet:
            targets = [t for s in current for ranges, t in nfa.edges[s] if ranges and covers(ranges, cls)]
            if targets:
                target = closure(nfa, targets)
                if target not in states:
                    states.append(target)
                    todo.append(target)
                moves.setdefault(states.index(target), []).append(cls)
        table[states.index(current)] = moves
    dfa = []
    for n, state in enumerate(states):
        accepted = [nfa.accept[s] for s in state if s in nfa.accept]
        if len(set(accepted)) > 1:
            raise SystemExit("conflit lexical : " + ", ".join(SYMBOLS[a][0] for a in accepted))
        dfa.append((accepted[0] if accepted else None, table[n]))
    return dfa


# ---------------------------------------------------------------- LALR(1) (LR(1) canonique, noyaux fusionnés)

def first_sets():
    first = {n: {n} for n, (_, kind) in enumerate(SYMBOLS) if kind != 0}
    first.update({INDEX[name]: set() for name, kind in SYMBOLS if kind == 0})
    nullable = set()
    changed = True
    while changed:
        changed = False
        for head, handle in RULES:
            h = INDEX[head]
            before = (len(first[h]), h in nullable)
            for symbol in handle:
                first[h] |= first[INDEX[symbol]]
                if INDEX[symbol] not in nullable:
                    break
            else:
                nullable.add(h)
            changed |= before != (len(first[h]), h in nullable)
    return first, nullable


def build_lalr():
    rules = [(INDEX[h], [INDEX[s] for s in body]) for h, body in RULES]
    augmented = len(rules)
    rules.append((-1, [INDEX[START]]))
    first, nullable = first_sets()

    def first_of(symbols, lookahead):
        result = set()
        for s in symbols:
            result |= first[s]
            if s not in nullable:
                return result
        return result | {lookahead}

    def lr1_closure(items):
        items, stack = set(items), list(items)
        while stack:
            rule, dot, la = stack.pop()
            body = rules[rule][1]
            if dot < len(body) and SYMBOLS[body[dot]][1] == 0:
                for b in first_of(body[dot + 1:], la):
                    for r, (head, _) in enumerate(rules):
                        if head == body[dot] and (r, 0, b) not in items:
                            items.add((r, 0, b))
                            stack.append((r, 0, b))
        return frozenset(items)

    def core(items):
        return frozenset((r, d) for r, d, _ in items)

    start = lr1_closure([(augmented, 0, EOF)])
    states, todo, gotos = [start], [start], {}
    while todo:
        state = todo.pop(0)
        symbols = sorted({rules[r][1][d] for r, d, _ in state if d < len(rules[r][1])})
        for x in symbols:
            target = lr1_closure([(r, d + 1, la) for r, d, la in state if d < len(rules[r][1]) and rules[r][1][d] == x])
            if target not in states:
                states.append(target)
                todo.append(target)
            gotos[(states.index(state), x)] = states.index(target)

    # Fusion des états de même noyau, dans l'ordre de leur première apparition.
    cores, merged, place = [], [], {}
    for n, state in enumerate(states):
        c = core(state)
        if c not in cores:
            cores.append(c)
            merged.append(set())
        place[n] = cores.index(c)
        merged[place[n]] |= state

    tables = []
    for m, items in enumerate(merged):
        actions = {}

        def put(symbol, action):
            if actions.get(symbol, action) != action:
                raise SystemExit("conflit LALR dans l'état %d sur %s" % (m, SYMBOLS[symbol][0]))
            actions[symbol] = action

        for (n, x), target in gotos.items():
            if place[n] == m:
                put(x, (1 if SYMBOLS[x][1] != 0 else 3, place[target]))
        for r, d, la in items:
            if d == len(rules[r][1]):
                put(la, (4, 0) if r == augmented else (2, r))
        tables.append(sorted(actions.items()))
    return tables


# ---------------------------------------------------------------- écriture du fichier EGT v5.0

def string(text):
    return text.encode("utf-16-le") + b"\0\0"


def record(*entries):
    out = bytearray(b"M" + struct.pack("<H", len(entries)))
    for kind, value in entries:
        out += kind.encode("ascii")
        if kind == "b":
            out += bytes([ord(value)])
        elif kind == "B":
            out += bytes([1 if value else 0])
        elif kind == "I":
            out += struct.pack("<H", value)
        elif kind == "S":
            out += string(value)
    return bytes(out)


def I(value):
    return ("I", value)


E = ("E", None)


def write(path):
    dfa = build_dfa()
    lalr = build_lalr()
    charsets = []
    for _, moves in dfa:
        for classes_ in moves.values():
            ranges = merge(classes_)
            if ranges not in charsets:
                charsets.append(ranges)

    out = bytearray(string("GOLD Parser Tables/v5.0"))
    for index, name, value in [(0, "Name", "Calculator"), (3, "About", "Formules de la calculatrice"),
                               (4, "Character Set", "Unicode"), (5, "Character Mapping", "None"),
                               (6, "Generated By", "CalculatorGrammar.py")]:
        out += record(("b", "p"), I(index), ("S", name), ("S", value))
    out += record(("b", "t"), I(len(SYMBOLS)), I(len(charsets)), I(len(RULES)), I(len(dfa)), I(len(lalr)), I(0))
    for n, ranges in enumerate(charsets):
        out += record(("b", "c"), I(n), I(0), I(len(ranges)), E, *[I(v) for r in ranges for v in r])
    for n, (name, kind) in enumerate(SYMBOLS):
        out += record(("b", "S"), I(n), ("S", name), I(kind))
    for n, (head, body) in enumerate(RULES):
        out += record(("b", "R"), I(n), I(INDEX[head]), E, *[I(INDEX[s]) for s in body])
    out += record(("b", "I"), I(0), I(0))
    for n, (accept, moves) in enumerate(dfa):
        edges = [e for target, cls in sorted(moves.items()) for e in (I(charsets.index(merge(cls))), I(target), E)]
        out += record(("b", "D"), I(n), ("B", accept is not None), I(0 if accept is None else accept), E, *edges)
    for n, actions in enumerate(lalr):
        entries = [e for symbol, (kind, value) in actions for e in (I(symbol), I(kind), I(value), E)]
        out += record(("b", "L"), I(n), E, *entries)
    with open(path, "wb") as f:
        f.write(out)
    return len(dfa), len(lalr)


def merge(classes_):
    """Plages triées et jointes d'une liste de classes de caractères."""
    ranges = []
    for lo, hi in sorted(classes_):
        if ranges and ranges[-1][1] + 1 == lo:
            ranges[-1] = (ranges[-1][0], hi)
        else:
            ranges.append((lo, hi))
    return ranges


if __name__ == "__main__":
    target = os.path.join(os.path.dirname(os.path.abspath(__file__)), "Calculator.egt")
    print("%s : %d états DFA, %d états LALR" % ((target,) + write(target)))
