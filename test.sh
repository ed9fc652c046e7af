#!/bin/bash
# Installs what is missing, builds the solution and runs the tests under Xvfb with Mono.
# Prints one closing line "N passed, N failed" and exits non-zero on a failure.
set -e
cd "$(dirname "$0")"
need=""
for p in mono-devel xvfb xauth libgdiplus libsqlite3-0 gcc libc6-dev make libxss1 libxres1; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build FolderProtect.sln -nologo -v q -clp:ErrorsOnly
[ "$1" = "--build-only" ] && exit 0
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
result=$(mktemp)
set +e
MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" \
    tests/FolderProtect.Tests/bin/Debug/net48/FolderProtect.Tests.dll -parallel none -noshadow -xml "$result"
code=$?
set -e
total=$(grep -o 'total="[0-9]*"' "$result" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$result" | head -1 | tr -dc 0-9)
skipped=$(grep -o 'skipped="[0-9]*"' "$result" | head -1 | tr -dc 0-9)
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, ${failed:-0} failed"
rm -f "$result"
exit $code
