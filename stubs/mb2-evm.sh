#!/bin/sh
# Stand-in for the MB2/EVM evaluation board (a simulated device for tests and tries), not the maker's firmware.
# Usage: stubs/mb2-evm.sh PART@PORT[:ADDR] ... [MUX[n]@PORT[:ADDR]]     e.g. TSL2771@1 TCS3771@2 TSL2591@3
# Builds stubs/MB2_EVM if needed, then runs it in the foreground behind a pty whose path is
# $MB2_HID_DEVICE (default /dev/hidraw0). The light it sees comes from the file $MB2_EVM_SCENE.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/MB2_EVM/bin/Debug/net48/MB2_EVM.exe"
dev="${MB2_HID_DEVICE:-/dev/hidraw0}"
if [ ! -f "$exe" ]; then
    dotnet build "$here/MB2_EVM/MB2_EVM.csproj" -nologo -v q >&2
fi
# socat splits its address at ':' and ',': escape them (and '\', '!') in the command line.
esc() { printf '%s' "$1" | sed 's/[\\:,!]/\\&/g'; }
cmd="mono $(esc "$exe")"
for a in "$@"; do cmd="$cmd $(esc "$a")"; done
exec socat PTY,link="$(esc "$dev")",raw,echo=0 EXEC:"$cmd"
