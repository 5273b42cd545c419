#!/usr/bin/env bash
# Starts the stand-ins of stubs/Standins (the emulated phone's adb, devcon and phone app, and the
# vendor's web server) and VelviVan with them, passing on its arguments; stops the stand-ins when
# VelviVan exits. Their state lives in $STANDIN_DIR (default bin/standin).
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
out="$top/bin/Debug/net48"
stand="$top/stubs/Standins/bin/Debug/net48"
dotnet build -nologo -v q "$top/VelviVan.csproj" >/dev/null
dotnet build -nologo -v q "$top/stubs/Standins/Standins.csproj" >/dev/null
cp "$stand/standin.exe" "$out/adb.exe"
cp "$stand/standin.exe" "$out/devcon.exe"
cp "$stand/libkernel32.so" "$out/"
export STANDIN_DIR="${STANDIN_DIR:-$top/bin/standin}" MONO_IOMAP=all
export http_proxy=http://127.0.0.1:18080 no_proxy=127.0.0.1,localhost
mono "$stand/standin.exe" serve &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
mono "$out/VelviVan.exe" "$@"
