#!/bin/bash
# Builds if needed, lays out the program data, starts the service and vendor-server stand-ins and
# starts FolderProtect.exe under Mono on the current display (or under Xvfb when there is none).
set -e
cd "$(dirname "$0")"
bin=src/FolderProtect/bin/Debug/net48
if [ ! -f "$bin/FolderProtect.exe" ] || ! command -v mono >/dev/null; then
    bash test.sh --build-only
fi
port=${VENDOR_PORT:-8642}
# The program's data lives in Mono's common application data folder.
data=/usr/share/FolderProtect
mkdir -p "$data"
if [ ! -f "$data/webcam.db3" ]; then
    python3 -c 'import sqlite3,sys; c=sqlite3.connect(sys.argv[1]); c.executescript(open(sys.argv[2]).read()); c.commit()' \
        "$data/webcam.db3" "$bin/Data/webcam.sql"
fi
# The ServerUrl setting points the program at the vendor-server stand-in on this machine.
sed -i "s#<add key=\"ServerUrl\" value=\"[^\"]*\" />#<add key=\"ServerUrl\" value=\"http://127.0.0.1:$port\" />#" "$bin/FolderProtect.exe.config"
MONO_IOMAP=all mono stubs/FIntServ/bin/Debug/net48/FIntServ.exe FAcc-Pipe-x64 > /tmp/FIntServ.log 2>&1 &
pids=$!
mono stubs/VendorServer/bin/Debug/net48/VendorServer.exe "$port" > /tmp/VendorServer.log 2>&1 &
pids="$pids $!"
trap 'kill $pids 2>/dev/null' EXIT
cd "$bin"
if [ -n "$DISPLAY" ]; then
    MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled mono FolderProtect.exe "$@"
else
    MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled xvfb-run -a -s "-screen 0 1600x1200x24" mono FolderProtect.exe "$@"
fi
