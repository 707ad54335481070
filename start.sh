#!/bin/sh
# Starts the stand-in board (stubs/mb2-evm.sh) with the parts given, then the program on this
# display; the board stops when the program closes.
#   ./start.sh TSL2771@1 TCS3771@2 TSL2591@3
set -e
here=$(cd "$(dirname "$0")" && pwd)
export MB2_HID_DEVICE="${MB2_HID_DEVICE:-/tmp/lorvibex-hidraw}"
export MB2_EVM_SCENE="${MB2_EVM_SCENE:-/tmp/lorvibex-scene}"
[ -f "$MB2_EVM_SCENE" ] || printf 'lux 200\nrgb 0.3 0.4 0.3\nprox 300\n' > "$MB2_EVM_SCENE"
exe="$here/src/bin/Debug/net48/LorviBex.exe"
[ -f "$exe" ] || dotnet build "$here/LorviBex.sln" -nologo -v q >&2
rm -f "$MB2_HID_DEVICE"
"$here/stubs/mb2-evm.sh" "$@" &
board=$!
trap 'kill $board 2>/dev/null' EXIT
while [ ! -e "$MB2_HID_DEVICE" ]; do kill -0 $board || exit 1; sleep 0.2; done
mono "$exe"
