#!/usr/bin/env bash
# Builds homecust with its stand-ins, runs the tests, or starts homecust on the stand-in device.
#   ./run.sh test            build everything and run the tests
#   ./run.sh start           start homecust.exe on the stand-in device (prepared when there is none)
#   ./run.sh start --fresh   the same on a freshly seeded device
# The stand-ins (stubs/): the device's \Windows and \My Documents are /Windows and /My Documents,
# its registry is Mono's file registry in /Windows/Registry, coredll.dll and wceload.exe are small
# replacements, and the download host is a local HTTP server reached through http_proxy.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
APP=$ROOT/homecust/bin/Debug/net48
TESTS=$ROOT/tests/bin/Debug/net48
LIBS=$ROOT/stubs/coredll/lib
DLPORT=${DLPORT:-8731}
XUNIT=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe

build() {
    dotnet build homecust.sln -nologo -v q -clp:ErrorsOnly
    mkdir -p "$LIBS"
    cc -Wall -shared -fPIC -o "$LIBS/libcoredll.so" stubs/coredll/coredll.c
}

device_env() {
    export MONO_IOMAP=all HOME="/My Documents" MONO_REGISTRY_PATH=/Windows/Registry
    export LD_LIBRARY_PATH=$LIBS${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
    export http_proxy=http://127.0.0.1:$DLPORT no_proxy= DEVICE_FILES=$ROOT/stubs/device
}

# A fresh device: \Windows with its Start Menu and wceload.exe, an empty \My Documents, and the
# registry written by wceload.exe from this program's install CAB and the Home plugin's.
prepare_device() {
    rm -rf /Windows "/My Documents"
    mkdir -p /Windows "/My Documents"
    cp -r "stubs/device/Start Menu" /Windows/
    cp stubs/wceload/bin/Debug/net48/wceload.exe /Windows/wceload.exe
    (device_env && mono /Windows/wceload.exe stubs/device/homecust.cab && mono /Windows/wceload.exe stubs/device/HomePlugin.cab)
}

start_dlhost() {
    python3 stubs/dlhost/dlhost.py "$DLPORT" &
    DLHOST_PID=$!
    trap 'kill $DLHOST_PID 2>/dev/null || true' EXIT
    for _ in $(seq 50); do
        python3 -c "import socket; socket.create_connection(('127.0.0.1', $DLPORT), 1)" 2>/dev/null && return
        sleep 0.1
    done
}

on_display() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 800x600x24" "$@"; fi
}

case "${1:-}" in
test)
    build
    start_dlhost
    device_env
    on_display mono "$XUNIT" "$TESTS/homecust.Tests.dll" -parallel none -noshadow
    ;;
start)
    [ -f "$APP/homecust.exe" ] && [ -f "$LIBS/libcoredll.so" ] || build
    if [ "${2:-}" = "--fresh" ] || [ ! -d /Windows/Registry ]; then prepare_device; fi
    start_dlhost
    device_env
    on_display mono "$APP/homecust.exe"
    ;;
*)
    sed -n '2,5p' "$0"
    exit 2
    ;;
esac
