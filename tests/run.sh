set -ex
dotnet build
t=$(mktemp -d)
run() { mono bin/Debug/net48/gifencoder.exe $t/"$@"; }
hex() { od -An -tx1 -v $t/$1 | tr -d ' \n'; }
# b.png (3x2) is scaled to a.png's 4x4.
run a.gif 500 3 tests/a.png tests/b.png
hex a.gif | grep -Eq '^4749463839610400040.*(123456.*654321|654321.*123456).*322e300301030000(.*21f904..3200){2}'
run n.gif 100 -1 tests/a.png tests/b.png
hex n.gif | grep -vq 4e455453
run e.gif 100 0
run d.gif x 0 2>/dev/null && exit 1
[ ! -e $t/d.gif ]
run u.gif 100 | grep -q Usage:
