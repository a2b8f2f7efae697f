#!/usr/bin/env bash
# Builds LanmeVo and starts it under Mono in the folder run/, joined to the logger stand-in on COM3,
# with the update server stand-in and the printer PDF.
# Usage: ./run.sh [CDL210|LOG220|KM410] [recording file, default stubs/<type>.txt]
set -e
repo=$(cd "$(dirname "$0")" && pwd)
type=${1:-CDL210}
recording=$(realpath "${2:-$repo/stubs/${type,,}.txt}")
dotnet build -v q -nologo "$repo/LanmeVo/LanmeVo.csproj" >/dev/null
mkdir -p "$repo/run" && cd "$repo/run"
gcc -shared -fPIC -o libmodemlines.so "$repo/stubs/modemlines.c" -ldl
socat PTY,link=COM3,raw,echo=0 "EXEC:python3 $repo/stubs/logger.py $type $recording" &
python3 -m http.server 8731 --bind 127.0.0.1 -d "$repo/stubs/update" >/dev/null 2>&1 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
# Printer PDF: Debian's CUPS with cups-pdf writes each printed page to ~/PDF.
pgrep -x cupsd >/dev/null || cupsd || true
for i in $(seq 25); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null || true
sleep 1
exe=$repo/LanmeVo/bin/Debug/net48/LanmeVo.exe
LD_PRELOAD=$PWD/libmodemlines.so MONO_IOMAP=all mono "$exe"
# A language change restarts the program in a new process.
while pgrep -f "$exe" >/dev/null; do sleep 1; done
