#!/bin/sh
# Builds the utility, its tests and the radio-unit stand-in (stubs/), then
#   ./run.sh test                  runs the tests under Xvfb
#   ./run.sh start [settings.csv]  starts the utility with the stand-in linked at $RADIO_UNIT_PORT
set -e
cd "$(dirname "$0")"
dotnet build tests/SWL31_UT.Tests --nologo -v quiet
gcc -shared -fPIC -o stubs/libmodemshim.so stubs/modemshim.c -ldl
export LD_PRELOAD="$PWD/stubs/libmodemshim.so"

case "$1" in
test)
    cd tests/SWL31_UT.Tests/bin/Debug/net48
    xvfb-run -a mono SWL31_UT.Tests.exe
    ;;
start)
    shift
    mono stubs/RadioUnit/bin/Debug/net48/RadioUnit.exe "${RADIO_UNIT_PORT:-/dev/ttyUSB0}" $RADIO_UNIT_VALUES &
    unit=$!
    trap 'kill $unit' EXIT
    if [ -n "$DISPLAY" ]; then
        mono src/bin/Debug/net48/SWL31_UT.exe "$@"
    else
        xvfb-run -a mono src/bin/Debug/net48/SWL31_UT.exe "$@"
    fi
    ;;
*)
    echo "usage: $0 test | start [settings.csv]" >&2
    exit 2
    ;;
esac
