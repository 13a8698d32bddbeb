#!/usr/bin/env python3
"""Recompute lib/LegalLib.csproj's LeftOut list: start with every part file in, build, leave out each file
that fails, repeat until green. Usage (from the repo root): python3 lib/update-leftout.py
Reasons are derived from each file's first error, except entries whose reason starts with "second copy" or "stays out"
(kept by hand: files the README names as left out for good).
Errors in lib/src, stubs or apps files are never left out: they are printed and the script stops."""
import re, subprocess, sys, os, collections
root = os.path.abspath(sys.argv[1] if len(sys.argv) > 1 else '.')
libdir = os.path.join(root, 'lib')
csproj = os.path.join(libdir, 'LegalLib.csproj')
proj = open(csproj, encoding='utf-8').read()
old = dict(re.findall(r'<LeftOut Include="([^"]+)" Reason="([^"]*)" />', proj))
left = collections.OrderedDict((f, r) for f, r in old.items() if r.startswith(('second copy', 'stays out')))  # pinned by hand
errre = re.compile(r'^(.*?)\((\d+),(\d+)\): error (\w+): (.*?)(?: \[.*)?$')
def reason(code, msg):
    m = re.search(r"The type or namespace name '([^']+)' does not exist in the namespace '([^']+)'", msg)
    if m: return f"missing {m.group(2)}.{m.group(1)}"
    m = re.search(r"The type or namespace name '([^']+)' could not be found", msg)
    if m: return f"missing type {m.group(1)}"
    m = re.search(r"The name '([^']+)' does not exist", msg)
    if m: return "its XAML is missing" if m.group(1) == 'InitializeComponent' else f"missing {m.group(1)}"
    m = re.search(r"'([^']+)' does not contain a definition for '([^']+)'", msg)
    if m: return f"missing member {m.group(1)}.{m.group(2)}"
    m = re.search(r"The tag '([^']+)' does not exist in XML namespace '([^']+)'", msg)
    if m: return f"missing {m.group(2).replace('clr-namespace:','')}.{m.group(1)}"
    return f"{code}: {msg[:90]}".replace('"', "'")
def write():
    items = "\n".join(f'    <LeftOut Include="{f}" Reason="{r}" />' for f, r in sorted(left.items()))
    p = re.sub(r'  <!-- LEFTOUT.*?<!-- /LEFTOUT -->\n', '', proj, flags=re.S)
    block = ('  <!-- LEFTOUT: first-commit files not built yet, each with the reason (kept by lib/update-leftout.py) -->\n'
             f'  <ItemGroup>\n{items}\n  </ItemGroup>\n  <!-- /LEFTOUT -->\n')
    p = p.replace('  <ItemGroup Label="Apply">', block + '  <ItemGroup Label="Apply">')
    open(csproj, 'w', encoding='utf-8').write(p)
for it in range(80):
    write()
    out = subprocess.run(['dotnet', 'build', '-nologo', '-v:q', libdir], capture_output=True, text=True).stdout
    errs = [m for m in (errre.match(l.strip()) for l in out.splitlines() if ': error ' in l) if m]
    if not errs:
        print(f'green after {it} rounds; {len(left)} files left out'); break
    new, own = 0, []
    for e in sorted(errs, key=lambda e: (e.group(1), int(e.group(2)), int(e.group(3)), e.group(5))):
        f = e.group(1)
        if not f.startswith('/'): f = os.path.join(libdir, f)
        f = os.path.relpath(os.path.abspath(f), libdir)
        if f.startswith('obj/') and f.endswith('.g.cs'):
            import glob
            hits = glob.glob(os.path.join(root, '0*/src/**/' + os.path.basename(f)[:-5] + '.xaml'), recursive=True)
            if len(hits) == 1: f = os.path.relpath(hits[0], libdir)
        if f.startswith('obj/') or f.startswith('src/') or f.startswith('../stubs') or f.startswith('../apps') or not f.startswith('../0'):
            own.append(e.group(0)); continue
        if f.endswith('.xaml.cs') and os.path.exists(os.path.join(libdir, f[:-3])): f = f[:-3]
        if f not in left:
            left[f] = reason(e.group(4), e.group(5)); new += 1
    if own:
        print('errors outside the part folders (fix these):'); print("\n".join(sorted(set(own)))); break
    print(f'round {it}: {len(errs)} errors, {new} more left out', file=sys.stderr)
    if new == 0:
        print(out[-3000:]); break
write()
came = sorted(set(old) - set(left)); went = sorted(set(left) - set(old))
if came: print('now built:', *came, sep='\n  ')
if went: print('newly left out:', *went, sep='\n  ')
